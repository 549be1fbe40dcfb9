/*
 * String property holding the settlement currency of one SettlementPhysical instance. It is
 * initialized from the equity currency code and initialized again whenever that code changes, and
 * GUI edits go to the shared settlement logic together with the option instance.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_SettlementType_Physical_SettlementPhysical__SettlementCurrency : TypedPropertyInstance_String
    {
        public __EQ_OP_SettlementType_Physical_SettlementPhysical_ __EQ_OP_SettlementType_Physical_SettlementPhysical_;
        _MasterAgreementSelectingEQ__CurrencyCode equityCurrencyCode;
        public __EQ_OP_SettlementType_Physical_SettlementPhysical__SettlementCurrency(__EQ_OP_SettlementType_Physical_SettlementPhysical_ __eq_op_settlementType_Physical_settlementPhysical_)
            : base(__eq_op_settlementType_Physical_settlementPhysical_, __eq_op_settlementType_Physical_settlementPhysical_.TypedExtension.SettlementCurrency)
        {
            this.__EQ_OP_SettlementType_Physical_SettlementPhysical_ = __eq_op_settlementType_Physical_settlementPhysical_;
            equityCurrencyCode = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.CurrencyCode;
            // The subscription keeps the currency following the equity currency; Delete removes it
            // so a deleted instance stops reacting.
            equityCurrencyCode.ValueChangedEvent += InitializeValue;
        }
        public override void Delete()
        {
            equityCurrencyCode.ValueChangedEvent -= InitializeValue;
            equityCurrencyCode = null;
            __EQ_OP_SettlementType_Physical_SettlementPhysical_ = null;
            base.Delete();
        }
        public override void InitializeValue()
        {
            // Passes this property and the current equity currency to
            // __EQ_OP_SettlementType_____Settlement__.InitializeValue.
            __EQ_OP_SettlementType_____Settlement__.InitializeValue(this, equityCurrencyCode.Value);
        }
        public override void ValueChanged_OccuringInTheGui()
        {
            // The option instance is reached through the settlement type's __EQ_OP_ link.
            __EQ_OP_SettlementType_____Settlement__.ValueChanged(Value, __EQ_OP_SettlementType_Physical_SettlementPhysical_.__EQ_OP_SettlementType_.__EQ_OP_);
        }
    }
}
