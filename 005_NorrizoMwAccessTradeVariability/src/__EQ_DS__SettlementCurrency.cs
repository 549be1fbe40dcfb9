
/*
 * Settlement-currency list property of an __EQ_DS_ instance. Its default copies the master
 * agreement's equity currency code, and the constructor subscribes InitializeValue to that code's
 * change event so the default follows it; Delete removes the subscription. A GUI change refreshes
 * the payment currency of the fixed payments on _EU_, or else on _IN_._JP_.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_DS__SettlementCurrency : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems
    {
        public __EQ_DS_ __EQ_DS_;
        private _MasterAgreementSelectingEQ__CurrencyCode equityCurrencyCode;

        public __EQ_DS__SettlementCurrency(__EQ_DS_ __eq_ds_)
            : base(__eq_ds_, __eq_ds_.TypedExtension.SettlementCurrency)
        {
            __EQ_DS_ = __eq_ds_;
            equityCurrencyCode = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.CurrencyCode;
            equityCurrencyCode.ValueChangedEvent += new EventDelegate(InitializeValue);
        }

        public override void Delete()
        {
            // A new delegate over the same method still detaches the handler added earlier,
            // because C# delegates compare equal by target and method.
            equityCurrencyCode.ValueChangedEvent -= new EventDelegate(InitializeValue);
            equityCurrencyCode = null;
            __EQ_DS_ = null;
            base.Delete();
        }

        #region Initializations

        public override void InitializeItemList()
        {
            SetItemList(new string[] {
                "AUD",
                "CAD",
                "CHF",
                "DKK",
                "EUR",
                "GBP",
                "HKD",
                "JPY",
                "NOK",
                "NZD",
                "SEK",
                "SGD",
                "TRY",
                "USD"});
        }

        public override void InitializeValue()
        {
            Value = equityCurrencyCode.Value;
        }

        #endregion


        #region EventReceiving

        public override void ValueChanged_OccuringInTheGui()
        {
            if (__EQ_DS_._EU_ != null)
                __EQ_DS_._EU_.FixedPayments.UpdatePaymentCurrency();
            else if (__EQ_DS_._IN_ != null && __EQ_DS_._IN_._JP_ != null)
                __EQ_DS_._IN_._JP_.FixedPayments.UpdatePaymentCurrency();
            else
                throw new System.NotImplementedException();
        }

        #endregion
    }
}
