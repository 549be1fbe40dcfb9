/*
 * Sets up the main trading window. It takes a server proxy, a session, typed datasets, saved trade
 * and trade-set packages and three directories, and stores them unchecked before anything reads
 * them. InitializeComponent is called partway through: the rule set and both list managers are
 * built before it, while grid setup, cell validators and control wrappers come after it, because
 * they need the designer controls. Only then are trades and trade sets loaded, the menu manager
 * built and a UTS deal processor tried. If that processor fails, the user gets a warning and the
 * form still opens. The value-changed event is hooked near the end, then picture-edit captions are
 * styled.
 */
using DevExpress.Utils;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Scrolling;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Utils;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Policy;
using System.Windows.Forms;
using Norrizo.MwAccess.Client.Properties;
using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.Client
{
	public partial class MainForm : XtraForm
	{
		/// <summary>
		/// Public map from a numeric trade id to its UTS deal. It starts empty and nothing in this
		/// constructor adds to it, so other code must fill and read it.
		/// </summary>
		public Dictionary<long, MwAccessCommon.SharedByUtsBrokerAndMwAccess.UtsDeal> TradeIds__UtsDeals = new Dictionary<long, MwAccessCommon.SharedByUtsBrokerAndMwAccess.UtsDeal>();
		/// <summary>
		/// Companion map keyed by a string trade-set id rather than a numeric trade id. It also
		/// starts empty here and is only declared, not filled, during construction.
		/// </summary>
		public Dictionary<string, MwAccessCommon.SharedByUtsBrokerAndMwAccess.UtsDeal> TradeSetIds__UtsDealsTradeLegs = new Dictionary<string, MwAccessCommon.SharedByUtsBrokerAndMwAccess.UtsDeal>();

		/// <summary>
		/// Per-form value that starts at Guid.Empty. The constructor never reads or writes it, so
		/// it keeps that value until other code assigns it.
		/// </summary>
		Guid pollerLastMwSession = Guid.Empty;

		/// <summary>
		/// No argument is checked for null. tradeSet_EQDataSet is used at once, and the two package
		/// lists and the server and session values are used before the constructor returns, so the
		/// caller must pass them already built and loaded.
		/// </summary>
		public MainForm(IMwAccessService mwAccessServer, ClientSession clientSession, TraderActivity_EQ traderActivityDataSet, BrokerActivity brokerActivityDataSet,
			LegalEntityAgreement legalEntityAgreementDataSet, TradeSet_EQ tradeSet_EQDataSet, InterestLegRate interestLegRateDataSet, Dictionary<string, object> underlyingTypedDataSets,
			List<TradePackage> tradePackageList, List<TradeSetPackage> tradeSetPackageList,
			DirectoryInfo activeTradesDirectoryInfo, DirectoryInfo activeTradeSetsDirectoryInfo, DirectoryInfo dataStoragesDirectoryInfo)
		{
			// Every argument is stored before any other step, because the dataset lookup,
			// populatingDataSetDictionnaries, the table managers and the login caption all read
			// these members rather than the parameters.
			this.mwAccessServer = mwAccessServer;
			this.clientSession = clientSession;

			this.TraderActivity_EQDataSet = traderActivityDataSet;
			this.BrokerActivityDataSet = brokerActivityDataSet;
			this.LegalEntityAgreementDataSet = legalEntityAgreementDataSet;
			this.TradeSet_EQDataSet = tradeSet_EQDataSet;
			this.InterestLegRateDateSet = interestLegRateDataSet;
			this.UnderlyingTypedDataSets = underlyingTypedDataSets;
			this.TradePackageList = tradePackageList;
			this.TradeSetPackageList = tradeSetPackageList;
			this.activeTradesDirectoryInfo = activeTradesDirectoryInfo;
			this.activeTradeSetsDirectoryInfo = activeTradeSetsDirectoryInfo;
			this.DataStoragesDirectoryInfo = dataStoragesDirectoryInfo;

			// Overrides the DefaultValue of one leg row, found by its composite key ("ACR", 2, 1).
			// A typed DataSet FindBy method returns null when no row matches, so a dataset without
			// that row makes the constructor throw a NullReferenceException here.
			TradeSet_EQDataSet.DerivativeTypeLegItem.FindByDerivativeTypeCodeDerivativeTypeLegIdId("ACR", 2, 1).DefaultValue = "-1.5";

			// Runs only after every dataset member has been assigned above, so it works on the
			// datasets passed in rather than on unset members.
			populatingDataSetDictionnaries();

			// Fourteen column captions are passed to the rule set in this order. Reordering or
			// renaming them changes what the RuleSet is given.
			TradeVariabilityRuleSet = new RuleSet(
				"Id", "TradeSet Id", "Date", "TradeState", "Broker Id", "Broker Leg Id", "MwAccess Id", "Markitwire Id",
				"DocumentTypeCode", "Underlying", "DealDescription", "Party A", "Party B", "Direction");

			// Both managers get the form before InitializeComponent runs, so designer controls are
			// still unset while they are built. Their actual loading is put off until after all
			// wrappers exist.
			TradeListTableManager = new TradeListTableManager(this);
			TradeSetListTableManager = new TradeSetListTableManager(this);

			// Creates the designer controls and repository items. Every statement below touches
			// those members, so nothing that uses a control may move above this call.
			InitializeComponent();
			Icon = Resources.MWaccess;

			barItemLogin.Caption = "Logged as " + clientSession.BrokerName + " on " + LoginForm.GetServerName(mwAccessServer)
				+ ", " + typeof(MainForm).Assembly.GetName().Version?.ToString();

			// Runs once, right after the controls exist, so the controls it hooks are already
			// created.
			plugLoggerOnControlEdit();

			// Sorts the options grid ascending by option id. This is added to SortInfo before the
			// grid is configured further below.
			gridView_TradeSet_EQ_Options.SortInfo.Add(new GridColumnSortInfo(gridColumn_TradeSet_EQ_TradeOption_Id, DevExpress.Data.ColumnSortOrder.Ascending));

			// Gets the form's own Font, so the trade-state column setup matches the rest of the
			// window.
			configureGridViewAboutTradeStateColumn(gridView_TradeSet_EQ_Options, this.Font);
			// ShowingEditor fires before an in-place editor opens, and its Cancel flag can block
			// editing, so this handler decides cell by cell whether an option cell can be edited.
			gridView_TradeSet_EQ_Options.ShowingEditor += gridView_TradeSet_EQ_Options_ShowingEditor;

			// Fourteen option validators follow. Each one pairs the repository editor used by one
			// column with the options grid view, and each is kept in its own member. The expiry
			// date validator uses repositoryItemDateEdit_TradeSet_TradeOption_ExpiryDate as named.
			TradeSet_EQ_TradeOption_Column_UnderlyingReutersCode__validator =
				new ControlWrapperGridCellValueValidator_TradeOption(repositoryItemComboBox_TradeSet_EQ_TradeOption_UnderlyingReutersCode, gridView_TradeSet_EQ_Options);
			TradeSet_EQ_TradeOption_Column_HedgeLevel__validator =
				new ControlWrapperGridCellValueValidator_TradeOption(repositoryItemTextEdit_TradeSet_EQ_TradeOption_HedgeLevel, gridView_TradeSet_EQ_Options);
			TradeSet_EQ_TradeOption_Column_BasisIfAny__validator =
				new ControlWrapperGridCellValueValidator_TradeOption(repositoryItemTextEdit_TradeSet_EQ_TradeOption_BasisIfAny, gridView_TradeSet_EQ_Options);
			TradeSet_EQ_TradeOption_Column_Multiplier__validator =
				new ControlWrapperGridCellValueValidator_TradeOption(repositoryItemTextEdit_TradeSet_EQ_TradeOption_Multiplier, gridView_TradeSet_EQ_Options);
			TradeSet_EQ_TradeOption_Column_NumberOfOptions__validator =
				new ControlWrapperGridCellValueValidator_TradeOption(repositoryItemTextEdit_TradeSet_EQ_TradeOption_NumberOfOptions, gridView_TradeSet_EQ_Options);
			TradeSet_EQ_TradeOption_Column_ExpiryDateYear__validator =
				new ControlWrapperGridCellValueValidator_TradeOption(repositoryItemTextEdit_TradeSet_EQ_TradeOption_ExpiryDateYear, gridView_TradeSet_EQ_Options);
			TradeSet_EQ_TradeOption_Column_ExpiryDateMonth__validator =
				new ControlWrapperGridCellValueValidator_TradeOption(repositoryItemTextEdit_TradeSet_EQ_TradeOption_ExpiryDateMonth, gridView_TradeSet_EQ_Options);
			TradeSet_EQ_TradeOption_Column_ExpiryDate__validator =
				new ControlWrapperGridCellValueValidator_TradeOption(repositoryItemDateEdit_TradeSet_TradeOption_ExpiryDate, gridView_TradeSet_EQ_Options);
			TradeSet_EQ_TradeOption_Column_PricePerOptionPercentage__validator =
				new ControlWrapperGridCellValueValidator_TradeOption(repositoryItemTextEdit_TradeSet_EQ_TradeOption_PricePerOptionPercentage, gridView_TradeSet_EQ_Options);
			TradeSet_EQ_TradeOption_Column_PricePerOption__validator =
				new ControlWrapperGridCellValueValidator_TradeOption(repositoryItemTextEdit_TradeSet_EQ_TradeOption_PricePerOption, gridView_TradeSet_EQ_Options);
			TradeSet_EQ_TradeOption_Column_DerivativeType__validator =
				new ControlWrapperGridCellValueValidator_TradeOption(repositoryItemComboBox_TradeSet_EQ_TradeOption_DerivativeType, gridView_TradeSet_EQ_Options);
			TradeSet_EQ_TradeOption_Column_StrikePercentage__validator =
				new ControlWrapperGridCellValueValidator_TradeOption(repositoryItemTextEdit_TradeSet_EQ_TradeOption_StrikePercentage, gridView_TradeSet_EQ_Options);
			TradeSet_EQ_TradeOption_Column_Strike__validator =
				new ControlWrapperGridCellValueValidator_TradeOption(repositoryItemTextEdit_TradeSet_EQ_TradeOption_Strike, gridView_TradeSet_EQ_Options);
			TradeSet_EQ_TradeOption_Column_LegalEntityADirection__validator =
				new ControlWrapperGridCellValueValidator_TradeOption(repositoryItemComboBox_TradeSet_EQ_TradeOption_LegalEntityADirection, gridView_TradeSet_EQ_Options);

			// Eight validators for the variance swap grid, made the same way but of the
			// TradeVarSwap validator type and bound to gridView_TradeSet_EQ_TradeVarSwap.
			TradeSet_EQ_TradeVarSwap_Column_Multiplier__validator =
				new ControlWrapperGridCellValueValidator_TradeVarSwap(repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_Multiplier, gridView_TradeSet_EQ_TradeVarSwap);
			TradeSet_EQ_TradeVarSwap_Column_UnderlyingReutersCode__validator =
				new ControlWrapperGridCellValueValidator_TradeVarSwap(repositoryItemComboBox_TradeSet_EQ_TradeVarSwap_UnderlyingReutersCode, gridView_TradeSet_EQ_TradeVarSwap);
			TradeSet_EQ_TradeVarSwap_Column_LegalEntityADirection__validator =
				new ControlWrapperGridCellValueValidator_TradeVarSwap(repositoryItemComboBox_TradeSet_EQ_TradeVarSwap_LegalEntityADirection, gridView_TradeSet_EQ_TradeVarSwap);
			TradeSet_EQ_TradeVarSwap_Column_VegaNotional__validator =
				new ControlWrapperGridCellValueValidator_TradeVarSwap(repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_VegaNotional, gridView_TradeSet_EQ_TradeVarSwap);
			TradeSet_EQ_TradeVarSwap_Column_ExpiryDateYear__validator =
				new ControlWrapperGridCellValueValidator_TradeVarSwap(repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_ExpiryDateYear, gridView_TradeSet_EQ_TradeVarSwap);
			TradeSet_EQ_TradeVarSwap_Column_ExpiryDateMonth__validator =
				new ControlWrapperGridCellValueValidator_TradeVarSwap(repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_ExpiryDateMonth, gridView_TradeSet_EQ_TradeVarSwap);
			TradeSet_EQ_TradeVarSwap_Column_ExpiryDate__validator =
				new ControlWrapperGridCellValueValidator_TradeVarSwap(repositoryItemDateEdit_TradeSet_EQ_TradeVarSwap_ExpiryDate, gridView_TradeSet_EQ_TradeVarSwap);
			TradeSet_EQ_TradeVarSwap_Column_VolatilityStrike__validator =
				new ControlWrapperGridCellValueValidator_TradeVarSwap(repositoryItemTextEdit_TradeSet_EQ_TradeVarSwap_VolatilityStrike, gridView_TradeSet_EQ_TradeVarSwap);
			
			// Five validators for the dividend swap grid, covering multiplier, underlying,
			// direction, number of units and number of years.
			TradeSet_EQ_TradeDivSwap_Column_Multiplier__validator =
				new ControlWrapperGridCellValueValidator_TradeDivSwap(repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_Multiplier, gridView_TradeSet_EQ_TradeDivSwap);
			TradeSet_EQ_TradeDivSwap_Column_UnderlyingReutersCode__validator =
				new ControlWrapperGridCellValueValidator_TradeDivSwap(repositoryItemComboBox_TradeSet_EQ_TradeDivSwap_UnderlyingReutersCode, gridView_TradeSet_EQ_TradeDivSwap);
			TradeSet_EQ_TradeDivSwap_Column_LegalEntityADirection__validator =
				new ControlWrapperGridCellValueValidator_TradeDivSwap(repositoryItemComboBox_TradeSet_EQ_TradeDivSwap_LegalEntityADirection, gridView_TradeSet_EQ_TradeDivSwap);
			TradeSet_EQ_TradeDivSwap_Column_NumberOfUnits__validator =
				new ControlWrapperGridCellValueValidator_TradeDivSwap(repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_NumberOfUnits, gridView_TradeSet_EQ_TradeDivSwap);
			TradeSet_EQ_TradeDivSwap_Column_NumberOfYears__validator =
				new ControlWrapperGridCellValueValidator_TradeDivSwap(repositoryItemTextEdit_TradeSet_EQ_TradeDivSwap_NumberOfYears, gridView_TradeSet_EQ_TradeDivSwap);

			// Six validators for the equity swap grid. These include a combo box for Tenor and a
			// text edit for InitialPrice, bound to gridView_TradeSet_EQ_TradeEquitySwap.
			TradeSet_EQ_TradeEquitySwap_Column_Multiplier__validator =
				new ControlWrapperGridCellValueValidator_TradeEquitySwap(repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_Multiplier, gridView_TradeSet_EQ_TradeEquitySwap);
			TradeSet_EQ_TradeEquitySwap_Column_UnderlyingReutersCode__validator =
				new ControlWrapperGridCellValueValidator_TradeEquitySwap(repositoryItemComboBox_TradeSet_EQ_TradeEquitySwap_UnderlyingReutersCode, gridView_TradeSet_EQ_TradeEquitySwap);
			TradeSet_EQ_TradeEquitySwap_Column_LegalEntityADirection__validator =
				new ControlWrapperGridCellValueValidator_TradeEquitySwap(repositoryItemComboBox_TradeSet_EQ_TradeEquitySwap_LegalEntityADirection, gridView_TradeSet_EQ_TradeEquitySwap);
			TradeSet_EQ_TradeEquitySwap_Column_NumberOfUnits__validator =
				new ControlWrapperGridCellValueValidator_TradeEquitySwap(repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_NumberOfUnits, gridView_TradeSet_EQ_TradeEquitySwap);
			TradeSet_EQ_TradeEquitySwap_Column_Tenor__validator =
				new ControlWrapperGridCellValueValidator_TradeEquitySwap(repositoryItemComboBox_TradeSet_EQ_TradeEquitySwap_Tenor, gridView_TradeSet_EQ_TradeEquitySwap);
			TradeSet_EQ_TradeEquitySwap_Column_InitialPrice__validator =
				new ControlWrapperGridCellValueValidator_TradeEquitySwap(repositoryItemTextEdit_TradeSet_EQ_TradeEquitySwap_InitialPrice, gridView_TradeSet_EQ_TradeEquitySwap);

			// From here on, each designer control is wrapped together with its caption label, and
			// the form is passed in as the owner. The wrapper class picked for a control sets how
			// the wrapper is built, for example the WithVariableItemList combo kind for legal
			// entity fields.
			TextEdit_TradeSet_BrokerTradeSetId = new ControlWrapperTextEdit(this, textEdit_TradeSet_BrokerTradeSetId, labelControl_TradeSet_BrokerTradeSetId);
			ComboBoxEdit_TradeSet_Parties_PartyA_BankCode = new ControlWrapperComboBoxEdit(this, comboBoxEdit_TradeSet_Parties_PartyA_BankCode, labelControl_TradeSet_Parties_PartyA_BankCode);
			ComboBoxEdit_TradeSet_Parties_PartyA_BankName = new ControlWrapperComboBoxEdit(this, comboBoxEdit_TradeSet_Parties_PartyA_BankName, labelControl_TradeSet_Parties_PartyA_BankName);
			// The trader name control is a combo box, but here it is wrapped with
			// ControlWrapperTextEdit. Party B at 164 is wrapped the same way.
			ComboBoxEdit_TradeSet_Parties_PartyA_TraderName = new ControlWrapperTextEdit(this, comboBoxEdit_TradeSet_Parties_PartyA_TraderName, labelControl_TradeSet_Parties_PartyA_TraderName);
			ComboBoxEdit_TradeSet_Parties_PartyA_LegalEntityBIC = new ControlWrapperComboBoxEditWithVariableItemList(this, comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityBIC, labelControl_TradeSet_Parties_PartyA_LegalEntityBIC);
			ComboBoxEdit_TradeSet_Parties_PartyA_LegalEntityName = new ControlWrapperComboBoxEditWithVariableItemList(this, comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityName, labelControl_TradeSet_Parties_PartyA_LegalEntityName);
			CheckedComboBoxEdit_TradeSet_Parties_PartyA_RecipientNames = new ControlWrapperCheckedComboBoxEdit(this, checkedComboBoxEdit_TradeSet_Parties_PartyA_RecipientNames, labelControl_TradeSet_Parties_PartyA_RecipientNames);
			ComboBoxEdit_TradeSet_Parties_PartyA_BrokerName = new ControlWrapperComboBoxEdit(this, comboBoxEdit_TradeSet_Parties_PartyA_BrokerName, labelControl_TradeSet_Parties_PartyA_BrokerName);
			TextEdit_TradeSet_Parties_PartyA_FeeAmount = new ControlWrapperTextEdit(this, textEdit_TradeSet_Parties_PartyA_FeeAmount, labelControl_TradeSet_Parties_PartyA_FeeAmount);
			ComboBoxEdit_TradeSet_Parties_PartyA_FeeCurrency = new ControlWrapperComboBoxEdit(this, comboBoxEdit_TradeSet_Parties_PartyA_FeeCurrency, labelControl_TradeSet_Parties_PartyA_FeeCurrency);
			ComboBoxEdit_TradeSet_Parties_PartyB_BankCode = new ControlWrapperComboBoxEdit(this, comboBoxEdit_TradeSet_Parties_PartyB_BankCode, labelControl_TradeSet_Parties_PartyB_BankCode);
			ComboBoxEdit_TradeSet_Parties_PartyB_BankName = new ControlWrapperComboBoxEdit(this, comboBoxEdit_TradeSet_Parties_PartyB_BankName, labelControl_TradeSet_Parties_PartyB_BankName);
			ComboBoxEdit_TradeSet_Parties_PartyB_TraderName = new ControlWrapperTextEdit(this, comboBoxEdit_TradeSet_Parties_PartyB_TraderName, labelControl_TradeSet_Parties_PartyB_TraderName);
			ComboBoxEdit_TradeSet_Parties_PartyB_LegalEntityBIC = new ControlWrapperComboBoxEditWithVariableItemList(this, comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityBIC, labelControl_TradeSet_Parties_PartyB_LegalEntityBIC);
			ComboBoxEdit_TradeSet_Parties_PartyB_LegalEntityName = new ControlWrapperComboBoxEditWithVariableItemList(this, comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityName, labelControl_TradeSet_Parties_PartyB_LegalEntityName);
			CheckedComboBoxEdit_TradeSet_Parties_PartyB_RecipientNames = new ControlWrapperCheckedComboBoxEdit(this, checkedComboBoxEdit_TradeSet_Parties_PartyB_RecipientNames, labelControl_TradeSet_Parties_PartyB_RecipientNames);
			ComboBoxEdit_TradeSet_Parties_PartyB_BrokerName = new ControlWrapperComboBoxEdit(this, comboBoxEdit_TradeSet_Parties_PartyB_BrokerName, labelControl_TradeSet_Parties_PartyB_BrokerName);
			TextEdit_TradeSet_Parties_PartyB_FeeAmount = new ControlWrapperTextEdit(this, textEdit_TradeSet_Parties_PartyB_FeeAmount, labelControl_TradeSet_Parties_PartyB_FeeAmount);
			ComboBoxEdit_TradeSet_Parties_PartyB_FeeCurrency = new ControlWrapperComboBoxEdit(this, comboBoxEdit_TradeSet_Parties_PartyB_FeeCurrency, labelControl_TradeSet_Parties_PartyB_FeeCurrency);
			// Button wrappers take no label argument. The Insert wrappers are built from the
			// simpleButton_..._Select controls as named.
			SimpleButton_TradeSet_EQ_Underlying_InsertShare = new ControlWrapperButton(this, simpleButton_TradeSet_EQ_Underlyings_SelectShare);
			SimpleButton_TradeSet_EQ_Underlying_InsertIndex = new ControlWrapperButton(this, simpleButton_TradeSet_EQ_Underlyings_SelectIndex);
			TextEdit_TradeSet_EQ_Underlying_ReutersCode = new ControlWrapperTextEdit(this, textEdit_TradeSet_EQ_Underlying_ReutersCode, labelControl_TradeSet_EQ_Underlying_ReutersCode);
			ComboBoxEdit_TradeSet_EQ_DerivativeClassName = new ControlWrapperComboBoxEdit(this, comboBoxEdit_TradeSet_EQ_DerivativeClass, labelControl_TradeSet_EQ_DerivativeClass);
			ComboBoxEdit_TradeSet_EQ_FilterName = new ControlWrapperComboBoxEdit(this, comboBoxEdit_TradeSet_EQ_Filter, labelControl_TradeSet_EQ_Filter);
			ComboBoxEdit_TradeSet_EQ_ContainsName = new ControlWrapperComboBoxEdit(this, comboBoxEdit_TradeSet_EQ_Contains, labelControl_TradeSet_EQ_Contains);
			ComboBoxEdit_TradeSet_EQ_LegsName = new ControlWrapperComboBoxEdit(this, comboBoxEdit_TradeSet_EQ_Legs, labelControl_TradeSet_EQ_Legs);
			ComboBoxEdit_TradeSet_EQ_StrategyName = new ControlWrapperComboBoxEditWithVariableItemList(this, comboBoxEdit_TradeSet_EQ_StrategyName, labelControl_TradeSet_EQ_StrategyName);
			TextEdit_TradeSet_EQ_TradeOption_Quantity = new ControlWrapperTextEdit(this, textEdit_TradeSet_EQ_TradeOption_Quantity, labelControl_TradeSet_EQ_TradeOption_Quantity);
			TextEdit_TradeSet_EQ_TradeOption_PricePercentage = new ControlWrapperTextEdit(this, textEdit_TradeSet_EQ_TradeOption_PricePercentage, labelControl_TradeSet_EQ_TradeOption_PricePercentage);
			TextEdit_TradeSet_EQ_TradeOption_Price = new ControlWrapperTextEdit(this, textEdit_TradeSet_EQ_TradeOption_Price, labelControl_TradeSet_EQ_TradeOption_Price);
			// The price currency box is given a null label, so this wrapper has no caption control
			// to work with.
			TextEdit_TradeSet_EQ_TradeOption_PriceCurrency = new ControlWrapperTextEdit(this, textEdit_TradeSet_EQ_TradeOption_PriceCurrency, null);
			TextEdit_TradeSet_EQ_TradeOption_PaymentAmount = new ControlWrapperTextEdit(this, textEdit_TradeSet_EQ_TradeOption_PaymentAmount, labelControl_TradeSet_EQ_TradeOption_PaymentAmount);
			// Check edits, like buttons, are wrapped without a label, since a CheckEdit carries
			// its own caption text.
			CheckEdit_TradeSet_EQ_TradeOption_MonoExpiry = new ControlWrapperCheckEdit(this, checkEdit_TradeSet_EQ_TradeOption_MonoExpiry);
			CheckEdit_TradeSet_EQ_TradeOption_IncludesDeltaCrossSynthetic = new ControlWrapperCheckEdit(this, checkEdit_TradeSet_EQ_TradeOption_IncludesDeltaCrossSynthetic);
			ComboBoxEdit_TradeSet_EQ_TradeOption_MasterAgreement = new ControlWrapperComboBoxEditWithVariableItemList(this, comboBoxEdit_TradeSet_EQ_TradeOption_MasterAgreement, labelControl_TradeSet_EQ_TradeOption_MasterAgreement);
			ComboBoxEdit_TradeSet_EQ_TradeOption_SettlementType = new ControlWrapperComboBoxEditWithVariableItemList(this, comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType, labelControl_TradeSet_EQ_TradeOption_SettlementType);
			ComboBoxEdit_TradeSet_EQ_TradeOption_SubType = new ControlWrapperComboBoxEdit(this, comboBoxEdit_TradeSet_EQ_TradeOption_SubType, labelControl_TradeSet_EQ_TradeOption_SubType);
			TextEdit_TradeSet_EQ_TradeOption_FX = new ControlWrapperTextEdit(this, textEdit_TradeSet_EQ_TradeOption_FX, labelControl_TradeSet_EQ_TradeOption_FX);
			TextEdit_TradeSet_EQ_TradeOption_DeltaPercent = new ControlWrapperTextEdit(this, textEdit_TradeSet_EQ_TradeOption_DeltaPercent, labelControl_TradeSet_EQ_TradeOption_DeltaPercent);
			TextEdit_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike = new ControlWrapperTextEdit(this, textEdit_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike, labelControl_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike);
			SimpleButton_TradeSet_EQ_TradeOption_Add = new ControlWrapperButton(this, simpleButton_TradeSet_EQ_TradeOption_Add);
			SimpleButton_TradeSet_EQ_TradeOption_Remove = new ControlWrapperButton(this, simpleButton_TradeSet_EQ_TradeOption_Remove);
			// The grid wrappers cover only the options, variance swap and dividend swap grid
			// views.
			GridView_TradeSet_EQ_TradeOption = new ControlWrapperGrid(this, gridView_TradeSet_EQ_Options);
			SimpleButton_TradeSet_EQ_TradeVarSwap_Add = new ControlWrapperButton(this, simpleButton_TradeSet_EQ_TradeVarSwap_Add);
			SimpleButton_TradeSet_EQ_TradeVarSwap_Remove = new ControlWrapperButton(this, simpleButton_TradeSet_EQ_TradeVarSwap_Remove);
			GridView_TradeSet_EQ_TradeVarSwap = new ControlWrapperGrid(this, gridView_TradeSet_EQ_TradeVarSwap);
			SimpleButton_TradeSet_EQ_TradeDivSwap_Add = new ControlWrapperButton(this, simpleButton_TradeSet_EQ_TradeDivSwap_Add);
			SimpleButton_TradeSet_EQ_TradeDivSwap_Remove = new ControlWrapperButton(this, simpleButton_TradeSet_EQ_TradeDivSwap_Remove);
			GridView_TradeSet_EQ_TradeDivSwap = new ControlWrapperGrid(this, gridView_TradeSet_EQ_TradeDivSwap);
			// The delta share controls follow: a cross flag, buyer, seller, RIC, delta percent,
			// quantity and price, plus an offshore cross flag.
			CheckEdit_TradeSet_DeltaShare_DeltaCross = new ControlWrapperCheckEdit(this, checkEdit_TradeSet_DeltaShare_DeltaCross);
			ComboBoxEdit_TradeSet_DeltaShare_Buyer = new ControlWrapperComboBoxEditWithVariableItemList(this, comboBoxEdit_TradeSet_DeltaShare_Buyer, labelControl_TradeSet_DeltaShare_Buyer);
			TextEdit_TradeSet_DeltaShare_Seller = new ControlWrapperTextEdit(this, textEdit_TradeSet_DeltaShare_Seller, labelControl_TradeSet_DeltaShare_Seller);
			TextEdit_TradeSet_DeltaShare_RIC = new ControlWrapperTextEdit(this, textEdit_TradeSet_DeltaShare_RIC, labelControl_TradeSet_DeltaShare_RIC);
			TextEdit_TradeSet_DeltaShare_DeltaPercent = new ControlWrapperTextEdit(this, textEdit_TradeSet_DeltaShare_DeltaPercent, labelControl_TradeSet_DeltaShare_DeltaPercent);
			TextEdit_TradeSet_DeltaShare_Quantity = new ControlWrapperTextEdit(this, textEdit_TradeSet_DeltaShare_Quantity, labelControl_TradeSet_DeltaShare_Quantity);
			TextEdit_TradeSet_DeltaShare_Price = new ControlWrapperTextEdit(this, textEdit_TradeSet_DeltaShare_Price, labelControl_TradeSet_DeltaShare_Price);
			CheckEdit_TradeSet_DeltaShare_OffshoreCross = new ControlWrapperCheckEdit(this, checkEdit_TradeSet_DeltaShare_OffshoreCross);
			// The delta index block mirrors the share block. The Index wrapper is built from
			// textEdit_TradeSet_DeltaIndex_Description and the Price wrapper from
			// textEdit_TradeSet_DeltaIndex_FuturePrice.
			CheckEdit_TradeSet_DeltaIndex_DeltaCross = new ControlWrapperCheckEdit(this, checkEdit_TradeSet_DeltaIndex_DeltaCross);
			ComboBoxEdit_TradeSet_DeltaIndex_Buyer = new ControlWrapperComboBoxEditWithVariableItemList(this, comboBoxEdit_TradeSet_DeltaIndex_Buyer, labelControl_TradeSet_DeltaIndex_Buyer);
			TextEdit_TradeSet_DeltaIndex_Seller = new ControlWrapperTextEdit(this, textEdit_TradeSet_DeltaIndex_Seller, labelControl_TradeSet_DeltaIndex_Seller);
			TextEdit_TradeSet_DeltaIndex_Future = new ControlWrapperTextEdit(this, textEdit_TradeSet_DeltaIndex_Future, labelControl_TradeSet_DeltaIndex_Future);
			TextEdit_TradeSet_DeltaIndex_Index = new ControlWrapperTextEdit(this, textEdit_TradeSet_DeltaIndex_Description, labelControl_TradeSet_DeltaIndex_Index);
			ComboBoxEdit_TradeSet_DeltaIndex_FutureMaturity = new ControlWrapperComboBoxEditWithVariableItemList(this, comboBoxEdit_TradeSet_DeltaIndex_FutureMaturity, labelControl_TradeSet_DeltaIndex_FutureMaturity);
			TextEdit_TradeSet_DeltaIndex_DeltaPercent = new ControlWrapperTextEdit(this, textEdit_TradeSet_DeltaIndex_DeltaPercent, labelControl_TradeSet_DeltaIndex_DeltaPercent);
			TextEdit_TradeSet_DeltaIndex_Quantity = new ControlWrapperTextEdit(this, textEdit_TradeSet_DeltaIndex_Quantity, labelControl_TradeSet_DeltaIndex_Quantity);
			TextEdit_TradeSet_DeltaIndex_Price = new ControlWrapperTextEdit(this, textEdit_TradeSet_DeltaIndex_FuturePrice, labelControl_TradeSet_DeltaIndex_FuturePrice);

			// Loading is done only now, after InitializeComponent, the grid setup, the validators
			// and every wrapper exist. The managers were built earlier but are filled here.
			TradeListTableManager.LoadTrades(TradePackageList);
			TradeSetListTableManager.LoadTradeSets(TradeSetPackageList);

			TradeListTableManager.EndLoadTrades(TradeSetListTableManager);

			// The manager is handed seven bar buttons: create, clone, discard, save, delete, send
			// and withdraw. It is built after both lists are loaded.
			MenuBarButtonItemManager = new MenuBarButtonItemManager(this,
				barButtonItem_Create, barButtonItem_Clone, barButtonItem_Discard, barButtonItem_Save, barButtonItem_Delete, barButtonItem_SendToMarkitServ, barButtonItem_Withdraw);

			// Called once the menu manager and both loaded lists exist.
			afterToSendToMarkit();

			// Any exception from building the UTS processor is caught, so the form still finishes
			// building. This assignment is then skipped, and the rest of the form must cope
			// without a processor.
			try
			{
				UtsDealProcessor = new UtsDealProcessor(this);
			}
			catch (Exception exc)
			{
				// The warning dialog is modal and appears during construction, before the main
				// form is shown. The user must close it before setup goes on.
				MessageBox.Show("Initialization of connection to UTS failed. You will not be able to export trade from UTS\nYou may have another 'UTS Markitwire Access' already open.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// The full exception text, stack trace included, is written at Fatal level after
				// the user has closed the dialog.
				log.Fatal(exc.ToString());
			}

			// Hooked only after the wrappers exist and both lists are loaded, so the handler is
			// not registered while that setup runs.
			PropertyInstance_WithControl.AfterControlValueChangedByUser += PropertyInstance_LabelAndControl_AfterControlValueChangedByUser;

			// Runs after the sort and the trade-state column setup on the options grid, so the
			// column order it sets is applied last.
			GridColumnReorderer.ForceColumnOrder(gridView_TradeSet_EQ_Options);

			// In DevExpress, appearance colors are only applied when the matching Options.Use
			// flags are true, so each color set here is paired with its Use flag below. The send
			// caption gets black text on a transparent background.
			repositoryItemPictureEditSend.Caption.Appearance.BackColor = Color.Transparent;
			repositoryItemPictureEditSend.Caption.Appearance.ForeColor = Color.Black;
			repositoryItemPictureEditSend.Caption.Appearance.Options.UseBackColor = true;
			repositoryItemPictureEditSend.Caption.Appearance.Options.UseForeColor = true;

			// The busy refresh caption gets the same black-on-transparent styling with the same
			// flags, so both picture-edit captions look alike.
			repositoryItemPictureEditRefreshBusy.Caption.Appearance.BackColor = Color.Transparent;
			repositoryItemPictureEditRefreshBusy.Caption.Appearance.ForeColor = Color.Black;
			repositoryItemPictureEditRefreshBusy.Caption.Appearance.Options.UseBackColor = true;
			repositoryItemPictureEditRefreshBusy.Caption.Appearance.Options.UseForeColor = true;
		}
	}
}
