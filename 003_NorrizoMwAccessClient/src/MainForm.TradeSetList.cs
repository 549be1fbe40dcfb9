/*
 * Drives the trade set list grid and the trade set detail tabs from the currently focused grid
 * row. Loading binds the grid straight to the list table manager's DataTable. Each focus change
 * first resets the GUI of the outgoing trade set and remembers its selected tab. It then finds the
 * incoming TradeSetManager by the row's key and re-points every detail control and grid column
 * validator at it. Next it rebuilds trade document instances where needed, restores the tab and
 * refreshes each tab's state. The focusedTradeSetManager field is the state all these steps share,
 * and IsLoadingOrUnloading brackets each reset and each binding pass.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Norrizo.MwAccess.Client.Properties;
using static Norrizo.MwAccess.DataSetFactory.BrokerActivity;
using Norrizo.MwAccess.TradeVariability;
using System.ServiceModel;
using Norrizo.MwAccess.MwAccessCommon;
using System.Linq;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using static Norrizo.MwAccess.DataSetFactory.TraderActivity_EQ;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using DevExpress.XtraEditors.Controls;
using System.ComponentModel;
using System.Reflection;
using DevExpress.CodeParser;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout;
using System.Drawing;
using DevExpress.Accessibility;
using Exception = System.Exception;
using log4net;
using Action = System.Action;
using DevExpress.XtraBars.Ribbon;
using Color = System.Drawing.Color;
using DevExpress.XtraRichEdit.Extensions;

namespace Norrizo.MwAccess.Client
{
	//=====
	public partial class MainForm : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// One logger for the whole form type, named after the declaring class; the focus-change
		/// log lines below go through it.
		/// </summary>
		private static log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Static, so one value is shared by every MainForm instance.
		/// </summary>
		public static bool IsDebug = false;

		public delegate void Import(MwAccessCommon.SharedByUtsBrokerAndMwAccess.UtsDeal utsDeal);

		//---
		public long? brokerSpecificIntradayTradeId
		{
			// Getting because used in EQ trade variability
			get
			{
				// Reads straight through focusedTradeSetManager, which is null whenever no row is
				// focused, so this may only be read while a trade set is focused.
				return focusedTradeSetManager.BrokerSpecificIntradayTradeId;
			}
		}

		//===
		private void gridControl_TradeSetList_Load()
		{
			// Tab visibility and the delta tab are set from the current focus before the grid gets
			// any data.
			TradeSet__refreshMainAndPartiesTabPagesVisibility();
			TradeSet_RefreshFirstLegDeltaTabPage();

			// The grid shows the manager's DataTable itself, so rows added to or removed from that
			// table appear without rebinding.
			gridControl_TradeSetList.DataSource = this.TradeSetListTableManager.DataTable;
			configureGridViewAboutTradeStateColumn(gridView_TradeSetList, this.Font);

			if (this.TradeSetListTableManager.DataTable.Rows.Count >= 1)
			{
				gridView_TradeSetList.BestFitColumns(); /* Must be done when at least one data row */
			}
		}

		/// <summary>
		/// Passes on the handle of the newly focused row, so the grid event and the parameterless
		/// overload share one path.
		/// </summary>
		private void gridView_TradeSetList_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			tradeSetList_FocusedRowChanged(e.FocusedRowHandle);
		}

		private void TradeSet__refreshMainAndPartiesTabPagesVisibility()
		{
			// Main and Parties pages are shown or hidden together: both are visible exactly when a
			// trade set is focused.
			bool show = focusedTradeSetManager != null;
			xtraTabPage_TradeSet_Main.PageVisible = show;
			xtraTabPage_TradeSet_Parties.PageVisible = show;
		}

		private void TradeSet__refreshMarketTabPagesVisibility(string marketName__forSetting__or__null__forResetting)
		{
			// Maps a market name to the EQ and XX tab groups. "Equity Derivatives" shows EQ only,
			// "(to be developed)" shows XX only, and null hides both. Any other name throws, so a
			// new market name needs its own case here.
			switch (marketName__forSetting__or__null__forResetting)
			{
				case "Equity Derivatives":
					comboBoxEdit_TradeSet_MarketName_SelectedIndexChanged_manageTabPages_EQ(true);
					comboBoxEdit_TradeSet_MarketName_SelectedIndexChanged_manageTabPages_XX(false);
					break;
				case "(to be developed)":
					comboBoxEdit_TradeSet_MarketName_SelectedIndexChanged_manageTabPages_EQ(false);
					comboBoxEdit_TradeSet_MarketName_SelectedIndexChanged_manageTabPages_XX(true);
					break;
				case null:
					comboBoxEdit_TradeSet_MarketName_SelectedIndexChanged_manageTabPages_EQ(false);
					comboBoxEdit_TradeSet_MarketName_SelectedIndexChanged_manageTabPages_XX(false);
					break;
				default:
					throw new Exception();
			}
		}

		//---
		private void tradeSetList_FocusedRowChanged()
		{
			// Turns the focused data-source row index back into a grid row handle, giving the same
			// handle the focus event would have supplied.
			int focusedRowHandle = gridView_TradeSetList.GetRowHandle(gridView_TradeSetList.GetFocusedDataSourceRowIndex());
			tradeSetList_FocusedRowChanged(focusedRowHandle);
		}

		private void tradeSetList_FocusedRowChanged(int focusedRowHandle)
		{
			// Name of the outgoing trade set's selected tab page, kept so the same page can be
			// reselected once the new trade set is loaded.
			string name = null;
			if (focusedTradeSetManager != null)
			{
				if (xtraTabControl_TradeSetDescription.SelectedTabPage != null)
				{
					name = xtraTabControl_TradeSetDescription.SelectedTabPage.Name;
				}

				// The flag is raised while the outgoing trade set's GUI is reset and lowered
				// afterwards; the incoming trade set's binding below uses the same bracket.
				focusedTradeSetManager.IsLoadingOrUnloading = true;

				// Resets the Main, Parties and EQ underlying GUI parts for the outgoing trade set,
				// in the same order they are populated for the incoming one further down.
				method_TradeSet_Main__resetGui(true);
				method_TradeSet_Parties__resetGuiWithoutModifyingXml();
				method_TradeSet_EQ_Underlying__resetGuiWithoutModifyingXml();

				focusedTradeSetManager.IsLoadingOrUnloading = false;
			}

			//---
			if (focusedTradeSetManager != null)
			{
				// Logs the trade set being left; together with the log at the end this gives a
				// before/after pair for each focus change.
				log.Info("Focused TradeSet was '" + focusedTradeSetManager.BrokerTradeSetId.ValueString + "'");
			}
			else
			{
				log.Info("Focused TradeSet was null");
			}

			//---
			DataRow focusedDataRow = gridView_TradeSetList.GetDataRow(focusedRowHandle);

			//---
			string key = focusedDataRow != null ? TradeSetManager.GetKey(focusedDataRow) : null;
			// A null row gives no focused trade set. Otherwise the row's key must exist in
			// TradeSetManagerDictionary, because the indexer throws for a missing key.
			this.focusedTradeSetManager = focusedDataRow != null ? this.TradeSetListTableManager.TradeSetManagerDictionary[key] : null;

			//---
			TradeSet__refreshMainAndPartiesTabPagesVisibility();

			//---

			if (focusedTradeSetManager != null)
			{
				focusedTradeSetManager.IsLoadingOrUnloading = true;

				// A read-only trade set state disables id generation and makes the id and market
				// name editors read-only.
				simpleButton_TradeSet_GenerateBrokerTradeSetId.Enabled = !focusedTradeSetManager.TradeSetState_IsReadOnly;

				textEdit_TradeSet_BrokerTradeSetId.Properties.ReadOnly = focusedTradeSetManager.TradeSetState_IsReadOnly;
				comboBoxEdit_TradeSet_MarketName.Properties.ReadOnly = focusedTradeSetManager.TradeSetState_IsReadOnly;

				// Each editor is bound to the matching value manager of the newly focused trade
				// set, replacing whatever binding the previous trade set had left.
				TextEdit_TradeSet_BrokerTradeSetId.ApplyControlManager(focusedTradeSetManager.BrokerTradeSetId);

				ComboBoxEdit_TradeSet_Parties_PartyA_BankCode.ApplyControlManager(focusedTradeSetManager.PartyA_BankCode);
				ComboBoxEdit_TradeSet_Parties_PartyA_BankName.ApplyControlManager(focusedTradeSetManager.PartyA_BankName);
				ComboBoxEdit_TradeSet_Parties_PartyA_TraderName.ApplyControlManager(focusedTradeSetManager.PartyA_TraderName);
				ComboBoxEdit_TradeSet_Parties_PartyA_LegalEntityBIC.ApplyControlManager(focusedTradeSetManager.PartyA_LegalEntityBIC);
				ComboBoxEdit_TradeSet_Parties_PartyA_LegalEntityName.ApplyControlManager(focusedTradeSetManager.PartyA_LegalEntityName);
				CheckedComboBoxEdit_TradeSet_Parties_PartyA_RecipientNames.ApplyControlManager(focusedTradeSetManager.PartyA_RecipientNames);
				ComboBoxEdit_TradeSet_Parties_PartyA_BrokerName.ApplyControlManager(focusedTradeSetManager.PartyA_BrokerName);
				TextEdit_TradeSet_Parties_PartyA_FeeAmount.ApplyControlManager(focusedTradeSetManager.PartyA_FeeAmount);
				ComboBoxEdit_TradeSet_Parties_PartyA_FeeCurrency.ApplyControlManager(focusedTradeSetManager.PartyA_FeeCurrency);

				ComboBoxEdit_TradeSet_Parties_PartyB_BankCode.ApplyControlManager(focusedTradeSetManager.PartyB_BankCode);
				ComboBoxEdit_TradeSet_Parties_PartyB_BankName.ApplyControlManager(focusedTradeSetManager.PartyB_BankName);
				ComboBoxEdit_TradeSet_Parties_PartyB_TraderName.ApplyControlManager(focusedTradeSetManager.PartyB_TraderName);
				ComboBoxEdit_TradeSet_Parties_PartyB_LegalEntityBIC.ApplyControlManager(focusedTradeSetManager.PartyB_LegalEntityBIC);
				ComboBoxEdit_TradeSet_Parties_PartyB_LegalEntityName.ApplyControlManager(focusedTradeSetManager.PartyB_LegalEntityName);
				CheckedComboBoxEdit_TradeSet_Parties_PartyB_RecipientNames.ApplyControlManager(focusedTradeSetManager.PartyB_RecipientNames);
				ComboBoxEdit_TradeSet_Parties_PartyB_BrokerName.ApplyControlManager(focusedTradeSetManager.PartyB_BrokerName);
				TextEdit_TradeSet_Parties_PartyB_FeeAmount.ApplyControlManager(focusedTradeSetManager.PartyB_FeeAmount);
				ComboBoxEdit_TradeSet_Parties_PartyB_FeeCurrency.ApplyControlManager(focusedTradeSetManager.PartyB_FeeCurrency);

				TextEdit_TradeSet_EQ_Underlying_ReutersCode.ApplyControlManager(focusedTradeSetManager.EQ_Underlying_ReutersCode);

				ComboBoxEdit_TradeSet_EQ_DerivativeClassName.ApplyControlManager(focusedTradeSetManager.EQ_Selecting_DerivativeClassName);
				ComboBoxEdit_TradeSet_EQ_FilterName.ApplyControlManager(focusedTradeSetManager.EQ_Selecting_FilterName);
				ComboBoxEdit_TradeSet_EQ_ContainsName.ApplyControlManager(focusedTradeSetManager.EQ_Selecting_ContainsName);
				ComboBoxEdit_TradeSet_EQ_LegsName.ApplyControlManager(focusedTradeSetManager.EQ_Selecting_LegsName);
				ComboBoxEdit_TradeSet_EQ_StrategyName.ApplyControlManager(focusedTradeSetManager.EQ_Selecting_StrategyName);

				TextEdit_TradeSet_EQ_TradeOption_Quantity.ApplyControlManager(focusedTradeSetManager.EQ_TradeOption_Quantity);
				TextEdit_TradeSet_EQ_TradeOption_PricePercentage.ApplyControlManager(focusedTradeSetManager.EQ_TradeOption_PricePercentage);
				TextEdit_TradeSet_EQ_TradeOption_Price.ApplyControlManager(focusedTradeSetManager.EQ_TradeOption_Price);
				TextEdit_TradeSet_EQ_TradeOption_PriceCurrency.ApplyControlManager(focusedTradeSetManager.EQ_TradeOption_PriceCurrency);
				TextEdit_TradeSet_EQ_TradeOption_PaymentAmount.ApplyControlManager(focusedTradeSetManager.EQ_TradeOption_PaymentAmount);
				CheckEdit_TradeSet_EQ_TradeOption_MonoExpiry.ApplyControlManager(focusedTradeSetManager.EQ_TradeOption_MonoExpiry);
				CheckEdit_TradeSet_EQ_TradeOption_IncludesDeltaCrossSynthetic.ApplyControlManager(focusedTradeSetManager.EQ_TradeOption_IncludesDeltaCrossSynthetic);
				ComboBoxEdit_TradeSet_EQ_TradeOption_MasterAgreement.ApplyControlManager(focusedTradeSetManager.EQ_TradeOption_MasterAgreement);
				ComboBoxEdit_TradeSet_EQ_TradeOption_SettlementType.ApplyControlManager(focusedTradeSetManager.EQ_TradeOption_SettlementType);
				ComboBoxEdit_TradeSet_EQ_TradeOption_SubType.ApplyControlManager(focusedTradeSetManager.EQ_TradeOption_SubType);
				TextEdit_TradeSet_EQ_TradeOption_FX.ApplyControlManager(focusedTradeSetManager.EQ_TradeOption_FX);
				TextEdit_TradeSet_EQ_TradeOption_DeltaPercent.ApplyControlManager(focusedTradeSetManager.EQ_TradeOption_DeltaPercent);
				TextEdit_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike.ApplyControlManager(focusedTradeSetManager.EQ_TradeOption_DeltaCrossSyntheticStrike);

				// Grid column validators are re-pointed at the new manager's per-column
				// business-logic methods: first the option columns, then the var swap, div swap
				// and equity swap columns. Edits in these grids therefore run against the focused
				// trade set only.
				TradeSet_EQ_TradeOption_Column_Multiplier__validator.Apply(new Validating_TradeOption(focusedTradeSetManager.EQ_TradeOption_Column_Multiplier__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeOption_Column_DerivativeType__validator.Apply(new Validating_TradeOption(focusedTradeSetManager.EQ_TradeOption_Column_DerivativeType__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeOption_Column_UnderlyingReutersCode__validator.Apply(new Validating_TradeOption(focusedTradeSetManager.EQ_TradeOption_Column_UnderlyingReutersCode__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeOption_Column_HedgeLevel__validator.Apply(new Validating_TradeOption(focusedTradeSetManager.EQ_TradeOption_Column_HedgeLevel__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeOption_Column_BasisIfAny__validator.Apply(new Validating_TradeOption(focusedTradeSetManager.EQ_TradeOption_Column_BasisIfAny__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeOption_Column_LegalEntityADirection__validator.Apply(new Validating_TradeOption(focusedTradeSetManager.EQ_TradeOption_Column_LegalEntityADirection__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeOption_Column_NumberOfOptions__validator.Apply(new Validating_TradeOption(focusedTradeSetManager.EQ_TradeOption_Column_NumberOfOptions__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeOption_Column_ExpiryDateYear__validator.Apply(new Validating_TradeOption(focusedTradeSetManager.EQ_TradeOption_Column_ExpiryDateYear__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeOption_Column_ExpiryDateMonth__validator.Apply(new Validating_TradeOption(focusedTradeSetManager.EQ_TradeOption_Column_ExpiryDateMonth__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeOption_Column_ExpiryDate__validator.Apply(new Validating_TradeOption(focusedTradeSetManager.EQ_TradeOption_Column_ExpiryDate__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeOption_Column_StrikePercentage__validator.Apply(new Validating_TradeOption(focusedTradeSetManager.EQ_TradeOption_Column_StrikePercentage__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeOption_Column_Strike__validator.Apply(new Validating_TradeOption(focusedTradeSetManager.EQ_TradeOption_Column_Strike__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeOption_Column_PricePerOptionPercentage__validator.Apply(new Validating_TradeOption(focusedTradeSetManager.EQ_TradeOption_Column_PricePerOptionPercentage__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeOption_Column_PricePerOption__validator.Apply(new Validating_TradeOption(focusedTradeSetManager.EQ_TradeOption_Column_PricePerOption__ValueChanging_BusinessLogic));

				TradeSet_EQ_TradeVarSwap_Column_Multiplier__validator.Apply(new Validating_TradeVarSwap(focusedTradeSetManager.EQ_TradeVarSwap_Column_Multiplier__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeVarSwap_Column_UnderlyingReutersCode__validator.Apply(new Validating_TradeVarSwap(focusedTradeSetManager.EQ_TradeVarSwap_Column_UnderlyingReutersCode__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeVarSwap_Column_LegalEntityADirection__validator.Apply(new Validating_TradeVarSwap(focusedTradeSetManager.EQ_TradeVarSwap_Column_LegalEntityADirection__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeVarSwap_Column_VegaNotional__validator.Apply(new Validating_TradeVarSwap(focusedTradeSetManager.EQ_TradeVarSwap_Column_VegaNotional__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeVarSwap_Column_ExpiryDateYear__validator.Apply(new Validating_TradeVarSwap(focusedTradeSetManager.EQ_TradeVarSwap_Column_ExpiryDateYear__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeVarSwap_Column_ExpiryDateMonth__validator.Apply(new Validating_TradeVarSwap(focusedTradeSetManager.EQ_TradeVarSwap_Column_ExpiryDateMonth__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeVarSwap_Column_ExpiryDate__validator.Apply(new Validating_TradeVarSwap(focusedTradeSetManager.EQ_TradeVarSwap_Column_ExpiryDate__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeVarSwap_Column_VolatilityStrike__validator.Apply(new Validating_TradeVarSwap(focusedTradeSetManager.EQ_TradeVarSwap_Column_VolatilityStrike__ValueChanging_BusinessLogic));

				TradeSet_EQ_TradeDivSwap_Column_Multiplier__validator.Apply(new Validating_TradeDivSwap(focusedTradeSetManager.EQ_TradeDivSwap_Column_Multiplier__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeDivSwap_Column_UnderlyingReutersCode__validator.Apply(new Validating_TradeDivSwap(focusedTradeSetManager.EQ_TradeDivSwap_Column_UnderlyingReutersCode__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeDivSwap_Column_LegalEntityADirection__validator.Apply(new Validating_TradeDivSwap(focusedTradeSetManager.EQ_TradeDivSwap_Column_LegalEntityADirection__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeDivSwap_Column_NumberOfUnits__validator.Apply(new Validating_TradeDivSwap(focusedTradeSetManager.EQ_TradeDivSwap_Column_NumberOfUnits__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeDivSwap_Column_NumberOfYears__validator.Apply(new Validating_TradeDivSwap(focusedTradeSetManager.EQ_TradeDivSwap_Column_NumberOfYears__ValueChanging_BusinessLogic));

				TradeSet_EQ_TradeEquitySwap_Column_Multiplier__validator.Apply(new Validating_TradeEquitySwap(focusedTradeSetManager.EQ_TradeEquitySwap_Column_Multiplier__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeEquitySwap_Column_UnderlyingReutersCode__validator.Apply(new Validating_TradeEquitySwap(focusedTradeSetManager.EQ_TradeEquitySwap_Column_UnderlyingReutersCode__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeEquitySwap_Column_LegalEntityADirection__validator.Apply(new Validating_TradeEquitySwap(focusedTradeSetManager.EQ_TradeEquitySwap_Column_LegalEntityADirection__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeEquitySwap_Column_NumberOfUnits__validator.Apply(new Validating_TradeEquitySwap(focusedTradeSetManager.EQ_TradeEquitySwap_Column_NumberOfUnits__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeEquitySwap_Column_Tenor__validator.Apply(new Validating_TradeEquitySwap(focusedTradeSetManager.EQ_TradeEquitySwap_Column_Tenor__ValueChanging_BusinessLogic));
				TradeSet_EQ_TradeEquitySwap_Column_InitialPrice__validator.Apply(new Validating_TradeEquitySwap(focusedTradeSetManager.EQ_TradeEquitySwap_Column_InitialPrice__ValueChanging_BusinessLogic));

				// Delta share and delta index editors are bound like the other editors; the delta
				// index price editor's changes then flow into the first trade of this same
				// manager.
				CheckEdit_TradeSet_DeltaShare_DeltaCross.ApplyControlManager(focusedTradeSetManager.DeltaShare_DeltaCross);
				ComboBoxEdit_TradeSet_DeltaShare_Buyer.ApplyControlManager(focusedTradeSetManager.DeltaShare_Buyer);
				TextEdit_TradeSet_DeltaShare_Seller.ApplyControlManager(focusedTradeSetManager.DeltaShare_Seller);
				TextEdit_TradeSet_DeltaShare_RIC.ApplyControlManager(focusedTradeSetManager.DeltaShare_RIC);
				TextEdit_TradeSet_DeltaShare_DeltaPercent.ApplyControlManager(focusedTradeSetManager.DeltaShare_DeltaPercent);
				TextEdit_TradeSet_DeltaShare_Quantity.ApplyControlManager(focusedTradeSetManager.DeltaShare_Quantity);
				TextEdit_TradeSet_DeltaShare_Price.ApplyControlManager(focusedTradeSetManager.DeltaShare_Price);
				CheckEdit_TradeSet_DeltaShare_OffshoreCross.ApplyControlManager(focusedTradeSetManager.DeltaShare_OffshoreCross);
				
				CheckEdit_TradeSet_DeltaIndex_DeltaCross.ApplyControlManager(focusedTradeSetManager.DeltaIndex_DeltaCross);
				ComboBoxEdit_TradeSet_DeltaIndex_Buyer.ApplyControlManager(focusedTradeSetManager.DeltaIndex_Buyer);
				TextEdit_TradeSet_DeltaIndex_Seller.ApplyControlManager(focusedTradeSetManager.DeltaIndex_Seller);
				TextEdit_TradeSet_DeltaIndex_Future.ApplyControlManager(focusedTradeSetManager.DeltaIndex_Future);
				TextEdit_TradeSet_DeltaIndex_Index.ApplyControlManager(focusedTradeSetManager.DeltaIndex_Index);
				ComboBoxEdit_TradeSet_DeltaIndex_FutureMaturity.ApplyControlManager(focusedTradeSetManager.DeltaIndex_FutureMaturity);
				
				TextEdit_TradeSet_DeltaIndex_DeltaPercent.ApplyControlManager(focusedTradeSetManager.DeltaIndex_DeltaPercent);
				TextEdit_TradeSet_DeltaIndex_Quantity.ApplyControlManager(focusedTradeSetManager.DeltaIndex_Quantity);
				TextEdit_TradeSet_DeltaIndex_Price.ApplyControlManager(focusedTradeSetManager.DeltaIndex_Price);
				
				// Read-only handling runs once every editor above is bound to the new manager.
				focusedTradeSetManager.TradeSetState__ChangedForReadOnlyManagement();

				// Populates the Main, Parties and EQ underlying parts from the new trade set,
				// mirroring the three resets done before the switch.
				TradeSet_Main__setupGui(true);
				method_TradeSet_Parties__populateGuiFromXml();
				method_TradeSet_EQ_Underlying__populateGuiFromXml();

				//---
				if (focusedTradeSetManager.TradeManagers != null)
				{
					// The document instances are rebuilt for every trade of the set when no trade
					// is focused, or the focused trade is not in a trade set, or it belongs to a
					// set whose intraday id differs. When the focused trade already belongs to
					// this set, they are left as they are.
					if (focusedTradeManager == null || focusedTradeManager.Info__BelongsToTradeSet == false || focusedTradeManager.Info__BrokerSpecificIntradayTradeSetId != focusedTradeSetManager.BrokerSpecificIntradayTradeSetId)
					{
						// .Keys because modification is done
						foreach (int tradeKey in focusedTradeSetManager.TradeManagers.Keys)
						{
							// Builds each trade's document instance against this form and the
							// trade set's shared updater.
							focusedTradeSetManager.TradeManagers[tradeKey].BuildDocumentTypeInstance(this, focusedTradeSetManager.TradeSetUpdater, false, false);
						}
					}
				}

				//---
				focusedTradeSetManager.IsLoadingOrUnloading = false;

				//---
				this.MenuBarButtonItemManager.ApplyTradeState(TradeStates.ConvertTradeStateToString_Displayed(focusedTradeSetManager.TradeSetState));

				//---
				XtraTabPage backupPage = null;
				// Restores the previously selected tab by name. For example, if the Parties page
				// was selected before the switch, Parties stays selected; if no name was kept or
				// no page matches, the first page is selected.
				if (!string.IsNullOrEmpty(name))
				{
					foreach (XtraTabPage page in xtraTabControl_TradeSetDescription.TabPages)
					{
						if (name == page.Name)
						{
							backupPage = page;
							break;
						}
					}
				}

				if (backupPage == null)
				{
					xtraTabControl_TradeSetDescription.SelectedTabPageIndex = 0;
				}
				else
				{
					xtraTabControl_TradeSetDescription.SelectedTabPage = backupPage;
				}
			}
			else
			{
				// Here focusedTradeSetManager is null, so the null-conditional passes null and
				// both the EQ and XX tab groups are hidden.
				TradeSet__refreshMarketTabPagesVisibility(focusedTradeSetManager?.MarketName);
			}

			//---
			TradeSet_EQ_TradeOption_refreshIncludeDeltaCrossSynthetic(checkEdit_TradeSet_EQ_TradeOption_IncludesDeltaCrossSynthetic.Checked);

			// comboBoxEdit_TradeSet_EQ_StrategyName.SelectedText is empty when called by gridView_TradeSetList_FocusedRowChanged
			TradeSet_EQ_TradeOption_refreshOTC_like(comboBoxEdit_TradeSet_EQ_StrategyName.SelectedText.Contains(" (OTC-like)"));

			// -> refreshing
			TradeSet_RefreshFirstLegDeltaTabPage();
			// The first-leg delta tab and the recent buttons are refreshed whether or not a trade
			// set is now focused.
			RefreshTradeSetRecentButtons();

			if (focusedTradeSetManager != null)
			{
				// EQ selecting and option tab configuration need a focused manager, so they are
				// skipped when focus is empty.
				focusedTradeSetManager.EQ_ConfigureSelectingTabGui();
				focusedTradeSetManager.EQ_ConfigureTradeOptionTabGui();
			}

			//---
			if (focusedTradeSetManager != null)
			{
				// Refreshes each tab's state for the new trade set.
				// TradeSetOptionDeltaRefreshState, the last call, is also the one the delta index
				// price control calls after each price edit.
				TradeSetGeneralRefreshState();
				TradeSetPartiesRefreshState();
				TradeSetUnderlyingRefreshState();
				TradeSetSelectingRefreshState();
				TradeSetOptionRefreshState(focusedTradeSetManager);
				TradeSetOptionDeltaRefreshState();
			}

			//---
			if (focusedTradeSetManager != null)
			{
				// Logs the trade set now focused, closing the before/after pair started at the
				// top.
				log.Info("Focused TradeSet is now '" + focusedTradeSetManager.BrokerTradeSetId.ValueString + "'");
			}
			else
			{
				log.Info("Focused TradeSet is now null");
			}
		}
	}
}
