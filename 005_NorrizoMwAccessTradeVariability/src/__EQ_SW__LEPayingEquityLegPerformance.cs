/*
 * Names the legal entity paying the equity leg. While XML loads, it mirrors party B's legal entity
 * BIC through that property's load-time event, and InitializeValue copies the same BIC. A GUI edit
 * copies the value to LEReceivingInterestLegPerformance and then raises ValueChangedEvent. The
 * Process methods defer to the product-type selector's legal-entity conversion.
 */
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW__LEPayingEquityLegPerformance : TypedPropertyInstance_String
    {
        public __EQ_SW_ __EQ_SW_;
        /// <summary>
        /// Kept so that Delete unsubscribes from the same object the constructor subscribed to.
        /// </summary>
        private _ProductTypeSelecting_Party__Party__LegalEntityBIC partyBlegalEntityBIC;

        public event EventDelegate ValueChangedEvent;

        public __EQ_SW__LEPayingEquityLegPerformance(__EQ_SW_ __eq_sw_)
            :
            base(__eq_sw_, __eq_sw_.TypedExtension.LEPayingEquityLegPerformance)
        {
            this.__EQ_SW_ = __eq_sw_;
            this.partyBlegalEntityBIC = DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.LegalEntityBIC;
            // The handler is attached only to the load-time event of party B's BIC.
            this.partyBlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml += new EventDelegate(party_legalEntityBIC_PartyB_ValueChangedEvent);
        }

        public override void Delete()
        {
            this.partyBlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml -= new EventDelegate(party_legalEntityBIC_PartyB_ValueChangedEvent);
            this.partyBlegalEntityBIC = null;
            this.__EQ_SW_ = null;
            base.Delete();
        }


        public override void InitializeValue()
        {
            this.Value = this.partyBlegalEntityBIC.Value;
        }

        private void party_legalEntityBIC_PartyB_ValueChangedEvent() { this.Value = this.partyBlegalEntityBIC.Value; }


        public override void ProcessXmlValue(ref string valueReadFromTheXML)
        {
            this.DocumentTypeInstance._ProductTypeSelecting_.ProcessXmlValueCorrespondingToLegalEntity(ref valueReadFromTheXML);
        }

        public override void ProcessGuiValue(ref string valueReadFromTheGUI)
        {
            this.DocumentTypeInstance._ProductTypeSelecting_.ProcessGuiValueCorrespondingToLegalEntity(ref valueReadFromTheGUI);
        }

        public override void ValueChanged_OccuringInTheGui()
        {
            {
                // The value goes to the receiving-interest side; an empty value is copied as
                // empty.
                var val = this.Value;
                if (val != "")
                    this.__EQ_SW_.LEReceivingInterestLegPerformance.Value = val;
                else
                    this.__EQ_SW_.LEReceivingInterestLegPerformance.Value = "";
            }

            // Raised after the interest-leg copy, so listeners see both properties updated.
            if (this.ValueChangedEvent != null)
                this.ValueChangedEvent();
        }
    }
}
