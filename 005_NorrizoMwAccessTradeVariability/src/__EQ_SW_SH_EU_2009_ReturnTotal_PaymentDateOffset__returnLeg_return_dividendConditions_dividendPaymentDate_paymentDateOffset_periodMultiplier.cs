/*
 * Integer property instance for the payment date offset multiplier. It mirrors the
 * EquityPaymentOffset reached by walking up through __EQ_SW_SH_EU_2009_, __EQ_SW_SH_EU_,
 * __EQ_SW_SH_ and __EQ_SW_. The value is copied when initialised and again on every
 * ValueChangedEvent, and the subscription is dropped on delete.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_SH_EU_2009_ReturnTotal_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier : TypedPropertyInstance_Integer
    {
        public __EQ_SW_SH_EU_2009_ReturnTotal_PaymentDateOffset_ __EQ_SW_SH_EU_2009_ReturnTotal_PaymentDateOffset_;
        private __EQ_SW__EquityPaymentOffset equityPaymentOffset;
        public __EQ_SW_SH_EU_2009_ReturnTotal_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier(__EQ_SW_SH_EU_2009_ReturnTotal_PaymentDateOffset_ thisTypedExtension) : base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier)
        {
            this.__EQ_SW_SH_EU_2009_ReturnTotal_PaymentDateOffset_ = thisTypedExtension;
            // Every parent link on this path must be in place before this constructor runs, or the
            // walk throws a null reference exception.
            this.equityPaymentOffset = this.__EQ_SW_SH_EU_2009_ReturnTotal_PaymentDateOffset_.__EQ_SW_SH_EU_2009_ReturnTotal_.__EQ_SW_SH_EU_2009_.__EQ_SW_SH_EU_.__EQ_SW_SH_.__EQ_SW_.EquityPaymentOffset;
            this.equityPaymentOffset.ValueChangedEvent += new EventDelegate( EquityPaymentOffset_ValueChangedEvent);
        }
        public override void Delete()
        {
            // Unsubscribing keeps a deleted instance from still being updated. A fresh delegate
            // for the same method and target matches the one that was added.
            this.equityPaymentOffset.ValueChangedEvent -= new EventDelegate( EquityPaymentOffset_ValueChangedEvent);
            this.equityPaymentOffset = null;
            this.__EQ_SW_SH_EU_2009_ReturnTotal_PaymentDateOffset_ = null;
            base.Delete();
        }
        /// <summary>
        /// Replaces whatever this field holds whenever the source offset changes, including a value
        /// the user typed.
        /// </summary>
        private void EquityPaymentOffset_ValueChangedEvent()
        {
            this.Value = equityPaymentOffset.Value;
        }
        public override void InitializeValue()
        {
            this.Value = equityPaymentOffset.Value;
        }
    }
}
