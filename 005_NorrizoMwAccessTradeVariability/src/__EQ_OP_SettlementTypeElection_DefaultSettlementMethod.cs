/*
 * Rule-set definition of the default settlement method inside the election settlement variant. Its
 * base also gets the election's DefaultSettlementMethod property, and the constructor registers it
 * in the election's _DefaultSettlementMethod slot; the physical and cash fields hold its two
 * variants.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_SettlementTypeElection_DefaultSettlementMethod : BaseSupplementExtensionOptional
    {
        public __EQ_OP_SettlementTypeElection __EQ_OP_SettlementTypeElection;
        public __EQ_OP_SettlementTypeElection_DefaultSettlementMethodPhysical _Physical;
        public __EQ_OP_SettlementTypeElection_DefaultSettlementMethodCash _Cash_;

        public __EQ_OP_SettlementTypeElection_DefaultSettlementMethod(RuleSet dataStorage)
            : base(dataStorage, "EQ_OP_SettlementTypeElection_DefaultSettlementMethod", dataStorage.__EQ_OP_SettlementTypeElection, "DefaultSettlementMethod", dataStorage.__EQ_OP_SettlementTypeElection.DefaultSettlementMethod)
        {
            this.__EQ_OP_SettlementTypeElection = dataStorage.__EQ_OP_SettlementTypeElection;
            this.__EQ_OP_SettlementTypeElection._DefaultSettlementMethod = this;
        }
    }
}
