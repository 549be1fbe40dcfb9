/*
 * Declares the state of the main trading form, an XtraForm. It holds references to the MwAccess
 * service and client session, a rule set and several typed data sets, in-memory lists of trade and
 * trade-set packages with their storage directories, list-table and menu managers, and the focused
 * trade and trade-set managers. Public control-wrapper and cell-validator fields sit beside
 * private DevExpress editors, grids, columns, repository items and ribbon items with parallel
 * names, so any class holding the form can reach the wrappers and lookup dictionaries directly. No
 * field has an initializer except the constants, so every reference field is null until some code
 * assigns it. A Win32 SendMessage import and the WM_SETREDRAW message id let the form switch
 * painting of a window off and back on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using DevExpress.XtraRichEdit.Export.Rtf;
using DevExpress.XtraEditors.Repository;
using DevExpress.CodeParser;
using System.IO;
using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.TradeVariability;


namespace Norrizo.MwAccess.Client
{
  public partial class MainForm : XtraForm
  {
    /// <summary>
    /// Typed as the IMwAccessService interface, so any implementation can be assigned here. It is
    /// public and writable, so the form does not own the connection exclusively: another class can
    /// swap or clear it between calls.
    /// </summary>
    public IMwAccessService mwAccessServer;
    /// <summary>
    /// Public and unset until assigned, like the service reference above. Code that reads session
    /// data through the form must run after this field has been populated.
    /// </summary>
    public ClientSession clientSession;

    /// <summary>
    /// Like the data-set fields that follow, this is a plain public field rather than a property.
    /// Assigning a new instance does not notify anything that cached the previous one.
    /// </summary>
    public RuleSet TradeVariabilityRuleSet;

    /// <summary>
    /// TraderActivity_EQ also supplies the nested BankRow and LegalEntityRow types that the lookup
    /// dictionaries further down use as values. Rows placed in those dictionaries therefore come
    /// from an instance of this type.
    /// </summary>
    public TraderActivity_EQ TraderActivity_EQDataSet;

    public BrokerActivity BrokerActivityDataSet;

    public LegalEntityAgreement LegalEntityAgreementDataSet;

    public TradeSet_EQ TradeSet_EQDataSet;

    public InterestLegRate InterestLegRateDateSet;

    /// <summary>
    /// Values are typed as object, so a reader must cast each entry back to its concrete typed data
    /// set. A cast to the wrong type throws InvalidCastException, and reading an absent key through
    /// the indexer throws KeyNotFoundException.
    /// </summary>
    public Dictionary<string, object> UnderlyingTypedDataSets;

    /// <summary>
    /// A const is substituted wherever it is used, so a change needs only this class rebuilt. With
    /// the value 1, a loop written as attempt &lt; SEND_TO_MARKITWIRE_MAX_RETRY runs once, while
    /// attempt &lt;= SEND_TO_MARKITWIRE_MAX_RETRY runs twice. Check which comparison the sending
    /// loop uses before changing the number.
    /// </summary>
    private const int SEND_TO_MARKITWIRE_MAX_RETRY = 1;

    /// <summary>
    /// List&lt;T&gt; is not synchronized. If any code outside the UI thread touches it, for example
    /// from the thread held in pollerThread, every reader and writer needs the same lock.
    /// </summary>
    public List<TradePackage> TradePackageList;

    /// <summary>
    /// Follows the same rules as TradePackageList: it starts as null, is unsynchronized, and is
    /// publicly replaceable.
    /// </summary>
    public List<TradeSetPackage> TradeSetPackageList;

    /// <summary>
    /// DirectoryInfo caches attributes such as Exists the first time they are queried. After the
    /// directory is created or removed on disk, call Refresh before trusting those values again.
    /// </summary>
    private DirectoryInfo activeTradesDirectoryInfo;

    /// <summary>
    /// Carries the same caching caveat as activeTradesDirectoryInfo. It is private, unlike
    /// DataStoragesDirectoryInfo, so only this class can repoint it.
    /// </summary>
    private DirectoryInfo activeTradeSetsDirectoryInfo;

    /// <summary>
    /// Public, so other classes can read or replace the storage root. Exists and other cached
    /// attributes need Refresh after the folder changes on disk.
    /// </summary>
    public DirectoryInfo DataStoragesDirectoryInfo;

    /// <summary>
    /// The field has the same name as its type. C# still resolves
    /// TradeListTableManager.SomeStaticMember to the type and
    /// TradeListTableManager.SomeInstanceMember to this field.
    /// </summary>
    public TradeListTableManager TradeListTableManager;

    /// <summary>
    /// The same name-equals-type rule applies here as for TradeListTableManager.
    /// </summary>
    public TradeSetListTableManager TradeSetListTableManager;

    /// <summary>
    /// This is another field named after its own type. Static and instance member access both still
    /// resolve, as with the table managers.
    /// </summary>
    public MenuBarButtonItemManager MenuBarButtonItemManager;

    /// <summary>
    /// Holds at most one TradeManager at a time. Replacing it drops the form's reference to the
    /// previous manager, but does not stop or dispose that manager.
    /// </summary>
    private TradeManager focusedTradeManager;

    /// <summary>
    /// The trade-set counterpart of focusedTradeManager, with the same single-reference rule.
    /// </summary>
    private TradeSetManager focusedTradeSetManager;

    /// <summary>
    /// Windows Forms controls may only be touched from the thread that created them. Any work done
    /// on this thread must reach the form's controls through Invoke or BeginInvoke.
    /// </summary>
    private Thread pollerThread;

    /// <summary>
    /// A .NET custom numeric format. The commas turn on culture group separators, and the final 0
    /// forces at least one digit. Under the invariant culture, 1234567 formats as "1,234,567" and 0
    /// as "0".
    /// </summary>
    public const string Format_Integer = "#,###,###,###,###,###0";

    /// <summary>
    /// Keeps at least two and at most six decimals and rounds beyond that. Under the invariant
    /// culture, 1234.5 becomes "1,234.50" and 0.1234567 becomes "0.123457".
    /// </summary>
    public const string Format_Decimal = "#,###,###,###,###,###0.00####";

    // Trade Sets

    public ControlWrapperTextEdit TextEdit_TradeSet_BrokerTradeSetId;

    // TradeSet Parties

    public ControlWrapperComboBoxEdit ComboBoxEdit_TradeSet_Parties_PartyA_BankCode;

    /// <summary>
    /// Bank code and bank name are separate combo wrappers. Anything that keeps them matching has
    /// to update both.
    /// </summary>
    public ControlWrapperComboBoxEdit ComboBoxEdit_TradeSet_Parties_PartyA_BankName;

    /// <summary>
    /// Despite the ComboBoxEdit prefix, the field is a ControlWrapperTextEdit, so it exposes
    /// text-edit behaviour and has no item list.
    /// </summary>
    public ControlWrapperTextEdit ComboBoxEdit_TradeSet_Parties_PartyA_TraderName;

    /// <summary>
    /// Uses the variable-item-list wrapper rather than the plain combo wrapper. Its choices can be
    /// replaced at run time, like the legal-entity name field below.
    /// </summary>
    public ControlWrapperComboBoxEditWithVariableItemList ComboBoxEdit_TradeSet_Parties_PartyA_LegalEntityBIC;

    public ControlWrapperComboBoxEditWithVariableItemList ComboBoxEdit_TradeSet_Parties_PartyA_LegalEntityName;

    /// <summary>
    /// Wraps a checked combo, which allows several recipients to be ticked at once rather than a
    /// single choice.
    /// </summary>
    public ControlWrapperCheckedComboBoxEdit CheckedComboBoxEdit_TradeSet_Parties_PartyA_RecipientNames;

    public ControlWrapperComboBoxEdit ComboBoxEdit_TradeSet_Parties_PartyA_BrokerName;

    /// <summary>
    /// The fee amount is free text. Its currency lives in the separate combo wrapper on the next
    /// field, so the two must be read together.
    /// </summary>
    public ControlWrapperTextEdit TextEdit_TradeSet_Parties_PartyA_FeeAmount;

    public ControlWrapperComboBoxEdit ComboBoxEdit_TradeSet_Parties_PartyA_FeeCurrency;

    /// <summary>
    /// Party B mirrors party A field by field with the same wrapper types. This includes the
    /// text-edit trader name that carries a ComboBoxEdit prefix. A change to one party's wrapper
    /// list usually needs the same change for the other.
    /// </summary>
    public ControlWrapperComboBoxEdit ComboBoxEdit_TradeSet_Parties_PartyB_BankCode;

    public ControlWrapperComboBoxEdit ComboBoxEdit_TradeSet_Parties_PartyB_BankName;

    /// <summary>
    /// This is a ControlWrapperTextEdit, as it is for party A, whatever its prefix says.
    /// </summary>
    public ControlWrapperTextEdit ComboBoxEdit_TradeSet_Parties_PartyB_TraderName;

    public ControlWrapperComboBoxEditWithVariableItemList ComboBoxEdit_TradeSet_Parties_PartyB_LegalEntityBIC;

    public ControlWrapperComboBoxEditWithVariableItemList ComboBoxEdit_TradeSet_Parties_PartyB_LegalEntityName;

    public ControlWrapperCheckedComboBoxEdit CheckedComboBoxEdit_TradeSet_Parties_PartyB_RecipientNames;

    public ControlWrapperComboBoxEdit ComboBoxEdit_TradeSet_Parties_PartyB_BrokerName;

    public ControlWrapperTextEdit TextEdit_TradeSet_Parties_PartyB_FeeAmount;

    public ControlWrapperComboBoxEdit ComboBoxEdit_TradeSet_Parties_PartyB_FeeCurrency;

    // TradeSet Underlying

    public ControlWrapperButton SimpleButton_TradeSet_EQ_Underlying_InsertShare;

    /// <summary>
    /// The insert-share and insert-index button wrappers are separate fields. Each needs its own
    /// handler wiring.
    /// </summary>
    public ControlWrapperButton SimpleButton_TradeSet_EQ_Underlying_InsertIndex;

    /// <summary>
    /// A plain text wrapper, so the code is typed in rather than picked from a list.
    /// </summary>
    public ControlWrapperTextEdit TextEdit_TradeSet_EQ_Underlying_ReutersCode;

    // TradeSet Selecting 

    public ControlWrapperComboBoxEdit ComboBoxEdit_TradeSet_EQ_DerivativeClassName;

    /// <summary>
    /// Filter, Contains and Legs use the plain combo wrapper. Only the strategy name below uses the
    /// variable-item-list wrapper.
    /// </summary>
    public ControlWrapperComboBoxEdit ComboBoxEdit_TradeSet_EQ_FilterName;

    public ControlWrapperComboBoxEdit ComboBoxEdit_TradeSet_EQ_ContainsName;

    public ControlWrapperComboBoxEdit ComboBoxEdit_TradeSet_EQ_LegsName;

    /// <summary>
    /// The only selecting field whose item list can change at run time. Its choices can differ
    /// between trade sets even when the other selectors are fixed.
    /// </summary>
    public ControlWrapperComboBoxEditWithVariableItemList ComboBoxEdit_TradeSet_EQ_StrategyName;

    // TradeSet Options

    public ControlWrapperTextEdit TextEdit_TradeSet_EQ_TradeOption_Quantity;

    /// <summary>
    /// The percentage and absolute price are separate text wrappers. Keeping them consistent is up
    /// to whatever code writes them.
    /// </summary>
    public ControlWrapperTextEdit TextEdit_TradeSet_EQ_TradeOption_PricePercentage;

    public ControlWrapperTextEdit TextEdit_TradeSet_EQ_TradeOption_Price;

    public ControlWrapperTextEdit TextEdit_TradeSet_EQ_TradeOption_PriceCurrency;

    public ControlWrapperTextEdit TextEdit_TradeSet_EQ_TradeOption_PaymentAmount;

    /// <summary>
    /// The mono-expiry and includes-delta-cross-synthetic flags are check-edit wrappers, so they
    /// hold a boolean-style state rather than text.
    /// </summary>
    public ControlWrapperCheckEdit CheckEdit_TradeSet_EQ_TradeOption_MonoExpiry;

    public ControlWrapperCheckEdit CheckEdit_TradeSet_EQ_TradeOption_IncludesDeltaCrossSynthetic;

    /// <summary>
    /// Master agreement, settlement type and sub-type are all plain combo wrappers with fixed item
    /// lists.
    /// </summary>
    public ControlWrapperComboBoxEdit ComboBoxEdit_TradeSet_EQ_TradeOption_MasterAgreement;

    public ControlWrapperComboBoxEdit ComboBoxEdit_TradeSet_EQ_TradeOption_SettlementType;

    public ControlWrapperComboBoxEdit ComboBoxEdit_TradeSet_EQ_TradeOption_SubType;

    /// <summary>
    /// FX, delta percent and synthetic strike are free-text wrappers, so their contents are strings
    /// until parsed.
    /// </summary>
    public ControlWrapperTextEdit TextEdit_TradeSet_EQ_TradeOption_FX;

    public ControlWrapperTextEdit TextEdit_TradeSet_EQ_TradeOption_DeltaPercent;

    public ControlWrapperTextEdit TextEdit_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike;

    /// <summary>
    /// Add and remove for option rows are separate button wrappers around the option grid wrapper
    /// that follows.
    /// </summary>
    public ControlWrapperButton SimpleButton_TradeSet_EQ_TradeOption_Add;

    public ControlWrapperButton SimpleButton_TradeSet_EQ_TradeOption_Remove;

    /// <summary>
    /// The grid wrapper for option rows. Its columns are checked by the fourteen TradeOption cell
    /// validators declared below.
    /// </summary>
    public ControlWrapperGrid GridView_TradeSet_EQ_TradeOption;

    // TradeSet VarSwap

    public ControlWrapperButton SimpleButton_TradeSet_EQ_TradeVarSwap_Add;

    /// <summary>
    /// The var-swap add/remove pair follows the same pattern as the option buttons.
    /// </summary>
    public ControlWrapperButton SimpleButton_TradeSet_EQ_TradeVarSwap_Remove;

    /// <summary>
    /// The grid wrapper whose columns the eight TradeVarSwap validators below cover.
    /// </summary>
    public ControlWrapperGrid GridView_TradeSet_EQ_TradeVarSwap;

    // TradeSet Dividend Swap

    public ControlWrapperButton SimpleButton_TradeSet_EQ_TradeDivSwap_Add;

    /// <summary>
    /// The dividend-swap add/remove pair, laid out like the other grids.
    /// </summary>
    public ControlWrapperButton SimpleButton_TradeSet_EQ_TradeDivSwap_Remove;

    /// <summary>
    /// The grid wrapper whose columns the five TradeDivSwap validators below cover.
    /// </summary>
    public ControlWrapperGrid GridView_TradeSet_EQ_TradeDivSwap;

    // TradeSet Share DeltaCross

    public ControlWrapperCheckEdit CheckEdit_TradeSet_DeltaShare_DeltaCross;

    /// <summary>
    /// The buyer uses the variable-item-list combo wrapper, while the seller on the next field is
    /// free text.
    /// </summary>
    public ControlWrapperComboBoxEditWithVariableItemList ComboBoxEdit_TradeSet_DeltaShare_Buyer;

    public ControlWrapperTextEdit TextEdit_TradeSet_DeltaShare_Seller;

    public ControlWrapperTextEdit TextEdit_TradeSet_DeltaShare_RIC;

    public ControlWrapperTextEdit TextEdit_TradeSet_DeltaShare_DeltaPercent;

    public ControlWrapperTextEdit TextEdit_TradeSet_DeltaShare_Quantity;

    public ControlWrapperTextEdit TextEdit_TradeSet_DeltaShare_Price;

    /// <summary>
    /// A second check-edit wrapper on the share delta-cross page, separate from the delta-cross
    /// flag at the top of the group.
    /// </summary>
    public ControlWrapperCheckEdit CheckEdit_TradeSet_DeltaShare_OffshoreCross;

    // TradeSet Index DeltaCross

    public ControlWrapperCheckEdit CheckEdit_TradeSet_DeltaIndex_DeltaCross;

    /// <summary>
    /// The index delta-cross page repeats the share page's buyer/seller pattern: a variable-list
    /// buyer and a text seller.
    /// </summary>
    public ControlWrapperComboBoxEditWithVariableItemList ComboBoxEdit_TradeSet_DeltaIndex_Buyer;

    public ControlWrapperTextEdit TextEdit_TradeSet_DeltaIndex_Seller;

    public ControlWrapperTextEdit TextEdit_TradeSet_DeltaIndex_Future;

    public ControlWrapperTextEdit TextEdit_TradeSet_DeltaIndex_Index;

    /// <summary>
    /// The future maturity's choices can be changed at run time, unlike the plain text future and
    /// index fields around it.
    /// </summary>
    public ControlWrapperComboBoxEditWithVariableItemList ComboBoxEdit_TradeSet_DeltaIndex_FutureMaturity;

    public ControlWrapperTextEdit TextEdit_TradeSet_DeltaIndex_DeltaPercent;

    public ControlWrapperTextEdit TextEdit_TradeSet_DeltaIndex_Quantity;

    public ControlWrapperTextEdit TextEdit_TradeSet_DeltaIndex_Price;

    /// <summary>
    /// Named after its own type, so static and instance member access both still resolve.
    /// </summary>
    public UtsDealProcessor UtsDealProcessor;

    /// <summary>
    /// Fourteen fields, one per validated option-grid column, all of type
    /// ControlWrapperGridCellValueValidator_TradeOption. Adding a validated column means adding a
    /// field here.
    /// </summary>
    private ControlWrapperGridCellValueValidator_TradeOption TradeSet_EQ_TradeOption_Column_Multiplier__validator;

    private ControlWrapperGridCellValueValidator_TradeOption TradeSet_EQ_TradeOption_Column_DerivativeType__validator;

    private ControlWrapperGridCellValueValidator_TradeOption TradeSet_EQ_TradeOption_Column_UnderlyingReutersCode__validator;

    private ControlWrapperGridCellValueValidator_TradeOption TradeSet_EQ_TradeOption_Column_HedgeLevel__validator;

    private ControlWrapperGridCellValueValidator_TradeOption TradeSet_EQ_TradeOption_Column_BasisIfAny__validator;

    private ControlWrapperGridCellValueValidator_TradeOption TradeSet_EQ_TradeOption_Column_LegalEntityADirection__validator;

    private ControlWrapperGridCellValueValidator_TradeOption TradeSet_EQ_TradeOption_Column_NumberOfOptions__validator;

    private ControlWrapperGridCellValueValidator_TradeOption TradeSet_EQ_TradeOption_Column_ExpiryDateYear__validator;

    private ControlWrapperGridCellValueValidator_TradeOption TradeSet_EQ_TradeOption_Column_ExpiryDateMonth__validator;

    private ControlWrapperGridCellValueValidator_TradeOption TradeSet_EQ_TradeOption_Column_ExpiryDate__validator;

    private ControlWrapperGridCellValueValidator_TradeOption TradeSet_EQ_TradeOption_Column_PricePerOptionPercentage__validator;

    private ControlWrapperGridCellValueValidator_TradeOption TradeSet_EQ_TradeOption_Column_PricePerOption__validator;

    private ControlWrapperGridCellValueValidator_TradeOption TradeSet_EQ_TradeOption_Column_StrikePercentage__validator;

    private ControlWrapperGridCellValueValidator_TradeOption TradeSet_EQ_TradeOption_Column_Strike__validator;

    /// <summary>
    /// Eight validator fields cover var-swap grid columns, each typed for TradeVarSwap rows.
    /// </summary>
    private ControlWrapperGridCellValueValidator_TradeVarSwap TradeSet_EQ_TradeVarSwap_Column_Multiplier__validator;

    private ControlWrapperGridCellValueValidator_TradeVarSwap TradeSet_EQ_TradeVarSwap_Column_UnderlyingReutersCode__validator;

    private ControlWrapperGridCellValueValidator_TradeVarSwap TradeSet_EQ_TradeVarSwap_Column_LegalEntityADirection__validator;

    private ControlWrapperGridCellValueValidator_TradeVarSwap TradeSet_EQ_TradeVarSwap_Column_VegaNotional__validator;

    private ControlWrapperGridCellValueValidator_TradeVarSwap TradeSet_EQ_TradeVarSwap_Column_ExpiryDateYear__validator;

    private ControlWrapperGridCellValueValidator_TradeVarSwap TradeSet_EQ_TradeVarSwap_Column_ExpiryDateMonth__validator;

    private ControlWrapperGridCellValueValidator_TradeVarSwap TradeSet_EQ_TradeVarSwap_Column_ExpiryDate__validator;

    private ControlWrapperGridCellValueValidator_TradeVarSwap TradeSet_EQ_TradeVarSwap_Column_VolatilityStrike__validator;

    /// <summary>
    /// Five validator fields cover dividend-swap grid columns.
    /// </summary>
    private ControlWrapperGridCellValueValidator_TradeDivSwap TradeSet_EQ_TradeDivSwap_Column_Multiplier__validator;

    private ControlWrapperGridCellValueValidator_TradeDivSwap TradeSet_EQ_TradeDivSwap_Column_UnderlyingReutersCode__validator;

    private ControlWrapperGridCellValueValidator_TradeDivSwap TradeSet_EQ_TradeDivSwap_Column_LegalEntityADirection__validator;

    private ControlWrapperGridCellValueValidator_TradeDivSwap TradeSet_EQ_TradeDivSwap_Column_NumberOfUnits__validator;

    private ControlWrapperGridCellValueValidator_TradeDivSwap TradeSet_EQ_TradeDivSwap_Column_NumberOfYears__validator;

    /// <summary>
    /// Six validator fields cover equity-swap grid columns, each typed for TradeEquitySwap rows.
    /// </summary>
    private ControlWrapperGridCellValueValidator_TradeEquitySwap TradeSet_EQ_TradeEquitySwap_Column_Multiplier__validator;

    private ControlWrapperGridCellValueValidator_TradeEquitySwap TradeSet_EQ_TradeEquitySwap_Column_UnderlyingReutersCode__validator;

    private ControlWrapperGridCellValueValidator_TradeEquitySwap TradeSet_EQ_TradeEquitySwap_Column_LegalEntityADirection__validator;

    private ControlWrapperGridCellValueValidator_TradeEquitySwap TradeSet_EQ_TradeEquitySwap_Column_NumberOfUnits__validator;

    private ControlWrapperGridCellValueValidator_TradeEquitySwap TradeSet_EQ_TradeEquitySwap_Column_Tenor__validator;

    private ControlWrapperGridCellValueValidator_TradeEquitySwap TradeSet_EQ_TradeEquitySwap_Column_InitialPrice__validator;

    /// <summary>
    /// Maps a string key to a bank row. The default comparer is ordinal and case-sensitive. Add
    /// with an existing key throws ArgumentException, and the indexer throws KeyNotFoundException
    /// on an absent key, so use TryGetValue when a name may be unknown.
    /// </summary>
    public Dictionary<string, TraderActivity_EQ.BankRow> Parties_BankNames_Banks;

    /// <summary>
    /// Follows the same key rules as the bank map: case-sensitive, unique keys, and the indexer
    /// throws on a miss.
    /// </summary>
    public Dictionary<string, TraderActivity_EQ.LegalEntityRow> Parties_LegalEntityNames_LegalEntities;

    // dictionnaries to store choicelist names (keys) and their correspondig codes (value)
    public Dictionary<string, string> EQ_Selecting_DerivativeClassNames_DerivativeClassCodes;

    /// <summary>
    /// Lookups here follow the same rules as the maps above: case-sensitive keys, and an exception
    /// on a missing name unless TryGetValue is used.
    /// </summary>
    public Dictionary<string, string> EQ_Selecting_FilterNames_FilterCodes;

    public Dictionary<string, string> EQ_Selecting_ContainsNames_ContainsCodes;

    /// <summary>
    /// A Form that has been closed after Show is disposed and throws ObjectDisposedException if
    /// shown again. Code reusing this reference must check IsDisposed or create a new instance.
    /// </summary>
    private MasterAgreementForm masterAgreementForm;

    /// <summary>
    /// BaseEdit is the DevExpress base class of TextEdit, ComboBoxEdit and CheckEdit, so this one
    /// field can hold whichever editor was stored last.
    /// </summary>
    private BaseEdit logger_LastEdit;

    /// <summary>
    /// The Win32 WM_SETREDRAW message id. Sending it with wParam false stops a window repainting.
    /// Sending it with true allows painting again, but the window then usually needs an explicit
    /// Invalidate or Refresh to show the changes.
    /// </summary>
    private const int WM_SETREDRAW = 0x000B;

    /// <summary>
    /// Disposing an IContainer disposes every component added to it.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// The list areas are plain PanelControls, while the description areas on the next field are
    /// XtraScrollableControls. Only the description side scrolls when its content is larger than
    /// the visible area.
    /// </summary>
    private PanelControl panelControl_TradeList;

    /// <summary>
    /// Scrolls when the trade description tabs exceed the panel size.
    /// </summary>
    private XtraScrollableControl panelControl_TradeDescription;

    /// <summary>
    /// The GridControl hosts gridView_TradeList as its view. Row data reaches the view through the
    /// control's data source.
    /// </summary>
    private DevExpress.XtraGrid.GridControl gridControl_TradeList;

    private GridView gridView_TradeList;

    private DevExpress.XtraTab.XtraTabControl xtraTabControl_TradeDescription;

    /// <summary>
    /// These bar items are raw ribbon buttons. The MenuBarButtonItemManager field above is a
    /// separate object and is not typed to them.
    /// </summary>
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Create;

    private DevExpress.XtraBars.BarButtonItem barButtonItem_Save;

    private DevExpress.XtraBars.BarButtonItem barButtonItem_Delete;

    private DevExpress.XtraBars.BarButtonItem barButtonItem_SendToMarkitServ;

    private DevExpress.XtraBars.BarButtonItem barButtonItem_Clone;

    private DevExpress.XtraBars.BarButtonItem barButtonItem_Discard;

    /// <summary>
    /// The main tab control holds the Trades and TradeSets pages declared next.
    /// </summary>
    private DevExpress.XtraTab.XtraTabControl xtraTabControl_Main;

    private DevExpress.XtraTab.XtraTabPage xtraTabPage_Trades;

    private DevExpress.XtraTab.XtraTabPage xtraTabPage_TradeSets;

    private PanelControl panelControl_TradeSetList;

    private DevExpress.XtraGrid.GridControl gridControl_TradeSetList;

    private GridView gridView_TradeSetList;

    /// <summary>
    /// The trade-set description area is scrollable, as the trade one is.
    /// </summary>
    private XtraScrollableControl panelControl_TradeSetDescription;

    private DevExpress.XtraTab.XtraTabControl xtraTabControl_TradeSetDescription;

    private DevExpress.XtraTab.XtraTabPage xtraTabPage_TradeSet_Main;

    private DevExpress.XtraTab.XtraTabPage xtraTabPage_TradeSet_Parties;

    private DevExpress.XtraTab.XtraTabPage xtraTabPage_TradeSet_EQ_Underlying;

    private DevExpress.XtraTab.XtraTabPage xtraTabPage_TradeSet_EQ_Options;

    private DevExpress.XtraTab.XtraTabPage xtraTabPage_TradeSet_EQ_VarSwaps;

    private DevExpress.XtraTab.XtraTabPage xtraTabPage_TradeSet_EQ_DividendSwaps;

    private DevExpress.XtraTab.XtraTabPage xtraTabPage_TradeSet_EQ_EquitySwaps;

    /// <summary>
    /// Private raw DevExpress editors for the trade-set Main tab. Most of them have no matching
    /// public wrapper field, so only this class reaches them.
    /// </summary>
    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_BrokerName;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_BrokerName;

    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_CreationDate;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_CreationDate;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_TradeSetState;

    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_TradeState;

    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_BrokerSpecificIntradayTradeSetId;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_BrokerSpecificIntradayTradeSetId;

    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_MwAccessTradeSetModificationId;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_MwAccessTradeSetModificationId;

    /// <summary>
    /// A raw ComboBoxEdit with no public wrapper field of its own.
    /// </summary>
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TradeSet_MarketName;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_MarketName;

    private DevExpress.XtraTab.XtraTabPage xtraTabPage_TradeSet_EQ_Selecting;

    /// <summary>
    /// Raw selecting editors whose names parallel the public selecting wrappers declared above.
    /// </summary>
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TradeSet_EQ_Contains;

    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TradeSet_EQ_Legs;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_EQ_StrategyName;

    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TradeSet_EQ_StrategyName;

    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TradeSet_EQ_DerivativeClass;

    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TradeSet_EQ_Filter;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_EQ_Contains;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_EQ_Legs;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_EQ_Filter;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_EQ_DerivativeClass;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_MwAccessTradeSetId;

    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_MwAccessTradeSetId;

    private DevExpress.XtraEditors.SimpleButton simpleButton_TradeSet_EQ_Underlyings_SelectIndex;

    private DevExpress.XtraEditors.SimpleButton simpleButton_TradeSet_EQ_Underlyings_SelectShare;

    /// <summary>
    /// A GridView typed without namespace qualification, which resolves through the
    /// DevExpress.XtraGrid.Views.Grid import.
    /// </summary>
    private GridView gridView_TradeSet_EQ_Options;

    private DevExpress.XtraEditors.CheckEdit checkEdit_TradeSet_EQ_Selecting_IncludesDividendSwapTrades;

    private DevExpress.XtraEditors.CheckEdit checkEdit_TradeSet_EQ_Selecting_IncludesEquitySwapTrades;

    private DevExpress.XtraEditors.CheckEdit checkEdit_TradeSet_EQ_Selecting_IncludesVarianceSwapTrades;

    /// <summary>
    /// Columns of the option grid. Each column shows values through the repository item assigned to
    /// it.
    /// </summary>
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeOption_Id;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeOption_BrokerSpecificIntradayTradeId;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeOption_TradeState;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeOption_Name;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeOption_LegalEntityADirection;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeOption_Multiplier;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeOption_NumberOfOptions;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeOption_DerivativeType;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeOption_ExpiryDateYear;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeOption_ExpiryDateMonth;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeOption_ExpiryDate;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeOption_PaymentAmount;

    /// <summary>
    /// In XtraGrid, a repository item acts as an editor template. One instance serves every cell of
    /// the columns it is assigned to, so changing its items or mask affects all of those cells at
    /// once.
    /// </summary>
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_TradeSet_EQ_TradeOption_LegalEntityADirection;

    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_TradeSet_EQ_TradeOption_UnderlyingReutersCode;

    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_TradeSet_EQ_TradeOption_Multiplier;

    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_TradeSet_EQ_TradeOption_NumberOfOptions;

    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_TradeSet_EQ_TradeOption_DerivativeType;

    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_TradeSet_EQ_TradeOption_PaymentAmount;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_Parties_PartyA_FeeCurrency;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_Parties_PartyA_FeeAmount;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_Parties_PartyA_BrokerName;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_Parties_PartyA_RecipientNames;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_Parties_PartyA_LegalEntityName;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_Parties_PartyA_LegalEntityBIC;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_Parties_PartyA_TraderName;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_Parties_PartyA_BankName;

    /// <summary>
    /// Raw party A editors. Their names parallel the public party wrappers, including the
    /// TraderName field typed TextEdit despite its comboBoxEdit prefix.
    /// </summary>
    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_Parties_PartyA_FeeAmount;

    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TradeSet_Parties_PartyA_FeeCurrency;

    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TradeSet_Parties_PartyA_BrokerName;

    private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit_TradeSet_Parties_PartyA_RecipientNames;

    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityName;

    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityBIC;

    private DevExpress.XtraEditors.TextEdit comboBoxEdit_TradeSet_Parties_PartyA_TraderName;

    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TradeSet_Parties_PartyA_BankName;

    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TradeSet_Parties_PartyA_BankCode;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_Parties_PartyA_BankCode;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_Parties_PartyB_FeeCurrency;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_Parties_PartyB_FeeAmount;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_Parties_PartyB_BrokerName;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_Parties_PartyB_RecipientNames;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_Parties_PartyB_LegalEntityName;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_Parties_PartyB_LegalEntityBIC;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_Parties_PartyB_TraderName;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_Parties_PartyB_BankName;

    /// <summary>
    /// Raw party B editors mirror party A's, type for type.
    /// </summary>
    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_Parties_PartyB_FeeAmount;

    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TradeSet_Parties_PartyB_FeeCurrency;

    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TradeSet_Parties_PartyB_BrokerName;

    private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit_TradeSet_Parties_PartyB_RecipientNames;

    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityName;

    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityBIC;

    private DevExpress.XtraEditors.TextEdit comboBoxEdit_TradeSet_Parties_PartyB_TraderName;

    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TradeSet_Parties_PartyB_BankName;

    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TradeSet_Parties_PartyB_BankCode;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_Parties_PartyB_BankCode;

    /// <summary>
    /// Raw option-tab editors whose names parallel the public option wrappers.
    /// </summary>
    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_EQ_TradeOption_PaymentAmount;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_EQ_TradeOption_PaymentAmount;

    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_EQ_TradeOption_Price;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_EQ_TradeOption_Price;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_EQ_TradeOption_Quantity;

    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_EQ_TradeOption_Quantity;

    /// <summary>
    /// The expiry year and month use separate text repository items rather than one date editor.
    /// </summary>
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_TradeSet_EQ_TradeOption_ExpiryDateYear;

    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_TradeSet_EQ_TradeOption_ExpiryDateMonth;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeOption_PreventsUpdatePropagating;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeOption_BelongsToDeltaCrossSynthetic;

    /// <summary>
    /// The synthetic strike and delta percent editors are paired with their own LabelControls.
    /// </summary>
    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike;

    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_EQ_TradeOption_DeltaPercent;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_EQ_TradeOption_DeltaPercent;

    private DevExpress.XtraEditors.CheckEdit checkEdit_TradeSet_EQ_TradeOption_MonoExpiry;

    private DevExpress.XtraEditors.CheckEdit checkEdit_TradeSet_EQ_TradeOption_IncludesDeltaCrossSynthetic;

    private DevExpress.XtraEditors.SimpleButton simpleButton_TradeSet_EQ_TradeOption_Remove;

    private DevExpress.XtraEditors.SimpleButton simpleButton_TradeSet_EQ_TradeOption_Add;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeOption_BelongsToStrategy;

    private DevExpress.XtraTab.XtraTabPage xtraTabPage_TradeSet_XX_to_be_developed;

    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_TotalNumberOfTrades;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_TotalNumberOfTrades;

    /// <summary>
    /// Repository items that give the price-per-option and strike grid columns their own editor
    /// settings.
    /// </summary>
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_TradeSet_EQ_TradeOption_PricePerOption;

    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_TradeSet_EQ_TradeOption_Strike;

    private DevExpress.XtraBars.BarButtonItem debugSubmitToMarkitWireButton;

    private DevExpress.XtraBars.BarButtonItem mwActiveDealsButton;

    private DevExpress.XtraBars.BarButtonItem barButtonItem1;

    private DevExpress.XtraBars.BarButtonItem NullRefButton;

    private DevExpress.XtraBars.BarButtonItem barButtonItem2;

    private DevExpress.XtraBars.BarSubItem barSubItem2;

    private DevExpress.XtraBars.BarButtonItem barButtonItem_Withdraw;

    private DevExpress.XtraBars.BarSubItem barSubItem3;

    private DevExpress.XtraBars.BarButtonItem barButtonItem_TradeHistory;

    private DevExpress.XtraBars.BarButtonItem barButtonItem3;

    /// <summary>
    /// The raw editor for broker trade-set id, with a label and a generate button beside it.
    /// </summary>
    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_BrokerTradeSetId;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_BrokerTradeSetId;

    private DevExpress.XtraEditors.SimpleButton simpleButton_TradeSet_GenerateBrokerTradeSetId;

    /// <summary>
    /// Further option-grid repository items, one for each of these column names.
    /// </summary>
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_TradeSet_EQ_TradeOption_HedgeLevel;

    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_TradeSet_EQ_TradeOption_BasisIfAny;

    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_TradeSet_EQ_TradeOption_ImpliedLevel;

    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_TradeSet_EQ_TradeOption_StrikePercentage;

    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_TradeSet_EQ_TradeOption_PricePerOptionPercentage;

    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_EQ_TradeOption_PricePercentage;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_EQ_TradeOption_PricePercentage;

    /// <summary>
    /// Two RepositoryItemDateEdit fields exist for option expiry, with different names. Check which
    /// one a column uses before changing date settings.
    /// </summary>
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit_TradeSet_TradeOption_ExpiryDate;

    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit_TradeSet_EQ_TradeOption_ExpiryDateNew;

    /// <summary>
    /// The var-swap grid has its own GridControl, GridView, columns and repository items, following
    /// the option grid's layout.
    /// </summary>
    private DevExpress.XtraGrid.GridControl gridControl_TradeSet_EQ_TradeVarSwap;

    private GridView gridView_TradeSet_EQ_TradeVarSwap;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeVarSwap_Id;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeVarSwap_BrokerSpecificIntradayTradeId;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeVarSwap_TradeState;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeVarSwap_Name;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeVarSwap_Multiplier;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeVarSwap_VegaNotional;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDateYear;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDateMonth;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeVarSwap_ExpiryDate;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeVarSwap_VolatilityStrike;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeVarSwap_PreventsUpdatePropagating;

    /// <summary>
    /// Each var-swap column name has a repository item of the same suffix.
    /// </summary>
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_Name;

    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_Multiplier;

    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_TradeSet_EQ_TradeVarSwap_UnderlyingReutersCode;

    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_VegaNotional;

    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_ExpiryDateYear;

    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_ExpiryDateMonth;

    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit_TradeSet_EQ_TradeVarSwap_ExpiryDate;

    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_VolatilityStrike;

    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_TradeSet_EQ_TradeVarSwap_PreventsUpdatePropagating;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeVarSwap_LegalEntityADirection;

    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_TradeSet_EQ_TradeVarSwap_LegalEntityADirection;

    private DevExpress.XtraEditors.SimpleButton simpleButton_TradeSet_EQ_TradeVarSwap_Remove;

    private DevExpress.XtraEditors.SimpleButton simpleButton_TradeSet_EQ_TradeVarSwap_Add;

    /// <summary>
    /// The dividend-swap grid declares the same kinds of controls as the var-swap grid.
    /// </summary>
    private DevExpress.XtraGrid.GridControl gridControl_TradeSet_EQ_TradeDivSwap;

    private GridView gridView_TradeSet_EQ_TradeDivSwap;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeDivSwap_Id;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeDivSwap_BrokerSpecificIntradayTradeId;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeDivSwap_TradeState;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeDivSwap_LegName;

    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_LegName;

    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_TradeSet_EQ_TradeDivSwap_UnderlyingReutersCode;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeDivSwap_Multiplier;

    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_Multiplier;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeDivSwap_LegalEntityADirection;

    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_TradeSet_EQ_TradeDivSwap_LegalEntityADirection;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeDivSwap_NumberOfUnits;

    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_NumberOfUnits;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeDivSwap_NumberOfYears;

    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_NumberOfYears;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeDivSwap_StartOn;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeDivSwap_EndOn;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeDivSwap_PreventsUpdatePropagating;

    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_TradeSet_EQ_TradeDivSwap_PreventsUpdatePropagating;

    /// <summary>
    /// NumberOfUnits has both a RepositoryItemComboBox and the RepositoryItemTextEdit above. A
    /// column shows whichever one is assigned to its ColumnEdit.
    /// </summary>
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_TradeSet_EQ_TradeDivSwap_NumberOfUnits;

    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit_TradeSet_EQ_TradeDivSwap_StartOn;

    /// <summary>
    /// PreventsUpdatePropagating has both this checked-combo item and a check-edit item. Which one
    /// renders depends on the column's assignment.
    /// </summary>
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit_TradeSet_EQ_TradeDivSwap_PreventsUpdatePropagating;

    private DevExpress.XtraEditors.SimpleButton simpleButton_TradeSet_EQ_TradeDivSwap_Remove;

    private DevExpress.XtraEditors.SimpleButton simpleButton_TradeSet_EQ_TradeDivSwap_Add;

    /// <summary>
    /// The equity-swap grid follows the same layout as the other trade grids.
    /// </summary>
    private DevExpress.XtraGrid.GridControl gridControl_TradeSet_EQ_TradeEquitySwap;

    private GridView gridView_TradeSet_EQ_TradeEquitySwap;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeEquitySwap_Id;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeEquitySwap_BrokerSpecificIntradayTradeId;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeEquitySwap_TradeState;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeEquitySwap_LegName;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeEquitySwap_Multiplier;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeEquitySwap_LegalEntityADirection;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeEquitySwap_NumberOfUnits;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeEquitySwap_Tenor;

    /// <summary>
    /// Tenor is edited through a combo repository item, unlike the free-text number-of-units item.
    /// </summary>
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_TradeSet_EQ_TradeEquitySwap_Tenor;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeEquitySwap_EquityTerminationDate;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeEquitySwap_InitialPrice;

    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_InitialPrice;

    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeEquitySwap_PreventsUpdatePropagating;

    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_TradeSet_EQ_TradeEquitySwap_PreventsUpdatePropagating;

    private DevExpress.XtraEditors.SimpleButton simpleButton_TradeSet_EQ_TradeEquitySwap_Remove;

    private DevExpress.XtraEditors.SimpleButton simpleButton_TradeSet_EQ_TradeEquitySwap_Add;

    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_LegName;

    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_TradeSet_EQ_TradeEquitySwap_UnderlyingReutersCode;

    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_Multiplier;

    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_TradeSet_EQ_TradeEquitySwap_LegalEntityADirection;

    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_NumberOfUnits;

    /// <summary>
    /// A BarEditItem shows an in-ribbon editor, here backed by a picture repository item rather
    /// than a button.
    /// </summary>
    private DevExpress.XtraBars.BarEditItem barEditItemBusy;

    private DevExpress.XtraBars.BarButtonItem barButtonItem_refreshData;

    private DevExpress.XtraBars.BarButtonItem barButtonItem4;

    private DevExpress.XtraBars.BarStaticItem barItemLogin;

    private DevExpress.XtraBars.BarButtonItem barButtonItem_About;

    /// <summary>
    /// Unlike most designer controls, these are public, so code outside the form can read or change
    /// them directly.
    /// </summary>
    public DevExpress.XtraEditors.TextEdit textEdit_TradeSet_EQ_TradeOption_FX;

    public DevExpress.XtraEditors.LabelControl labelControl_TradeSet_EQ_TradeOption_FX;

    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_EQ_TradeOption_PriceCurrency;

    public DevExpress.XtraEditors.LabelControl labelControl_TradeSet_EQ_TradeOption_SubType;

    public DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TradeSet_EQ_TradeOption_SubType;

    public DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeOption_BasisIfAny;

    public DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeOption_StrikePercentage;

    public DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeOption_PricePerOptionPercentage;

    public DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeOption_PricePerOptionCurrency;

    public DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeOption_ImpliedLevel;

    /// <summary>
    /// The public GridControl for option rows, whose columns are the
    /// gridColumn_TradeSet_EQ_TradeOption fields.
    /// </summary>
    public DevExpress.XtraGrid.GridControl gridControl_TradeSet_EQ_TradeOption;

    public DevExpress.XtraEditors.CheckEdit checkEdit_TradeSet_EQ_Selecting_IncludesOptionTrades;

    public DevExpress.XtraEditors.LabelControl labelControl_TradeSet_EQ_NumberOfSelectableStrategies;

    public DevExpress.XtraEditors.GroupControl groupControl_TradeSet_EQ_TradeOption_DeltaCrossSynthetic;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_UnderlyingArea;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_UnderlyingCurrency;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_UnderlyingExchange;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_UnderlyingIsin;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_UnderlyingName;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_EQ_Underlying_ReutersCode;

    public DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeOption_Strike;

    public DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeOption_PricePerOption;

    public DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeOption_HedgeLevel;

    public DevExpress.XtraGrid.Columns.GridColumn gridColumn_TradeSet_EQ_TradeOption_StrikeCurrency;

    /// <summary>
    /// Fully qualified because System.Threading is also imported and defines its own Timer. This
    /// one raises Tick on the UI thread through the message loop.
    /// </summary>
    private System.Windows.Forms.Timer timerAutoShutdown;

    public DevExpress.XtraEditors.LabelControl labelControl_TradeSet_EQ_TradeOption_SettlementType;

    public DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType;

    public DevExpress.XtraEditors.LabelControl labelControl_TradeSet_EQ_TradeOption_MasterAgreement;

    public DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TradeSet_EQ_TradeOption_MasterAgreement;

    /// <summary>
    /// Public underlying detail editors, each paired with a private label declared above.
    /// </summary>
    public DevExpress.XtraEditors.TextEdit textEdit_TradeSet_UnderlyingArea;

    public DevExpress.XtraEditors.TextEdit textEdit_TradeSet_UnderlyingCurrency;

    public DevExpress.XtraEditors.TextEdit textEdit_TradeSet_UnderlyingExchange;

    public DevExpress.XtraEditors.TextEdit textEdit_TradeSet_UnderlyingIsin;

    public DevExpress.XtraEditors.TextEdit textEdit_TradeSet_UnderlyingName;

    public DevExpress.XtraEditors.TextEdit textEdit_TradeSet_EQ_Underlying_ReutersCode;

    private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;

    /// <summary>
    /// A custom ribbon control type. Its pages and groups are declared next.
    /// </summary>
    private MwAccessRibbonControl toolbar;

    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;

    private DevExpress.XtraBars.Ribbon.RibbonPageGroup editRibbonPageGroup;

    private DevExpress.XtraBars.Ribbon.RibbonPageGroup miscRibbonPageGroup;

    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDebug;

    private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;

    private DevExpress.XtraBars.Ribbon.RibbonPageGroup mwRibbonPageGroup;

    /// <summary>
    /// Columns of the trade list grid.
    /// </summary>
    private DevExpress.XtraGrid.Columns.GridColumn trade_TradeStateColumn;

    private DevExpress.XtraGrid.Columns.GridColumn trade_MarkitwireIdColumn;

    private DevExpress.XtraGrid.Columns.GridColumn trade_BrokerIdColumn;

    private DevExpress.XtraGrid.Columns.GridColumn trade_LegIdColumn;

    private DevExpress.XtraGrid.Columns.GridColumn trade_UnderlyingColumn;

    private DevExpress.XtraGrid.Columns.GridColumn trade_DealDescriptionColumn;

    private DevExpress.XtraGrid.Columns.GridColumn trade_PartyAColumn;

    private DevExpress.XtraGrid.Columns.GridColumn trade_PartyBColumn;

    /// <summary>
    /// Columns of the trade-set list grid.
    /// </summary>
    private DevExpress.XtraGrid.Columns.GridColumn tradeSet_TradeStateColumn;

    private DevExpress.XtraGrid.Columns.GridColumn tradeSet_UnderlyingsColumn;

    private DevExpress.XtraGrid.Columns.GridColumn tradeSet_TypeColumn;

    private DevExpress.XtraGrid.Columns.GridColumn tradeset_PartyAColumn;

    private DevExpress.XtraGrid.Columns.GridColumn tradeSet_PartyBColumn;

    private DevExpress.XtraGrid.Columns.GridColumn tradeSet_BrokerIdColumn;

    /// <summary>
    /// The busy indicator for sending is a separate BarEditItem from the send button itself.
    /// </summary>
    private DevExpress.XtraBars.BarEditItem barButtonItem_SendToMarkitServBusy;

    private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEditSend;

    private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit3;

    private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;

    /// <summary>
    /// The share delta-cross tab page. Its raw editors parallel the DeltaShare wrapper fields.
    /// </summary>
    private DevExpress.XtraTab.XtraTabPage xtraTabPage_TradeSet_DeltaCrossShare;

    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_DeltaShare_Seller;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_DeltaShare_Seller;

    private DevExpress.XtraEditors.CheckEdit checkEdit_TradeSet_DeltaShare_DeltaCross;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_DeltaShare_Buyer;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_DeltaShare_DeltaCross;

    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TradeSet_DeltaShare_Buyer;

    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_DeltaShare_Price;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_DeltaShare_Price;

    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_DeltaShare_Quantity;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_DeltaShare_Quantity;

    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_DeltaShare_DeltaPercent;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_DeltaShare_DeltaPercent;

    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_DeltaShare_RIC;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_DeltaShare_RIC;

    private DevExpress.XtraEditors.CheckEdit checkEdit_TradeSet_DeltaShare_OffshoreCross;

    /// <summary>
    /// The index delta-cross tab page. Its future price editor is named FuturePrice here, while the
    /// matching wrapper field is named Price.
    /// </summary>
    private DevExpress.XtraTab.XtraTabPage xtraTabPage_TradeSet_DeltaCrossIndex;

    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TradeSet_DeltaIndex_FutureMaturity;

    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TradeSet_DeltaIndex_Buyer;

    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_DeltaIndex_FuturePrice;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_DeltaIndex_FuturePrice;

    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_DeltaIndex_Quantity;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_DeltaIndex_Quantity;

    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_DeltaIndex_DeltaPercent;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_DeltaIndex_DeltaPercent;

    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_DeltaIndex_Future;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_DeltaIndex_Future;

    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_DeltaIndex_Seller;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_DeltaIndex_Seller;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_DeltaIndex_FutureMaturity;

    private DevExpress.XtraEditors.CheckEdit checkEdit_TradeSet_DeltaIndex_DeltaCross;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_DeltaIndex_Buyer;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_DeltaIndex_DeltaCross;

    /// <summary>
    /// DropDownButton controls for the two parties. The popupMenuRecent field that follows is a
    /// separate PopupMenu.
    /// </summary>
    private DevExpress.XtraEditors.DropDownButton button_TradeSet_Parties_RecentB;

    private DevExpress.XtraEditors.DropDownButton button_TradeSet_Parties_RecentA;

    private DevExpress.XtraBars.PopupMenu popupMenuRecent;

    private DevExpress.XtraGrid.Columns.GridColumn trade_DirectionColumn;

    /// <summary>
    /// The busy indicator for refresh, separate from the refresh button, as with sending.
    /// </summary>
    private DevExpress.XtraBars.BarEditItem barButtonItem_refreshDataBusy;

    private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEditRefreshBusy;

    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;

    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;

    private DevExpress.XtraGrid.Columns.GridColumn trad_DateColumn;

    private DevExpress.XtraGrid.Columns.GridColumn tradeSet_DateColumn;

    private DevExpress.XtraGrid.Columns.GridColumn tradeSet_DirectionColumn;

    /// <summary>
    /// A shared ToolTipController. Every control assigned to it uses its delay and appearance
    /// settings.
    /// </summary>
    private DevExpress.Utils.ToolTipController toolTipController;

    private DevExpress.XtraBars.BarButtonItem barButtonItem_ShowPrevious;

    private DevExpress.XtraBars.BarButtonItem barButtonItem_History;

    private DevExpress.XtraBars.PopupMenu popupMenuRefresh;

    private DevExpress.XtraBars.BarButtonItem barButtonItemReloadParticipants;

    private DevExpress.XtraBars.BarButtonItem barButtonItemRefresh;

    private DevExpress.XtraBars.BarButtonItem barButtonMasterAgreement;

    /// <summary>
    /// Search buttons for the two parties, declared beside the recent-party dropdowns.
    /// </summary>
    private DevExpress.XtraEditors.SimpleButton button_TradeSet_Parties_SearchB;

    private DevExpress.XtraEditors.SimpleButton button_TradeSet_Parties_SearchA;

    private DevExpress.XtraEditors.TextEdit textEdit_TradeSet_DeltaIndex_Description;

    private DevExpress.XtraEditors.LabelControl labelControl_TradeSet_DeltaIndex_Index;

    /// <summary>
    /// Declares the user32 SendMessage for use with WM_SETREDRAW. The bool wParam marshals as a
    /// 4-byte value of 0 or 1. SendMessage is synchronous and returns only after the target window
    /// has handled the message, so it blocks while another thread owns that window.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
    private static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);
  }
}
