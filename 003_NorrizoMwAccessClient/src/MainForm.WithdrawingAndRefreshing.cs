/*
 * Carries out the main form's ribbon commands: withdrawing trades or trade sets, reloading data
 * from the server, showing history and agreement windows, and importing deals on the UI thread.
 * Withdraw requests start in the ribbon handler, which locks the GUI and sends them to
 * WithdrawTrade or WithdrawTradeSet by the selected tab. Those methods check the cached focus
 * against the grid, ask the user to confirm, and then call withDrawTrade for one trade or for each
 * leg of a set. Refreshing runs the server call off the UI thread, reloads the form's DataSets and
 * re-raises the focus handlers. The busy icon and the GUI lock are switched on and off together
 * around it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraRichEdit;

using Norrizo.MwAccess.TradeVariability;

using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess;

namespace Norrizo.MwAccess.Client
{
    public partial class MainForm : XtraForm
    {
        /// <summary>
        /// Confirms with the user and withdraws the focused trade. When the trade is a leg of a
        /// trade set, the choice depends on the other legs: if any leg is Accepted only this trade
        /// is withdrawn, otherwise the whole set is.
        /// </summary>
        public void WithdrawTrade()
        {
            // Reads the focus from the grid because the cached focusedTradeManager can be out of
            // step with it. The grid value wins when both exist.
            TradeManager reallyFocusedTradeManager = this.GetFocusedTradeManagerFromGridView_TradeList();
            if (reallyFocusedTradeManager == null)
            {
                log.Error("WithdrawTrade : reallyFocusedTradeManager == null");
                // With no focus in the grid and none cached there is nothing to withdraw, so the
                // method returns after the error log.
                if (this.focusedTradeManager == null)
                {
                    return;
                }
            }
            else
            {
                if (this.focusedTradeManager != reallyFocusedTradeManager)
                {
                    log.Error("WithdrawTrade : this.focusedTradeManager " + this.focusedTradeManager?.ToString() + " does not correspond to the actual this.gridView_TradeList.GetFocusedDataRow() "
                        + reallyFocusedTradeManager.ToString());
                    this.focusedTradeManager = reallyFocusedTradeManager;
                }
            }
            // If the grid has no focused trade, the cached focusedTradeManager is used as is.
            if (this.focusedTradeManager.Info__BelongsToTradeSet == false)
            {

                string tradeInfo = focusedTradeManager.ToUserFriendlyString();
                if (MessageBox.Show("Do you really want to withdraw the Trade ?" + Environment.NewLine + Environment.NewLine
                    + "Trade info : " + tradeInfo,
                    "Withdraw Trade", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                log.Info("Withdraw trade " + this.focusedTradeManager.ToUserFriendlyString());
                this.withDrawTrade(focusedTradeManager);
                return;
            }
            // thisTrade belongs to a tradeSet:
            {
                // The set is found through the trade's intraday trade set id. The dictionary
                // indexer throws if that id has no entry.
                TradeSetManager tradeSetManager = this.TradeSetListTableManager.TradeSetManagerDictionary[
                    focusedTradeManager.DocumentTypeInstance._ProductTypeSelecting_._TradeSetAndTradeState_._Yes_.BrokerSpecificIntradayTradeSetId
                    .Value];

                string tradeSetInfo = tradeSetManager.ToUserFriendlyString();

                // The value -1 means no Accepted leg was found. If several legs are Accepted, the
                // last one enumerated is kept. Example: legs {1: New, 2: Accepted} give
                // legIdOfAcceptedLeg = 2.
                int legIdOfAcceptedLeg = -1;
                TradeState tradeStateOfAcceptedLeg = TradeState.Accepted;
                foreach (KeyValuePair<int, TradeManager> tradeManagerKvp in tradeSetManager.TradeManagers)
                {
                    int legId = tradeManagerKvp.Key;
                    TradeManager tradeManager = tradeManagerKvp.Value;
                    TradeState tradeState = TradeStates.ConvertStringToTradeState_Hidden(tradeManager.Info__TradeState);
                    if (tradeState == TradeState.Accepted)
                    {
                        legIdOfAcceptedLeg = legId;
                        tradeStateOfAcceptedLeg = tradeState;
                    }
                }
                DialogResult diagRes;
                // The dialog wording follows the decision made below. With an Accepted leg it
                // warns and offers to withdraw just this trade; without one it offers to withdraw
                // the whole set.
                if (legIdOfAcceptedLeg != -1)
                {
                    diagRes = MessageBox.Show(
                        $"This Trade belongs to a TradeSet: the TradeSet has its 'LegId = {legIdOfAcceptedLeg.ToString()}' in the 'Trade State' {tradeStateOfAcceptedLeg.ToString()}."
                        + Environment.NewLine + Environment.NewLine
                        + "TradeSet Info : " + tradeSetInfo + Environment.NewLine + Environment.NewLine
                        + "Do you still want to withdraw the Trade ?"
                        , "Withdraw Trade", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                else
                {
                    diagRes = MessageBox.Show(
                        "The Trade belongs to a TradeSet: the whole TradeSet must be withdrawn."
                        + Environment.NewLine + Environment.NewLine
                        + "TradeSet info : " + tradeSetInfo
                        + Environment.NewLine + Environment.NewLine
                        + "Do you really want to withdraw the TradeSet?"
                        , "Withdraw TradeSet", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                if (diagRes != DialogResult.Yes)
                {
                    return;
                }

                // A set with one leg already Accepted is not withdrawn as a whole. Only the
                // focused trade is sent.
                if (legIdOfAcceptedLeg != -1)
                {
                    log.Info("Withdraw the selected trade inside a partially (one leg fully) accepted tradeset : " + tradeSetManager.ToUserFriendlyString());
                    this.withDrawTrade(focusedTradeManager);
                    return;
                }
                log.Info("Withdraw tradeset " + tradeSetManager.ToUserFriendlyString());
                this.withDrawTradeSet(tradeSetManager);

                return;

            }

        }
        /// <summary>
        /// Withdraws the trade set focused in the trade set grid after the user confirms. Unlike
        /// WithdrawTrade, it returns at once when nothing is cached, even if the grid has a focused
        /// row.
        /// </summary>
        public void WithdrawTradeSet()
        {
            if (this.focusedTradeSetManager == null)
            {
                log.Error("WithdrawTradeSet : this.focusedTradeSetManager == null");
                return;
            }
            // The grid's focused set replaces the cached one when they differ. If the grid has
            // none, the cached set is used.
            TradeSetManager reallyFocusedTradeSetManager = this.GetFocusedTradeSetManagerFromGridView_TradeSetList();
            if (reallyFocusedTradeSetManager == null)
            {
                log.Error("WithdrawTradeSet : reallyFocusedTradeSetManager == null");
            }
            else
            {
                if (this.focusedTradeSetManager != reallyFocusedTradeSetManager)
                {
                    log.Error("WithdrawTrade : this.focusedTradeSetManager " + this.focusedTradeSetManager.ToString() + " does not correspond to the actual this.gridView_TradeList.GetFocusedDataRow() "
                        + reallyFocusedTradeSetManager.ToString());
                    this.focusedTradeSetManager = reallyFocusedTradeSetManager;
                }
            }

            if (MessageBox.Show("Do you really want to withdraw the TradeSet ?" + Environment.NewLine + Environment.NewLine
                + "TradeSet info : " + focusedTradeSetManager.ToUserFriendlyString(), "Withdraw TradeSet",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            log.Info("Withdraw TradeSet " + this.focusedTradeSetManager.ToUserFriendlyString());
            this.withDrawTradeSet(focusedTradeSetManager);
        }
        /// <summary>
        /// Sends a withdraw request for one trade and stores the server's reply. Only trades in
        /// state New or InventoryIncorrect are sent. Any other state falls through the switch and
        /// nothing happens.
        /// </summary>
        private void withDrawTrade(TradeManager tradeManager)
        {
            // Drawing is suspended while the grids and documents change, and resumed in finally
            // even if the server call throws.
            this.SuspendDrawing();
            try
            {
                TradeState tradeState = TradeStates.ConvertStringToTradeState_Hidden(tradeManager.Info__TradeState);
                switch (tradeState)
                {
                    case TradeState.New:
                    case TradeState.InventoryIncorrect:
                        {
                            // The server receives the API trade id together with the creation date
                            // and intraday id. It answers with a single string that is either
                            // confirmation XML or an error text.
                            string mwApiTradeId = tradeManager.GetMarkitwireApiTradeId();
                            string mwApiConfirmationXmlStringOrErrorMessage
                                = this.mwAccessServer.WithdrawTrade(this.clientSession,
                                mwApiTradeId,
                                tradeManager.Info__CreationDate,
                                tradeManager.Info__BrokerSpecificIntradayTradeId);
                            XmlDocument mwApiConfirmationXmlDocument = new XmlDocument();
                            // If the server returns a plain error message instead of XML, the
                            // message is shown and the Info document is not replaced or saved.
                            try
                            {
                                // A reply that does not parse as XML is taken to be the error
                                // message.
                                mwApiConfirmationXmlDocument.LoadXml(mwApiConfirmationXmlStringOrErrorMessage);
                            }
                            catch (XmlException)
                            {
                                MessageBox.Show(mwApiConfirmationXmlStringOrErrorMessage, "Withdraw Trade", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            }

                            // The order matters here. The confirmation becomes the trade's Info
                            // document first, then it is saved, and only then are pending edits
                            // discarded with the SWBML reloaded, so the view shows the state after
                            // the withdrawal.
                            tradeManager.XmlDocumentDictionary[TypeOfXmlDocument.Info] = mwApiConfirmationXmlDocument;
                            this.saveTheInfoXmlDocument(tradeManager);
                            this.discardAnyTradeChange(tradeManager, reloadSwbml: true);
                            break;
                        }
                }
            }
            finally
            {
                this.ResumeDrawing();
            }
        }
        /// <summary>
        /// Withdraws each leg in turn through withDrawTrade. Every leg gets its own server call and
        /// its own error dialog, and a failed leg does not stop the remaining ones.
        /// </summary>
        private void withDrawTradeSet(TradeSetManager tradeSetManager)
        {
            foreach (TradeManager tradeManager in tradeSetManager.TradeManagers.Values)
            {
                this.withDrawTrade(tradeManager);
            }
        }

        /// <summary>
        /// Locks the GUI for the whole withdraw dialog and request, and unlocks it in finally. Only
        /// the Trades and TradeSets tabs are handled; any other tab throws.
        /// </summary>
        private void barButtonItem_Withdraw_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.BeginLockGui();
            try
            {
                switch (this.SelectedMainTabPageEnum)
                {
                    case MainTabPageEnum.Trades:
                        {
                            this.WithdrawTrade();
                            break;
                        }
                    case MainTabPageEnum.TradeSets:
                        {
                            this.WithdrawTradeSet();
                            break;
                        }
                    default:
                        {
                            throw new Exception();
                        }
                }
            }
            finally
            {
                this.EndLockGui();
            }
        }

        /// <summary>
        /// Dereferencing the null string throws NullReferenceException on every click.
        /// </summary>
        private void NullRefButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            string nullRef = null;
            nullRef.Trim();
        }

        /// <summary>
        /// Opens a non-modal history window that shares this form's server proxy and session.
        /// </summary>
        private void barButtonItem_TradeHistory_ItemClick(object sender, ItemClickEventArgs e)
        {
            TradeHistoryForm tradeHistoryForm = new TradeHistoryForm();
            tradeHistoryForm.Init(this.mwAccessServer, this.clientSession);
            tradeHistoryForm.Icon = this.FindForm().Icon;
            tradeHistoryForm.Show();
        }

        /// <summary>
        /// Alt+F3 toggles debug mode and shows or hides the debug ribbon group before the key goes
        /// on to normal processing. Any exception is logged and the key is reported as not handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                if (keyData == (Keys.F3 | Keys.Alt))
                {
                    IsDebug = !IsDebug;
                    this.ribbonPageGroupDebug.Visible = IsDebug;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Reverses startRefreshAnimation. It releases the GUI lock and swaps the busy icon back to
        /// the enabled refresh button, so each call must follow one start call.
        /// </summary>
        private void endRefreshAnimation()
        {
            this.EndLockGui();
            this.barButtonItem_refreshData.Visibility = BarItemVisibility.Always;
            this.barButtonItem_refreshDataBusy.Visibility = BarItemVisibility.Never;
            this.barButtonItem_refreshData.Enabled = true;
        }
        private void startRefreshAnimation()
        {
            // The busy item is given the reload image before it becomes visible in place of the
            // refresh button.
            this.barButtonItem_refreshDataBusy.EditValue = Norrizo.MwAccess.Client.Properties.Resources.reload;
            this.barButtonItem_refreshData.Enabled = false;
            this.barButtonItem_refreshData.Visibility = BarItemVisibility.Never;
            this.barButtonItem_refreshDataBusy.Visibility = BarItemVisibility.Always;

            // Takes the GUI lock that endRefreshAnimation releases.
            this.BeginLockGui();
        }
        /// <summary>
        /// Fetches a fresh login package from the server and rebuilds the client data from it.
        /// Afterwards it re-raises the focus handlers so the panels show the new data.
        /// </summary>
        private async Task refreshData()
        {
            LoginDeltaRequest loginZeroPackageRequest = new LoginDeltaRequest();
            // The server call runs on a thread pool thread so the UI stays responsive. The rest of
            // the method continues on the caller's context, which is the UI thread when started
            // from the click handler.
            LoginPackageDelta loginZeroPackageResponse = await Task.Run(() =>
            {
                return this.mwAccessServer.GetLoginPackageDelta(this.clientSession, loginZeroPackageRequest);
            });

            // Trader activity is cleared and fully reloaded from the XML.
            this.TraderActivity_EQDataSet.Clear();
            using (StringReader stringReader = new StringReader(loginZeroPackageResponse.TraderActivityPackage.XmlDocument.InnerXml))
            {
                this.TraderActivity_EQDataSet.ReadXml(stringReader);
            }

            // Legal entity agreements and broker activity are read into new DataSets and merged
            // into the existing ones. DataSet.Merge updates rows with matching primary keys and
            // adds new ones, but rows absent from the new package stay.
            DataSetFactory.LegalEntityAgreement legalEntityAgreementDataSet = new DataSetFactory.LegalEntityAgreement();
            using (StringReader stringReader = new StringReader(loginZeroPackageResponse.LegalEntityAgreementPackage.XmlDocument.InnerXml))
            {
                legalEntityAgreementDataSet.ReadXml(stringReader);
            }
            this.LegalEntityAgreementDataSet.Merge(legalEntityAgreementDataSet);

            DataSetFactory.BrokerActivity brokerActivityDataSet = new DataSetFactory.BrokerActivity();
            using (StringReader stringReader = new StringReader(loginZeroPackageResponse.BrokerActivityPackage.XmlDocument.InnerXml))
            {
                brokerActivityDataSet.ReadXml(stringReader);
            }
            this.BrokerActivityDataSet.Merge(brokerActivityDataSet);

            // The dictionaries are rebuilt from the freshly loaded DataSets before the poller
            // refresh and the trade reload rely on them.
            this.populatingDataSetDictionnaries();

            this.forcePollerToRefresh();

            // Pending edits of the focused trade are dropped and its SWBML is reloaded, except for
            // Hidden trades.
            if (this.focusedTradeManager != null && this.focusedTradeManager.Info__TradeStateEnum != TradeState.Hidden)
            {
                this.discardAnyTradeChange(this.focusedTradeManager, reloadSwbml: true);
            }

            int focusedRowHandle_TradeList = this.gridView_TradeList.GetRowHandle(this.gridView_TradeList.GetFocusedDataSourceRowIndex());
            // Showing the properties for row -1 first clears the trade panel, and
            // TradeList_FocusedRowChanged then fills it again for the current focus.
            this.tradeListShowProperty(-1);
            this.TradeList_FocusedRowChanged();

            int focusedRowHandle_TradeSetList = this.gridView_TradeSetList.GetRowHandle(this.gridView_TradeSetList.GetFocusedDataSourceRowIndex());
            // Calling the handler with -1 and then the saved handle makes the trade set panel
            // reload even though the focused row did not change.
            this.tradeSetList_FocusedRowChanged(-1);
            this.tradeSetList_FocusedRowChanged(focusedRowHandle_TradeSetList);

        }

        /// <summary>
        /// Async void handler: the animation and GUI lock surround the awaited refresh, and finally
        /// removes them even when refreshData throws.
        /// </summary>
        private async void barButtonItemRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.startRefreshAnimation();
            try
            {
                await this.refreshData();
            }
            finally
            {
                this.endRefreshAnimation();
            }
        }

        /// <summary>
        /// The busy state stays on for as long as the modal dialog is open. The dialog is given
        /// refreshData so it can reload the form's data itself.
        /// </summary>
        private void barButtonItemReloadParticipants_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.startRefreshAnimation();
            try
            {
                using (ReloadParticipantsForm reloadParticipantsForm = new ReloadParticipantsForm())
                {
                    reloadParticipantsForm.Init(this.mwAccessServer, this.clientSession, this.refreshData);
                    reloadParticipantsForm.ShowDialog(this);
                }
            }
            finally
            {
                this.endRefreshAnimation();
            }
        }

        /// <summary>
        /// Opens the master agreement window, which needs the BIC of the user's brokerage firm.
        /// </summary>
        private void barButtonMasterAgreement_ItemClick(object sender, ItemClickEventArgs e)
        {
            var bic_participantView = this.BrokerActivityDataSet.BrokerageFirm;
            DataRow bic_participantRow = bic_participantView.FindByCode(this.brokerageFirmCode);
            // The BIC is null when no row matches the firm code and empty when the column is
            // blank. IsNullOrEmpty covers both cases, and the user is told instead of the window
            // opening.
            string bicParticipant = bic_participantRow?["Bic"].ToString();
            if (string.IsNullOrEmpty(bicParticipant))
            {
                XtraMessageBox.Show(this, "You can not consult the agreements between bank when your LegalEntity(BIC) is not set in MwAccess.\n\nPlease request support@vendor.example to set your BIC in the system. If you do not know your BIC, ask to markitwire-support@osttra.com",
                    "LegalEntity not set", MessageBoxButtons.OK, MessageBoxIcon.Information);


                return;
            }
            // Only one agreement window is kept. It is created and wired up on first use, and
            // later clicks show the same instance again.
            if (this.masterAgreementForm == null)
            {
                this.masterAgreementForm = new MasterAgreementForm();
                this.masterAgreementForm.Icon = this.Icon;
                this.masterAgreementForm.Init(this.mwAccessServer, this.clientSession,
                    this.TraderActivity_EQDataSet,
                    bicParticipant
                    );
                this.masterAgreementForm.FormClosing += new FormClosingEventHandler(this.masterAgreementForm_FormClosing);
            }
            this.masterAgreementForm.Show();
            this.masterAgreementForm.BringToFront();
        }

        /// <summary>
        /// When the user closes the agreement window it is only hidden and kept for reuse. For any
        /// other close reason the window really closes and the field is cleared, so the next click
        /// creates a new one.
        /// </summary>
        private void masterAgreementForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.masterAgreementForm.Hide();
            }
            else
            {
                this.masterAgreementForm = null;
            }
        }
        private void barButtonItem_ShowPrevious_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.refreshShowPrevious();
        }
        /// <summary>
        /// Filters both grids by the ShowPrevious button. Without the filter every row is shown.
        /// With it, a row shows when its Date is the current operation date or its state is neither
        /// Accepted nor Canceled, so older open trades still appear.
        /// </summary>
        private void refreshShowPrevious()
        {
            // The filter is applied when the button is not Down and removed when it is Down.
            bool isDown = !this.barButtonItem_ShowPrevious.Down;
            string cond = "";
            if (isDown == true)
            {
                // nameof yields the enum member names, so the condition compares TradeState with
                // 'Accepted' and 'Canceled' as literal strings.
                cond = "Date='" + MwAccessCommon.Tools.FormatDateToGui(this.CurrentOperationDate) + "'"
                    + " OR "
                    + $"(TradeState<>'{nameof(TradeState.Accepted)}' AND TradeState<>'{nameof(TradeState.Canceled)}')";
            }
            ((DataView)this.gridView_TradeList.DataSource).RowFilter = cond;
            ((DataView)this.gridView_TradeSetList.DataSource).RowFilter = cond;
            // Refiltering can change or remove the focused row, so both focus handlers run to
            // refresh the panels.
            this.TradeList_FocusedRowChanged();
            this.tradeSetList_FocusedRowChanged();
        }

        /// <summary>
        /// Disables the button until the dates dialog and the history request are done, so the
        /// command cannot start twice. finally enables it again, including when the user cancels
        /// the dialog.
        /// </summary>
        private async void barButtonItem_History_ItemClick(object sender, ItemClickEventArgs e)
        {

            this.barButtonItem_History.Enabled = false;
            try
            {
                string startDate;
                string endDate;

                using (HistoryDatesForm historyDatesForm = new HistoryDatesForm())
                {
                    historyDatesForm.Icon = this.Icon;
                    historyDatesForm.Init();
                    if (historyDatesForm.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }

                    startDate = historyDatesForm.StartDate;
                    endDate = historyDatesForm.EndDate;

                }

                // The history request runs off the UI thread. The result window is then created on
                // the UI thread and shown non-modally.
                HistoryTrade[] historyTrades = await Task.Run(() =>
                {
                    return this.mwAccessServer.GetHistory(this.clientSession, startDate, endDate);
                });
                HistoryForm historyForm = new HistoryForm();
                historyForm.Icon = this.Icon;
                historyForm.Init(historyTrades);
                historyForm.Show();
            }
            finally
            {
                this.barButtonItem_History.Enabled = true;
            }
        }

        private void barButtonItem_About_ItemClick(object sender, ItemClickEventArgs e)
        {

            using (AboutForm aboutForm = new AboutForm())
            {
                aboutForm.Icon = this.Icon;
                aboutForm.ShowDialog(this);
            }

        }
        /// <summary>
        /// Can be called from another thread. Invoke runs createImportedTrade on the UI thread and
        /// blocks the caller until it returns.
        /// </summary>
        public void ImportNewTrade(UtsDeal utsDeal)
        {
            this.Invoke(new Import(this.createImportedTrade), utsDeal);
        }
        /// <summary>
        /// Same as ImportNewTrade, but the deal is handed to createImportedTradeSet.
        /// </summary>
        public void ImportNewTradeSet(UtsDeal utsDeal)
        {
            this.Invoke(new Import(this.createImportedTradeSet), utsDeal);
        }

    }
}
