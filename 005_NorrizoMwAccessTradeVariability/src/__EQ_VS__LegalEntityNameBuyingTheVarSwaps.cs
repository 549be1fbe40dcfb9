/*
 * Item-list property for the buying legal entity name, filled with the names
 * _ProductTypeSelecting_ already knows. A GUI change sets the payer party reference from the
 * chosen party and writes the matching BIC into LegalEntityBuyingTheVarSwaps, or clears that BIC
 * when the name is cleared. BeforeChanging refuses direct user edits once the trade is submitted,
 * cloned or cancelled.
 */
using log4net;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    // PSP 2 ---------------------------------------------------------------------------------
    public class __EQ_VS__LegalEntityNameBuyingTheVarSwaps : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems
    {
        public __EQ_VS_ __EQ_VS_;

        #region Deleting-Shared-PropertyUsers part 1
        private _ProductTypeSelecting_Party__Party__LegalEntityName partyAlegalEntityName;
        private _ProductTypeSelecting_Party__Party__LegalEntityName partyBlegalEntityName;
        #endregion

        #region Constructor
        public __EQ_VS__LegalEntityNameBuyingTheVarSwaps(__EQ_VS_ __EQ_VS_) : base(__EQ_VS_, __EQ_VS_.TypedExtension.LegalEntityNameBuyingTheVarSwaps)
        {
            this.__EQ_VS_ = __EQ_VS_;
            #region Creating-Shared-PropertyUsers part 2
            partyAlegalEntityName = DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.LegalEntityName;
            partyBlegalEntityName = DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.LegalEntityName;
            #endregion
        }
        #endregion
        #region Deleting
        public override void Delete()
        {
            // For each property which corresponds to a framework control, unregister the events you registered for it in the constructor.
            #region Deleting-Shared-PropertyUsers part 2
            partyBlegalEntityName = null;
            partyAlegalEntityName = null;
            #endregion

            __EQ_VS_ = null; // Set to null any member which need to be set to null.
            base.Delete();
        }
        #endregion 
        #region Specific
        #endregion
        #region ValueChanged
        #region Framework 
        public override void InitializeItemList()
        {
            // The list is rebuilt from _ProductTypeSelecting_ on each call, so it reflects the
            // names currently known there.
            string[] upToDateLegalEntityNameItemList = DocumentTypeInstance._ProductTypeSelecting_.AlreadyExistingLegalEntityNames();
            SetItemList(upToDateLegalEntityNameItemList);
        }
        public override void ValueChanged_OccuringInTheGui()
        {
            __EQ_VS__LegalEntityBuyingTheVarSwaps bICPropertyInstance = __EQ_VS_.LegalEntityBuyingTheVarSwaps;
            string legalEntityNameValue = Value;

            string legalEntityBICValue = bICPropertyInstance.Value;

            if (legalEntityNameValue != null)
            {
                // _Party__s is indexed by the chosen name, and the payer reference is "party" plus
                // that party's ToString. For example, a party whose ToString is "A" gives
                // "partyA".
                Party selectedParty = DocumentTypeInstance._ProductTypeSelecting_._Party__s[Value];
                __EQ_VS_.PayerPartyReference.Value = "party" + selectedParty.ToString();

                string BIC = null;
                // A linear scan of the LegalEntity table by Name that stops at the first match,
                // whereas the BIC side looks up with FindByBIC.
                foreach (Norrizo.MwAccess.DataSetFactory.TraderActivity_EQ.LegalEntityRow dataRow in TraderActivity_EQDataSet.LegalEntity)
                {
                    if (dataRow.Name == legalEntityNameValue)
                    {
                        BIC = dataRow.BIC;
                        break;
                    }
                }
                if (BIC != null)
                {
                    // The BIC is written only when it differs, which avoids a needless update of
                    // the BIC property.
                    if (legalEntityBICValue != BIC)
                    {
                        bICPropertyInstance.Value = BIC;
                    }
                }
                else
                {
                    // When no row has this name, the BIC is left unchanged and ErrorMessage
                    // reports the name instead.
                    ErrorMessage = "Unable to select the 'Legal Entity' having the 'Name': '" + legalEntityNameValue + "'.";
                }
            }
            else
            {
                if (legalEntityBICValue != null)
                {
                    bICPropertyInstance.Value = null;
                }
            }
        }
        /// <summary>
        /// Returning true cancels the change. For a direct user action in the Submitted, Cloned,
        /// Cancelled or CancelledAndCloned state, a message is shown and the edit is refused.
        /// Programmatic changes, and edits in any other state, fall through to the base check.
        /// </summary>
        public override bool BeforeChanging(object oldValue, object newValue)
        {
            if (PropertyInstance.IsDirectUserAction)
            {
                if (DocumentTypeInstance.CurrentTradeState == TradeState.Submitted ||
                    DocumentTypeInstance.CurrentTradeState == TradeState.Cloned ||
                    DocumentTypeInstance.CurrentTradeState == TradeState.Cancelled ||
                    DocumentTypeInstance.CurrentTradeState == TradeState.CancelledAndCloned)
                {
                    MessageBox.Show("This value can not be changed once the trade has been submitted. You can change this value by cloning this trade.");
                    return true;
                }
            }
            return base.BeforeChanging(oldValue, newValue);
        }
        #endregion 
        #endregion
    }
}
