/*
 * Per-trade instance of the PaymentDateOffset supplement, created under a DivRatioInUL instance.
 * Its single integer property instance mirrors EquityPaymentOffset from the enclosing __EQ_SW_
 * instance. It copies that value when initialised and again on every ValueChangedEvent, and
 * unsubscribes on Delete. The instance registers itself in the parent's _PaymentDateOffset_ and
 * clears that link on Delete, which is how the parent's ResetTypedVariables finds it.
 */
namespace Norrizo.MwAccess.TradeVariability

{
    #region Instance
    /********************************************************************************/
    //                     INSTANCE
    /********************************************************************************/

    public class __EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset_ : TypedExtensionInstance
    {
        public __EQ_SW_ReturnTotal_DivRatioInUL_ __EQ_SW_ReturnTotal_DivRatioInUL_;

        public __EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset TypedExtension;

        public __EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier;

        public __EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset_(__EQ_SW_ReturnTotal_DivRatioInUL_ theParentTypedExtension)

            : base(theParentTypedExtension, theParentTypedExtension.RuleSet.__EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset)

        {
            __EQ_SW_ReturnTotal_DivRatioInUL_ = theParentTypedExtension;
            // The parent's HasPaymentDateOffset reset relies on this registration. Creating a
            // second child overwrites the link to the first.
            __EQ_SW_ReturnTotal_DivRatioInUL_._PaymentDateOffset_ = this;

            TypedExtension = RuleSet.__EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset;

            // Must come after TypedExtension and the parent link are set. The property's base call
            // reads TypedExtension, and its constructor walks the parent link to __EQ_SW_.
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier = new __EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier(this);
        }
        /// <summary>
        /// Deletes the property first, so it unsubscribes from EquityPaymentOffset while its
        /// references are intact. It then unlinks from the parent before base.Delete.
        /// </summary>
        public override void Delete()
        {
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier.Delete();
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier = null;

            TypedExtension = null;
            __EQ_SW_ReturnTotal_DivRatioInUL_._PaymentDateOffset_ = null;
            __EQ_SW_ReturnTotal_DivRatioInUL_ = null;

            base.Delete();
        }
    }

    public class __EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier : TypedPropertyInstance_Integer
    {
        public __EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset_ __EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset_;

        private __EQ_SW__EquityPaymentOffset equityPaymentOffset;
        public __EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier(__EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset_ thisTypedExtension) : base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier)

        {
            __EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset_ = thisTypedExtension;
            // Walks from this instance to the DivRatioInUL instance to the __EQ_SW_ instance.
            // Every link must be non-null at construction.
            equityPaymentOffset = __EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset_.__EQ_SW_ReturnTotal_DivRatioInUL_.__EQ_SW_.EquityPaymentOffset;
            // The event source holds this delegate and so keeps calling this object until Delete
            // removes the handler.
            equityPaymentOffset.ValueChangedEvent += new EventDelegate(EquityPaymentOffset_ValueChangedEvent);

        }

        public override void Delete()
        {
            // A new delegate over the same target and method compares equal, so this removes the
            // one added in the constructor.
            equityPaymentOffset.ValueChangedEvent -= new EventDelegate(EquityPaymentOffset_ValueChangedEvent);
            equityPaymentOffset = null;

            __EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset_ = null;
            base.Delete();
        }

        /// <summary>
        /// One-way copy. For example, if EquityPaymentOffset changes to 3, this property becomes 3,
        /// overwriting any value entered here.
        /// </summary>
        void EquityPaymentOffset_ValueChangedEvent()
        {
            Value = equityPaymentOffset.Value;
        }

        /// <summary>
        /// Starts from the shared offset's current value rather than a fixed default.
        /// </summary>
        public override void InitializeValue()
        {
            Value = equityPaymentOffset.Value;
        }
    }

    #endregion
}
