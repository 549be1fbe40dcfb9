/*
 * Rule-set definition of the cash settlement variant. The constructor links it into the settlement
 * type's _Cash slot and subscribes it to the shared cash-settlement information.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_SettlementTypeCash : MonoInheritingModeSupplementExtensionOptional
    {
        public __EQ_OP_SettlementType __EQ_OP_SettlementType;
        public SharedInfoExtensionSubscribing __subscribing__SettlementCash;

        public __EQ_OP_SettlementTypeCash(RuleSet dataStorage)
            : base(dataStorage, "EQ_OP_SettlementTypeCash", dataStorage.__EQ_OP_SettlementType, "Cash")
        {
            this.__EQ_OP_SettlementType = this.RuleSet.__EQ_OP_SettlementType;
            this.__EQ_OP_SettlementType._Cash = this;

            __EQ_OP __eq_op = this.__EQ_OP_SettlementType.__EQ_OP;

            // The subscription passes no paths, no layout and no labels, only the option's
            // equityExercise property as the last argument.
            this.__subscribing__SettlementCash = new SharedInfoExtensionSubscribing(this, RuleSet._SettlementCash, this.Code,
                    new SharedInfoExtensionSubscribingComplement(new string[] { },
                                                                null,
                                                                null,
                                                                __eq_op.equityExercise));     
            
        }
    }

}
