/*
 * Converts the declared cash equivalent dividend percentage between a percent shown in the GUI and
 * a fraction stored in the XML, and screens input before a change. GUI text is divided by 100 and
 * XML text is multiplied by 100, both parsed and printed with the invariant culture.
 * BeforeChanging returns false for empty text and for numbers from 0 up to but not including 1000;
 * otherwise it shows a message and returns true.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SH_EU_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage__returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage : TypedPropertyInstance_Decimal
	{
		//============================================================
		#region Member Declarations.
		//============================================================

		public __EQ_SW_SH_EU_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage_ __EQ_SW_SH_EU_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage_;

		#endregion Member Declarations.

		//============================================================
		#region Constructors.
		//============================================================

		public __EQ_SW_SH_EU_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage__returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage(__EQ_SW_SH_EU_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage_ thisTypedExtension) : base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage)
		{
			this.__EQ_SW_SH_EU_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage_ = thisTypedExtension;

		}

		public override void Delete()
		{
			this.__EQ_SW_SH_EU_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage_ = null;
			base.Delete();
		}
		#endregion Constructors.

		#region Typed Property Events.
		public override void ProcessGuiValue(ref string valueReadFromTheGUI)
		{
			// Divide the ratio by 100
			if (valueReadFromTheGUI != "")
			{
				// Decimal.Parse throws for non-empty text that is not an invariant-culture number.
				// Example: "12.5" becomes 0.125 and is written as "0.125", while "50" is written
				// as "0.50" because of the two fixed decimals.
				decimal decimalValue = Decimal.Parse(valueReadFromTheGUI, CultureInfo.InvariantCulture);
				decimalValue = decimalValue / 100;
				valueReadFromTheGUI = decimalValue.ToString("0.00####", CultureInfo.InvariantCulture);
			}
		}

		public override void ProcessXmlValue(ref string valueReadFromTheXML)
		{
			// Multiply the ratio by 100
			if (valueReadFromTheXML != "")
			{
				decimal decimalValue = Decimal.Parse(valueReadFromTheXML, CultureInfo.InvariantCulture);
				// Example: "0.125" becomes 12.5 and is written as "12.50". The format keeps at
				// least one integer digit and two decimals, with up to four more.
				decimalValue = decimalValue * 100;
				valueReadFromTheXML = decimalValue.ToString("##0.00####", CultureInfo.InvariantCulture);
			}
		}

		public override bool BeforeChanging(object oldValue, object newValue)
		{
			if(string.IsNullOrEmpty((string)newValue))
			{
				return false; 
			}

			// Non-empty text that is not an invariant-culture number is rejected with the
			// message below.
			decimal decimalValue;
			bool parsed = Decimal.TryParse((string)newValue, NumberStyles.Number, CultureInfo.InvariantCulture, out decimalValue);

			// Example: "999.99" and "0" return false, while "1000", "-1" and "abc" reach the
			// message. NumberStyles.Number also accepts thousands separators, so "1,000" parses
			// and then fails the range check.
			if (parsed && (decimalValue >= 0) && (decimalValue < 1000))
			{
				return false;
			}

			// Unparseable or out-of-range values show this message and return true.
			MessageBox.Show("The value must be between 0% and 1000%.");
			return true;
		}


		#endregion Typed Property Events.

	}
}
