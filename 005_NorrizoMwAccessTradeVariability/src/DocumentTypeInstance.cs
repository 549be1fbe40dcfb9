/*
 * Holds everything tied to one trade document being edited: the rule set, typed data sets, XML
 * documents wrapped as packages, the backing data row, deal lookups, the server session and the
 * tab control that shows the trade. The constructor only stores and wraps its inputs. Build must
 * be called next; it creates the root product-type-selecting extension instance and runs its
 * create commands. The two mode-switch methods add or remove every tab page while layout is
 * suspended, and Delete runs the delete commands and drops the references.
 * IsTheTradeLoadingOrUnloading is true only while create or delete commands run, so code that
 * reads it can tell bulk loading or unloading apart from user edits.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using System.Xml;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess;

namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// Carries no arguments, so a subscriber to TradeStateChanged reads CurrentTradeState to learn
    /// the new state.
    /// </summary>
    public delegate void EventDelegate();

    public class DocumentTypeInstance
    {
        public RuleSet RuleSet;
        public XtraForm MainForm;
        public XtraTabControl XtraTabControl_TradeDescription;
        public ExtensionInstance ProductTypeSelectingExtensionInstance;
        public ExtensionInstance BaseMasterAgreementSelectingExtensionInstance;
        public ExtensionInstance MasterAgreementSelectingTailExtensionInstance;
        public ExtensionInstance BaseDocumentTypeExtensionInstance;
        public DocumentTypeInstanceExtensionInstances ExtensionInstances;
        public readonly UtsDeal UtsDeal;

        public event EventDelegate TradeStateChanged;
        TradeState currentTradeState;
        public TradeState CurrentTradeState { get { return currentTradeState; } }
        /// <summary>
        /// Stores the converted state before raising the event, so handlers already see the new
        /// value; with no subscribers only the state is updated.
        /// </summary>
        public void TriggerEventTradeStateChanged(string currentTradeStateToString_Hidden)
        {
            this.currentTradeState = TradeStates.ConvertStringToTradeState_Hidden(currentTradeStateToString_Hidden);
            if (TradeStateChanged != null)
                TradeStateChanged.Invoke();
        }


        public bool DisplayingXmlIntoGUI;
        public DataRowUpdater DataRowManager;
        public TradeSetUpdater TradeSetUpdater;

        public string[] ControlNameList
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Each value manages one tab page. The mode-switch methods build or remove the pages of
        /// all values, and Delete sets this dictionary to null.
        /// </summary>
        public Dictionary<string, TabPageControlManagerInstance> TabPageControlManagerInstances = new Dictionary<string, TabPageControlManagerInstance>();

        public _ProductTypeSelecting_ _ProductTypeSelecting_;
        public _MasterAgreementSelecting_ _MasterAgreementSelecting_;
        public _MasterAgreementSelectingTail_ _MasterAgreementSelectingTail_;
        public ___ __;

        public DirectoryInfo DataStoragesDirectoryInfo;
        public InterestLegRate InterestLegRateDataSet;

        public TraderActivity_EQ TraderActivity_EQDataSet;

        public BrokerActivity BrokerActivityDataSet;
        public LegalEntityAgreement LegalEntityAgreementDataSet;
        public Dictionary<string, object> UnderlyingDataSets;

        public Equity Equity;

        public Dictionary<TypeOfXmlDocument, XmlDocumentPackage> XmlDocumentPackages;
        public bool IsTheTradeLoadingOrUnloading;
        public bool IsNewTrade;

        public bool AreControlsDisplayed; // If False, created controls are not displayed (used during trade-loading).
        /// <summary>
        /// These two lookups come from the caller and are stored as given; see the note above
        /// BelongsToTradeSet on why trade ids and trade-set ids are kept apart.
        /// </summary>
        public Dictionary<long, UtsDeal> TradeIds__UtsDeals;
        public Dictionary<string, UtsDeal> TradeSetIds__UtsDealsTradeLegs;

        public IMwAccessService MwAccessServer;
        public ClientSession ClientSession;

        /// <summary>
        /// The underlying data sets must contain the key "Equity" with an Equity value, or
        /// construction fails with a missing-key or cast exception. The XML dictionary has unique
        /// keys, so each document type gets exactly one package.
        /// </summary>
        public DocumentTypeInstance(
                            RuleSet ruleSet,
                            DirectoryInfo dataStoragesDirectoryInfo,
                            TraderActivity_EQ traderActivity_EQ,
                            InterestLegRate interestLegRate,
                            BrokerActivity brokerActivity,
                            LegalEntityAgreement legalEntityAgreement,
                            Dictionary<string, object> underlyingTypedDataSets,
                            XtraForm mainForm,
                            XtraTabControl xtraTabControl_TradeDescription,
                            Dictionary<TypeOfXmlDocument, XmlDocument> xmlDocuments,
                            DataRow dataRow,
                            TradeSetUpdater tradeSetUpdater,
                            bool areControlsDisplayed,
                            Dictionary<long, UtsDeal> TradeIds__UtsDeals,
                            Dictionary<string, UtsDeal> TradeSetIds__UtsDealsTradeLegs,
                            UtsDeal utsDeal,
                            IMwAccessService mwAccessService,
                            ClientSession clientSession,
                            bool isNewTrade = false)
        {
            this.RuleSet = ruleSet;
            this.IsNewTrade = isNewTrade;

            DataStoragesDirectoryInfo = dataStoragesDirectoryInfo;

            TraderActivity_EQDataSet = traderActivity_EQ;
            InterestLegRateDataSet = interestLegRate;
            BrokerActivityDataSet = brokerActivity;
            LegalEntityAgreementDataSet = legalEntityAgreement;
            UnderlyingDataSets = underlyingTypedDataSets;
            Equity = (Equity)UnderlyingDataSets["Equity"];

            MainForm = mainForm;
            XtraTabControl_TradeDescription = xtraTabControl_TradeDescription;
            UtsDeal = utsDeal;

            XmlDocumentPackages = new Dictionary<TypeOfXmlDocument, XmlDocumentPackage>();
            foreach (KeyValuePair<TypeOfXmlDocument, XmlDocument> typeOfXmlDocument__xmlDocument in xmlDocuments)
            {
                TypeOfXmlDocument typeOfXmlDocument = typeOfXmlDocument__xmlDocument.Key;
                XmlDocument xmlDocument = typeOfXmlDocument__xmlDocument.Value;
                XmlDocumentPackage xmlDocumentPackage;
                // Only these two document types get a namespace manager, so XPath on them must use
                // the "n" prefix from GetXmlNamespaceManager; other packages are built without
                // one.
                if (typeOfXmlDocument == TypeOfXmlDocument.Swbml || typeOfXmlDocument == TypeOfXmlDocument.Swdml)
                {
                    XmlNamespaceManager xmlNamespaceManager = GetXmlNamespaceManager(xmlDocument);
                    xmlDocumentPackage = new XmlDocumentPackage(xmlDocument, xmlNamespaceManager);
                }
                else
                    xmlDocumentPackage = new XmlDocumentPackage(xmlDocument);

                XmlDocumentPackages.Add(typeOfXmlDocument, xmlDocumentPackage);
            }

            DataRowManager = new DataRowUpdater(dataRow);
            this.TradeSetUpdater = tradeSetUpdater;
            AreControlsDisplayed = areControlsDisplayed;
            // Created after every other field is set, because the registry keeps this instance and
            // passes it to each extension instance it creates.
            ExtensionInstances = new DocumentTypeInstanceExtensionInstances(this);

            this.TradeIds__UtsDeals = TradeIds__UtsDeals;
            this.TradeSetIds__UtsDealsTradeLegs = TradeSetIds__UtsDealsTradeLegs;
            this.MwAccessServer = mwAccessService;
            this.ClientSession = clientSession;
        }

        /// <summary>
        /// The order matters: the generic root extension instance must exist before the typed
        /// wrapper and before its create commands run. Layout is suspended around control creation
        /// only when controls are displayed.
        /// </summary>
        public void Build()
        {
            SetTheGenericExtensionInstance();
            SetTheTypedExtensionInstance();

            BeginningOfCreatingControls();

            IsTheTradeLoadingOrUnloading = true;
            ExtensionInstance.AllCommands_Create(ProductTypeSelectingExtensionInstance);
            IsTheTradeLoadingOrUnloading = false;

            EndingOfCreatingControls();
        }

        /// <summary>
        /// Every step is guarded or simply assigns null, so a second call does nothing more. The
        /// typed wrapper is deleted before the delete commands run on the root extension instance,
        /// and the loading flag is raised around them just as in Build.
        /// </summary>
        public void Delete()
        {
            if (_ProductTypeSelecting_ != null)
            {
                _ProductTypeSelecting_.Delete();
                _ProductTypeSelecting_ = null;
            }
            _MasterAgreementSelecting_ = null;
            __ = null;

            if (ProductTypeSelectingExtensionInstance != null)
            {
                IsTheTradeLoadingOrUnloading = true;
                ExtensionInstance.AllCommands_Delete(ProductTypeSelectingExtensionInstance);
                ProductTypeSelectingExtensionInstance = null;
                IsTheTradeLoadingOrUnloading = false;
            }

            TabPageControlManagerInstances = null;

            ExtensionInstances = null;

            if (DataRowManager != null)
            {
                DataRowManager.Delete();
                DataRowManager = null;
            }

            XmlDocumentPackages = null;

            XtraTabControl_TradeDescription = null;
            MainForm = null;

            Equity = null;
            UnderlyingDataSets = null;
            LegalEntityAgreementDataSet = null;
            BrokerActivityDataSet = null;
            TraderActivity_EQDataSet = null;
            RuleSet = null;
        }

        /// <summary>
        /// The extension instance changes mode first. AreControlsDisplayed is cleared only at the
        /// end, because Begin/EndingOfCreatingControls suspend layout only while it is still true,
        /// and the pages are removed inside that window.
        /// </summary>
        public void SwitchFromWithControlModeToWithoutControlMode()
        {
            ProductTypeSelectingExtensionInstance.ResetAlreadyDoneToFalse();
            ProductTypeSelectingExtensionInstance.SwitchToWithoutControlMode();

            BeginningOfCreatingControls();
            foreach (TabPageControlManagerInstance tabPageControlManagerInstance in TabPageControlManagerInstances.Values)
                tabPageControlManagerInstance.RemoveTheTabPageControl();
            EndingOfCreatingControls();

            AreControlsDisplayed = false;
        }

        /// <summary>
        /// This mirrors the switch above in reverse. AreControlsDisplayed is set first so the
        /// Begin/End pair really suspends layout while every page is rebuilt, and the extension
        /// instance changes mode afterwards.
        /// </summary>
        public void SwitchFromWithoutControlModeToWithControlMode()
        {
            AreControlsDisplayed = true;

            BeginningOfCreatingControls();
            foreach (TabPageControlManagerInstance tabPageControlManagerInstance in TabPageControlManagerInstances.Values)
                tabPageControlManagerInstance.BuildTheTabPageControl();
            EndingOfCreatingControls();

            ProductTypeSelectingExtensionInstance.ResetAlreadyDoneToFalse();
            ProductTypeSelectingExtensionInstance.SwitchToWithControlMode();
        }

        /// <summary>
        /// Builds the root extension instance from the rule set's product-type-selecting extension
        /// with an empty shared-info subscribing list, so the root subscribes to nothing.
        /// </summary>
        public void SetTheGenericExtensionInstance()
        {
            List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribingList = new List<SharedInfoExtensionSubscribing>();
            ProductTypeSelectingExtensionInstance = new ExtensionInstance(this, RuleSet._ProductTypeSelecting, sharedInfoExtensionSubscribingList);
        }

        public void SetTheTypedExtensionInstance()
        {
            _ProductTypeSelecting_ = new _ProductTypeSelecting_(this);
        }

        /// <summary>
        /// Does nothing when controls are hidden. Otherwise it suspends the main form, then begins
        /// initialization and suspends layout on the tab control; EndingOfCreatingControls undoes
        /// these in reverse order.
        /// </summary>
        public void BeginningOfCreatingControls()
        {
            if (AreControlsDisplayed)
            {
                MainForm.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(XtraTabControl_TradeDescription)).BeginInit();
                ((System.Windows.Forms.Control)XtraTabControl_TradeDescription).SuspendLayout();
            }
        }

        public void EndingOfCreatingControls()
        {
            if (AreControlsDisplayed)
            {
                ((System.ComponentModel.ISupportInitialize)(XtraTabControl_TradeDescription)).EndInit();
                ((System.Windows.Forms.Control)XtraTabControl_TradeDescription).ResumeLayout(false);
                // ResumeLayout(false) resumes without forcing an immediate layout pass.
                MainForm.ResumeLayout(false);
            }
        }

        /// <summary>
        /// The prefix that XPath queries on Swbml and Swdml packages must use, as in
        /// "n:ElementName".
        /// </summary>
        public const string NamespacizationString = "n";
        /// <summary>
        /// Binds the prefix to the root element's namespace, so only elements in that one namespace
        /// can be reached through it. A document with no root element makes DocumentElement null
        /// and this throws.
        /// </summary>
        public static XmlNamespaceManager GetXmlNamespaceManager(XmlDocument xmlDocument)
        {
            XmlNamespaceManager xmlNamespaceManager = new XmlNamespaceManager(xmlDocument.NameTable);
            xmlNamespaceManager.AddNamespace(NamespacizationString, xmlDocument.DocumentElement.NamespaceURI);
            return xmlNamespaceManager;
        }

        // We have to do this, because the TradeId could also be considered as a TradeSetId and inversely.
        // Apart the IsNewTrade is not sufficient alone: in this case, we don't know to which set we are belonging.
        public bool BelongsToTradeSet()
        {
            // True only if the typed wrapper and its BelongsToTradeSet both exist and the value is
            // exactly "Yes" (case-sensitive); a null anywhere in the chain gives false.
            return _ProductTypeSelecting_?.BelongsToTradeSet?.Value == "Yes";
        }
    }
}
