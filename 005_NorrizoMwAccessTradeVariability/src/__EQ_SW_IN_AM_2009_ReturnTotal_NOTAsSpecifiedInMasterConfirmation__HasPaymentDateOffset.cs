/*
 * Boolean instance for one trade that records whether a payment date offset applies. It starts
 * false, and the dividend date reference combo sets it to true only for "SharePayment".
 * SetTypedVariables creates the payment date offset instance for the owning block.
 * ResetTypedVariables deletes that instance through the owner's _PaymentDateOffset_ field.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	/*
	Property XML Mapping in the TMF file
	---------------------------------------
	Property_WithoutControl_Boolean
	-->Modification using PropertyXmlAdapter
	-->->type 'Swbml' element 'paymentDateOffset'
	-->->->modified at position :Behind any of : 
	dividendPaymentDate\dividendDateReference created by Property_ComboBox_WithDisplayedItems_Constant
	*/

	public class __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__HasPaymentDateOffset : TypedPropertyInstance_Boolean
	{
		public __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_;

		// Parent type constructor
		public __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__HasPaymentDateOffset(__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ thisTypedExtention)
		: base(thisTypedExtention, thisTypedExtention.TypedExtension.HasPaymentDateOffset)
		{
			this.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ = thisTypedExtention;
		}

		public override void Delete()
		{
			this.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ = null;
			base.Delete();
		}
		public override void InitializeValue()
		{
			// Consistent with the combo's default "CashSettlementPaymentDate", which the combo
			// maps to false.
			this.ValueBoolean = false;
		}

		public override void SetTypedVariables()
		{
			// The new object is not kept here. ResetTypedVariables finds it through the owner's
			// _PaymentDateOffset_ field.
			new __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_(__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_);
		}

		public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
		{
			// The extension code argument is not used. If the owner's _PaymentDateOffset_ field is
			// null, this call throws a NullReferenceException.
			this.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_._PaymentDateOffset_.Delete();
		}
	}
}
