
/*
 * Per-trade instance of the NOT-as-specified block. It links to the parent return-total instance
 * and to the rule-set definition, and it holds instances for the dividend date reference combo and
 * the HasPaymentDateOffset flag. The combo instance rewrites the flag on every value change,
 * setting it to true only for "SharePayment". Delete tears both instances down before dropping its
 * own links.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ : TypedExtensionInstance
	{
		public __EQ_SW_IN_AM_2009_ReturnTotal_ __EQ_SW_IN_AM_2009_ReturnTotal_;
		public __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation TypedExtension;
		public __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference;
		public __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__HasPaymentDateOffset HasPaymentDateOffset;
		/// <summary>
		/// Not set by this constructor. The HasPaymentDateOffset instance's SetTypedVariables
		/// creates the payment date offset instance, and its ResetTypedVariables deletes that
		/// instance through this field.
		/// </summary>
		public __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_ _PaymentDateOffset_;

		// Parent type constructor
		public __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_(__EQ_SW_IN_AM_2009_ReturnTotal_ theParentTypedExtension)
			: base(theParentTypedExtension, theParentTypedExtension.RuleSet.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation)
		{
			this.__EQ_SW_IN_AM_2009_ReturnTotal_ = theParentTypedExtension;
			this.__EQ_SW_IN_AM_2009_ReturnTotal_._NOTAsSpecifiedInMasterConfirmation_ = this;
			// Both property instances below read their definitions from TypedExtension, so it is
			// assigned first.
			TypedExtension = this.RuleSet.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation;
			returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference = new __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference(this);
			HasPaymentDateOffset = new __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__HasPaymentDateOffset(this);
		}
		public override void Delete()
		{
			returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference.Delete();
			returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference = null;
			HasPaymentDateOffset.Delete();
			HasPaymentDateOffset = null;
			TypedExtension = null;
			// This clears the parent's back-pointer while the parent reference is still set.
			this.__EQ_SW_IN_AM_2009_ReturnTotal_._NOTAsSpecifiedInMasterConfirmation_ = null;
			this.__EQ_SW_IN_AM_2009_ReturnTotal_ = null;
			base.Delete();
		}
	}
}
