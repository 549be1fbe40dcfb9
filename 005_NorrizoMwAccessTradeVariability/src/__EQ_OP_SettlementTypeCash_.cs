/*
 * Per-trade cash settlement instance. It exposes its parent settlement-type instance and its
 * settlement-cash child through I__EQ_OP_SettlementType_Cash_, the same interface an election's
 * default cash method is returned as. Callers can therefore reach the cash data without knowing
 * which path produced it.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_SettlementTypeCash_ : TypedExtensionInstance, I__EQ_OP_SettlementType_Cash_
    {
        public __EQ_OP_SettlementType_ __EQ_OP_SettlementType_;

        public __EQ_OP_SettlementTypeCash TypedExtension;        
        public __EQ_OP_SettlementType_Cash_SettlementCash_ _SettlementCash_;

        __EQ_OP_SettlementType_ I__EQ_OP_SettlementType_Cash_.__EQ_OP_SettlementType_
        {
            get 
            { 
                return __EQ_OP_SettlementType_; 
            }
        }

        __EQ_OP_SettlementType_Cash_SettlementCash_ I__EQ_OP_SettlementType_Cash_._SettlementCash_
        {
            get
            {
                return _SettlementCash_;
            }
        }

        public __EQ_OP_SettlementTypeCash_(__EQ_OP_SettlementType_ __eq_op_settlementType)
            : base(__eq_op_settlementType, __eq_op_settlementType.RuleSet.__EQ_OP_SettlementTypeCash)
        {
            this.__EQ_OP_SettlementType_ = __eq_op_settlementType;
            this.__EQ_OP_SettlementType_._Cash_ = this;
            this.TypedExtension = this.RuleSet.__EQ_OP_SettlementTypeCash;
            // The settlement-cash child is built on the parent settlement-type instance, not on
            // this one.
            this._SettlementCash_ = new __EQ_OP_SettlementType_Cash_SettlementCash_(this.__EQ_OP_SettlementType_);           
        }

        /// <summary>
        /// The parent is created first because the next line reads it from
        /// __eq_op._SettlementType_, where its constructor stores it.
        /// </summary>
        public static void Build(__EQ_OP_ __eq_op)
        {
            new __EQ_OP_SettlementType_(__eq_op);
            new __EQ_OP_SettlementTypeCash_(__eq_op._SettlementType_);
        }

        /// <summary>
        /// Deleting the cash instance also deletes its parent settlement-type instance. The
        /// parent's _Cash_ link is cleared afterwards on the object still held here.
        /// </summary>
        public override void Delete()
        {
            this._SettlementCash_.Delete();
            this._SettlementCash_ = null;
            this.TypedExtension = null;
            this.__EQ_OP_SettlementType_.Delete();
            this.__EQ_OP_SettlementType_._Cash_ = null;
            this.__EQ_OP_SettlementType_ = null;
            base.Delete();
        }
    }

}
