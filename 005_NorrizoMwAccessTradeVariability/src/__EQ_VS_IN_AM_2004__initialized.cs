/*
 * Boolean instance for the initialized property of the EQ_VS_IN_AM 2004 extension. InitializeValue
 * is overridden with an empty body, so it receives no initial value.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_VS_IN_AM_2004__initialized
    : TypedPropertyInstance_Boolean
    {
        public __EQ_VS_IN_AM_2004_ __EQ_VS_IN_AM_2004_;

        public __EQ_VS_IN_AM_2004__initialized(__EQ_VS_IN_AM_2004_ __eq_op_sh_eu_2004_)
        : base(__eq_op_sh_eu_2004_, __eq_op_sh_eu_2004_.TypedExtension.initialized)
        {
            this.__EQ_VS_IN_AM_2004_ = __eq_op_sh_eu_2004_;
        }

        public override void Delete()
        {
            this.__EQ_VS_IN_AM_2004_ = null;

            base.Delete();
        }

        public override void InitializeValue()
        {
        }
    }
}
