using System.Globalization;
using System.Windows.Forms;
namespace Norrizo.MwAccess.TradeVariability
{
	// Property XML Mapping in the TMF file
	// ---------------------------------------
	// Property_TextEdit_Decimal
	// -->Modification using PropertyXmlAdapter
	// -->->type 'Swbml' element 'declaredCashEquivalentDividendPercentage'
	// -->->->modified at position :append as last

	/* Data Captured
	The meaning of the key word 'declaredCashEquivalentDividendPercentage' is defined in the TMF files
	<Property type="Property_TextEdit_Decimal" name="returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage" guiLabel="Declared Cash Equ. Div. %" fixmlTag="EquityReturnSwapConfirmation/ReturnLeg/Return/DividendConditions/DeclaredCashEquivalentDividendPercentage" swbmlTag="declaredCashEquivalentDividendPercentage">
	*/
	public class __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage__returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage : TypedPropertyInstance_Decimal
	{
		/// <summary>
		/// Owning extension instance, cleared in Delete.
		/// </summary>
		public __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage_ __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage_;

		// Parent type constructor
		public __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage__returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage(__EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage_ thisTypedExtension)
			: base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage)
		{
			this.__EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage_ = thisTypedExtension;
		}
		public override void Delete()
		{
			this.__EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage_ = null;
			base.Delete();
		}
		/// <summary>
		/// Percent to fraction. For example, "250" becomes "2.50". Empty input is left as is.
		/// </summary>
		public override void ProcessGuiValue(ref string valueReadFromTheGUI)
		{
			if (valueReadFromTheGUI!="")
			{
				var temp = decimal.Parse(valueReadFromTheGUI, CultureInfo.InvariantCulture);
#pragma warning disable 253
				temp = temp / 100;
#pragma warning restore 253
				valueReadFromTheGUI = temp.ToString("0.00####", CultureInfo.InvariantCulture);
			}
		}
		/// <summary>
		/// Fraction to percent for display. For example, "2.5" becomes "250.00".
		/// </summary>
		public override void ProcessXmlValue(ref string valueReadFromTheXML)
		{
			if (valueReadFromTheXML!="")
			{
				var temp = decimal.Parse(valueReadFromTheXML, CultureInfo.InvariantCulture);
#pragma warning disable 253
				temp = temp * 100;
#pragma warning restore 253
				valueReadFromTheXML = temp.ToString("##0.00####", CultureInfo.InvariantCulture);
			}
		}
		/// <summary>
		/// Returning true rejects the change. Empty or null input is accepted. Values from 0 up to,
		/// but not including, 1000 pass, so 1000 itself is rejected even though the message says
		/// 1000%.
		/// </summary>
		public override bool BeforeChanging(object oldValue, object newValue)
		{
			if (string.IsNullOrEmpty((string)newValue)) return false;
			// Text that is not a number in invariant culture is rejected with the message below.
			decimal temp;
			if (decimal.TryParse((string)newValue, NumberStyles.Number, CultureInfo.InvariantCulture, out temp) && temp >= 0 && temp < 1000) return false;
			MessageBox.Show("The value must be between 0% and 1000%.");
			return true;
		}
	}
}
