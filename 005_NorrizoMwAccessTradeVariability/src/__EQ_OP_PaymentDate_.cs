/*
 * Per-trade payment-date instance under the option instance, holding the shared definition and its
 * own unadjusted-date child created in the constructor. Delete removes that child first, then
 * clears the option's _PaymentDate_ link before the base teardown.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_PaymentDate_ : TypedExtensionInstance
    {
        public __EQ_OP_ __EQ_OP;
        public __EQ_OP_PaymentDate TypedInstance;
        public __EQ_OP_PaymentDate_UnadjustedDate_ _UnadjustedDate;

        public __EQ_OP_PaymentDate_(__EQ_OP_ __eq_op)
            : base(__eq_op, __eq_op.RuleSet.__EQ_OP_PaymentDate)
        {
            this.__EQ_OP = __eq_op;
            this.TypedInstance = this.RuleSet.__EQ_OP_PaymentDate;           
            this._UnadjustedDate = new __EQ_OP_PaymentDate_UnadjustedDate_(this);
        }

        public override void Delete()
        {
            this._UnadjustedDate.Delete();
            this._UnadjustedDate = null;
            this.TypedInstance = null;
            this.__EQ_OP._PaymentDate_ = null;
            this.__EQ_OP = null;
            base.Delete();
        }
    }
}
