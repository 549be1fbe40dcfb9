/*
 * Holds the buying-side legal entity BIC and keeps related properties in step with it. A GUI
 * change recomputes the trade direction diagram and fills the buying legal entity name from the
 * BIC. It then passes the new value and the selling BIC property to _ProductTypeSelecting_. A
 * change while loading from XML only fills the name. The constructor subscribes to party A and
 * party B BIC changes made during XML loading, letting _ProductTypeSelecting_ adapt this BIC, the
 * selling BIC and the buying name. Delete removes those subscriptions.
 */
using log4net;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    // PSP 1 ---------------------------------------------------------------------------------
    public class __EQ_VS__LegalEntityBuyingTheVarSwaps : TypedPropertyInstance_String
    {
        public __EQ_VS_ __EQ_VS_;

        #region Deleting-Shared-PropertyUsers part 1
        /// <summary>
        /// Kept as fields so Delete unsubscribes from the same instances the constructor subscribed
        /// to.
        /// </summary>
        private _ProductTypeSelecting_Party__Party__LegalEntityBIC partyAlegalEntityBIC;
        private _ProductTypeSelecting_Party__Party__LegalEntityBIC partyBlegalEntityBIC;
        #endregion

        #region Constructor
        public __EQ_VS__LegalEntityBuyingTheVarSwaps(__EQ_VS_ __eq_op_) : base(__eq_op_, __eq_op_.TypedExtension.LegalEntityBuyingTheVarSwaps)
        {
            __EQ_VS_ = __eq_op_;
            #region Creating-Shared-PropertyUsers part 2
            partyAlegalEntityBIC = DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.LegalEntityBIC;
            partyBlegalEntityBIC = DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.LegalEntityBIC;
            // Both parties share one handler, and only their XML-loading change event is
            // subscribed.
            partyAlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml += party_legalEntityBIC_ValueChangedEvent;
            partyBlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml += party_legalEntityBIC_ValueChangedEvent;
            #endregion
        }
        #endregion
        #region Deleting
        public override void Delete()
        {
            // For each property which corresponds to a framework control, unregister the events you registered for it in the constructor.
            #region Deleting-Shared-PropertyUsers part 2
            partyBlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml -= party_legalEntityBIC_ValueChangedEvent;
            // Unsubscribing before nulling matters: otherwise the party properties would keep a
            // delegate to this deleted instance, whose __EQ_VS_ is null.
            partyAlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml -= party_legalEntityBIC_ValueChangedEvent;
            partyBlegalEntityBIC = null;
            partyAlegalEntityBIC = null;
            #endregion

            __EQ_VS_ = null; // Set to null any member which need to be set to null.
            base.Delete();
        }
        #endregion
        #region ValueChanged
        public override void ValueChanged_OccuringInTheGui()
        {
            __EQ_VS_.TradeDirectionDiagram.Compute();
            fillLegalEntityNameFromBIC();

            DocumentTypeInstance._ProductTypeSelecting_.UpdateTheOppositeLegalEntityBICPropertyWithTheOppositeValueOfTheProvidedValue(Value, __EQ_VS_.LegalEntitySellingTheVarSwaps.PropertyInstance);
        }
        #endregion 
        #region Deleting-Shared-PropertyUsers

        private void party_legalEntityBIC_ValueChangedEvent()
        {
            DocumentTypeInstance._ProductTypeSelecting_.AdaptLegalEntityBICsAfterPartyAOrPartyBValueHasChanged(this, (TypedPropertyInstance_String)__EQ_VS_.LegalEntitySellingTheVarSwaps, (TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems)__EQ_VS_.LegalEntityNameBuyingTheVarSwaps);
        }
        #endregion 
        /// <summary>
        /// Both hooks pass the raw string by ref to _ProductTypeSelecting_, which may rewrite it in
        /// place. The selling-side property uses the same two calls.
        /// </summary>
        public override void ProcessXmlValue(ref string valueReadFromTheXML)
        {
            DocumentTypeInstance._ProductTypeSelecting_.ProcessXmlValueCorrespondingToLegalEntity(ref valueReadFromTheXML);
        }
        public override void ProcessGuiValue(ref string valueReadFromTheGUI)
        {
            DocumentTypeInstance._ProductTypeSelecting_.ProcessGuiValueCorrespondingToLegalEntity(ref valueReadFromTheGUI);
        }
        public override void ValueChanged_WhileLoadingFromXml()
        {
            fillLegalEntityNameFromBIC();
        }
        /// <summary>
        /// An empty BIC sets the name to null. A BIC found in the LegalEntity table sets the name
        /// only when it differs. A BIC not in the table leaves the name unchanged.
        /// </summary>
        private void fillLegalEntityNameFromBIC()
        {
            string bicValue = Value;

            if (bicValue != "")
            {
                Norrizo.MwAccess.DataSetFactory.TraderActivity_EQ.LegalEntityRow legalEntityRow = TraderActivity_EQDataSet.LegalEntity.FindByBIC(bicValue);
                if (legalEntityRow != null)
                {
                    if (__EQ_VS_.LegalEntityNameBuyingTheVarSwaps.Value != legalEntityRow.Name)
                    {
                        __EQ_VS_.LegalEntityNameBuyingTheVarSwaps.Value = legalEntityRow.Name;
                    }
                }
            }
            else
            {
                if (__EQ_VS_.LegalEntityNameBuyingTheVarSwaps.Value != null)
                {
                    __EQ_VS_.LegalEntityNameBuyingTheVarSwaps.Value = null;
                }
            }
        }
        #region Specific
        #endregion
    }
}
