/*
 * Names the legal entity receiving the interest leg. LEPayingEquityLegPerformance writes its value
 * on a GUI edit. Both Process methods hand XML and GUI text to the product-type selector's
 * legal-entity conversion, and the GUI change handler is not overridden here.
 */
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW__LEReceivingInterestLegPerformance : TypedPropertyInstance_String
    {
        public __EQ_SW_ __EQ_SW_;

        public __EQ_SW__LEReceivingInterestLegPerformance(__EQ_SW_ __eq_sw_)
            :
base(__eq_sw_, __eq_sw_.TypedExtension.LEReceivingInterestLegPerformance)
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
    }
}
