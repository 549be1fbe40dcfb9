/*
 * Drives the signed-in desktop client through the dialogs opened from its main window and checks
 * both what each dialog shows and what the hosted server's database holds afterwards. Each test
 * seeds or changes rows with the server fixture's SQL helper, opens a dialog from the ribbon, then
 * sets controls and clicks buttons on the UI thread through ClientDriver.OnUi. Because the client
 * answers asynchronously, results are polled against deadlines. Buttons whose handlers may raise a
 * modal message box are posted with BeginInvoke so the test thread can close that box. Shared
 * state such as the firm's legal entity or the selected tab is put back in finally blocks, since
 * every test in the class uses the same signed-in client.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MwAccess.Tests.MarkitwireApi;
using MwAccess.Tests.Server;
using Norrizo.MwAccess.Client;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.TradeVariability;
using Xunit;

namespace MwAccess.Tests.Client
{
    /// <summary>
    /// The dialogs the main window opens from its ribbon: History..., Trade history...,
    /// Refresh's Reload participants... and Master agreements..., About..., each clicked, typed into
    /// and closed on the signed-in client, against the tests' hosted server and its helper program.
    /// </summary>
    [Collection("MwAccessServer")]
    public class ClientWindowsTests : IClassFixture<SignedInClient>
    {
        private readonly MwAccessServerFixture fixture;
        /// <summary>
        /// The class fixture hands every test in the class the same signed-in client, so any
        /// window, tab or data a test leaves behind is seen by the tests that run after it.
        /// </summary>
        private readonly ClientDriver client;

        /// <summary>
        /// xUnit injects the server from the "MwAccessServer" collection and the signed-in client
        /// from the class fixture.
        /// </summary>
        public ClientWindowsTests(MwAccessServerFixture fixture, SignedInClient signedIn)
        {
            this.fixture = fixture;
            client = signedIn.Client;
        }

        private static void closeForm(Form form)
        {
            // The true is a throwaway result; the call exists only to run Close on the form's own
            // thread.
            ClientDriver.OnUi(form, () => { form.Close(); return true; });
        }

        private Form openFromRibbon(string barItemName, string formTypeName)
        {
            // The test fails at once if the ribbon item cannot be clicked. Otherwise it waits,
            // with the same limit of 30 used elsewhere, for a form of the given type name to
            // appear.
            Assert.True(client.Click(barItemName));
            Form form = client.WaitForForm(formTypeName, 30);
            Assert.NotNull(form);
            return form;
        }

        private static DataTable gridTable(Form form, string gridName)
        {
            GridControl grid = ClientDriver.Find<GridControl>(form, gridName);
            // The grid may be bound to a DataView over a table or to the table itself, and both
            // cases return the DataTable. A grid that is not yet bound yields null, which the
            // participants test polls on.
            return ClientDriver.OnUi(form, () => grid.DataSource is DataView ? ((DataView)grid.DataSource).Table : (DataTable)grid.DataSource);
        }

        /// <summary>Presses the button on the UI thread without waiting (its handler may show a modal message box).</summary>
        private static void press(Form form, string buttonName)
        {
            // BeginInvoke only queues the click and returns at once. A blocking call would not
            // return until the modal box was closed, and here the test itself has to close that
            // box.
            form.BeginInvoke(new Action(() => ClientDriver.Find<SimpleButton>(form, buttonName).PerformClick()));
        }

        /// <summary>The warning the dialog shows (its caption), which is then closed; the dialog stays open.</summary>
        private string warningCaptionAndClose()
        {
            // The handler started by press shows this box. The test reads the box's caption and
            // closes it so the dialog underneath can be used again.
            Form warning = client.WaitForForm("MessageBoxForm", 30);
            Assert.NotNull(warning);
            string caption = ClientDriver.OnUi(warning, () => warning.Text);
            closeForm(warning);
            return caption;
        }

        private static string waitForText(Form form, Control textControl, Func<string, bool> isShown)
        {
            // The text is read once before the loop, so text that is already shown returns without
            // sleeping. After that the control is polled every 200 ms for up to 30 seconds. If the
            // deadline passes, the last text is still returned so the caller's assertion shows
            // what was on screen.
            DateTime end = DateTime.UtcNow.AddSeconds(30);
            string text = ClientDriver.OnUi(form, () => textControl.Text);
            while (DateTime.UtcNow < end && !isShown(text))
            {
                Thread.Sleep(200);
                text = ClientDriver.OnUi(form, () => textControl.Text);
            }
            return text;
        }

        [Fact]
        public void History_AsksTheServerForThePeriodTyped_AndShowsItsTradesInTheHistoryWindow()
        {
            // A trade of the seeded login created on a past day, set aside (not loaded by the main window).
            MwAccessServerFixture.Execute("INSERT INTO Trade (CreationDate, BrokerageFirmCode, BrokerLoginCode, LocalId, XmlInfo, TradeState, BrokerTradeId, DealDescription, PartyABank, PartyAFee, IsEnabled)"
                + " VALUES (@Date, @Firm, @Login, @Id, @Info, @State, @BrokerTradeId, @Deal, @Bank, @Fee, @Enabled)",
                Tuple.Create("@Date", (object)"2026-01-05"), Tuple.Create("@Firm", (object)MwAccessServerFixture.SeededFirm), Tuple.Create("@Login", (object)MwAccessServerFixture.SeededLogin),
                Tuple.Create("@Id", (object)1), Tuple.Create("@Info", (object)"<XML/>"), Tuple.Create("@State", (object)TradeStates.ConvertTradeStateToString_Hidden(TradeState.AcceptedByBothParties)),
                Tuple.Create("@BrokerTradeId", (object)"D_WINDOW_HISTORY"), Tuple.Create("@Deal", (object)"Call 4100 Jun27"), Tuple.Create("@Bank", (object)"BANKONE"),
                Tuple.Create("@Fee", (object)75), Tuple.Create("@Enabled", (object)0));

            // The period typed below encloses the seeded trade's creation day. OK is clicked
            // inside the same UI call.
            Form datesForm = openFromRibbon("barButtonItem_History", "HistoryDatesForm");
            ClientDriver.OnUi(datesForm, () =>
            {
                ClientDriver.Find<DateEdit>(datesForm, "dateEdit_Start").Text = "2026-01-01";
                ClientDriver.Find<DateEdit>(datesForm, "dateEdit_End").Text = "2026-01-10";
                ClientDriver.Find<SimpleButton>(datesForm, "simpleButton_OK").PerformClick();
                return true;
            });

            // Accepting the dates closes the dates dialog and opens the history window, which
            // shows the server's trades for that period.
            Form historyForm = client.WaitForForm("HistoryForm", 30);
            Assert.NotNull(historyForm);
            try
            {
                // The dates dialog must already be gone once the history window is shown.
                Assert.False(client.IsOpen("HistoryDatesForm"));
                // Single fails on zero rows or on more than one, so the login must have only this
                // trade in the period typed.
                DataRow row = gridTable(historyForm, "gridControl").Rows.Cast<DataRow>().Single();
                Assert.Equal("D_WINDOW_HISTORY", row["BrokerTradeId"]);
                Assert.Equal("Call 4100 Jun27", row["DealDescription"]);
                // The fee is stored as the integer 75 and comes back in the grid as the decimal
                // 75m.
                Assert.Equal(75m, row["FeeA"]);
                Assert.Equal("2026-01-05", row["CreationDate"]);
                // The database holds the state in its hidden string form, while the grid shows the
                // displayed form. The two converters give different strings for the same state.
                Assert.Equal(TradeStates.ConvertTradeStateToString_Displayed(TradeState.AcceptedByBothParties), row["TradeState"]);
                // History... can be clicked again once the window is shown.
                Assert.True(client.WaitUntil(m => client.Field<DevExpress.XtraBars.BarItem>("barButtonItem_History").Enabled, 10));
            }
            finally
            {
                // Closing in finally keeps a failed assertion from leaving the history window open
                // for later tests.
                closeForm(historyForm);
            }
        }

        [Fact]
        public void History_AnEndDateBeforeTheStart_IsRefusedAndTheDialogStays()
        {
            Form datesForm = openFromRibbon("barButtonItem_History", "HistoryDatesForm");
            try
            {
                ClientDriver.OnUi(datesForm, () =>
                {
                    // The start date typed here falls after the end date, which the dialog must
                    // refuse.
                    ClientDriver.Find<DateEdit>(datesForm, "dateEdit_Start").Text = "2026-01-10";
                    return ClientDriver.Find<DateEdit>(datesForm, "dateEdit_End").Text = "2026-01-01";
                });
                // Posted without waiting, because the handler shows a modal warning.
                press(datesForm, "simpleButton_OK");
                Assert.Equal("Trade history", warningCaptionAndClose());

                // The pause gives the dialog time to open the history window had it wrongly gone
                // on. Then the test checks that only the dates dialog is open.
                Thread.Sleep(500);
                Assert.True(client.IsOpen("HistoryDatesForm"));
                Assert.False(client.IsOpen("HistoryForm"));
            }
            finally
            {
                closeForm(datesForm);
            }
            // After the dialog closes, History must be enabled again for the next click.
            Assert.True(client.WaitUntil(m => client.Field<DevExpress.XtraBars.BarItem>("barButtonItem_History").Enabled, 10));
        }

        [Fact]
        public void TradeHistory_ShowsTheDealThePlatformHoldsForTheBrokerTradeIdTyped_InTheTradeXmlWindow()
        {
            // A deal sent through the client's own session (a second session of the login would log the client out).
            MainForm mainForm = client.MainWindow;
            // The test uses the main window's own service and session rather than a new one.
            IMwAccessService service = mainForm.mwAccessServer;
            ClientSession session = mainForm.clientSession;
            string brokerTradeId = HelperProgramTests.NewBrokerTradeId("WINDOW");
            // The local id is one more than the largest the server holds for this user, so the new
            // trade does not clash with earlier ones.
            SendTradeReply sent = HelperProgramTests.CreateAndSend(service, session, HelperProgramTests.Trade(service.GetMaxLocalIdFromDatabaseForThisUser(session) + 1, brokerTradeId));
            // If sending fails, the platform's error text becomes the assertion message.
            Assert.False(sent.HasError, sent.MarkitwireError);
            // The trade is disabled like the History test's seeded trade, so the main window does
            // not load it, while the trade history still has to find it on the platform.
            MwAccessServerFixture.Execute("UPDATE Trade SET IsEnabled = 0 WHERE BrokerTradeId = @Id", Tuple.Create("@Id", (object)brokerTradeId));

            Form form = openFromRibbon("barButtonItem_TradeHistory", "TradeHistoryForm");
            try
            {
                ClientDriver.OnUi(form, () =>
                {
                    ClientDriver.Find<TextEdit>(form, "textEdit_BrokerTradeId").Text = brokerTradeId;
                    ClientDriver.Find<SimpleButton>(form, "simpleButton_Show").PerformClick();
                    return true;
                });
                // The deal's XML opens in the trade XML window, titled with the broker trade id.
                Form xmlWindow = client.WaitForForm("TradeXmlForm", 30);
                Assert.NotNull(xmlWindow);
                // The XML window's title must equal the broker trade id typed.
                Assert.Equal(brokerTradeId, ClientDriver.OnUi(xmlWindow, () => xmlWindow.Text));
                string text = ClientDriver.OnUi(xmlWindow, () => ClientDriver.Find<MemoEdit>(xmlWindow, "memoEdit").Text);
                closeForm(xmlWindow);
                // The XPath matches on local-name, so whatever namespace the deal XML uses, its
                // swbBrokerTradeId element is still found.
                Assert.Equal(brokerTradeId, HelperProgramTests.Text(text, "//*[local-name()='swbBrokerTradeId']"));
            }
            finally
            {
                closeForm(form);
            }
        }

        [Fact]
        public void ReloadParticipants_ReloadsTheChosenParticipantOnTheServer_ThenTheMainWindowsRefreshTakesIt()
        {
            // BANKTWO's recipients are gone from the server's reference data, and the main window's Refresh took that.
            MwAccessServerFixture.Execute("DELETE FROM Recipient WHERE BankCode = @Bank; DELETE FROM MwAccessLogin_Recipient WHERE RecipientBankCode = @Bank", Tuple.Create("@Bank", (object)"BANKTWO"));
            // The main window has to drop BANKTWO before the reload, so that reappearing rows can
            // only come from the reload.
            Assert.True(client.Click("barButtonItemRefresh"));
            // Recipient.Count > 0 makes sure the table has been loaded again and is not just empty
            // while loading. Only then does the missing BANKTWO count as proof that the refresh
            // arrived.
            Assert.True(client.WaitUntil(m => m.TraderActivity_EQDataSet.Recipient.Count > 0 && !m.TraderActivity_EQDataSet.Recipient.Any(r => r.BankCode == "BANKTWO"), 30));

            Form form = openFromRibbon("barButtonItemReloadParticipants", "ReloadParticipantsForm");
            try
            {
                GridView view = (GridView)ClientDriver.Find<GridControl>(form, "gridControl_Participants").MainView;
                DateTime end = DateTime.UtcNow.AddSeconds(30);
                DataTable participants;
                // Participants load after the dialog opens, so the loop polls every 200 ms, for up
                // to 30 seconds, until the grid has a data source.
                while ((participants = gridTable(form, "gridControl_Participants")) == null && DateTime.UtcNow < end)
                    Thread.Sleep(200);
                Assert.NotNull(participants);
                Assert.Contains("BKTWGB2LXXX", participants.Rows.Cast<DataRow>().Select(r => (string)r["Bic"]));

                ClientDriver.OnUi(form, () =>
                {
                    // GetRowHandle turns the BANKTWO row's index in the table into the view's row
                    // handle, which can differ from that index. Focusing that handle makes BANKTWO
                    // the participant that Reload acts on.
                    view.FocusedRowHandle = view.GetRowHandle(participants.Rows.IndexOf(participants.Rows.Cast<DataRow>().First(r => (string)r["BankCode"] == "BANKTWO")));
                    ClientDriver.Find<SimpleButton>(form, "simpleButton_Reload").PerformClick();
                    return true;
                });
                // The status must name the BIC of the focused participant.
                Assert.Equal("BKTWGB2LXXX reloaded", ClientDriver.ReloadedStatus(form));

                // Its users (logins and listed users) and groups, as the helper program lists them.
                Assert.Equal(new[] { "Bob Smith", "Equity Options", "banktwo1" }, MwAccessServerFixture.Column("SELECT Name FROM Recipient WHERE BankCode = @Bank ORDER BY Name", Tuple.Create("@Bank", (object)"BANKTWO")).ToArray());
                // The test clicks no Refresh here. The wait passes only once the main window's
                // data holds the three BANKTWO rows the server just reloaded.
                Assert.True(client.WaitUntil(m => m.TraderActivity_EQDataSet.Recipient.Count(r => r.BankCode == "BANKTWO") == 3, 30));
            }
            finally
            {
                closeForm(form);
            }
        }

        [Fact]
        public void MasterAgreements_ShowsTheAgreementsThePlatformGivesForTheChosenPair_AndTheServerStoresThem()
        {
            // The seeded agreement of the pair carries another date than the platform's: the server updates it.
            MwAccessServerFixture.Execute("UPDATE SignedAgreement SET AgreementDate = @Date WHERE LegalEntityBIC__A = @A AND LegalEntityBIC__B = @B",
                Tuple.Create("@Date", (object)"2015-06-01"), Tuple.Create("@A", (object)"BKONFRPPXXX"), Tuple.Create("@B", (object)"BKTWGB2LXXX"));

            // This window is hidden rather than closed, so it may still show earlier input; this
            // test sets every field it uses.
            Form form = openFromRibbon("barButtonMasterAgreement", "MasterAgreementForm");
            try
            {
                // The firm's own legal entity must be party A before anything is chosen.
                ComboBoxEdit legalEntityA = ClientDriver.Find<ComboBoxEdit>(form, "comboBoxEdit_LegalEntityA");
                // The firm's own legal entity is party A at first.
                Assert.Equal(MwAccessServerFixture.SeededFirmBic, ClientDriver.OnUi(form, () => legalEntityA.EditValue));
                // The product types on offer must include the platform's name "Equity Index
                // Option".
                ComboBoxEdit productType = ClientDriver.Find<ComboBoxEdit>(form, "comboBoxEdit_ProductType");
                // The product types offered are the platform's names of the reference data's product types.
                Assert.Contains("Equity Index Option", ClientDriver.OnUi(form, () => productType.Properties.Items.Cast<object>().ToArray()));
                // Product type, both legal entities and the area are set, and Search is clicked,
                // in one UI call.
                ClientDriver.OnUi(form, () =>
                {
                    productType.EditValue = "Equity Index Option";
                    legalEntityA.EditValue = "BKONFRPPXXX";
                    ClientDriver.Find<ComboBoxEdit>(form, "comboBoxEdit_LegalEntityB").EditValue = "BKTWGB2LXXX";
                    ClientDriver.Find<TextEdit>(form, "textEdit_AreaCode").Text = "EU";
                    ClientDriver.Find<SimpleButton>(form, "simpleButton_Search").PerformClick();
                    return true;
                });
                MemoEdit memo = ClientDriver.Find<MemoEdit>(form, "memoEdit_Agreements");
                DateTime end = DateTime.UtcNow.AddSeconds(30);
                string text = "";
                // The memo starts out empty. The loop stores each read in text and stops at the
                // first non-empty text or at the 30-second deadline.
                while (DateTime.UtcNow < end && (text = ClientDriver.OnUi(form, () => memo.Text)) == "")
                    Thread.Sleep(200);

                // The memo shows one agreement name, followed by a note that the reference data
                // gained new agreements.
                Assert.Equal("ISDA2007EuropeanInterdealer" + Environment.NewLine + "(new agreements added to the reference data)", text);
                // The pair's stored row now carries the platform's agreement date instead of the
                // one written at the start of the test, so the server has updated it.
                Assert.Equal(new[] { "2008-05-14" }, MwAccessServerFixture.Column("SELECT AgreementDate FROM SignedAgreement WHERE LegalEntityBIC__A = @A AND LegalEntityBIC__B = @B AND DerivativeCode = @Code",
                    Tuple.Create("@A", (object)"BKONFRPPXXX"), Tuple.Create("@B", (object)"BKTWGB2LXXX"), Tuple.Create("@Code", (object)"EOP")));
            }
            finally
            {
                closeForm(form);
            }
            // Closed by the user, the window is only hidden and opens again as it was.
            Form again = openFromRibbon("barButtonMasterAgreement", "MasterAgreementForm");
            // The reopened window still shows the party A chosen before. That proves closing only
            // hid the window, since a new window would show the firm's own entity.
            Assert.Equal("BKONFRPPXXX", ClientDriver.OnUi(again, () => ClientDriver.Find<ComboBoxEdit>(again, "comboBoxEdit_LegalEntityA").EditValue));
            closeForm(again);
        }

        [Fact]
        public void TradeHistory_WithoutABrokerTradeId_AsksForIt_AndAnIdThePlatformDoesNotKnowShowsItsError()
        {
            Form form = openFromRibbon("barButtonItem_TradeHistory", "TradeHistoryForm");
            try
            {
                MemoEdit memo = ClientDriver.Find<MemoEdit>(form, "memoEdit_History");
                // Show is pressed with the id box empty, so the dialog must warn and ask for an
                // id.
                press(form, "simpleButton_Show");
                Assert.Equal("Trade history", warningCaptionAndClose());
                // Nothing was requested, so the history memo stays empty.
                Assert.Equal("", ClientDriver.OnUi(form, () => memo.Text));

                ClientDriver.OnUi(form, () => ClientDriver.Find<TextEdit>(form, "textEdit_BrokerTradeId").Text = "D_NOT_ON_THE_PLATFORM");
                press(form, "simpleButton_Show");
                // The platform's answer for an unknown id appears in the memo, and the test waits
                // until the memo is no longer empty.
                Assert.Contains("Unknown broker deal 'D_NOT_ON_THE_PLATFORM'", waitForText(form, memo, t => t != ""));
            }
            finally
            {
                closeForm(form);
            }
        }

        [Fact]
        public void MasterAgreements_WithoutTheSecondLegalEntity_AsksForIt_AndAPairWithoutTradingPermissionsShowsThePlatformsError()
        {
            Form form = openFromRibbon("barButtonMasterAgreement", "MasterAgreementForm");
            try
            {
                MemoEdit memo = ClientDriver.Find<MemoEdit>(form, "memoEdit_Agreements");
                ClientDriver.OnUi(form, () =>
                {
                    // The memo is cleared first, because the hidden window may still hold
                    // agreements from an earlier search, and an empty memo is what this test waits
                    // on.
                    memo.Text = "";
                    ClientDriver.Find<ComboBoxEdit>(form, "comboBoxEdit_ProductType").EditValue = "Equity Index Option";
                    ClientDriver.Find<ComboBoxEdit>(form, "comboBoxEdit_LegalEntityA").EditValue = "BKTWGB2LXXX";
                    ClientDriver.Find<ComboBoxEdit>(form, "comboBoxEdit_LegalEntityB").EditValue = null;
                    ClientDriver.Find<TextEdit>(form, "textEdit_AreaCode").Text = "EU";
                    return true;
                });
                press(form, "simpleButton_Search");
                // With party B missing, the dialog warns under its own caption and sends nothing.
                Assert.Equal("Master agreements", warningCaptionAndClose());
                Assert.Equal("", ClientDriver.OnUi(form, () => memo.Text));

                // This pair has no trading permissions on the platform, so the search must show
                // the platform's error.
                ClientDriver.OnUi(form, () => ClientDriver.Find<ComboBoxEdit>(form, "comboBoxEdit_LegalEntityB").EditValue = "GAMMUS33XXX");
                press(form, "simpleButton_Search");
                Assert.StartsWith("Error: The BICs supplied have no Trading Permissions", waitForText(form, memo, t => t != ""));
            }
            finally
            {
                closeForm(form);
            }
        }

        [Fact]
        public void MasterAgreements_WhileTheFirmHasNoLegalEntity_IsRefusedWithTheReason()
        {
            // The firm's BIC is read from the main window's data. The ?. yields null while the
            // firm's row is missing, so the wait below does not throw.
            Func<MainForm, string> firmBic = m => m.BrokerActivityDataSet.BrokerageFirm.FindByCode(MwAccessServerFixture.SeededFirm)?["Bic"].ToString();
            // An empty BIC leaves the firm with no legal entity.
            MwAccessServerFixture.Execute("UPDATE BrokerageFirm SET Bic = @Bic WHERE Code = @Firm", Tuple.Create("@Bic", (object)""), Tuple.Create("@Firm", (object)MwAccessServerFixture.SeededFirm));
            try
            {
                Assert.True(client.Click("barButtonItemRefresh"));
                // The refresh must reach the client before Master agreements is clicked.
                Assert.True(client.WaitUntil(m => firmBic(m) == "", 30));

                // Clicked directly rather than through openFromRibbon, because no dialog is
                // expected to open.
                Assert.True(client.Click("barButtonMasterAgreement"));
                Assert.Equal("LegalEntity not set", warningCaptionAndClose());
                // The form may already exist hidden from earlier tests, so the check passes when
                // there is no form or when it is not visible. The short limit of 1 only gives it a
                // moment to appear.
                Form form = client.WaitForForm("MasterAgreementForm", 1);
                Assert.True(form == null || !ClientDriver.OnUi(form, () => form.Visible));
            }
            finally
            {
                // The seeded BIC is put back and refreshed in finally, so later tests that need
                // the firm's legal entity still work after a failure here.
                MwAccessServerFixture.Execute("UPDATE BrokerageFirm SET Bic = @Bic WHERE Code = @Firm", Tuple.Create("@Bic", (object)MwAccessServerFixture.SeededFirmBic), Tuple.Create("@Firm", (object)MwAccessServerFixture.SeededFirm));
                Assert.True(client.Click("barButtonItemRefresh"));
                Assert.True(client.WaitUntil(m => firmBic(m) == MwAccessServerFixture.SeededFirmBic, 30));
            }
        }

        [Fact]
        public void About_ShowsTheClientsVersionAndServer()
        {
            Form form = openFromRibbon("barButtonItem_About", "AboutForm");
            // The form's labels are collected, and the version and server texts must be among
            // them.
            string[] texts = ClientDriver.OnUi(form, () => form.Controls.OfType<LabelControl>().Select(l => l.Text).ToArray());
            // The expected version is read from the client assembly itself.
            Assert.Contains("Version " + typeof(MainForm).Assembly.GetName().Version, texts);
            Assert.Contains("Server: Production", texts);
            ClientDriver.OnUi(form, () => { ClientDriver.Find<SimpleButton>(form, "simpleButton_OK").PerformClick(); return true; });
            // Clicking OK closes the form asynchronously, so the test polls every 100 ms for up to
            // 10 seconds until it is gone.
            DateTime end = DateTime.UtcNow.AddSeconds(10);
            while (DateTime.UtcNow < end && client.IsOpen("AboutForm"))
                Thread.Sleep(100);
            Assert.False(client.IsOpen("AboutForm"));
        }

        [Fact]
        public void SelectIndex_OfANewTradeSet_FindsTheRicTyped_AndTheTradeSetTakesTheChosenUnderlying()
        {
            try
            {
                // Create acts on the trade sets tab, so that tab is selected first.
                ClientDriver.OnUi(client.MainWindow, () => client.Field<DevExpress.XtraTab.XtraTabControl>("xtraTabControl_Main").SelectedTabPage = client.Field<DevExpress.XtraTab.XtraTabPage>("xtraTabPage_TradeSets"));
                int before = ClientDriver.OnUi(client.MainWindow, () => client.MainWindow.TradeSetListTableManager.DataTable.Rows.Count);
                Assert.True(client.Click("barButtonItem_Create"));
                // A new row shows the trade set was created; for example, 4 rows before means 5
                // are expected.
                Assert.True(client.WaitUntil(mainForm => mainForm.TradeSetListTableManager.DataTable.Rows.Count == before + 1, 30));
                // The Underlying page of the new trade set, and its "Select Index" button.
                ClientDriver.OnUi(client.MainWindow, () => client.Field<DevExpress.XtraTab.XtraTabControl>("xtraTabControl_TradeSetDescription").SelectedTabPage = client.Field<DevExpress.XtraTab.XtraTabPage>("xtraTabPage_TradeSet_EQ_Underlying"));
                SimpleButton selectIndex = client.Field<SimpleButton>("simpleButton_TradeSet_EQ_Underlyings_SelectIndex");
                // Posted without waiting, because the handler opens the select form, which may be
                // modal.
                client.MainWindow.BeginInvoke(new Action(() => selectIndex.PerformClick()));

                Form selectEquity = client.WaitForForm("SelectEquityForm", 30);
                Assert.NotNull(selectEquity);
                const System.Reflection.BindingFlags fields = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                // The select form's controls are reached through its non-public instance fields,
                // by their names.
                Func<string, object> field = name => selectEquity.GetType().GetField(name, fields).GetValue(selectEquity);
                ClientDriver.OnUi(selectEquity, () =>
                {
                    ((TextEdit)field("textEdit_ReutersCode")).Text = ".STOXX50E";
                    ((SimpleButton)field("simpleButton_FindByReutersCode")).PerformClick();
                    return true;
                });
                // The ?. yields null when the search found no row, so the assertion fails instead
                // of throwing.
                Assert.Equal(".STOXX50E", ClientDriver.OnUi(selectEquity, () => ((GridView)field("gridView_Results")).GetDataRow(0)?["ReutersCode"] as string));
                // Posted, so the test does not wait on the select form's handler as it closes the
                // form and hands the choice back.
                selectEquity.BeginInvoke(new Action(() => ((SimpleButton)field("simpleButton_Select")).PerformClick()));

                // The focused trade set manager must take the chosen Reuters code.
                Assert.True(client.WaitUntil(mainForm => client.Field<TradeSetManager>("focusedTradeSetManager").EQ_Underlying_ReutersCode.ValueString == ".STOXX50E", 30));
                // The page shows the chosen underlying.
                Assert.Equal(new[] { "Euro Stoxx 50", "", "XEUR", "EUR", "EU" }, ClientDriver.OnUi(client.MainWindow, () => new[] { "Name", "Isin", "Exchange", "Currency", "Area" }.Select(f => client.Field<BaseEdit>("textEdit_TradeSet_Underlying" + f).Text).ToArray()));
                // Their labels no longer show the blue of a missing mandatory value.
                Assert.True(client.WaitUntil(mainForm => new[] { "Name", "Exchange", "Currency", "Area" }.All(f => client.Field<LabelControl>("labelControl_TradeSet_Underlying" + f).ForeColor != System.Drawing.Color.Blue), 10));
            }
            finally
            {
                // The main window goes back to the Trades tab so later tests find it as they
                // expect.
                ClientDriver.OnUi(client.MainWindow, () => client.Field<DevExpress.XtraTab.XtraTabControl>("xtraTabControl_Main").SelectedTabPage = client.Field<DevExpress.XtraTab.XtraTabPage>("xtraTabPage_Trades"));
            }
        }
    }
}
