/*
 * Per-trade settlement-type instance under the option instance, with slots for the physical, cash
 * and election variants. Its getters hide where the active settlement data lives. A direct cash or
 * physical variant wins, and otherwise the election's default settlement method is used.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_SettlementType_ : TypedExtensionInstance
    {
        public __EQ_OP_ __EQ_OP_;

        public __EQ_OP_SettlementType TypedExtension;
        public __EQ_OP_SettlementTypePhysical_ _Physical_;
        public __EQ_OP_SettlementTypeCash_ _Cash_;
        public __EQ_OP_SettlementTypeElection_ _Election_;

        public __EQ_OP_SettlementType_Cash_SettlementCash_ _SettlementCash_;
        public __EQ_OP_SettlementType_Physical_SettlementPhysical_ _SettlementPhysical_;

        public __EQ_OP_SettlementType___Settlement__ _Settlement__;

        public I__EQ_OP_SettlementType___ __EQ_OP_SettlementType___
        {
            get 
            {
                // Cash is checked before physical, so if both resolve, the cash child is returned;
                // with neither, the result is null. Example: only an election whose default is
                // physical gives a null cash getter, so the physical method's _SettlementPhysical_
                // is returned.
                if (__EQ_OP_SettlementType_Cash_ != null)
                {
                    return this.__EQ_OP_SettlementType_Cash_._SettlementCash_;
                }
                if (this.__EQ_OP_SettlementType_Physical_ != null)
                {
                    return this.__EQ_OP_SettlementType_Physical_._SettlementPhysical_;
                }

                return null;
            }
        }


        public I__EQ_OP_SettlementType_Cash_ __EQ_OP_SettlementType_Cash_
        {
            get
            {
                // A direct cash variant takes precedence over any election default.
                if (_Cash_ != null)
                {                    
                    return _Cash_;
                }

                // Every link in the election chain is checked, so a partly built election gives
                // null instead of throwing.
                if (     _Election_ != null
                    && _Election_._DefaultSettlementMethod_ != null
                    && _Election_._DefaultSettlementMethod_._Cash_ != null)
                {
                    return _Election_._DefaultSettlementMethod_._Cash_;
                }
            
                return null;
            }
        }

        public I__EQ_OP_SettlementType_Physical_ __EQ_OP_SettlementType_Physical_
        {
            get
            {
                // Same order as the cash getter: direct physical variant first, then the
                // election's default physical method.
                if (_Physical_ != null)
                {
                    return _Physical_;
                }

                if (_Election_ != null
                    && _Election_._DefaultSettlementMethod_ != null
                    && _Election_._DefaultSettlementMethod_._Physical_ != null)
                {
                    return _Election_._DefaultSettlementMethod_._Physical_;
                }

                return null;
            }
        }

        public __EQ_OP_SettlementType_(__EQ_OP_ __eq_op_)
            : base(__eq_op_, __eq_op_.RuleSet.__EQ_OP_SettlementType)
        {
            this.__EQ_OP_ = __eq_op_;
            // Registering here lets Build methods read this instance back from
            // __EQ_OP_._SettlementType_ right after creating it.
            this.__EQ_OP_._SettlementType_ = this;
            this.TypedExtension = this.RuleSet.__EQ_OP_SettlementType;
        }

        public override void Delete()
        {
            // Only clears the links set in the constructor; the variant slots are cleared by the
            // variants' own Delete.
            this.TypedExtension = null;
            this.__EQ_OP_._SettlementType_ = null;
            this.__EQ_OP_ = null;
            base.Delete();
        }
    }


}
