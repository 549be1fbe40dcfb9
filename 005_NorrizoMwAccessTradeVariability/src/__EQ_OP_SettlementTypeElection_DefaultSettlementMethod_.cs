/*
 * Per-trade instance of the election's default settlement method, registered as the election
 * instance's _DefaultSettlementMethod_. Its _Physical_ or _Cash_ field is what the settlement-type
 * instance falls back to when no direct physical or cash variant exists.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_SettlementTypeElection_DefaultSettlementMethod_ : TypedExtensionInstance
    {
        public __EQ_OP_SettlementTypeElection_ __EQ_OP_SettlementTypeElection;

        public __EQ_OP_SettlementTypeElection_DefaultSettlementMethodPhysical_ _Physical_;
        public __EQ_OP_SettlementTypeElection_DefaultSettlementMethodCash_ _Cash_;
        public __EQ_OP_SettlementTypeElection_DefaultSettlementMethod TypedExtension;

        public __EQ_OP_SettlementTypeElection_DefaultSettlementMethod_(__EQ_OP_SettlementTypeElection_ __eq_op_settlementTypeElection)
            : base(__eq_op_settlementTypeElection, __eq_op_settlementTypeElection.RuleSet.__EQ_OP_SettlementTypeElection_DefaultSettlementMethod)
        {
            this.__EQ_OP_SettlementTypeElection = __eq_op_settlementTypeElection;
            this.__EQ_OP_SettlementTypeElection._DefaultSettlementMethod_ = this;
            this.TypedExtension = this.RuleSet.__EQ_OP_SettlementTypeElection_DefaultSettlementMethod;
        }

        public override void Delete()
        {
            // Clearing the election's link means the settlement-type getters no longer find cash
            // or physical data through this method.
            this.TypedExtension = null;
            this.__EQ_OP_SettlementTypeElection._DefaultSettlementMethod_ = null;
            this.__EQ_OP_SettlementTypeElection = null;
            base.Delete();
        }
    }

}
