/*
 * Per-trade instance of the NOTAsSpecifiedInMasterConfirmation PaymentDateOffset supplement, built
 * under a NOTAsSpecifiedInMasterConfirmation instance. It registers itself as the parent's
 * _PaymentDateOffset_. It owns one integer property instance that copies EquityPaymentOffset from
 * the __EQ_SW_ instance, reached through the PanAsia_2009 and __EQ_SW_SH_ instances. The copy
 * happens on initialisation and on each ValueChangedEvent. Delete unsubscribes the handler, clears
 * the parent link and then calls base.Delete.
 */
namespace Norrizo.MwAccess.TradeVariability

{
    #region Instance
    /********************************************************************************/
    //                     INSTANCE
    /********************************************************************************/

    public class __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_ : TypedExtensionInstance
    {
        public __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_ __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_;

        public __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset TypedExtension;

        public __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier;

        public __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_(__EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_ theParentTypedExtension)

            : base(theParentTypedExtension, theParentTypedExtension.RuleSet.__EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset)

        {
            __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_ = theParentTypedExtension;
            // The parent relies on this registration to find and delete the child. A second child
            // replaces the link.
            __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_._PaymentDateOffset_ = this;

            TypedExtension = RuleSet.__EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset;

            // Constructed last, because its base call reads TypedExtension and its constructor
            // walks the parent link set above.
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier = new __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier(this);
        }
        /// <summary>
        /// Deletes the property first, so its unsubscription runs while the chain is intact. The
        /// parent's field is cleared before the local link is dropped, since the clearing goes
        /// through that link.
        /// </summary>
        public override void Delete()
        {
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier.Delete();
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier = null;

            TypedExtension = null;
            __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_._PaymentDateOffset_ = null;
            __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_ = null;

            base.Delete();
        }
    }

    public class __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier : TypedPropertyInstance_Integer
    {
        public __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_ __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_;

        /// <summary>
        /// Held so Delete can unsubscribe from the same object without walking the chain again.
        /// </summary>
        private __EQ_SW__EquityPaymentOffset equityPaymentOffset;
        public __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier(__EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_ thisTypedExtension) : base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier)

        {
            __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_ = thisTypedExtension;
            // Walks this instance, then the NOTAsSpecifiedInMasterConfirmation instance, the
            // PanAsia_2009 instance and the __EQ_SW_SH_ instance, and finally its __EQ_SW_. Any
            // null link throws here.
            equityPaymentOffset = __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_.__EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_.__EQ_SW_SH_ReturnTotal_PanAsia_2009_.__EQ_SW_SH_.__EQ_SW_.EquityPaymentOffset;
            // The event keeps a reference to this object until Delete removes the handler.
            equityPaymentOffset.ValueChangedEvent += new EventDelegate(EquityPaymentOffset_ValueChangedEvent);

        }

        public override void Delete()
        {
            // An equal delegate, with the same target and method, removes the constructor's
            // subscription.
            equityPaymentOffset.ValueChangedEvent -= new EventDelegate(EquityPaymentOffset_ValueChangedEvent);
            equityPaymentOffset = null;

            __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_ = null;
            base.Delete();
        }

        /// <summary>
        /// One-way copy. For example, EquityPaymentOffset changing from 2 to 5 sets this property
        /// to 5, replacing any value typed into its field.
        /// </summary>
        void EquityPaymentOffset_ValueChangedEvent()
        {
            Value = equityPaymentOffset.Value;
        }

        /// <summary>
        /// Initial value is the shared offset's current value, so both agree from the start.
        /// </summary>
        public override void InitializeValue()
        {
            Value = equityPaymentOffset.Value;
        }
    }

    #endregion
}
