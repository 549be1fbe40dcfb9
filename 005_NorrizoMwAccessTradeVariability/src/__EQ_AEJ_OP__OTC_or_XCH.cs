/*
 * Holds the OTC_or_XCH string value of one __EQ_AEJ_OP_ instance, bound to that extension's
 * OTC_or_XCH definition; Delete drops the owner link.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_AEJ_OP__OTC_or_XCH : TypedPropertyInstance_String
    {
        public __EQ_AEJ_OP_ __EQ_AEJ_OP_;
        public __EQ_AEJ_OP__OTC_or_XCH(__EQ_AEJ_OP_ __eq_aej_op_)
            : base(__eq_aej_op_, __eq_aej_op_.TypedExtension.OTC_or_XCH)
        {
            this.__EQ_AEJ_OP_ = __eq_aej_op_;
        }
        public override void Delete()
        {
            __EQ_AEJ_OP_ = null;
            base.Delete();
        }
    }
}
