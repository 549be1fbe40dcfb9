/*
 * Rule-set definition of the option's settlement type, an optional supplement whose base also gets
 * the option's SettlementType property. It registers itself in the option's _SettlementType slot,
 * and variant definitions such as cash register themselves in its fields.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_SettlementType : BaseSupplementExtensionOptional
    {
        public __EQ_OP __EQ_OP;
        public __EQ_OP_SettlementTypePhysical _Physical;
        public __EQ_OP_SettlementTypeCash _Cash;
        public __EQ_OP_SettlementTypeElection _Election;

        public __EQ_OP_SettlementType(RuleSet dataStorage)
            : base(dataStorage, "EQ_OP_SettlementType", dataStorage.__EQ_OP, "SettlementType", dataStorage.__EQ_OP.SettlementType)
        {
            this.__EQ_OP = this.RuleSet.__EQ_OP;
            this.__EQ_OP._SettlementType = this;
        }
    }
}
