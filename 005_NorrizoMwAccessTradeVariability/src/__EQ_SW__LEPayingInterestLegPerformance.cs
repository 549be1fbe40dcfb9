/*
 * Names the legal entity paying the interest leg. LEReceivingEquityLegPerformance writes its value
 * when that property is edited in the GUI. Both Process methods defer to the product-type
 * selector's legal-entity conversion.
 */
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW__LEPayingInterestLegPerformance : TypedPropertyInstance_String
    {
        public __EQ_SW_ __EQ_SW_;

        public __EQ_SW__LEPayingInterestLegPerformance(__EQ_SW_ __eq_sw_)
            :
base(__eq_sw_, __eq_sw_.TypedExtension.LEPayingInterestLegPerformance)
        {
            this.__EQ_SW_ = __eq_sw_;
        }

        public override void Delete()
        {
            this.__EQ_SW_ = null;
            base.Delete();
        }

        public override void ProcessXmlValue(ref string valueReadFromTheXML)
        {
            this.DocumentTypeInstance._ProductTypeSelecting_.ProcessXmlValueCorrespondingToLegalEntity(ref valueReadFromTheXML);
        }

        public override void ProcessGuiValue(ref string valueReadFromTheGUI)
        {
            this.DocumentTypeInstance._ProductTypeSelecting_.ProcessGuiValueCorrespondingToLegalEntity(ref valueReadFromTheGUI);
        }

        /// <summary>
        /// Overridden with an empty body, so a direct GUI edit here triggers nothing further.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui()
        {
        }
    }
}
