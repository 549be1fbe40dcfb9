/*
 * Converts the declared cash equivalent dividend percentage between the percent shown in the GUI
 * and the fraction stored in XML. It uses the same divide-by-100 and multiply-by-100 steps as the
 * cash dividend percentage property. It also checks each new value and shows a message box when
 * the input is out of range or not a number.
 */
using System.Globalization;
using System.Windows.Forms;
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_IN_EU_ReturnTotal_DeclaredCashEquivalentDividendPercentage__returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage : TypedPropertyInstance_Decimal
    {
        public __EQ_SW_IN_EU_ReturnTotal_DeclaredCashEquivalentDividendPercentage_ __EQ_SW_IN_EU_ReturnTotal_DeclaredCashEquivalentDividendPercentage_;

        public __EQ_SW_IN_EU_ReturnTotal_DeclaredCashEquivalentDividendPercentage__returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage(__EQ_SW_IN_EU_ReturnTotal_DeclaredCashEquivalentDividendPercentage_ thisTypedExtension) : base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage)
        {
            this.__EQ_SW_IN_EU_ReturnTotal_DeclaredCashEquivalentDividendPercentage_ = thisTypedExtension;
        }
        public override void Delete()
        {
            this.__EQ_SW_IN_EU_ReturnTotal_DeclaredCashEquivalentDividendPercentage_ = null;
            base.Delete();
        }

        /// <summary>
        /// Example: "150" becomes 1.5 and is written as "1.50". Empty text is left unchanged; other
        /// text that does not parse makes decimal.Parse throw.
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
        /// Example: "1.5" read from XML becomes 150.0 and is written as "150.00". Empty text is
        /// left unchanged.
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
        public override bool BeforeChanging(object oldValue, object newValue)
        {
            // Empty or null input returns false at once, without a message, so clearing the field
            // is not reported by this check.
            if (string.IsNullOrEmpty((string)newValue))
            {
                return false;
            }
            // Parsing here uses TryParse with NumberStyles.Number, so text such as "abc" leads to
            // the message instead of an exception.
            decimal value;
            // The accepted range is 0 up to but excluding 1000. Any other value, or text that is
            // not a number, shows the message and returns true.
            if (decimal.TryParse((string)newValue, NumberStyles.Number, CultureInfo.InvariantCulture, out value) && value >= decimal.Zero && value < 1000)
            {
                return false;
            }
            MessageBox.Show("The value must be between 0% and 1000%.");
            return true;
        }
    }
}
