/*
 * Names the legal entity receiving the equity leg. It mirrors party A's legal entity BIC at
 * initialisation and, through that property's load-time event, while XML loads. A GUI edit
 * recomputes the trade direction diagram and copies the value to LEPayingInterestLegPerformance,
 * turning null into empty text. It then asks the product-type selector to give
 * LEPayingEquityLegPerformance the opposite legal entity and finally raises ValueChangedEvent. The
 * Process methods defer to that selector's legal-entity conversion.
 */
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW__LEReceivingEquityLegPerformance : TypedPropertyInstance_String
    {
        public __EQ_SW_ __EQ_SW_;
        /// <summary>
        /// Kept so that Delete unsubscribes from the object the constructor subscribed to.
        /// </summary>
        private _ProductTypeSelecting_Party__Party__LegalEntityBIC partyAlegalEntityBIC;

        public __EQ_SW__LEReceivingEquityLegPerformance(__EQ_SW_ __eq_sw_)
            :
            base(__eq_sw_, __eq_sw_.TypedExtension.LEReceivingEquityLegPerformance)
        {
            this.__EQ_SW_ = __eq_sw_;
            this.partyAlegalEntityBIC = DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.LegalEntityBIC;
            this.partyAlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml += new EventDelegate(party_legalEntityBIC_PartyA_ValueChangedEvent);
        }

        public override void Delete()
        {
            this.partyAlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml -= new EventDelegate(party_legalEntityBIC_PartyA_ValueChangedEvent);
            this.partyAlegalEntityBIC = null;
            this.__EQ_SW_ = null;
            base.Delete();
        }

        public event EventDelegate ValueChangedEvent;

        public override void ValueChanged_OccuringInTheGui()
        {
            // The order is diagram, interest-leg copy, opposite equity leg, then listeners, so
            // listeners see both counterpart properties already updated.
            this.__EQ_SW_.TradeDirectionDiagram.Compute();
            {
                var val = this.Value;
                if (val != null)
                    this.__EQ_SW_.LEPayingInterestLegPerformance.Value = val;
                else
                    this.__EQ_SW_.LEPayingInterestLegPerformance.Value = "";
            }

            // The selector derives the opposite value; this property only supplies its own value
            // and the target property instance.
            this.DocumentTypeInstance._ProductTypeSelecting_.UpdateTheOppositeLegalEntityBICPropertyWithTheOppositeValueOfTheProvidedValue
                (this.Value, this.__EQ_SW_.LEPayingEquityLegPerformance.PropertyInstance);

            if (this.ValueChangedEvent != null)
                this.ValueChangedEvent();
        }

        public override void InitializeValue()
        {
            this.Value = this.partyAlegalEntityBIC.Value;
        }

        private void party_legalEntityBIC_PartyA_ValueChangedEvent() { this.Value = this.partyAlegalEntityBIC.Value; }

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
