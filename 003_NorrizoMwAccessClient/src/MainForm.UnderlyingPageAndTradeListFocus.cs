/*
 * Fills and clears the equity underlying fields of the trade-set editor from the focused trade
 * set's underlying row, and flags those fields as mandatory when no row exists. It also reacts to
 * focus changes in the trade list grid. The focused row is mapped by key to a TradeManager, the
 * previous manager's document leaves control mode, and the new one enters it. Drawing is suspended
 * during this, and the previously selected description tab is restored by name when the new trade
 * has one. Smaller members expose tab state, the Equity dataset, the brokerage firm code and the
 * session trade date.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTab;
using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.DataSetFactory;

namespace Norrizo.MwAccess.Client
{
	public partial class MainForm : XtraForm
	{
		private void method_TradeSet_EQ_Underlying__populateGuiFromXml()
		{
			TextEdit_TradeSet_EQ_Underlying_ReutersCode.SetValue();

			Equity.UnderlyingRow underlyingRow = focusedTradeSetManager.UnderlyingRow;

			// With no underlying row the text fields are left untouched here; the reset method is
			// what blanks them.
			if (underlyingRow != null)
			{
				textEdit_TradeSet_UnderlyingName.Text = underlyingRow.Name;
				// IsIsinNull is checked first because reading a DBNull column through a
				// typed-dataset property throws, so a missing ISIN is shown as empty text.
				textEdit_TradeSet_UnderlyingIsin.Text = (!underlyingRow.IsIsinNull()) ? underlyingRow.Isin : "";
				textEdit_TradeSet_UnderlyingExchange.Text = underlyingRow.ExchangeCode;
				// Currency and area are not stored on the underlying row and are read from its
				// parent exchange row.
				textEdit_TradeSet_UnderlyingCurrency.Text = underlyingRow.ExchangeRow.CurrencyCode;
				textEdit_TradeSet_UnderlyingArea.Text = underlyingRow.ExchangeRow.AreaCode;
			}
		}

		private void method_TradeSet_EQ_Underlying__resetGuiWithoutModifyingXml()
		{
			TextEdit_TradeSet_EQ_Underlying_ReutersCode.ResetValue();
			textEdit_TradeSet_UnderlyingName.Text = "";
			textEdit_TradeSet_UnderlyingIsin.Text = "";
			textEdit_TradeSet_UnderlyingExchange.Text = "";
			textEdit_TradeSet_UnderlyingCurrency.Text = "";
			textEdit_TradeSet_UnderlyingArea.Text = "";
		}

		private void TradeSetUnderlyingRefreshState()
		{
			Equity.UnderlyingRow underlyingRow = focusedTradeSetManager.UnderlyingRow;

			// The same flag is passed by reference to every call and then decides whether the
			// whole tab page is highlighted; all six labels depend only on whether an underlying
			// row exists.
			bool hasAtLeastOneMissingMandatoryValue = false;
			highlightMandatory(ref hasAtLeastOneMissingMandatoryValue, labelControl_TradeSet_EQ_Underlying_ReutersCode, underlyingRow == null);
			highlightMandatory(ref hasAtLeastOneMissingMandatoryValue, labelControl_TradeSet_UnderlyingName, underlyingRow == null);
			highlightMandatory(ref hasAtLeastOneMissingMandatoryValue, labelControl_TradeSet_UnderlyingIsin, underlyingRow == null);
			highlightMandatory(ref hasAtLeastOneMissingMandatoryValue, labelControl_TradeSet_UnderlyingExchange, underlyingRow == null);
			highlightMandatory(ref hasAtLeastOneMissingMandatoryValue, labelControl_TradeSet_UnderlyingCurrency, underlyingRow == null);
			highlightMandatory(ref hasAtLeastOneMissingMandatoryValue, labelControl_TradeSet_UnderlyingArea, underlyingRow == null);

			highlightMandatory(xtraTabPage_TradeSet_EQ_Underlying, hasAtLeastOneMissingMandatoryValue);
		}

		private void comboBoxEdit_TradeSet_MarketName_SelectedIndexChanged_manageTabPages_XX(bool activating)
		{
			method_TradeSet_XX_ToBeDefined_manageTabPage(activating);
		}

		private void method_TradeSet_XX_ToBeDefined_manageTabPage(bool activating)
		{
			// The placeholder tab page's visibility simply follows the activating flag.
			if (activating)
			{
				xtraTabPage_TradeSet_XX_to_be_developed.PageVisible = true;
			}
			else
			{
				xtraTabPage_TradeSet_XX_to_be_developed.PageVisible = false;
			}
		}

		private void gridView_TradeList_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			// Exceptions are logged and shown in a message box instead of escaping the grid's
			// event handler.
			try
			{
				TradeList_FocusedRowChanged();
			}
			catch (System.Exception ex)
			{
				log.Error(ex);
				System.Windows.Forms.MessageBox.Show(ex.Message, "Internal error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		public void TradeList_FocusedRowChanged()
		{
			int focusedDataSourceRowIndex = gridView_TradeList.GetFocusedDataSourceRowIndex();
			// The data source index is turned back into a row handle so the lookup below works on
			// the grid's current row order.
			int focusedRowHandle = gridView_TradeList.GetRowHandle(focusedDataSourceRowIndex);

			tradeListShowProperty(focusedRowHandle);
		}

		private void tradeListShowProperty(int focusedRowHandle)
		{
			TradeManager focusedTradeManager_Before = focusedTradeManager;
			DataRow focusedRow = gridView_TradeList.GetDataRow(focusedRowHandle);

			// No focused row gives a null key and a null manager; a key absent from the dictionary
			// makes the indexer throw, which the grid handler reports.
			string focusedRow_Key = focusedRow != null ? TradeManager.BuildKey(focusedRow) : null;

			focusedTradeManager = focusedRow != null ? TradeListTableManager.TradeManagerDictionary[focusedRow_Key] : null;

			if (focusedTradeManager != null && focusedTradeManager.DocumentTypeInstance == null)
			{
				// WARNING : this condition occurs when the TradeTyoe is not recognized
				focusedTradeManager = null;
			}

			// Refocusing the same trade returns early, so its tab pages are not torn down and
			// rebuilt.
			if (focusedTradeManager == focusedTradeManager_Before)
			{
				return;
			}

			if (focusedTradeManager != null)
			{
				log.Info("Trade focus changed to " + focusedTradeManager);
			}
			else
			{
				log.Info("Trade focus changed to null");
			}

			SuspendDrawing();

			try
			{
				// The selected tab name is captured before the old document leaves control mode,
				// because its pages may be removed by that switch.
				string previousSelectedTabName = null;

				if (focusedTradeManager_Before != null)
				{
					if (XtraTabControl_TradeDescription.SelectedTabPage != null)
					{
						previousSelectedTabName = xtraTabControl_TradeDescription.SelectedTabPage.Name;
					}

					focusedTradeManager_Before.DocumentTypeInstance.SwitchFromWithControlModeToWithoutControlMode();

					// Pages still present after the switch are cleared so the new document's pages
					// do not mix with the old ones.
					if (XtraTabControl_TradeDescription.TabPages.Count > 0)
					{
						log.Warn("MWAC-278 Clean tabPages after SwitchFromWithControlModeToWithoutControlMode()");
						XtraTabControl_TradeDescription.TabPages.Clear();
					}
				}

				refreshMenuBarButton(xtraTabControl_Main.SelectedTabPage);

				if (focusedTradeManager != null)
				{
					focusedTradeManager.DocumentTypeInstance.SwitchFromWithoutControlModeToWithControlMode();
					MenuBarButtonItemManager.ApplyTradeState(TradeStates.ConvertHiddenToDisplayed(focusedTradeManager.Info__TradeState));

					XtraTabPage newTabPageToSelect = null;

					// A page with the same name as the one previously shown is reselected, so
					// moving between two trades keeps the user on the same kind of tab; otherwise
					// the first page is selected.
					if (!string.IsNullOrEmpty(previousSelectedTabName))
					{
						foreach (XtraTabPage tradeTabPage in XtraTabControl_TradeDescription.TabPages)
						{
							if (previousSelectedTabName == tradeTabPage.Name)
							{
								newTabPageToSelect = tradeTabPage;
								break;
							}
						}
					}

					if (newTabPageToSelect == null)
					{
						XtraTabControl_TradeDescription.SelectedTabPageIndex = 0;
					}
					else
					{
						XtraTabControl_TradeDescription.SelectedTabPage = newTabPageToSelect;
					}
				}
			}
			finally
			{
				// The finally block pairs ResumeDrawing with the earlier SuspendDrawing even when
				// a mode switch throws.
				ResumeDrawing();
			}
		}

		public void gridView_TradeList__SetOptionsNavigationAutoFocusNewRow(bool autoFocusNewRow)
		{
			gridView_TradeList.OptionsNavigation.AutoFocusNewRow = autoFocusNewRow;
		}

		public bool HasCurrentTabPageMissingValues()
		{
			XtraTabControl tabControl = XtraTabControl_TradeDescription;

			// When the trade sets main tab is active, that screen's description tabs are checked
			// instead of the trade ones.
			if (xtraTabControl_Main.SelectedTabPage == xtraTabPage_TradeSets)
			{
				tabControl = xtraTabControl_TradeSetDescription;
			}

			// A visible page whose header text is blue is treated as having missing values; hidden
			// pages are ignored.
			if (tabControl.TabPages.Cast<XtraTabPage>().Where(t => t.PageVisible).Where(t => t.Appearance.Header.ForeColor == System.Drawing.Color.Blue).ToList().Count > 0)
			{
				return true;
			}

			return false;
		}

		public Equity Equity
		{
			get
			{
				return (Equity)UnderlyingTypedDataSets["Equity"];
			}
		}

		public bool IsTheProvidedTradeSetManagerTheCurrentlyFocusedOne(TradeSetManager tradeSetManager)
		{
			if (focusedTradeSetManager == null)
			{
				return false;
			}

			// Trade sets are matched by id rather than by reference, and the argument must not be
			// null.
			return tradeSetManager.BrokerSpecificIntradayTradeSetId == focusedTradeSetManager.BrokerSpecificIntradayTradeSetId;
		}

		public MainTabPageEnum SelectedMainTabPageEnum
		{
			get
			{
				// The enum is parsed from the selected page's caption, so renaming a main tab
				// changes the result.
				return MainTabPageEnums.ConvertStringToEnum(xtraTabControl_Main.SelectedTabPage.Text);
			}
		}

		public XtraTabControl XtraTabControl_TradeDescription
		{
			get
			{
				return xtraTabControl_TradeDescription;
			}
		}

		private string brokerageFirmCode
		{
			get
			{
				// The code is read from the first row of the BrokerageFirm table; indexing an
				// empty table throws.
				return (string)BrokerActivityDataSet.BrokerageFirm[0]["Code"];
			}
		}

		public string CurrentOperationDate
		{
			get
			{
				return clientSession.TradeDate;
			}
		}
	}
}
