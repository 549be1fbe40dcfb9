/*
 * Pan Asia boolean instance recording whether a payment date offset applies for one trade. It
 * starts false, and the dividend date reference combo sets it to true only for "SharePayment".
 * SetTypedVariables builds the payment date offset instance for the owning block.
 * ResetTypedVariables deletes that instance again through the owner's _PaymentDateOffset_ field.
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

	public class __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation__HasPaymentDateOffset : TypedPropertyInstance_Boolean
	{
		public __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_ __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_;

		// Parent type constructor
		public __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation__HasPaymentDateOffset(__EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_ thisTypedExtention)
		: base(thisTypedExtention, thisTypedExtention.TypedExtension.HasPaymentDateOffset)
		{
			this.__EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_ = thisTypedExtention;
		}

		public override void Delete()
		{
			this.__EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_ = null;
			base.Delete();
		}
		public override void InitializeValue()
		{
			// Matches the combo's default "CashSettlementPaymentDate", for which the combo also
			// sets false.
			this.ValueBoolean = false;
		}

		public override void SetTypedVariables()
		{
			// The result is not stored here. The owner's _PaymentDateOffset_ field is what
			// ResetTypedVariables uses to reach it.
			new __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_(__EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_);
		}

		public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
		{
			// The argument is ignored. If _PaymentDateOffset_ is null, this call throws a
			// NullReferenceException.
			this.__EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_._PaymentDateOffset_.Delete();
		}
	}
}
