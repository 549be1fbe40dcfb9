/*
 * Holds the two typed 2010 percentage properties, declared cash and declared cash-equivalent
 * dividend percentage. Each converts between the percent a user types and the fraction kept in the
 * XML. Both use the same arithmetic with the invariant culture, so a point is the separator
 * whatever the machine's locale.
 */
using log4net;
using System.Data.SqlClient;
using System.Globalization;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_SH_EU_2010_ReturnTotal__returnLeg_return_dividendConditions_declaredCashDividendPercentage : TypedPropertyInstance_Decimal
    {
        public __EQ_SW_SH_EU_2010_ReturnTotal_ __EQ_SW_SH_EU_2010_ReturnTotal_;
        public __EQ_SW_SH_EU_2010_ReturnTotal__returnLeg_return_dividendConditions_declaredCashDividendPercentage(__EQ_SW_SH_EU_2010_ReturnTotal_ thisTypedExtension)
            : base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_declaredCashDividendPercentage)
        {
            __EQ_SW_SH_EU_2010_ReturnTotal_ = thisTypedExtension;
        }
        public override void Delete()
        {
            this.__EQ_SW_SH_EU_2010_ReturnTotal_ = null;
            base.Delete();
        }
        /// <summary>
        /// GUI to XML: 2.5 becomes 0.025, and since the 0.00#### format keeps two to six decimals,
        /// 12 becomes 0.12. Empty input passes unchanged, and non-numeric text makes decimal.Parse
        /// throw.
        /// </summary>
        public override void ProcessGuiValue(ref string valueReadFromTheGUI)
        {
            if (valueReadFromTheGUI != "")
            {
                decimal divide = decimal.Parse(valueReadFromTheGUI, CultureInfo.InvariantCulture);
                divide = divide / 100;
                valueReadFromTheGUI = divide.ToString("0.00####", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// XML to GUI: 0.025 becomes 2.50, with at least one integer digit and two decimals; empty
        /// stays empty.
        /// </summary>
        public override void ProcessXmlValue(ref string valueReadFromTheXML)
        {
            if (valueReadFromTheXML != "")
            {
                decimal divide = decimal.Parse(valueReadFromTheXML, CultureInfo.InvariantCulture);
                divide = divide * 100;
                valueReadFromTheXML = divide.ToString("##0.00####", CultureInfo.InvariantCulture);
            }
        }
    }
    /// <summary>
    /// Cash-equivalent percentage with the same conversions as the cash one.
    /// </summary>
    public class __EQ_SW_SH_EU_2010_ReturnTotal__returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage : TypedPropertyInstance_Decimal
    {
        public __EQ_SW_SH_EU_2010_ReturnTotal_ __EQ_SW_SH_EU_2010_ReturnTotal_;
        public __EQ_SW_SH_EU_2010_ReturnTotal__returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage(__EQ_SW_SH_EU_2010_ReturnTotal_ thisTypedExtension)
            : base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage)
        {
            __EQ_SW_SH_EU_2010_ReturnTotal_ = thisTypedExtension;
        }
        public override void Delete()
        {
            this.__EQ_SW_SH_EU_2010_ReturnTotal_ = null;
            base.Delete();
        }
        /// <summary>
        /// Same division by 100: 7 typed in the GUI is stored as 0.07.
        /// </summary>
        public override void ProcessGuiValue(ref string valueReadFromTheGUI)
        {
            if (valueReadFromTheGUI != "")
            {
                decimal divide = decimal.Parse(valueReadFromTheGUI, CultureInfo.InvariantCulture);
                divide = divide / 100;
                valueReadFromTheGUI = divide.ToString("0.00####", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Same multiplication: 0.07 read from the XML is shown as 7.00.
        /// </summary>
        public override void ProcessXmlValue(ref string valueReadFromTheXML)
        {
            if (valueReadFromTheXML != "")
            {
                decimal divide = decimal.Parse(valueReadFromTheXML, CultureInfo.InvariantCulture);
                divide = divide * 100;
                valueReadFromTheXML = divide.ToString("##0.00####", CultureInfo.InvariantCulture);
            }
        }
    }
}
