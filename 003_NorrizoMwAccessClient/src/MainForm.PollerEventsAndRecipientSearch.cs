using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.Client
{
	/// <summary>
	/// The main window's handlers and helpers that its other parts wire or call: start and end of
	/// the window (poller, disconnection), tab and grid events, drawing suspension, row lookup,
	/// the "Recents" and recipient search of the Parties tab.
	/// </summary>
	public partial class MainForm
	{
		/// <summary>
		/// Seconds between two polls of the server.
		/// </summary>
		private const int pollerPeriodInSeconds = 10;

		private readonly AutoResetEvent pollerWakeUp = new AutoResetEvent(false);
		private volatile bool pollerMustStop;
		private int drawingSuspensionCount;
		private bool isDisconnected;

		//===================================================================== window start and end

		private void MainForm_Shown(object sender, EventArgs e)
		{
			log.Info("Main form shown");
			refreshMenuBarButton(xtraTabControl_Main.SelectedTabPage);

			pollerThread = new Thread(pollerLoop) { IsBackground = true, Name = "MwAccess poller" };
			pollerThread.Start();
		}

		/// <summary>
		/// A trade or trade set with changes not yet saved asks for a confirmation first.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing && barButtonItem_Save.Enabled && MenuBarButtonItemManager != null
				&& ((focusedTradeManager != null && focusedTradeManager.Info__TradeStateEnum == TradeState.Creating)
					|| (focusedTradeSetManager != null && focusedTradeSetManager.TradeSetState == TradeState.Creating)))
			{
				if (MessageBox.Show(this, "The current trade has not been saved. Close MwAccess anyway?", "Closing MwAccess",
						MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					e.Cancel = true;
					return;
				}
			}
			log.Info("Main form closing");
			stopPoller();
			disconnect();
		}

		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			PropertyInstance_WithControl.AfterControlValueChangedByUser -= PropertyInstance_LabelAndControl_AfterControlValueChangedByUser;
			timerAutoShutdown.Enabled = false;
			UtsDealProcessor?.Dispose();
			UtsDealProcessor = null;
			log.Info("Main form closed");
		}

		private void disconnect()
		{
			if (isDisconnected)
				return;
			isDisconnected = true;
			try
			{
				mwAccessServer.Disconnect(clientSession);
				log.Info("Disconnected from " + LoginForm.GetServerName(mwAccessServer));
			}
			catch (Exception exception)
			{
				log.Error(exception);
			}
		}

		/// <summary>
		/// Closes the window when the server says this session must log out (the same login was
		/// used elsewhere), or when the operation date of the session is over: the trades are
		/// then those of another day and a new login is needed.
		/// </summary>
		private void timerAutoShutdown_Tick(object sender, EventArgs e)
		{
			if (isDisconnected || IsDisposed)
				return;

			string reason = null;
			if (pollerClientMustLogOut)
				reason = "Your session has been closed by the server (the same login is in use elsewhere).";
			else if (!string.IsNullOrEmpty(clientSession.TradeDate)
				&& DateTime.TryParse(clientSession.TradeDate, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime tradeDate)
				// The server's operation date (MwAccessServer.setOperationDate: UTC + 1 h), after which it refuses the session.
				&& DateTime.UtcNow.AddHours(1).Date > tradeDate.Date)
				reason = "The operation date " + clientSession.TradeDate + " is over.";

			if (reason == null)
				return;

			timerAutoShutdown.Enabled = false;
			log.Warn("Auto shutdown: " + reason);
			stopPoller();
			disconnect();
			MessageBox.Show(this, reason + "\nMwAccess will close; please log in again.", "MwAccess", MessageBoxButtons.OK, MessageBoxIcon.Information);
			Close();
		}

		//===================================================================== poller

		private volatile bool pollerClientMustLogOut;

		/// <summary>
		/// Wakes the poller at once instead of waiting for its period.
		/// </summary>
		private void forcePollerToRefresh()
		{
			pollerWakeUp.Set();
		}

		private void stopPoller()
		{
			pollerMustStop = true;
			pollerWakeUp.Set();
		}

		/// <summary>
		/// Asks the server which deals changed on the platform since the last poll and reloads,
		/// on the UI thread, the trades of those deals. A new platform session means the list of
		/// changes restarted: every active trade is then checked.
		/// </summary>
		private void pollerLoop()
		{
			while (!pollerMustStop)
			{
				try
				{
					PollReply pollReply = mwAccessServer.Poll(clientSession);
					if (pollReply != null)
					{
						if (pollReply.ClientMustLogOut)
						{
							pollerClientMustLogOut = true;
						}
						else
						{
							bool newMwSession = pollReply.CurrentMarkitwireApiSession != pollerLastMwSession;
							pollerLastMwSession = pollReply.CurrentMarkitwireApiSession;
							string[] modifiedIds = pollReply.ModifiedBrokerDealIds ?? new string[0];
							if (modifiedIds.Length > 0 || (newMwSession && pollerLastMwSession != Guid.Empty))
							{
								if (!pollerMustStop && IsHandleCreated && !IsDisposed)
									BeginInvoke(new Action(() => applyModifiedDeals(modifiedIds)));
							}
						}
					}
				}
				catch (Exception exception)
				{
					log.Warn("Poll failed: " + exception.Message);
				}
				pollerWakeUp.WaitOne(TimeSpan.FromSeconds(pollerPeriodInSeconds));
			}
		}

		/// <summary>
		/// Gives each trade whose broker trade id the server reported as changed the state of its deal on the platform.
		/// </summary>
		private void applyModifiedDeals(string[] modifiedBrokerDealIds)
		{
			if (IsDisposed || isDisconnected)
				return;
			foreach (TradeManager tradeManager in TradeListTableManager.TradeManagerDictionary.Values.ToList())
			{
				string brokerTradeId = tradeManager.Info__BrokerTradeId;
				if (string.IsNullOrEmpty(brokerTradeId) || string.IsNullOrEmpty(tradeManager.Info__MarkitwireTradeId))
					continue;
				if (!modifiedBrokerDealIds.Any(id => id == brokerTradeId || id == tradeManager.GetMarkitwireApiTradeId()))
					continue;
				try
				{
					string dealInfo = mwAccessServer.GetModifiedBrokerDealInfo(clientSession, tradeManager.GetMarkitwireApiTradeId());
					log.Info("Deal modified on the platform: " + brokerTradeId + " " + dealInfo);
					// The deal's state and its recipients' become the trade's state, and a recipient's reject reason its
					// rejecting reason, kept locally and on the server.
					XmlDocument dealInfoXml = new XmlDocument();
					dealInfoXml.LoadXml(dealInfo);
					XmlNodeList recipients = dealInfoXml.SelectNodes("//Recipients/Recipient");
					XmlNode tradeState = tradeManager.XmlDocumentDictionary[TypeOfXmlDocument.Info].SelectSingleNode(TradeManager.XPath__Info__TradeState);
					string rejectReason = recipients[0]?["rejectReason"]?.InnerText ?? recipients[1]?["rejectReason"]?.InnerText ?? "";
					string dealTradeState = TradeStates.ConvertTradeStateToString_Hidden(
						TradeStates.ConvertMwCodeToTradeState(dealInfoXml.SelectSingleNode("//Deal/dealState")?.InnerText, recipients[0]?["state"]?.InnerText, recipients[1]?["state"]?.InnerText,
							recipients[0]?["rejectReason"]?.InnerText, recipients[1]?["rejectReason"]?.InnerText));
					if (tradeState.InnerText != dealTradeState || tradeManager.Info__RejectingReason != rejectReason)
					{
						tradeState.InnerText = dealTradeState;
						tradeManager.Info__RejectingReason = rejectReason;
						save(tradeManager);
					}
					reloadTradeInfoFile(tradeManager);
					discardAnyTradeChange(tradeManager, reloadSwbml: true);
					TradeListTableManager.UpdateTradeState(TradeManager.BuildKey(tradeManager.Info__BrokerSpecificIntradayTradeId),
						TradeStates.ConvertHiddenToDisplayed(tradeManager.Info__TradeState));
				}
				catch (Exception exception)
				{
					log.Error(exception);
				}
			}
		}

		//===================================================================== tabs and grids

		private void xtraTabControl_Main_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			if (e.Page != null)
				refreshMenuBarButton(e.Page);
		}

		private void xtraTabControl_TradeSetDescription_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			if (focusedTradeSetManager == null || focusedTradeSetManager.IsLoadingOrUnloading)
				return;
			TradeSetGeneralRefreshState();
			TradeSetPartiesRefreshState();
			TradeSetSelectingRefreshState();
			TradeSetUnderlyingRefreshState();
		}

		private void xtraTabControl_TradeDescription_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			if (e.Page != null)
				log.Debug("Trade page " + e.Page.Name);
		}

		/// <summary>
		/// Rows of trades no longer active (withdrawn, deleted on the platform) are greyed.
		/// </summary>
		private void gridView_TradeList_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			DataRow dataRow = gridView_TradeList.GetDataRow(e.RowHandle);
			if (dataRow == null || !dataRow.Table.Columns.Contains(TradeListTableManager.ColumnName_IsActive))
				return;
			object isActive = dataRow[TradeListTableManager.ColumnName_IsActive];
			if (isActive is bool && !(bool)isActive && e.Column.FieldName != TradeListTableManager.ColumnName_TradeState)
				e.Appearance.ForeColor = Color.Gray;
		}

		/// <summary>
		/// Rows of trade sets of a previous day are greyed, the state column keeping its colour.
		/// </summary>
		private void gridView_TradeSetList_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			DataRow dataRow = gridView_TradeSetList.GetDataRow(e.RowHandle);
			if (dataRow == null || e.Column.FieldName == TradeSetListTableManager.ColumnName_TradeState)
				return;
			if (dataRow[TradeSetListTableManager.ColumnName_Date] as string != MwAccessCommon.Tools.FormatDateToGui(CurrentOperationDate))
				e.Appearance.ForeColor = Color.Gray;
		}

		/// <summary>
		/// The trade list is not edited in place; a cell changed by code is logged.
		/// </summary>
		private void gridView_TradeList_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			log.Debug("Trade list row " + e.RowHandle + " " + e.Column?.FieldName + "=" + e.Value);
		}

		/// <summary>
		/// Over a trade list row, the tooltip gives the trade in full (id, underlying, state).
		/// </summary>
		private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			if (e.SelectedControl == gridControl_TradeList && focusedTradeManager != null)
				e.Info = focusedTradeManager.ToUserFriendlyString();
		}

		private void gridView_TradeSet_EQ_Options_ShownEditor(object sender, EventArgs e)
		{
			log.Debug("Option cell edit " + gridView_TradeSet_EQ_Options.FocusedColumn?.FieldName);
		}

		/// <summary>
		/// Once a cell of the option grid is left, the mandatory marks of the tab follow the new
		/// value.
		/// </summary>
		private void gridView_TradeSet_EQ_Options_HiddenEditor(object sender, EventArgs e)
		{
			if (focusedTradeSetManager == null)
				return;
			TradeSetOptionRefreshState(focusedTradeSetManager);
		}

		private void gridView_TradeSet_EQ_TradeVarSwap_HiddenEditor(object sender, EventArgs e)
		{
			if (focusedTradeSetManager == null)
				return;
			TradeSetGeneralRefreshState();
		}

		//===================================================================== helpers

		/// <summary>
		/// Stops the window repainting while many controls change (WM_SETREDRAW on Windows; the
		/// layout is suspended elsewhere). Calls nest; each needs its ResumeDrawing.
		/// </summary>
		private void SuspendDrawing()
		{
			if (drawingSuspensionCount++ > 0)
				return;
			SuspendLayout();
			if (IsHandleCreated && Environment.OSVersion.Platform == PlatformID.Win32NT)
				SendMessage(Handle, WM_SETREDRAW, false, 0);
		}

		private void ResumeDrawing()
		{
			if (drawingSuspensionCount == 0 || --drawingSuspensionCount > 0)
				return;
			if (IsHandleCreated && Environment.OSVersion.Platform == PlatformID.Win32NT)
				SendMessage(Handle, WM_SETREDRAW, true, 0);
			ResumeLayout(true);
			Refresh();
		}

		/// <summary>
		/// The grid handle of the row showing dataRow, or GridControl.InvalidRowHandle.
		/// </summary>
		public static int FindRowHandleByDataRow(GridView gridView, DataRow dataRow)
		{
			if (dataRow == null)
				return GridControl.InvalidRowHandle;
			DataRow rowOfHandle;
			for (int rowHandle = 0; (rowOfHandle = gridView.GetDataRow(rowHandle)) != null; rowHandle++)
			{
				if (rowOfHandle == dataRow)
					return rowHandle;
			}
			return GridControl.InvalidRowHandle;
		}

		/// <summary>
		/// The handle to focus once dataRow is removed from rows: the row after it, or the one
		/// before when it is the last one; -1 when no row is left or another row than the
		/// focused one is removed (the focus then stays).
		/// </summary>
		public static int ComputeGridFocusedRowHandleDueToDelete(bool isTheRemovedTradeTheFocusedOne, DataRow dataRow, DataRowCollection rows)
		{
			if (!isTheRemovedTradeTheFocusedOne || dataRow == null)
				return -1;
			int index = rows.IndexOf(dataRow);
			if (index < 0 || rows.Count <= 1)
				return -1;
			return index < rows.Count - 1 ? index : index - 1;
		}

		/// <summary>
		/// Shows the Trade Sets page with the row of tradeSetManager focused.
		/// </summary>
		public void FocusTradeSet(TradeSetManager tradeSetManager)
		{
			if (tradeSetManager == null)
				return;
			XtraTabPage tradeSetsPage = xtraTabControl_Main.TabPages.Cast<XtraTabPage>()
				.FirstOrDefault(p => MainTabPageEnums.ConvertStringToEnum(p.Text) == MainTabPageEnum.TradeSets);
			if (tradeSetsPage != null && xtraTabControl_Main.SelectedTabPage != tradeSetsPage)
				xtraTabControl_Main.SelectedTabPage = tradeSetsPage;
			DataRow dataRow = TradeSetListTableManager.DataTable.Rows.Find(tradeSetManager.BrokerSpecificIntradayTradeSetId);
			int rowHandle = FindRowHandleByDataRow(gridView_TradeSetList, dataRow);
			if (rowHandle == GridControl.InvalidRowHandle)
				return;
			if (gridView_TradeSetList.FocusedRowHandle == rowHandle && focusedTradeSetManager == tradeSetManager)
				return;
			gridView_TradeSetList.FocusedRowHandle = rowHandle;
			if (focusedTradeSetManager != tradeSetManager)
				tradeSetList_FocusedRowChanged(rowHandle);
		}

		/// <summary>
		/// Logs the last editor the user left, so that an error report tells where the user was.
		/// </summary>
		private void plugLoggerOnControlEdit()
		{
			foreach (BaseEdit baseEdit in allControls(this).OfType<BaseEdit>())
			{
				baseEdit.Enter += (s, e) => logger_LastEdit = (BaseEdit)s;
				baseEdit.Leave += (s, e) =>
				{
					BaseEdit edit = (BaseEdit)s;
					if (logger_LastEdit == edit)
						log.Debug("Edit " + edit.Name + "=" + edit.Text);
				};
			}
		}

		private static IEnumerable<Control> allControls(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				yield return child;
				foreach (Control grandChild in allControls(child))
					yield return grandChild;
			}
		}

		/// <summary>
		/// Imports a deal sent by UTS as a new trade, on the UI thread: created as Create does (its
		/// broker trade id generated), then the deal applied as for a trade set (product and
		/// underlying, counterparties, fees, broker); the trade's rules read the option's own values
		/// from the deal registered under the trade's id.
		/// </summary>
		private void createImportedTrade(UtsDeal utsDeal)
		{
			try
			{
				log.Info("Import UTS trade " + utsDeal.ReutersCode);
				xtraTabControl_Main.SelectedTabPageIndex = 0;
				TradeManager tradeManager = CreateNewTrade(utsDeal);
				TradeIds__UtsDeals.Add(tradeManager.Info__BrokerSpecificIntradayTradeId, utsDeal);
				tradeManager.DocumentTypeInstance._ProductTypeSelecting_._TradeSetAndTradeState_._NoBrokerTradeIdEditable_.BrokerTradeIdGenerator.Click();
				gridView_TradeList.FocusedRowHandle = FindRowHandleByDataRow(gridView_TradeList, tradeManager.DataRow);
				TradeList_FocusedRowChanged();

				_ProductTypeSelecting_ productTypeSelecting = tradeManager.DocumentTypeInstance._ProductTypeSelecting_;
				Equity.UnderlyingRow underlyingRow = Equity.Underlying.FindByReutersCode(utsDeal.ReutersCode);
				productTypeSelecting.ProductTypeName.Value = TraderActivity_EQDataSet.ProductType.FindByCode(underlyingRow?.GetShareRows().Length > 0 ? "ESOP" : "EIOP").Name;
				productTypeSelecting._MasterAgreementSelecting_._EQ_.ReutersCode.Value = utsDeal.ReutersCode;
				string[] brokerNames = TradeVariability._ProductTypeSelecting_Party__Party__BrokerName.GetBrokerNames(BrokerActivityDataSet);
				void applyParty(_ProductTypeSelecting_Party__Party_ party, string bankCode, string bankName, string trader, string bic, string recipientNames, decimal? fee, string feeCurrency)
				{
					retrieveCounterparty(bankCode, bankName, trader, bic, recipientNames, out TraderActivity_EQ.BankRow bankRow, out string recipientName, out TraderActivity_EQ.LegalEntityRow legalEntityRow);
					if (bankRow != null)
						party.BankCode.Value = bankRow.Code;
					if (legalEntityRow != null)
						party.LegalEntityBIC.Value = legalEntityRow.BIC;
					if (!string.IsNullOrEmpty(recipientName) && legalEntityRow?.BIC != null)
						party.RecipientNames.Value = recipientName;
					if (trader != null)
						party.TraderName.Value = trader;
					if (fee != null)
						party.FeeAmount.ValueDecimal = fee;
					party.FeeCurrency.Value = feeCurrency ?? underlyingRow?.ExchangeRow?.CurrencyCode;
					if (brokerNames != null && brokerNames.Length == 1)
						party.BrokerName.Value = brokerNames[0];
				}
				applyParty(productTypeSelecting._PartyA_._Party_, utsDeal.BuyerBankCode, utsDeal.BuyerBankName, utsDeal.BuyerTrader, utsDeal.BuyerBic, utsDeal.BuyerRecipientNames, utsDeal.BuyerFee, utsDeal.BuyerFeeCurrency);
				applyParty(productTypeSelecting._PartyB_._Party_, utsDeal.SellerBankCode, utsDeal.SellerBankName, utsDeal.SellerTrader, utsDeal.SellerBic, utsDeal.SellerRecipientNames, utsDeal.SellerFee, utsDeal.SellerFeeCurrency);
			}
			catch (Exception exception)
			{
				log.Error(exception);
				MessageBox.Show(this, "The import of the UTS trade failed: " + exception.Message);
			}
		}

		//===================================================================== Parties: recipients

		/// <summary>
		/// The recipient names sent by UTS ("A;B"), keeping those the bank knows, each in the
		/// "[type] name" form of the recipient list; null when none is known.
		/// </summary>
		private string filterRecipientNamesFromUts(string recipientNames, string bankCode)
		{
			TraderActivity_EQ.BankRow bankRow = TraderActivity_EQDataSet.Bank.FindByCode(bankCode);
			if (bankRow == null || string.IsNullOrEmpty(recipientNames))
				return null;
			List<string> kept = new List<string>();
			foreach (string name in recipientNames.Split(';').Select(n => n.Trim()).Where(n => n.Length > 0))
			{
				TraderActivity_EQ.RecipientRow recipientRow = bankRow.GetRecipientRows()
					.FirstOrDefault(r => string.Equals(r.Name, name, StringComparison.InvariantCultureIgnoreCase)
						|| string.Equals("[" + r.RecipientTypeCode + "] " + r.Name, name, StringComparison.InvariantCultureIgnoreCase));
				if (recipientRow != null)
					kept.Add("[" + recipientRow.RecipientTypeCode + "] " + recipientRow.Name);
				else
					log.Warn("UTS recipient '" + name + "' unknown for bank " + bankCode);
			}
			return kept.Count == 0 ? null : string.Join(";", kept);
		}

		/// <summary>
		/// The recipient of the bank named like the trader, else the bank's only recipient.
		/// </summary>
		private TraderActivity_EQ.RecipientRow retrieveRecipient(TraderActivity_EQ.BankRow bankRow, string traderName)
		{
			TraderActivity_EQ.RecipientRow[] recipientRows = bankRow.GetRecipientRows();
			TraderActivity_EQ.RecipientRow byTrader = recipientRows.FirstOrDefault(r => string.Equals(r.Name, traderName, StringComparison.InvariantCultureIgnoreCase));
			if (byTrader != null)
				return byTrader;
			return recipientRows.Length == 1 ? recipientRows[0] : null;
		}

		/// <summary>
		/// "Recents" lists the favourite recipients (last used first) when the trade set can be
		/// edited.
		/// </summary>
		private void RefreshTradeSetRecentButtons()
		{
			bool enabled = focusedTradeSetManager != null && !focusedTradeSetManager.TradeSetState_IsReadOnly
				&& BrokerActivityDataSet.FavoriteRecipient.Count > 0;
			button_TradeSet_Parties_RecentA.Enabled = enabled;
			button_TradeSet_Parties_RecentB.Enabled = enabled;
		}

		private void button_TradeSet_Parties_RecentA_Click(object sender, EventArgs e)
		{
			showRecentRecipients(true, button_TradeSet_Parties_RecentA);
		}

		private void button_TradeSet_Parties_RecentB_Click(object sender, EventArgs e)
		{
			showRecentRecipients(false, button_TradeSet_Parties_RecentB);
		}

		private void showRecentRecipients(bool isPartyA, DropDownButton dropDownButton)
		{
			if (focusedTradeSetManager == null)
				return;
			popupMenuRecent.ClearLinks();
			foreach (BrokerActivity.FavoriteRecipientRow favoriteRecipientRow in BrokerActivityDataSet.FavoriteRecipient
				.OrderByDescending(r => r.IsNull("LastTimeUsed") ? DateTime.MinValue : r.LastTimeUsed))
			{
				BrokerActivity.FavoriteRecipientRow row = favoriteRecipientRow;
				BarButtonItem item = new BarButtonItem();
				item.Caption = row.TraderName + " - " + row.BankCode + " - " + row.RecipientName;
				item.ItemClick += (s, a) => setPartyRecipient(isPartyA, row.BankCode, row.TraderName, row.LegalEntityBIC, row.RecipientName);
				popupMenuRecent.AddItem(item);
			}
			popupMenuRecent.ShowPopup(dropDownButton.PointToScreen(new Point(0, dropDownButton.Height)));
		}

		private void button_TradeSet_Parties_SearchA_Click(object sender, EventArgs e)
		{
			searchRecipient(true);
		}

		private void button_TradeSet_Parties_SearchB_Click(object sender, EventArgs e)
		{
			searchRecipient(false);
		}

		private void searchRecipient(bool isPartyA)
		{
			if (focusedTradeSetManager == null || focusedTradeSetManager.TradeSetState_IsReadOnly)
				return;
			using (RecipientSearchForm recipientSearchForm = new RecipientSearchForm(TraderActivity_EQDataSet))
			{
				recipientSearchForm.Icon = Icon;
				if (recipientSearchForm.ShowDialog(this) != DialogResult.OK || recipientSearchForm.SelectedRecipient == null)
					return;
				TraderActivity_EQ.RecipientRow recipientRow = recipientSearchForm.SelectedRecipient;
				TraderActivity_EQ.BankRow bankRow = recipientRow.BankRow;
				string legalEntityBIC = bankRow.GetBank_LegalEntityRows().Length == 1 ? bankRow.GetBank_LegalEntityRows()[0].LegalEntityBIC : null;
				setPartyRecipient(isPartyA, bankRow.Code, null, legalEntityBIC, "[" + recipientRow.RecipientTypeCode + "] " + recipientRow.Name);
			}
		}

		/// <summary>
		/// Sets bank, trader, legal entity and recipients of a party, each through its manager so
		/// that the lists depending on it follow.
		/// </summary>
		private void setPartyRecipient(bool isPartyA, string bankCode, string traderName, string legalEntityBIC, string recipientNames)
		{
			TradeSetManager tradeSetManager = focusedTradeSetManager;
			if (tradeSetManager == null)
				return;
			if (isPartyA)
			{
				tradeSetManager.PartyA_BankCode.Set_Xml_Propagate_BusinessLogic_Gui(bankCode);
				if (traderName != null)
					tradeSetManager.PartyA_TraderName.Set_Xml_Propagate_BusinessLogic_Gui(traderName);
				if (legalEntityBIC != null)
					tradeSetManager.PartyA_LegalEntityBIC.Set_Xml_Propagate_BusinessLogic_Gui(legalEntityBIC);
				tradeSetManager.PartyA_RecipientNames.Items_Compute_Gui();
				tradeSetManager.PartyA_RecipientNames.Set_Xml_Propagate_BusinessLogic_Gui(recipientNames);
			}
			else
			{
				tradeSetManager.PartyB_BankCode.Set_Xml_Propagate_BusinessLogic_Gui(bankCode);
				if (traderName != null)
					tradeSetManager.PartyB_TraderName.Set_Xml_Propagate_BusinessLogic_Gui(traderName);
				if (legalEntityBIC != null)
					tradeSetManager.PartyB_LegalEntityBIC.Set_Xml_Propagate_BusinessLogic_Gui(legalEntityBIC);
				tradeSetManager.PartyB_RecipientNames.Items_Compute_Gui();
				tradeSetManager.PartyB_RecipientNames.Set_Xml_Propagate_BusinessLogic_Gui(recipientNames);
			}
			TradeSetPartiesRefreshState();
		}
	}
}
