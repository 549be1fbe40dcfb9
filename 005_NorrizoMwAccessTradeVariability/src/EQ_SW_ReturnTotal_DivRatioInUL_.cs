/*
 * Per-trade instance of the DivRatioInUL extension under a __EQ_SW_ instance. It holds one boolean
 * property instance, HasPaymentDateOffset. That property builds the PaymentDateOffset child
 * instance in SetTypedVariables and deletes it in ResetTypedVariables. The child records itself in
 * _PaymentDateOffset_, which is the field the reset reads.
 */
namespace Norrizo.MwAccess.TradeVariability

{
    #region Instance
    /********************************************************************************/
    //                     INSTANCE
    /********************************************************************************/

    public class __EQ_SW_ReturnTotal_DivRatioInUL_ : TypedExtensionInstance
    {
        public __EQ_SW_ __EQ_SW_;

        public __EQ_SW_ReturnTotal_DivRatioInUL TypedExtension;

        public __EQ_SW_ReturnTotal_DivRatioInUL__HasPaymentDateOffset HasPaymentDateOffset;

        /// <summary>
        /// Not assigned here. The PaymentDateOffset child's constructor sets it and its Delete
        /// clears it, so it stays null while no child exists.
        /// </summary>
        public __EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset_ _PaymentDateOffset_;

        public __EQ_SW_ReturnTotal_DivRatioInUL_(__EQ_SW_ __eq_sw_)

            : base(__eq_sw_, __eq_sw_.RuleSet.__EQ_SW_ReturnTotal_DivRatioInUL)

        {
            __EQ_SW_ = __eq_sw_;

            TypedExtension = RuleSet.__EQ_SW_ReturnTotal_DivRatioInUL;

            // Must follow the TypedExtension assignment, because the property instance's base call
            // reads TypedExtension.HasPaymentDateOffset.
            HasPaymentDateOffset = new __EQ_SW_ReturnTotal_DivRatioInUL__HasPaymentDateOffset(this);
        }
        /// <summary>
        /// Deletes the owned property instance first, then drops references. base.Delete runs last.
        /// </summary>
        public override void Delete()
        {
            HasPaymentDateOffset.Delete();

            HasPaymentDateOffset = null;

            TypedExtension = null;
            __EQ_SW_ = null;

            base.Delete();
        }
    }

    public class __EQ_SW_ReturnTotal_DivRatioInUL__HasPaymentDateOffset : TypedPropertyInstance_Boolean
    {
        public __EQ_SW_ReturnTotal_DivRatioInUL_ __EQ_SW_ReturnTotal_DivRatioInUL_;

        public __EQ_SW_ReturnTotal_DivRatioInUL__HasPaymentDateOffset(__EQ_SW_ReturnTotal_DivRatioInUL_ thisTypedExtention)
            : base(thisTypedExtention, thisTypedExtention.TypedExtension.HasPaymentDateOffset)

        {
            __EQ_SW_ReturnTotal_DivRatioInUL_ = thisTypedExtention;
        }

        public override void Delete()
        {
            __EQ_SW_ReturnTotal_DivRatioInUL_ = null;
            base.Delete();
        }

        public override void SetTypedVariables()
        {
            new __EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset_(__EQ_SW_ReturnTotal_DivRatioInUL_);
        }
        /// <summary>
        /// Precondition: a child created by SetTypedVariables must still exist, since Delete is
        /// called on _PaymentDateOffset_ with no null check. The code argument is not used.
        /// </summary>
        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
        {
            __EQ_SW_ReturnTotal_DivRatioInUL_._PaymentDateOffset_.Delete();
        }
    }

    #endregion
}
