/*
 * Per-trade instance of the Pan Asia return total's NOT-as-specified block, shaped like the IN AM
 * 2009 one. The constructor registers on its parent, fetches the shared definition from the rule
 * set, and builds the dividend date reference and HasPaymentDateOffset instances, both of which
 * read their definitions from TypedExtension. The combo instance sets HasPaymentDateOffset to true
 * only for "SharePayment". Delete removes the two property instances, drops the links and the
 * parent's back-pointer, and then calls base.Delete.
 */
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
}

// Instance class :<<TypedExtension/BaseSupplementExtensionOptionalBool>>
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_ : TypedExtensionInstance
	{
		public __EQ_SW_SH_ReturnTotal_PanAsia_2009_ __EQ_SW_SH_ReturnTotal_PanAsia_2009_;
		public __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation TypedExtension;
		public __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference;
		public __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation__HasPaymentDateOffset HasPaymentDateOffset;
		/// <summary>
		/// Not assigned here. The HasPaymentDateOffset instance creates the payment date offset
		/// instance and deletes it through this field.
		/// </summary>
		public __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_ _PaymentDateOffset_;

		// Parent type constructor
		public __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_(__EQ_SW_SH_ReturnTotal_PanAsia_2009_ theParentTypedExtension)
			: base(theParentTypedExtension, theParentTypedExtension.RuleSet.__EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation)
		{
			this.__EQ_SW_SH_ReturnTotal_PanAsia_2009_ = theParentTypedExtension;
			this.__EQ_SW_SH_ReturnTotal_PanAsia_2009_._NOTAsSpecifiedInMasterConfirmation_ = this;
			// Assigned before the property instances, whose constructors read their definitions
			// from it.
			TypedExtension = this.RuleSet.__EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation;
			returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference = new __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference(this);
			HasPaymentDateOffset = new __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation__HasPaymentDateOffset(this);
		}
		public override void Delete()
		{
			returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference.Delete();
			returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference = null;
			HasPaymentDateOffset.Delete();
			HasPaymentDateOffset = null;
			TypedExtension = null;
			// The parent is still referenced at this point; swapping this line with the next would
			// throw.
			this.__EQ_SW_SH_ReturnTotal_PanAsia_2009_._NOTAsSpecifiedInMasterConfirmation_ = null;
			this.__EQ_SW_SH_ReturnTotal_PanAsia_2009_ = null;
			base.Delete();
		}
	}
}
