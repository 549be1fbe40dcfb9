/*
 * Converts the declared cash dividend percentage between the percent the user types and the
 * fraction stored in XML. Values coming from the GUI are divided by 100, and values read from XML
 * are multiplied by 100.
 */
using System.Globalization;
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_IN_EU_ReturnTotal_DeclaredCashDividendPercentage__returnLeg_return_dividendConditions_declaredCashDividendPercentage : TypedPropertyInstance_Decimal
    {
        public __EQ_SW_IN_EU_ReturnTotal_DeclaredCashDividendPercentage_ __EQ_SW_IN_EU_ReturnTotal_DeclaredCashDividendPercentage_;

        public __EQ_SW_IN_EU_ReturnTotal_DeclaredCashDividendPercentage__returnLeg_return_dividendConditions_declaredCashDividendPercentage(__EQ_SW_IN_EU_ReturnTotal_DeclaredCashDividendPercentage_ thisTypedExtension) : base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_declaredCashDividendPercentage)
        {
            this.__EQ_SW_IN_EU_ReturnTotal_DeclaredCashDividendPercentage_ = thisTypedExtension;
        }
        public override void Delete()
        {
            this.__EQ_SW_IN_EU_ReturnTotal_DeclaredCashDividendPercentage_ = null;
            base.Delete();
        }

        /// <summary>
        /// Empty text passes through unchanged. Any other text must parse as an invariant-culture
        /// decimal, or decimal.Parse throws. Example: "12.5" becomes 0.125 and is written as
        /// "0.125", and "5" becomes "0.05". The format keeps at least two and at most six decimals.
        /// </summary>
        public override void ProcessGuiValue(ref string valueReadFromTheGUI)
        {
            if (valueReadFromTheGUI != "")
            {
                decimal value1 = decimal.Parse(valueReadFromTheGUI, CultureInfo.InvariantCulture);
                value1 = value1 / 100;
                valueReadFromTheGUI = value1.ToString("0.00####", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Reverse of ProcessGuiValue. Example: "0.125" becomes 12.500 and is written as "12.50",
        /// and "0.05" becomes "5.00". Empty text is left as it is.
        /// </summary>
        public override void ProcessXmlValue(ref string valueReadFromTheXML)
        {
            if (valueReadFromTheXML != "")
            {
                decimal value1 = decimal.Parse(valueReadFromTheXML, CultureInfo.InvariantCulture);
                value1 = value1 * 100;
                valueReadFromTheXML = value1.ToString("##0.00####", CultureInfo.InvariantCulture);
            }
        }
    }
}
