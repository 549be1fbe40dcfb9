using System.Globalization;
using System.Windows.Forms;
namespace Norrizo.MwAccess.TradeVariability
{
	// Property XML Mapping in the TMF file
	// ---------------------------------------
	// Property_TextEdit_Decimal
	// -->Modification using PropertyXmlAdapter
	// -->->type 'Swbml' element 'declaredCashDividendPercentage'
	// -->->->modified at position :Behind all of : 
	// returnLeg\return\dividendConditions created by Property_ComboBox_WithDisplayedItems_Constant
	// and not before : 
	// IsNOTAsSpecifiedInMasterConfirmation created by Property_CheckBox

	/* Data Captured
	The meaning of the key word 'declaredCashDividendPercentage' is defined in the TMF files
	<Property type="Property_TextEdit_Decimal" name="returnLeg_return_dividendConditions_declaredCashDividendPercentage" guiLabel="Declared Cash Div. %" fixmlTag="EquityReturnSwapConfirmation/ReturnLeg/Return/DividendConditions/DeclaredCashDividendPercentage" swbmlTag="declaredCashDividendPercentage" isPickupConditionSelfSolvent="true">
	*/
	public class __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashDividendPercentage__returnLeg_return_dividendConditions_declaredCashDividendPercentage : TypedPropertyInstance_Decimal
	{
		/// <summary>
		/// Owning extension instance, cleared in Delete.
		/// </summary>
		public __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashDividendPercentage_ __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashDividendPercentage_;

		// Parent type constructor
		public __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashDividendPercentage__returnLeg_return_dividendConditions_declaredCashDividendPercentage(__EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashDividendPercentage_ thisTypedExtension)
			: base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_declaredCashDividendPercentage)
		{
			this.__EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashDividendPercentage_ = thisTypedExtension;
		}
		public override void Delete()
		{
			this.__EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashDividendPercentage_ = null;
			base.Delete();
		}

		/// <summary>
		/// The GUI shows a percent and the stored value is a fraction. For example, "12.5" becomes
		/// "0.125". Empty input is left empty, and text that does not parse with invariant culture
		/// throws.
		/// </summary>
		public override void ProcessGuiValue(ref string valueReadFromTheGUI)
		{
			if (valueReadFromTheGUI!="")
			{
				var temp = decimal.Parse(valueReadFromTheGUI, CultureInfo.InvariantCulture);
#pragma warning disable 253
				temp = temp / 100;
#pragma warning restore 253
				// Keeps at least two decimals and at most six, so 0.1234567 rounds to "0.123457".
				valueReadFromTheGUI = temp.ToString("0.00####", CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// Turns the stored fraction back into a percent for display. For example, "0.125" becomes
		/// "12.50".
		/// </summary>
		public override void ProcessXmlValue(ref string valueReadFromTheXML)
		{
			if (valueReadFromTheXML!="")
			{
				var temp = decimal.Parse(valueReadFromTheXML, CultureInfo.InvariantCulture);
#pragma warning disable 253
				temp = temp * 100;
#pragma warning restore 253
				// With six decimals kept, a fraction with more than eight places loses precision
				// on the way back to the GUI.
				valueReadFromTheXML = temp.ToString("##0.00####", CultureInfo.InvariantCulture);
			}
		}
	}
}
