/*
 * Boolean instance for the initialized property of the 2010 extension. InitializeValue is
 * overridden with an empty body, so initializing the trade sets no value on it.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_SH_EU_2010__initialized
    : TypedPropertyInstance_Boolean
    {
        public __EQ_SW_SH_EU_2010_ __EQ_SW_SH_EU_2010_;

        public __EQ_SW_SH_EU_2010__initialized(__EQ_SW_SH_EU_2010_ __eq_op_sh_eu_2010_)
        : base(__eq_op_sh_eu_2010_, __eq_op_sh_eu_2010_.TypedExtension.initialized)
        {
            this.__EQ_SW_SH_EU_2010_ = __eq_op_sh_eu_2010_;
        }

        public override void Delete()
        {
            this.__EQ_SW_SH_EU_2010_ = null;

            base.Delete();
        }

        public override void InitializeValue()
        {
        }
    }
}
