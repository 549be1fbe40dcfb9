/*
 * Integer property instance for the payment date offset multiplier. Its value is kept equal to the
 * EquityPaymentOffset found by walking up the instance chain to __EQ_SW_. It copies that value
 * when initialised and again on each ValueChangedEvent, and it stops listening when deleted.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_IN_EU_ReturnTotal_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier : TypedPropertyInstance_Integer
    {
        public __EQ_SW_IN_EU_ReturnTotal_PaymentDateOffset_ __EQ_SW_IN_EU_ReturnTotal_PaymentDateOffset_;
        private __EQ_SW__EquityPaymentOffset equityPaymentOffset;
        public __EQ_SW_IN_EU_ReturnTotal_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier(__EQ_SW_IN_EU_ReturnTotal_PaymentDateOffset_ thisTypedExtension) : base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier)
        {
            this.__EQ_SW_IN_EU_ReturnTotal_PaymentDateOffset_ = thisTypedExtension;
            // Every parent link on this path must already be set when this constructor runs, or
            // the walk hits a null reference.
            this.equityPaymentOffset = this.__EQ_SW_IN_EU_ReturnTotal_PaymentDateOffset_.__EQ_SW_IN_EU_ReturnTotal_.__EQ_SW_IN_EU_.__EQ_SW_IN_.__EQ_SW_.EquityPaymentOffset;
            this.equityPaymentOffset.ValueChangedEvent += new EventDelegate( EquityPaymentOffset_ValueChangedEvent);
        }
        public override void Delete()
        {
            // Removing the handler stops a deleted instance from still being updated. A new
            // delegate built from the same method and target matches the one that was added, so
            // the removal works.
            this.equityPaymentOffset.ValueChangedEvent -= new EventDelegate( EquityPaymentOffset_ValueChangedEvent);
            this.equityPaymentOffset = null;
            this.__EQ_SW_IN_EU_ReturnTotal_PaymentDateOffset_ = null;
            base.Delete();
        }
        /// <summary>
        /// Overwrites any value typed into this field whenever the source offset changes.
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
