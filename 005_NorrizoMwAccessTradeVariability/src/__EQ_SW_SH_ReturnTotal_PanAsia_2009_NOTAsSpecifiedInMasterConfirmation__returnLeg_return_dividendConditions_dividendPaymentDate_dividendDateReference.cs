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
	public class __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference : TypedPropertyInstance_ItemList_Constant
	{
		/// <summary>
		/// Owning extension instance, used to reach the sibling HasPaymentDateOffset flag.
		/// </summary>
		public __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_ __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_;

		// Parent type constructor
		public __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference(__EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_ thisTypedExtension)
			: base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference)
		{
			this.__EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_ = thisTypedExtension;
		}
		public override void Delete()
		{
			this.__EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_ = null;
			base.Delete();
		}
		/// <summary>
		/// Keeps the offset flag tied to the choice: only "SharePayment" turns it on, and every
		/// other item, including an empty value, turns it off.
		/// </summary>
		public override void ValueChanged_WhileLoadingFromXml()
		{
			if (this.Value == "SharePayment")
			{
				this.__EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_.HasPaymentDateOffset.ValueBoolean = true;
			}
			else
			{
				this.__EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_.HasPaymentDateOffset.ValueBoolean = false;
			}
		}
		/// <summary>
		/// GUI edits follow the same rule as XML loading, so both paths give the same flag.
		/// </summary>
		public override void ValueChanged_OccuringInTheGui()
		{
			this.ValueChanged_WhileLoadingFromXml();
		}
	}
}
