/*
 * Wraps the upcoming-dividend payer, the one party field backed by a combo box, whose items are
 * the legal-entity BICs already present in the document. The constructor subscribes to the
 * while-loading-from-XML change events of the LegalEntityBIC of party A and party B. When either
 * changes, the handler re-adapts this field and the upcoming-dividend receiver, and Delete removes
 * those handlers. A GUI change recomputes the trade direction diagram, copies the payer into the
 * fixed-leg receiver and sets the upcoming-dividend receiver from the opposite party.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_DS__LEPayingVariableUpcomingDividends : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems
	{
		// ====================================================================
		// Reference to the instance of the enclosing typed document extension
		public __EQ_DS_ __EQ_DS_;

        /// <summary>
        /// Kept so that Delete can unsubscribe from the same objects it subscribed to.
        /// </summary>
        private _ProductTypeSelecting_Party__Party__LegalEntityBIC partyAlegalEntityBIC;
        private _ProductTypeSelecting_Party__Party__LegalEntityBIC partyBlegalEntityBIC;

        // ====================================================================
        // Constructor
		public __EQ_DS__LEPayingVariableUpcomingDividends(__EQ_DS_ __eq_ds_) : base(__eq_ds_, __eq_ds_.TypedExtension.LEPayingVariableUpcomingDividends)
		{
			// ================================================================
			__EQ_DS_ = __eq_ds_;

            // ================================================================
            partyAlegalEntityBIC = this.DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.LegalEntityBIC;
            partyBlegalEntityBIC = this.DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.LegalEntityBIC;

            // The constructor reads DocumentTypeInstance._ProductTypeSelecting_ and both parties,
            // so they must exist before this property instance is built.
            partyAlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml += party_legalEntityBIC_ValueChangedEvent;
            partyBlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml += party_legalEntityBIC_ValueChangedEvent;
        }
		
        // ====================================================================		
        public override void Delete()
		{
            // Unsubscribing is required: otherwise the event sources would keep this instance and
            // call the handler, which dereferences __EQ_DS_ after it has been nulled.
            partyBlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml -= party_legalEntityBIC_ValueChangedEvent;
            partyAlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml -= party_legalEntityBIC_ValueChangedEvent;

            partyBlegalEntityBIC = null;
            partyAlegalEntityBIC = null;

            __EQ_DS_ = null;
			base.Delete();
		}

		// ====================================================================		
		public override void InitializeItemList()
		{
			// The item list is rebuilt from the BICs that exist when this is called.
			string[] AlreadyExistingLegalEntityBICs = DocumentTypeInstance._ProductTypeSelecting_.AlreadyExistingLegalEntityBICs();
			SetItemList(AlreadyExistingLegalEntityBICs);
		}


        // ====================================================================
        public override void ValueChanged_OccuringInTheGui()
        {
            // The diagram is recomputed first, before the party fields below are changed.
            __EQ_DS_.TradeDirectionDiagram.Compute();
           
            string _BuyerPartyReference_ = Value;

            // A null selection sets the fixed-leg receiver to an empty string rather than null.
            if (_BuyerPartyReference_ != null)
            {
                __EQ_DS_.LEReceivingFixedNegociatedDividends.Value = _BuyerPartyReference_;
            }
            else
            {
                __EQ_DS_.LEReceivingFixedNegociatedDividends.Value = "";
            }
            // Passes the current value and the receiver's property instance, so that
            // _ProductTypeSelecting_ can put the opposite BIC into the receiver.
            DocumentTypeInstance._ProductTypeSelecting_.UpdateTheOppositeLegalEntityBICPropertyWithTheOppositeValueOfTheProvidedValue(Value, __EQ_DS_.LEReceivingVariableUpcomingDividends.PropertyInstance);
        }

        private void party_legalEntityBIC_ValueChangedEvent()
        {
            // Passes both the payer and the receiver so that they are adapted together when a
            // party BIC changes while XML is loading.
            DocumentTypeInstance._ProductTypeSelecting_.AdaptLegalEntityBICsAfterPartyAOrPartyBValueHasChanged(this, __EQ_DS_.LEReceivingVariableUpcomingDividends);
        }

        // ====================================================================		
        public override void ProcessXmlValue(ref string valueReadFromTheXML)
		{
			DocumentTypeInstance._ProductTypeSelecting_.ProcessXmlValueCorrespondingToLegalEntity(ref valueReadFromTheXML);
		}


		// ====================================================================		
		public override void ProcessGuiValue(ref string valueReadFromTheGUI)
		{
			DocumentTypeInstance._ProductTypeSelecting_.ProcessGuiValueCorrespondingToLegalEntity(ref valueReadFromTheGUI);
		}
	}

}
