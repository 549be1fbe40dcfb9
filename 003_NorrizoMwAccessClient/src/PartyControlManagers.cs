/*
 * Keeps the party fields of a trade set consistent with each other and with the trade documents,
 * and frames text messages for a TCP exchange. Each Party class overrides businessLogic_after, and
 * some also override items_compute, to act on the shared TradeSetManager. Choosing a bank or legal
 * entity looks up its row in mainForm's maps, writes the paired code, BIC or name field, rebuilds
 * the dependent pick lists, then updates trade set state and refreshes the parties panel. Fee
 * fields copy their value into the first trade's document instead. The bank name and code handlers
 * block edits once the trade set is in a submitted or confirmed state. UtsTcpMessage sends and
 * reads messages as a four-byte network-order byte count followed by UTF-8 text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Norrizo.MwAccess.Server;
using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.DataSetFactory;
using System.Data.OleDb;
using Norrizo.MwAccess.Client.Properties;
using System.IO;
using System.Net;
using log4net;
using DevExpress.Skins;

namespace Norrizo.MwAccess.Client
{
    /// <summary>
    /// Bank selector for party A. Its value is a bank name, used as the key into
    /// mainForm.Parties_BankNames_Banks to find the bank row stored on the TradeSetManager.
    /// </summary>
    public class PartyA_BankName : ControlManagerString
    {
        public PartyA_BankName(TradeSetManager tradeSetManager, string xPath, Norrizo.MwAccess.TradeVariability.PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) { }

        protected override void businessLogic_after()
        {
            // A non-null name resolves to a bank row, and that row's Code is written into
            // PartyA_BankCode. A null value clears both the stored bank and the code, so the two
            // fields agree either way.
            if (this.value != null)
            {
                this.TradeSetManager.PartyA_Bank = mainForm.Parties_BankNames_Banks[(String)this.value];
                // Business logic on the code field is switched off only for the duration of this
                // set. PartyB_BankCode and PartyB_BankName set each other the same way, so with
                // the flag off neither field's handler sets the other back.
                this.TradeSetManager.PartyA_BankCode.PerformsBusinessLogic = false;
                this.TradeSetManager.PartyA_BankCode.Set_Xml_Propagate_BusinessLogic_Gui(this.TradeSetManager.PartyA_Bank.Code);
                this.TradeSetManager.PartyA_BankCode.PerformsBusinessLogic = true;
            }
            else
            {
                this.TradeSetManager.PartyA_Bank = null;
                this.TradeSetManager.PartyA_BankCode.PerformsBusinessLogic = false;
                this.TradeSetManager.PartyA_BankCode.Set_Xml_Propagate_BusinessLogic_Gui(null);
                this.TradeSetManager.PartyA_BankCode.PerformsBusinessLogic = true;
            }

            // The recipient, BIC and entity lists are all built from the party A bank, so they are
            // rebuilt only after it is assigned above. With a null bank, each list comes out
            // empty.
            this.TradeSetManager.PartyA_RecipientNames.Items_Compute_Gui();
            this.TradeSetManager.PartyA_LegalEntityBIC.Items_Compute_Gui();
            this.TradeSetManager.PartyA_LegalEntityName.Items_Compute_Gui();

            // These act on the lists just rebuilt, so they must follow the three Items_Compute_Gui
            // calls. Here recipients are handled first, then BIC, then entity name.
            this.TradeSetManager.PartyA_RecipientNames.Items_IfOneOnlyThen_Set_Xml_Propagate_BusinessLogic_Gui();
            this.TradeSetManager.PartyA_LegalEntityBIC.Items_IfOneOnlyThen_Set_Xml_Propagate_BusinessLogic_Gui();
            this.TradeSetManager.PartyA_LegalEntityName.Items_IfOneOnlyThen_Set_Xml_Propagate_BusinessLogic_Gui();

            // State is recomputed only outside initialization. The parties panel refresh below
            // runs in both cases, including while a trade set is being loaded.
            if (!this.TradeSetManager.Initializing) this.TradeSetManager.TradeSetState__Update();

            mainForm.TradeSetPartiesRefreshState();

        }

        /// <summary>
        /// Blocks bank changes while the trade set is in any of the four listed states. In every
        /// other state the base class decides.
        /// </summary>
        public override bool BusinessLogic_Before(Object oldValue, Object newValue)
        {
            TradeState[] RestrictedStates = new TradeState[]
            {
                TradeState.InputVerifiedSubmitted,  
                TradeState.InputVerifiedParsedServer,  
                TradeState.ConfirmationReceivedServer,  
                TradeState.ConfirmationSuppliedVoid,  
            };
            // For example, a trade set in ConfirmationReceivedServer shows the message and returns
            // true without calling the base check. A trade set in InputVerifiedSubmitted behaves
            // the same way. Any other state returns the base result unchanged.
            if (RestrictedStates.Contains(TradeSetManager.TradeSetState))
            {
                MessageBox.Show("This value can not be changed once the trade has been submitted. You can change this value by cloning this trade.");
                return true;
            }

            return base.BusinessLogic_Before(oldValue, newValue);
        }
    }

    /// <summary>
    /// Trader selector for party A. A change recomputes the party A trader, then reselects entity
    /// and recipient choices.
    /// </summary>
    public class PartyA_TraderName : ControlManagerString
    {
        public PartyA_TraderName(TradeSetManager tradeSetManager, string xPath, Norrizo.MwAccess.TradeVariability.PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) { }

        protected override void businessLogic_after()
        {
            // The trader is recomputed even during initialization, unlike the list rebuilds in the
            // block below.
            TradeSetManager.PartyA_Trader__Compute();
            

            // List rebuilding and single-entry selection are skipped entirely while the trade set
            // is initializing. Unlike the bank handler, this rebuilds the BIC list before the
            // entity and recipient lists.
            if (!this.TradeSetManager.Initializing)
            {
            this.TradeSetManager.PartyA_LegalEntityBIC.Items_Compute_Gui();
            this.TradeSetManager.PartyA_LegalEntityName.Items_Compute_Gui();
            this.TradeSetManager.PartyA_RecipientNames.Items_Compute_Gui();

            this.TradeSetManager.PartyA_LegalEntityBIC.Items_IfOneOnlyThen_Set_Xml_Propagate_BusinessLogic_Gui();
            this.TradeSetManager.PartyA_LegalEntityName.Items_IfOneOnlyThen_Set_Xml_Propagate_BusinessLogic_Gui();
            this.TradeSetManager.PartyA_RecipientNames.Items_IfOneOnlyThen_Set_Xml_Propagate_BusinessLogic_Gui();
            }

            if (!this.TradeSetManager.Initializing)this.TradeSetManager.TradeSetState__Update();

            mainForm.TradeSetPartiesRefreshState();
        }
    }

    /// <summary>
    /// Legal entity name for party A. Its pick list comes from the selected bank, and choosing a
    /// name pushes that entity's BIC into PartyA_LegalEntityBIC.
    /// </summary>
    public class PartyA_LegalEntityName : ControlManagerStringWithList
    {
        public PartyA_LegalEntityName(TradeSetManager tradeSetManager, string xPath, Norrizo.MwAccess.TradeVariability.PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) { }

        protected override void items_compute()
        {
            // Collects the name of every legal entity linked to the party A bank and sorts them
            // with the default string comparer. With no bank the list is empty. PartyA_Bank is
            // read as it stands, without the __Compute call that the BIC and recipient lists make
            // first.
            List<String> items = new List<string>();
            if (this.TradeSetManager.PartyA_Bank != null)
                foreach (TraderActivity_EQ.Bank_LegalEntityRow Bank_LegalEntityRow in this.TradeSetManager.PartyA_Bank.GetBank_LegalEntityRows())
                    items.Add(Bank_LegalEntityRow.LegalEntityRow.Name);
            this.items = items.OrderBy(n => n).ToArray();
        }

        protected override void businessLogic_after()
        {
            String FormattedBIC;
            // A name resolves to its entity row through mainForm's name-to-entity map. The row is
            // stored on the manager and its BIC is kept for the BIC field. A null value clears
            // both.
            if (this.value != null)
            {
                TraderActivity_EQ.LegalEntityRow rowEntity = mainForm.Parties_LegalEntityNames_LegalEntities[this.ValueString];
                this.TradeSetManager.PartyA_LegalEntity = rowEntity;
                FormattedBIC = rowEntity.BIC;
            }
            else
            {
                this.TradeSetManager.PartyA_LegalEntity = null;
                FormattedBIC = null;
            }
            // Business logic on the BIC field is left on here. This means
            // PartyA_LegalEntityBIC.businessLogic_after can run its full chain (entity recompute,
            // master agreement, delta buyers, trade directions). That handler writes the name back
            // with its own business logic off, so the exchange stops there.
            this.TradeSetManager.PartyA_LegalEntityBIC.Set_Xml_Propagate_BusinessLogic_Gui(FormattedBIC);

            if (!this.TradeSetManager.Initializing) this.TradeSetManager.TradeSetState__Update();

            mainForm.TradeSetPartiesRefreshState();
            // The description row is refreshed last, after the entity and BIC have both been
            // updated.
            this.TradeSetManager.RefreshDescriptionRow();
        }
    }

    /// <summary>
    /// Checkable recipient list for party A. Each item pairs a recipient type code with a recipient
    /// name taken from the bank's rows.
    /// </summary>
    public class PartyA_RecipientNames : ControlManagerCheckedComboBoxEdit
    {
        public PartyA_RecipientNames(TradeSetManager tradeSetManager, string xPath, Norrizo.MwAccess.TradeVariability.PropertyIdentification propertyIdentification, ControlWrapperCheckedComboBoxEdit controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) { }

        protected override void items_compute()
        {
            // Bank and trader are recomputed before the list is built, so the items come from
            // freshly computed values rather than whatever PartyA_Bank held before.
            this.TradeSetManager.PartyA_Bank__Compute();
            this.TradeSetManager.PartyA_Trader__Compute();
            items = new List<PropertyInstance_CheckedComboBoxEditItem>();

            // Each recipient row of the bank becomes one item, kept in row order. With no bank the
            // list stays empty.
            if (this.TradeSetManager.PartyA_Bank != null)
                foreach (TraderActivity_EQ.RecipientRow recipientRow in this.TradeSetManager.PartyA_Bank.GetRecipientRows())
                    items.Add(new PropertyInstance_CheckedComboBoxEditItem(recipientRow.RecipientTypeCode, recipientRow.Name));

        }

        /// <summary>
        /// Changing the checked recipients affects no other field. It only updates state, when not
        /// initializing, and refreshes the parties panel.
        /// </summary>
        protected override void businessLogic_after()
        {

            if (!this.TradeSetManager.Initializing) this.TradeSetManager.TradeSetState__Update();
            mainForm.TradeSetPartiesRefreshState();
        }
    }

    /// <summary>
    /// Fee amount for party A, copied into the first trade's document under the party A fee amount
    /// property.
    /// </summary>
    public class PartyA_FeeAmount : ControlManagerDecimal
    {
        public PartyA_FeeAmount(TradeSetManager tradeSetManager, string xPath, Norrizo.MwAccess.TradeVariability.PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) { }

        protected override void businessLogic_after()
        {
            // During initialization nothing runs at all, not even the parties panel refresh that
            // most other handlers always perform.
            if (this.TradeSetManager.Initializing) return;

            // Only trade row 0 receives the fee. With no trade rows, the document is left alone,
            // but state is still updated and the panel refreshed.
            if (this.TradeSetManager.EQ_Trades_DataSet.Trade.Count > 0)
            {
                TradeSet_EQ_DataSet.TradeRow tradeRow = this.TradeSetManager.EQ_Trades_DataSet.Trade[0];
                // TradeManagers is keyed by the trade row's Id, which links the dataset row to its
                // document.
                TradeManager tradeManager = this.TradeSetManager.TradeManagers[tradeRow.Id];
               
                // The updater is given the identity of the property being changed: the shared-info
                // fee amount under party A's subscribing party extension. It is set just before
                // the document write and reset to null just after, so it brackets only this one
                // change.
                this.TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(
                    new ExtensionIdentificationSharedInfo(new SharedInfoExtensionSubscribing[] { mainForm.TradeVariabilityRuleSet._ProductTypeSelecting_PartyA.__subscribing__Party }),
                    mainForm.TradeVariabilityRuleSet._Party.FeeAmount);

                tradeManager.DocumentTypeInstance
                    ._ProductTypeSelecting_._PartyA_._Party_.FeeAmount.ValueDecimal = this.ValueDecimal;

                this.TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = null;
            }

            if (!this.TradeSetManager.Initializing) this.TradeSetManager.TradeSetState__Update();

            mainForm.TradeSetPartiesRefreshState();
        }
    }

    /// <summary>
    /// Fee currency for party B, written into the first trade's document. Unlike PartyA_FeeAmount,
    /// it does not set UpdatedPropertyIdentification around the write.
    /// </summary>
    public class PartyB_FeeCurrency : ControlManagerString
    {
        public PartyB_FeeCurrency(TradeSetManager tradeSetManager, string xPath, Norrizo.MwAccess.TradeVariability.PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) { }

        protected override void businessLogic_after()
        {
            // Like the other fee handlers, it returns at once during initialization, so the panel
            // refresh below is skipped too.
            if (this.TradeSetManager.Initializing) return;

            if (this.TradeSetManager.EQ_Trades_DataSet.Trade.Count > 0)
            {
                TradeSet_EQ_DataSet.TradeRow tradeRow = this.TradeSetManager.EQ_Trades_DataSet.Trade[0];
                TradeManager tradeManager = this.TradeSetManager.TradeManagers[tradeRow.Id];
                // ValueString is written as it is, with no lookup or formatting, into the first
                // trade's party B fee currency.
                tradeManager.DocumentTypeInstance
                    ._ProductTypeSelecting_._PartyB_._Party_.FeeCurrency.Value = this.ValueString;

            }

            if (!this.TradeSetManager.Initializing) this.TradeSetManager.TradeSetState__Update();
            mainForm.TradeSetPartiesRefreshState();
        }
    }

    /// <summary>
    /// Fee amount for party B. It mirrors PartyA_FeeAmount but writes ValueDecimal straight into
    /// the document without tagging the updater.
    /// </summary>
    public class PartyB_FeeAmount : ControlManagerDecimal
    {
        public PartyB_FeeAmount(TradeSetManager tradeSetManager, string xPath, Norrizo.MwAccess.TradeVariability.PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) { }

        protected override void businessLogic_after()
        {
            if (this.TradeSetManager.Initializing) return;

            // With no trade rows the document is untouched. Trade[0] alone receives the value even
            // when the set holds several trades.
            if (this.TradeSetManager.EQ_Trades_DataSet.Trade.Count > 0)
            {                
                TradeSet_EQ_DataSet.TradeRow tradeRow = this.TradeSetManager.EQ_Trades_DataSet.Trade[0];
                TradeManager tradeManager = this.TradeSetManager.TradeManagers[tradeRow.Id];
                tradeManager.DocumentTypeInstance
                    ._ProductTypeSelecting_._PartyB_._Party_.FeeAmount.ValueDecimal = this.ValueDecimal;

            }

            if (!this.TradeSetManager.Initializing) this.TradeSetManager.TradeSetState__Update();
            mainForm.TradeSetPartiesRefreshState();
        }
    }

    /// <summary>
    /// Checkable recipient list for party B, built the same way as party A's from the party B
    /// bank's recipient rows.
    /// </summary>
    public class PartyB_RecipientNames : ControlManagerCheckedComboBoxEdit
    {
        public PartyB_RecipientNames(TradeSetManager tradeSetManager, string xPath, Norrizo.MwAccess.TradeVariability.PropertyIdentification propertyIdentification, ControlWrapperCheckedComboBoxEdit controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) { }

        protected override void items_compute()
        {
            // Bank and trader are recomputed first, so the list reflects the current party B bank.
            this.TradeSetManager.PartyB_Bank__Compute();
            this.TradeSetManager.PartyB_Trader__Compute();
            items = new List<PropertyInstance_CheckedComboBoxEditItem>();

            if (this.TradeSetManager.PartyB_Bank != null)
                foreach (TraderActivity_EQ.RecipientRow recipientRow in this.TradeSetManager.PartyB_Bank.GetRecipientRows())
                    items.Add(new PropertyInstance_CheckedComboBoxEditItem(recipientRow.RecipientTypeCode, recipientRow.Name));
        }

        protected override void businessLogic_after()
        {

            if (!this.TradeSetManager.Initializing) this.TradeSetManager.TradeSetState__Update();
            mainForm.TradeSetPartiesRefreshState();
        }
    }

    /// <summary>
    /// Trader selector for party B. The trader is always recomputed, while list rebuilding and
    /// single-entry selection happen only outside initialization.
    /// </summary>
    public class PartyB_TraderName : ControlManagerString
    {
        public PartyB_TraderName(TradeSetManager tradeSetManager, string xPath, Norrizo.MwAccess.TradeVariability.PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) { }

        protected override void businessLogic_after()
        {
            this.TradeSetManager.PartyB_Trader__Compute();

            // Same sequence as for party A: BIC, then entity name, then recipients, first
            // rebuilding and then the single-entry step.
            if (!this.TradeSetManager.Initializing)
            {
            this.TradeSetManager.PartyB_LegalEntityBIC.Items_Compute_Gui();
            this.TradeSetManager.PartyB_LegalEntityName.Items_Compute_Gui();
            this.TradeSetManager.PartyB_RecipientNames.Items_Compute_Gui();

            this.TradeSetManager.PartyB_LegalEntityBIC.Items_IfOneOnlyThen_Set_Xml_Propagate_BusinessLogic_Gui();
            this.TradeSetManager.PartyB_LegalEntityName.Items_IfOneOnlyThen_Set_Xml_Propagate_BusinessLogic_Gui();
            this.TradeSetManager.PartyB_RecipientNames.Items_IfOneOnlyThen_Set_Xml_Propagate_BusinessLogic_Gui();
            }

            if (!this.TradeSetManager.Initializing)this.TradeSetManager.TradeSetState__Update();

            mainForm.TradeSetPartiesRefreshState();
        }
    }

    /// <summary>
    /// Bank selector for party B. It looks the name up in mainForm.Parties_BankNames_Banks and
    /// writes the bank's Code into PartyB_BankCode with that field's business logic off.
    /// </summary>
    public class PartyB_BankName : ControlManagerStringWithoutList
    {
        public PartyB_BankName(TradeSetManager tradeSetManager, string xPath, Norrizo.MwAccess.TradeVariability.PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) { }

        protected override void businessLogic_after()
        {
            if (this.value != null)
            {
                // The cast assumes the value is a string. A null value takes the other branch and
                // clears both bank and code.
                this.TradeSetManager.PartyB_Bank = mainForm.Parties_BankNames_Banks[(String)this.value];
                this.TradeSetManager.PartyB_BankCode.PerformsBusinessLogic = false;
                this.TradeSetManager.PartyB_BankCode.Set_Xml_Propagate_BusinessLogic_Gui(this.TradeSetManager.PartyB_Bank.Code);
                this.TradeSetManager.PartyB_BankCode.PerformsBusinessLogic = true;
            }
            else
            {
                this.TradeSetManager.PartyB_Bank = null;
                this.TradeSetManager.PartyB_BankCode.PerformsBusinessLogic = false;
                this.TradeSetManager.PartyB_BankCode.Set_Xml_Propagate_BusinessLogic_Gui(null);
                this.TradeSetManager.PartyB_BankCode.PerformsBusinessLogic = true;
            }

            // The lists are rebuilt even during initialization. In the single-entry step below,
            // recipients are settled before the legal entity name, unlike party A's order.
            this.TradeSetManager.PartyB_RecipientNames.Items_Compute_Gui();
            this.TradeSetManager.PartyB_LegalEntityBIC.Items_Compute_Gui();
            this.TradeSetManager.PartyB_LegalEntityName.Items_Compute_Gui();

            this.TradeSetManager.PartyB_LegalEntityBIC.Items_IfOneOnlyThen_Set_Xml_Propagate_BusinessLogic_Gui();
            this.TradeSetManager.PartyB_RecipientNames.Items_IfOneOnlyThen_Set_Xml_Propagate_BusinessLogic_Gui();
            this.TradeSetManager.PartyB_LegalEntityName.Items_IfOneOnlyThen_Set_Xml_Propagate_BusinessLogic_Gui();

            if (!this.TradeSetManager.Initializing) this.TradeSetManager.TradeSetState__Update();

            mainForm.TradeSetPartiesRefreshState();

        }

        /// <summary>
        /// The same submitted-state block as for party A's bank: any of the four states shows the
        /// message and returns true before the base check runs.
        /// </summary>
        public override bool BusinessLogic_Before(Object oldValue, Object newValue)
        {
            TradeState[] RestrictedStates = new TradeState[]
            {
                TradeState.InputVerifiedSubmitted,  
                TradeState.InputVerifiedParsedServer,  
                TradeState.ConfirmationReceivedServer,  
                TradeState.ConfirmationSuppliedVoid,  
            };
            if (RestrictedStates.Contains(TradeSetManager.TradeSetState))
            {
                MessageBox.Show("This value can not be changed once the trade has been submitted. You can change this value by cloning this trade.");
                return true;
            }

            return base.BusinessLogic_Before(oldValue, newValue);
        }
    }

    /// <summary>
    /// Bank code for party B. It derives the bank from the code and writes the bank's name into
    /// PartyB_BankName, the reverse direction of PartyB_BankName.
    /// </summary>
    public class PartyB_BankCode : ControlManagerStringWithoutList
    {
        public PartyB_BankCode(TradeSetManager tradeSetManager, string xPath, Norrizo.MwAccess.TradeVariability.PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) { }

        protected override void businessLogic_after()
        {
            // PartyB_Bank is recomputed from the current state before it is read. When no bank
            // results, the name field is cleared rather than left with a stale name.
            this.TradeSetManager.PartyB_Bank__Compute();
            String FormattedName;
            if (this.TradeSetManager.PartyB_Bank != null)
            {
                FormattedName = this.TradeSetManager.PartyB_Bank.Name;
            }
            else
            {
                FormattedName = null;
            }
            // The name field's business logic is off during this set, so
            // PartyB_BankName.businessLogic_after does not run and write the code back here.
            this.TradeSetManager.PartyB_BankName.PerformsBusinessLogic = false;
            this.TradeSetManager.PartyB_BankName.Set_Xml_Propagate_BusinessLogic_Gui(FormattedName);
            this.TradeSetManager.PartyB_BankName.PerformsBusinessLogic = true;
            
            // Unlike the bank-name handler, list rebuilding and the state update are both skipped
            // during initialization. Only the panel refresh always runs.
            if (!this.TradeSetManager.Initializing) {
            this.TradeSetManager.PartyB_RecipientNames.Items_Compute_Gui();
            this.TradeSetManager.PartyB_LegalEntityBIC.Items_Compute_Gui();
            this.TradeSetManager.PartyB_LegalEntityName.Items_Compute_Gui();

            this.TradeSetManager.PartyB_LegalEntityBIC.Items_IfOneOnlyThen_Set_Xml_Propagate_BusinessLogic_Gui();
            this.TradeSetManager.PartyB_RecipientNames.Items_IfOneOnlyThen_Set_Xml_Propagate_BusinessLogic_Gui();
            this.TradeSetManager.PartyB_LegalEntityName.Items_IfOneOnlyThen_Set_Xml_Propagate_BusinessLogic_Gui();


                    this.TradeSetManager.TradeSetState__Update();
            }

            mainForm.TradeSetPartiesRefreshState();

        }

        /// <summary>
        /// Blocks code edits in the same four states as the bank name, so neither field can change
        /// the bank after submission.
        /// </summary>
        public override bool BusinessLogic_Before(Object oldValue, Object newValue)
        {
            TradeState[] RestrictedStates = new TradeState[]
            {
                TradeState.InputVerifiedSubmitted,  
                TradeState.InputVerifiedParsedServer,  
                TradeState.ConfirmationReceivedServer,  
                TradeState.ConfirmationSuppliedVoid,  
            };
            if (RestrictedStates.Contains(TradeSetManager.TradeSetState))
            {
                MessageBox.Show("This value can not be changed once the trade has been submitted. You can change this value by cloning this trade.");
                return true;
            }

            return base.BusinessLogic_Before(oldValue, newValue);
        }
    }

    /// <summary>
    /// Legal entity name for party B, mirroring party A's. It sorts the bank's entity names and
    /// pushes the chosen entity's BIC into PartyB_LegalEntityBIC.
    /// </summary>
    public class PartyB_LegalEntityName : ControlManagerStringWithList
    {
        public PartyB_LegalEntityName(TradeSetManager tradeSetManager, string xPath, Norrizo.MwAccess.TradeVariability.PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) { }

        protected override void items_compute()
        {
            List<String> items = new List<string>();
            // An empty list results when no party B bank is set. PartyB_Bank is used without
            // recomputing it first.
            if (this.TradeSetManager.PartyB_Bank != null)
                foreach (TraderActivity_EQ.Bank_LegalEntityRow Bank_LegalEntityRow in this.TradeSetManager.PartyB_Bank.GetBank_LegalEntityRows())
                    items.Add(Bank_LegalEntityRow.LegalEntityRow.Name);
            this.items = items.OrderBy(n => n).ToArray();
        }

        protected override void businessLogic_after()
        {
            String FormattedBIC;
            // The name-to-entity map is shared by both parties, so the same name gives the same
            // row for A or B.
            if (this.value != null)
            {
                TraderActivity_EQ.LegalEntityRow rowEntity = mainForm.Parties_LegalEntityNames_LegalEntities[this.ValueString];
                this.TradeSetManager.PartyB_LegalEntity = rowEntity;
                FormattedBIC = rowEntity.BIC;
            }
            else
            {
                this.TradeSetManager.PartyB_LegalEntity = null;
                FormattedBIC = null;
            }
            // The BIC field keeps its business logic on, so its handler can run and recompute the
            // entity, master agreement and trade directions.
            this.TradeSetManager.PartyB_LegalEntityBIC.Set_Xml_Propagate_BusinessLogic_Gui(FormattedBIC);

            if (!this.TradeSetManager.Initializing) this.TradeSetManager.TradeSetState__Update();

            mainForm.TradeSetPartiesRefreshState();
            this.TradeSetManager.RefreshDescriptionRow();
        }
    }

    /// <summary>
    /// BIC selector for party B. The BIC identifies the legal entity and drives the master
    /// agreement choice, the delta buyer lists and trade directions.
    /// </summary>
    public class PartyB_LegalEntityBIC : ControlManagerStringWithList
    {
        public PartyB_LegalEntityBIC(TradeSetManager tradeSetManager, string xPath, Norrizo.MwAccess.TradeVariability.PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) { }

        protected override void items_compute()
        {
            // Bank and trader are recomputed before the BICs are collected from the bank's entity
            // links.
            this.TradeSetManager.PartyB_Bank__Compute();
            this.TradeSetManager.PartyB_Trader__Compute();
            List<String> items = new List<string>();
            if (this.TradeSetManager.PartyB_Bank != null)
                foreach (TraderActivity_EQ.Bank_LegalEntityRow Bank_LegalEntityRow in this.TradeSetManager.PartyB_Bank.GetBank_LegalEntityRows())
                    items.Add(Bank_LegalEntityRow.LegalEntityBIC);
            // The BICs keep the row order of the bank's entity links and are not sorted, unlike
            // the entity-name list.
            this.items = items.ToArray();
        }

        protected override void businessLogic_after()
        {
            // The party B legal entity is recomputed so the name written below matches the BIC
            // just set. If no entity results, the name is cleared.
            this.TradeSetManager.PartyB_legalEntity__Compute();
            String FormattedName;
            if (this.TradeSetManager.PartyB_LegalEntity != null)
            {
                FormattedName = this.TradeSetManager.PartyB_LegalEntity.Name;
            }
            else
            {
                FormattedName = null;
            }
            // Turning off the name field's business logic stops its handler from writing the BIC
            // back and restarting this chain.
            this.TradeSetManager.PartyB_LegalEntityName.PerformsBusinessLogic = false;
            this.TradeSetManager.PartyB_LegalEntityName.Set_Xml_Propagate_BusinessLogic_Gui(FormattedName);
            this.TradeSetManager.PartyB_LegalEntityName.PerformsBusinessLogic = true;

            // The master agreement options depend on the party entities, so they are rebuilt
            // before the best agreement value is chosen. Both delta buyer lists are rebuilt
            // whatever the underlying type.
            this.TradeSetManager.EQ_TradeOption_MasterAgreement.Items_Compute_Gui();
            this.TradeSetManager.EQ_TradeOption_MasterAgreement.SetBestAgreementValue_Gui();
            this.TradeSetManager.DeltaShare_Buyer.Items_Compute_Gui();
            this.TradeSetManager.DeltaIndex_Buyer.Items_Compute_Gui();

            if (!this.TradeSetManager.Initializing) this.TradeSetManager.TradeSetState__Update();

            mainForm.TradeSetPartiesRefreshState();

            // Trade directions are attempted now that party B is known. For example, with a share
            // underlying, the share delta buyer also tries; with an index underlying, the index
            // one tries; with neither, only the trade set tries.
            this.TradeSetManager.TryToSetTheDirectionsOfTradesWhenPartiesAreDefinedAfterwards();
            if (this.TradeSetManager.IsUnderlyingShare)
                this.TradeSetManager.DeltaShare_Buyer.TryToSetTheDirectionsOfTradesWhenPartiesAreDefinedAfterwards();
            else if (this.TradeSetManager.IsUnderlyingIndex)
                this.TradeSetManager.DeltaIndex_Buyer.TryToSetTheDirectionsOfTradesWhenPartiesAreDefinedAfterwards();

            // The option panel and description row are refreshed last, after agreement and
            // directions have settled.
            mainForm.TradeSetOptionRefreshState(this.TradeSetManager);
            this.TradeSetManager.RefreshDescriptionRow();
        }
    }

    /// <summary>
    /// BIC selector for party A. Its steps match PartyB_LegalEntityBIC but act on the party A bank,
    /// entity and name fields.
    /// </summary>
    public class PartyA_LegalEntityBIC : ControlManagerStringWithList
    {
        public PartyA_LegalEntityBIC(TradeSetManager tradeSetManager, string xPath, Norrizo.MwAccess.TradeVariability.PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) { }

        protected override void items_compute()
        {
            // Bank and trader are recomputed first, and the BICs come from the bank's entity links
            // in row order.
            this.TradeSetManager.PartyA_Bank__Compute();
            this.TradeSetManager.PartyA_Trader__Compute();
            List<String> items = new List<string>();
            if (this.TradeSetManager.PartyA_Bank != null)
                foreach (TraderActivity_EQ.Bank_LegalEntityRow Bank_LegalEntityRow in this.TradeSetManager.PartyA_Bank.GetBank_LegalEntityRows())
                    items.Add(Bank_LegalEntityRow.LegalEntityBIC);
            this.items = items.ToArray();
        }

        protected override void businessLogic_after()
        {
            // The entity is recomputed from the BIC, and its name, or null, is written with the
            // name field's business logic off.
            this.TradeSetManager.PartyA_LegalEntity__Compute();
            String FormattedName;
            if (this.TradeSetManager.PartyA_LegalEntity != null)
            {
                FormattedName = this.TradeSetManager.PartyA_LegalEntity.Name;
            }
            else
            {
                FormattedName = null;
            }
            this.TradeSetManager.PartyA_LegalEntityName.PerformsBusinessLogic = false;
            this.TradeSetManager.PartyA_LegalEntityName.Set_Xml_Propagate_BusinessLogic_Gui(FormattedName);
            this.TradeSetManager.PartyA_LegalEntityName.PerformsBusinessLogic = true;

            // The master agreement and delta buyer lists depend on both parties, so a party A
            // change rebuilds them just as a party B change does.
            this.TradeSetManager.EQ_TradeOption_MasterAgreement.Items_Compute_Gui();
            this.TradeSetManager.EQ_TradeOption_MasterAgreement.SetBestAgreementValue_Gui();
            this.TradeSetManager.DeltaShare_Buyer.Items_Compute_Gui();
            this.TradeSetManager.DeltaIndex_Buyer.Items_Compute_Gui();

            if (!this.TradeSetManager.Initializing) this.TradeSetManager.TradeSetState__Update();

            mainForm.TradeSetPartiesRefreshState();

            // Directions are tried on the trade set and then on the delta buyer matching the
            // underlying type, before the option panel and description are refreshed.
            this.TradeSetManager.TryToSetTheDirectionsOfTradesWhenPartiesAreDefinedAfterwards();
            if (this.TradeSetManager.IsUnderlyingShare)
                this.TradeSetManager.DeltaShare_Buyer.TryToSetTheDirectionsOfTradesWhenPartiesAreDefinedAfterwards();
            else if (this.TradeSetManager.IsUnderlyingIndex)
                this.TradeSetManager.DeltaIndex_Buyer.TryToSetTheDirectionsOfTradesWhenPartiesAreDefinedAfterwards();

            mainForm.TradeSetOptionRefreshState(this.TradeSetManager);
            this.TradeSetManager.RefreshDescriptionRow();
        }
    }

    /// <summary>
    /// Length-prefixed message framing over a connected stream socket. Each message is a four-byte
    /// big-endian byte count followed by that many bytes of UTF-8 text.
    /// </summary>
    public class UtsTcpMessage
    {
 
        /// Received string is preceded by its length in bytes
        public static string ReceiveMessage(System.Net.Sockets.Socket socket)
        {
            // Holds the four-byte length header.
            byte[] inpbuffer = new byte[4];

            int headerCount = 0;
            // Receive can return fewer bytes than asked for, so the header is read in a loop until
            // all four bytes are in, each call filling from headerCount onward.
            while (headerCount < 4)
            {
                int headerRead = socket.Receive(inpbuffer, headerCount, 4 - headerCount, System.Net.Sockets.SocketFlags.None);
                // A zero-byte read means the peer closed the connection, so a partial header ends
                // in an exception instead of looping forever.
                if (headerRead == 0) throw new EndOfStreamException("Connection closed while reading the message length.");
                headerCount += headerRead;
            }

            // Convert from network order, the host might differ in architecture!
            int n = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(inpbuffer, 0));

            // For example, header bytes 00 00 09 C4 give n = 2500, while a header of 0 means an
            // empty message. An empty message returns at once without touching the receive
            // timeout.
            if (n == 0) return ""; // Empty message.

            // A header with its top bit set decodes as negative and is rejected before any body
            // bytes are read.
            if (n < 0) throw new InvalidDataException("Invalid message length: " + n);

            //If the receive timeout was not set, set it to 5 minutes
            if (socket.ReceiveTimeout == 0) socket.ReceiveTimeout = (int)TimeSpan.FromMinutes(5).TotalMilliseconds;

            // The received bytes of the message
            MemoryStream messageBytes = new MemoryStream();

            // The body is read in chunks of up to 1024 bytes. For n = 2500, full reads give 1024,
            // 1024 and then 452 bytes.
            var byteCount = 0;
            do
            {
                // Math.Min caps each read at the bytes still owed, so the loop never consumes the
                // start of the next message from the stream.
                var inpbuffer2 = new byte[1024];
                // Take the new bytes on the stream.
                int nbrbyte = socket.Receive(inpbuffer2, Math.Min(inpbuffer2.Length, n - byteCount), System.Net.Sockets.SocketFlags.None);
                // The closure message reports how far the body got, for example "after 2048 of
                // 2500 bytes".
                if (nbrbyte == 0) throw new EndOfStreamException("Connection closed after " + byteCount + " of " + n + " bytes.");
               
                byteCount += nbrbyte;
              
                // Append the bytes.
                messageBytes.Write(inpbuffer2, 0, nbrbyte);

            } while (byteCount < n);

            // Decoding waits until every byte is collected, so a multi-byte UTF-8 character split
            // across two chunks still decodes correctly.
            return System.Text.Encoding.UTF8.GetString(messageBytes.ToArray());
        }

      
        /// Message to send to the Tcp server.
        /// It is preceded by its length in bytes.
        public static void SendMessage(System.Net.Sockets.Socket socket, string message)
        {
            // A null message is refused before anything is written, so no header is sent without a
            // body.
            if (message == null) throw new ArgumentNullException();

            // Convert each character in bytes.
            var buffer = System.Text.Encoding.UTF8.GetBytes(message);
            
            //Send length of buffer
            var lenBuffer = buffer.Count();

            // The header carries the UTF-8 byte count, not the character count. For example,
            // "héllo" is 5 characters but 6 bytes, so the header is 00 00 00 06.
            socket.Send(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(lenBuffer)));

            // For an empty message only the zero header is sent, which ReceiveMessage turns back
            // into an empty string.
            if (lenBuffer > 0)
                socket.Send(buffer);

        }

        /// Client method used to try a connection to the server

        public static System.Net.Sockets.Socket ConnectToTcpServer(string server, int port)
        {
            // The host name is resolved to every address DNS returns, and each is tried in the
            // order given.
            var ipHostInfo = System.Net.Dns.GetHostEntry(server);

            // Find each IP in the list
            foreach (IPAddress address in ipHostInfo.AddressList)
            {
                // The socket family follows each address, so IPv4 and IPv6 entries each get a
                // matching socket.
                var endPoint = new IPEndPoint(address, port);
                var client = new System.Net.Sockets.Socket(endPoint.AddressFamily, System.Net.Sockets.SocketType.Stream,
                                             System.Net.Sockets.ProtocolType.Tcp);

                // Connect to the server.
                try
                {
                    client.Connect(endPoint);
                }
                catch (System.Net.Sockets.SocketException)
                {
                    // A failed attempt closes its socket and moves on to the next address rather
                    // than giving up.
                    client.Close();
                    continue;
                }

                // The first connected socket is returned, and the caller owns it and must close
                // it.
                if (client.Connected) return client;
            }

            // Reached only when every resolved address failed or none were returned.
            throw new ApplicationException("Can not connect to " + server + ":" + port);
        }
    }
}
