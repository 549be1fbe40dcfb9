/*
 * Integer instance of the dividend payment offset multiplier, kept equal to the
 * EquityPaymentOffset value of the owning EQ_SW instance. The constructor subscribes to that
 * property's change event. Both the event handler and InitializeValue copy its integer across.
 * Delete unsubscribes before the base teardown.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_IN_ReturnTotal_PanAsia_2009__dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier
        : TypedPropertyInstance_Integer
    {
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_ __EQ_SW_IN_ReturnTotal_PanAsia_2009_;

        /// <summary>
        /// Kept in a field so that Delete unsubscribes from the same object it subscribed to.
        /// </summary>
        private __EQ_SW__EquityPaymentOffset equityPaymentOffset;

        public __EQ_SW_IN_ReturnTotal_PanAsia_2009__dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier(__EQ_SW_IN_ReturnTotal_PanAsia_2009_ thisTypedExtension)
        : base(thisTypedExtension, thisTypedExtension.TypedExtension.dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier)
        {
            this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_ = thisTypedExtension;

            equityPaymentOffset = this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_.__EQ_SW_IN_.__EQ_SW_.EquityPaymentOffset;
            equityPaymentOffset.ValueChangedEvent += new EventDelegate(EquityPaymentOffset_ValueChangedEvent);
        }

        public override void Delete()
        {
            // A fresh delegate removes the earlier one because delegates compare equal by target
            // and method. Without this, the source would keep calling into a deleted instance.
            equityPaymentOffset.ValueChangedEvent -= new EventDelegate(EquityPaymentOffset_ValueChangedEvent);
            equityPaymentOffset = null;

            this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_ = null;

            base.Delete();
        }

        /// <summary>
        /// Example: when the offset changes from 2 to 3, this value becomes 3.
        /// </summary>
        private void EquityPaymentOffset_ValueChangedEvent()
        {
            ValueInteger = equityPaymentOffset.ValueInteger;
        }

        public override void InitializeValue()
        {
            ValueInteger = equityPaymentOffset.ValueInteger;
        }
    }
}
