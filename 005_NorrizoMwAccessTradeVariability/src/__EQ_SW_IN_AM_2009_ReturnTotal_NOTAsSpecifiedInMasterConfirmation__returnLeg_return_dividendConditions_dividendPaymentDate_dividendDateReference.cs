namespace Norrizo.MwAccess.TradeVariability
{
	/*
	Property XML Mapping in the TMF file
	---------------------------------------
	Property_ComboBox_WithDisplayedItems_Constant
	-->Modification using PropertyXmlAdapter
	-->->type 'Swbml' element 'dividendDateReference'
	-->->->modified at position :insert first
	*/

	/* Data Captured
	The meaning of the key word 'dividendDateReference' is defined in the TMF files
	<Property type="Property_ComboBox_WithDisplayedItems_Constant" name="returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference" guiLabel="Dividend Payment Date(s)" fixmlTag="EquityReturnSwapConfirmation/ReturnLeg/Return/DividendConditions/DividendPaymentDate/DividendDateReference" swbmlTag="dividendDateReference" xmlInsertPosition="1">
	*/
	public class __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference : TypedPropertyInstance_ItemList_Constant
	{
		/// <summary>
		/// Owning extension instance, used to reach the sibling offset flag.
		/// </summary>
		public __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_;

		// Parent type constructor
		public __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference(__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ thisTypedExtension)
			: base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference)
		{
			this.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ = thisTypedExtension;
		}
		public override void Delete()
		{
			this.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ = null;
			base.Delete();
		}
		/// <summary>
		/// "SharePayment" sets the offset flag and every other value clears it, so
		/// paymentDateOffset is written only for share payment.
		/// </summary>
		public override void ValueChanged_WhileLoadingFromXml()
		{
			if (this.Value == "SharePayment")
			{
				this.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_.HasPaymentDateOffset.ValueBoolean = true;
			}
			else
			{
				this.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_.HasPaymentDateOffset.ValueBoolean = false;
			}
		}
		/// <summary>
		/// Applies the same rule to GUI changes as to XML load.
		/// </summary>
		public override void ValueChanged_OccuringInTheGui()
		{
			this.ValueChanged_WhileLoadingFromXml();
		}
	}
}
