/*
 * Drives the signed-in client's Trade Sets page: each test creates its own set, types into its
 * tabs' controls, and checks several things. These are the set's manager, the controls' text, the
 * tab headers' colours, the hosted server's TradeSet data, the local files and the trade set list.
 * createTradeSet counts the list rows before Create and waits for one more, then takes the focused
 * manager as the new set. Reads of window state go through ui, text and header, which run on the
 * main window's thread. save compares the server's info for the set's local id before and after
 * Save, so it serves a first save and a later one alike.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using MwAccess.Tests.Server;
using Norrizo.MwAccess.Client;
using Xunit;

namespace MwAccess.Tests.Client
{
    /// <summary>
    /// A trade set and its tabs on the main window's "Trade Sets" page: values typed into the tabs'
    /// controls and the tabs' buttons, the ribbon's Create, Clone, Save, Delete and Discard, and the result on the
    /// hosted server (its TradeSet table), in the local files and in the trade set list.
    /// </summary>
    [Collection("MwAccessServer")]
    public class ClientTradeSetTests : IClassFixture<SignedInClient>
    {
        /// <summary>
        /// The one signed-in client shared by every test in the class.
        /// </summary>
        private readonly ClientDriver client;

        public ClientTradeSetTests(MwAccessServerFixture fixture, SignedInClient signedIn)
        {
            client = signedIn.Client;
        }

        [Fact]
        public void MainAndParties_TypedIn_ThenSaved_AreStoredOnTheServerAndInTheLocalFiles()
        {
            client.OnTradeSetsPage(() =>
            {
                TradeSetManager tradeSet = createTradeSet();
                client.ShowTradeSetPage("xtraTabPage_TradeSet_Main");
                // The id, made at the creation, typed away: the Main tab is marked until an id is generated.
                client.Type("textEdit_TradeSet_BrokerTradeSetId", "");
                // A blue header marks a tab that still misses a value; after an id is generated it
                // turns black.
                Assert.Equal(Color.Blue, header("xtraTabPage_TradeSet_Main"));
                client.ClickButton("simpleButton_TradeSet_GenerateBrokerTradeSetId");
                Assert.Equal(Color.Black, header("xtraTabPage_TradeSet_Main"));
                string brokerTradeSetId = text("textEdit_TradeSet_BrokerTradeSetId");
                // The generated id is read back from the control for the checks on the stored
                // info.
                Assert.False(string.IsNullOrEmpty(brokerTradeSetId));
                client.Type("comboBoxEdit_TradeSet_MarketName", "Equity Derivatives");
                Assert.Equal("Equity Derivatives", ui(() => tradeSet.MarketName));

                client.ShowTradeSetPage("xtraTabPage_TradeSet_Parties");
                // Party A by its bank code, party B by its bank name: the other follows, and the lists of legal entities and
                // recipients are the chosen bank's (bank two's only legal entity is chosen).
                client.Type("comboBoxEdit_TradeSet_Parties_PartyA_BankCode", "BANKONE");
                // Typing the bank code fills the bank name.
                Assert.Equal("Bank One", text("comboBoxEdit_TradeSet_Parties_PartyA_BankName"));
                client.Type("comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityName", "Bank One Paris");
                // Choosing the legal entity fills its BIC.
                Assert.Equal("BKONFRPPXXX", text("comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityBIC"));
                client.Type("checkedComboBoxEdit_TradeSet_Parties_PartyA_RecipientNames", "[G] EQD Desk");
                // The checked recipient is held as its display text, including its prefix.
                Assert.Equal("[G] EQD Desk", ui(() => tradeSet.PartyA_RecipientNames.ValueString));
                client.Type("comboBoxEdit_TradeSet_Parties_PartyB_BankName", "Bank Two");
                Assert.Equal("BANKTWO", text("comboBoxEdit_TradeSet_Parties_PartyB_BankCode"));
                // Choosing party B's bank by name fills its code and, since that bank has one
                // legal entity, selects it.
                Assert.Equal("Bank Two London", text("comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityName"));
                client.Type("checkedComboBoxEdit_TradeSet_Parties_PartyB_RecipientNames", "[G] Equity Options");
                client.Type("comboBoxEdit_TradeSet_Parties_PartyA_TraderName", "Alice Martin");
                client.Type("comboBoxEdit_TradeSet_Parties_PartyB_TraderName", "Bob Smith");
                client.Type("comboBoxEdit_TradeSet_Parties_PartyA_BrokerName", "Broker One");
                client.Type("textEdit_TradeSet_Parties_PartyA_FeeAmount", "125.5");
                client.Type("comboBoxEdit_TradeSet_Parties_PartyA_FeeCurrency", "EUR");

                string info = save(tradeSet);
                // Every typed or derived value appears as a substring of the stored info; the
                // recipients are searched without their prefix.
                foreach (string typed in new[] { brokerTradeSetId, "BANKONE", "BKONFRPPXXX", "EQD Desk", "Alice Martin", "Broker One", "125.5", "EUR", "BANKTWO", "BKTWGB2LXXX", "Equity Options", "Bob Smith" })
                    Assert.Contains(typed, info);
                // The local files live under the active trade sets directory, in the set's own
                // folder.
                string folder = Path.Combine(client.Field<DirectoryInfo>("activeTradeSetsDirectoryInfo").FullName, ui(() => tradeSet.TradeSetPackage.TradeSetDirectoryName));
                // info.xml holds the saved party data, and the equity data set file is written
                // next to it.
                Assert.Contains("BANKONE", File.ReadAllText(Path.Combine(folder, "info.xml")));
                Assert.True(File.Exists(Path.Combine(folder, "tradeSet_eq_dataSet.xml")));
            });
        }

        [Fact]
        public void RecipientSearch_AndRecents_FillTheParty()
        {
            // One favourite recipient row is seeded for the seeded firm so that Recents has
            // exactly one entry. The finally block deletes it so later tests see no extra row.
            MwAccessServerFixture.Execute("INSERT INTO FavoriteRecipient (BrokerageFirmCode, TraderName, BankCode, LegalEntityBIC, RecipientName, LastTimeUsed) VALUES (@Firm, @Trader, @Bank, @Bic, @Recipient, @Used)",
                Tuple.Create("@Firm", (object)MwAccessServerFixture.SeededFirm), Tuple.Create("@Trader", (object)"Bob Smith"), Tuple.Create("@Bank", (object)"BANKTWO"),
                Tuple.Create("@Bic", (object)"BKTWGB2LXXX"), Tuple.Create("@Recipient", (object)"[G] Equity Options"), Tuple.Create("@Used", (object)"2026-01-02"));
            try
            {
                client.OnTradeSetsPage(() =>
                {
                    TradeSetManager tradeSet = createTradeSet();
                    client.ShowTradeSetPage("xtraTabPage_TradeSet_Parties");
                    // The click is queued because the search dialog opens modally and would block
                    // a synchronous call.
                    client.MainWindow.BeginInvoke(new Action(() => client.Field<SimpleButton>("button_TradeSet_Parties_SearchA").PerformClick()));
                    Form search = client.WaitForForm("RecipientSearchForm", 30);
                    Assert.NotNull(search);
                    // No recipient found: OK asks for one and the dialog stays.
                    ClientDriver.OnUi(search, () => ClientDriver.Find<TextEdit>(search, "textEdit_Search").EditValue = "no such desk");
                    search.BeginInvoke(new Action(() => ClientDriver.Find<SimpleButton>(search, "simpleButton_OK").PerformClick()));
                    Assert.Equal("Choose a recipient.", client.AnswerMessageBox(DialogResult.OK, 30));
                    Assert.True(client.IsOpen("RecipientSearchForm"));
                    // On the dialog's thread, "equity opt" narrows the results to the one matching
                    // recipient, which is selected and confirmed.
                    ClientDriver.OnUi(search, () =>
                    {
                        ClientDriver.Find<TextEdit>(search, "textEdit_Search").EditValue = "equity opt";
                        Assert.Equal(1, ((RecipientSearchForm)search).ResultCount);
                        ((RecipientSearchForm)search).Select(0);
                        ClientDriver.Find<SimpleButton>(search, "simpleButton_OK").PerformClick();
                        return true;
                    });
                    // Confirming fills party A with the recipient's bank.
                    Assert.True(client.WaitUntil(mainForm => tradeSet.PartyA_BankCode.ValueString == "BANKTWO", 30));
                    Assert.Equal("BANKTWO", text("comboBoxEdit_TradeSet_Parties_PartyA_BankCode"));
                    Assert.Equal("[G] Equity Options", ui(() => tradeSet.PartyA_RecipientNames.ValueString));

                    // "Recents" lists the favourite recipients of the server once the data is refreshed.
                    Assert.True(client.Click("barButtonItemRefresh"));
                    // The wait needs both the reloaded rows and the Recent button enabled before
                    // clicking it.
                    Assert.True(client.WaitUntil(mainForm => mainForm.BrokerActivityDataSet.FavoriteRecipient.Count > 0 && client.Field<Control>("button_TradeSet_Parties_RecentB").Enabled, 60));
                    client.ShowTradeSetPage("xtraTabPage_TradeSet_Parties");
                    client.ClickButton("button_TradeSet_Parties_RecentB");
                    // The popup holds a single item, the seeded row, captioned trader - bank -
                    // recipient.
                    BarItem recent = ui(() => client.Field<PopupMenu>("popupMenuRecent").ItemLinks.Single().Item);
                    Assert.Equal("Bob Smith - BANKTWO - [G] Equity Options", ui(() => recent.Caption));
                    // Clicking the item fills party B's bank, trader and recipient.
                    ui(() => { recent.PerformClick(); return true; });
                    Assert.Equal("BANKTWO", ui(() => tradeSet.PartyB_BankCode.ValueString));
                    Assert.Equal("Bob Smith", text("comboBoxEdit_TradeSet_Parties_PartyB_TraderName"));
                    Assert.Equal("[G] Equity Options", ui(() => tradeSet.PartyB_RecipientNames.ValueString));
                });
            }
            finally
            {
                MwAccessServerFixture.Execute("DELETE FROM FavoriteRecipient WHERE TraderName = @Trader", Tuple.Create("@Trader", (object)"Bob Smith"));
            }
        }

        [Fact]
        public void UnderlyingAndSelecting_TheLegsFilterNarrowsTheStrategies_AndAStrategyCreatesItsOptionLegs()
        {
            client.OnTradeSetsPage(() =>
            {
                TradeSetManager tradeSet = createTradeSet();
                client.Type("comboBoxEdit_TradeSet_MarketName", "Equity Derivatives");
                client.ShowTradeSetPage("xtraTabPage_TradeSet_EQ_Underlying");
                // An unknown RIC gives no underlying: the tab stays marked.
                client.Type("textEdit_TradeSet_EQ_Underlying_ReutersCode", "NOSUCH.PA");
                client.ShowTradeSetPage("xtraTabPage_TradeSet_EQ_Selecting");
                // An unknown RIC finds no underlying row, so the strategy selector stays hidden
                // and the tab's header stays blue.
                Assert.Null(ui(() => tradeSet.EQ_Underlying_ReutersCode.UnderlyingRow));
                Assert.False(ui(() => client.Field<Control>("comboBoxEdit_TradeSet_EQ_StrategyName").Visible));
                Assert.Equal(Color.Blue, header("xtraTabPage_TradeSet_EQ_Underlying"));
                client.ShowTradeSetPage("xtraTabPage_TradeSet_EQ_Underlying");
                client.Type("textEdit_TradeSet_EQ_Underlying_ReutersCode", ".STOXX50E");
                Assert.Equal("Euro Stoxx 50", ui(() => tradeSet.EQ_Underlying_ReutersCode.UnderlyingRow?.Name));

                client.ShowTradeSetPage("xtraTabPage_TradeSet_EQ_Selecting");
                // The underlying known, the page shows its strategy selectors.
                Assert.True(ui(() => client.Field<Control>("comboBoxEdit_TradeSet_EQ_StrategyName").Visible));
                client.Type("comboBoxEdit_TradeSet_EQ_DerivativeClass", "American Options");
                client.Type("comboBoxEdit_TradeSet_EQ_Legs", "2");
                // The legs filter of 2 leaves "(no selection)" and one strategy; the label counts
                // only the real strategy, giving 1.
                Assert.Equal(new[] { "(no selection)", "Call ratio" }, ui(() => client.Field<ComboBoxEdit>("comboBoxEdit_TradeSet_EQ_StrategyName").Properties.Items.Cast<object>().ToArray()));
                Assert.Equal("1", ui(() => client.Field<Control>("labelControl_TradeSet_EQ_NumberOfSelectableStrategies").Text));
                client.Type("comboBoxEdit_TradeSet_EQ_StrategyName", "Call ratio");
                // The chosen strategy's derivative type code is recorded on the set.
                Assert.Equal("ACR", ui(() => tradeSet.EQ_Selecting_StrategyName.DerivativeType?.Code));
                Assert.Equal(2, ui(() => tradeSet.TradeManagers.Count));
                // Once the legs exist, the Options tab is shown.
                Assert.True(ui(() => client.Field<XtraTabPage>("xtraTabPage_TradeSet_EQ_Options").PageVisible));
                client.ShowTradeSetPage("xtraTabPage_TradeSet_EQ_Options");
                Assert.True(ui(() => client.Field<Control>("gridControl_TradeSet_EQ_TradeOption").Visible));

                // Another market would delete the legs: the user is asked, and "No" keeps the market and the legs.
                client.MainWindow.BeginInvoke(new Action(() => client.Field<ComboBoxEdit>("comboBoxEdit_TradeSet_MarketName").EditValue = "(to be developed)"));
                // Answering No keeps both the market and the 2 legs.
                Assert.Contains("will be definitely deleted", client.AnswerMessageBox(DialogResult.No, 30));
                Assert.Equal("Equity Derivatives", ui(() => tradeSet.MarketName));
                Assert.Equal(2, ui(() => tradeSet.TradeManagers.Count));

                // Saved with its legs and party A: each leg is saved as a trade of the set, with the party, and the set with its
                // legs, strategy and underlying; Discard reads it back so, and its clone gets its legs.
                client.ShowTradeSetPage("xtraTabPage_TradeSet_Parties");
                client.Type("comboBoxEdit_TradeSet_Parties_PartyA_BankCode", "BANKONE");
                client.Type("comboBoxEdit_TradeSet_Parties_PartyA_LegalEntityName", "Bank One Paris");
                // The leg ids are taken before Save so the test can wait until each one is stored.
                int[] legs = ui(() => tradeSet.TradeManagers.Values.Select(t => t.Info__BrokerSpecificIntradayTradeId).ToArray());
                Assert.True(client.Click("barButtonItem_Save"));
                Assert.True(client.WaitUntil(mainForm => legs.All(id => ClientDriver.StoredTrade(id) != null), 60));
                client.WaitForTheEndOfTheSave();
                // The second leg's stored info carries the set's local id, like the first.
                Assert.Equal(ui(() => tradeSet.BrokerSpecificIntradayTradeSetId), ServerSamples.Field(ClientDriver.StoredTrade(legs[1])[0], "BrokerSpecificIntradayTradeSetId"));
                // Each leg's SWBML holds party A's legal entity BIC.
                Assert.All(legs, id => Assert.Contains("<partyId>BKONFRPPXXX</partyId>", ClientDriver.StoredTrade(id)[1]));
                string stored = ClientDriver.StoredTradeSet(ui(() => tradeSet.BrokerSpecificIntradayTradeSetId));
                Assert.Equal(new[] { "ACR", ".STOXX50E" }, new[] { ServerSamples.Field(stored, "StrategyCode"), ServerSamples.Field(stored, "EQ/UnderlyingReutersCode") });
                // The stored set lists the leg trades in the managers' order.
                Assert.Equal(legs.Select(id => id.ToString()), ClientDriver.ListedTrades(stored));
                // Discard reads the saved set back; the wait confirms its underlying returned.
                Assert.True(client.Click("barButtonItem_Discard"));
                Assert.True(client.WaitUntil(mainForm => tradeSet.EQ_Underlying_ReutersCode.ValueString == ".STOXX50E", 30));
                int sets = ui(() => client.MainWindow.TradeSetListTableManager.DataTable.Rows.Count);
                // Cloning the reloaded set gives a copy with the same 2 legs.
                Assert.True(client.Click("barButtonItem_Clone"));
                Assert.True(client.WaitUntil(mainForm => mainForm.TradeSetListTableManager.DataTable.Rows.Count == sets + 1, 30));
                Assert.Equal(2, ui(() => client.Field<TradeSetManager>("focusedTradeSetManager").TradeManagers.Count));
            });
        }

        [Fact]
        public void Clone_OfASavedTradeSet_AddsANewTradeSetWithItsValues_AndDelete_RemovesItFromTheServerAndTheList()
        {
            client.OnTradeSetsPage(() =>
            {
                TradeSetManager original = savedTradeSet();
                int before = ui(() => client.MainWindow.TradeSetListTableManager.DataTable.Rows.Count);
                Assert.True(client.Click("barButtonItem_Clone"));
                Assert.True(client.WaitUntil(mainForm => mainForm.TradeSetListTableManager.DataTable.Rows.Count == before + 1, 30));
                TradeSetManager clone = ui(() => client.Field<TradeSetManager>("focusedTradeSetManager"));
                // The clone is a new manager with its own local and broker ids, carrying the
                // market and party A's bank of the original.
                Assert.NotSame(original, clone);
                ui(() =>
                {
                    Assert.NotEqual(original.BrokerSpecificIntradayTradeSetId, clone.BrokerSpecificIntradayTradeSetId);
                    Assert.NotEqual(original.BrokerTradeSetId.ValueString, clone.BrokerTradeSetId.ValueString);
                    Assert.Equal("Equity Derivatives", clone.MarketName);
                    Assert.Equal("BANKONE", clone.PartyA_BankCode.ValueString);
                    return true;
                });

                // Clone focused the copy, so the original set is focused again before Delete.
                ui(() => { client.MainWindow.FocusTradeSet(original); return true; });
                string localId = ui(() => original.BrokerSpecificIntradayTradeSetId);
                Assert.True(client.Click("barButtonItem_Delete"));
                Assert.Contains("Do you really want to delete the Trade Set", client.AnswerMessageBox(DialogResult.Yes, 30));
                Assert.True(client.WaitUntil(mainForm => mainForm.TradeSetListTableManager.DataTable.Rows.Find(localId) == null, 30));
                // After Delete the set is gone from the server and from the list's manager
                // dictionary.
                Assert.Null(ClientDriver.StoredTradeSet(localId));
                Assert.False(ui(() => client.MainWindow.TradeSetListTableManager.TradeSetManagerDictionary.ContainsKey(localId)));
            });
        }

        [Fact]
        public void Discard_OfAChangeToASavedTradeSet_GivesBackTheSavedParty()
        {
            client.OnTradeSetsPage(() =>
            {
                TradeSetManager tradeSet = savedTradeSet();
                client.ShowTradeSetPage("xtraTabPage_TradeSet_Parties");
                // Changing the bank code also changes the bank name, which Discard must restore.
                client.Type("comboBoxEdit_TradeSet_Parties_PartyA_BankCode", "BANKTWO");
                Assert.Equal("Bank Two", text("comboBoxEdit_TradeSet_Parties_PartyA_BankName"));

                Assert.True(client.Click("barButtonItem_Discard"));
                // Discard restores the saved bank code, and the bank name follows it.
                Assert.True(client.WaitUntil(mainForm => tradeSet.PartyA_BankCode.ValueString == "BANKONE", 30));
                Assert.Equal("Bank One", text("comboBoxEdit_TradeSet_Parties_PartyA_BankName"));
            });
        }

        //===================================================================== helpers

        /// <summary>
        /// A new trade set of the equity market, party A's bank typed in, saved.
        /// </summary>
        private TradeSetManager savedTradeSet()
        {
            TradeSetManager tradeSet = createTradeSet();
            client.Type("comboBoxEdit_TradeSet_MarketName", "Equity Derivatives");
            client.ShowTradeSetPage("xtraTabPage_TradeSet_Parties");
            client.Type("comboBoxEdit_TradeSet_Parties_PartyA_BankCode", "BANKONE");
            // The stored info must contain the typed bank code for the set to count as saved.
            Assert.Contains("BANKONE", save(tradeSet));
            return tradeSet;
        }

        private T ui<T>(Func<T> function)
        {
            return ClientDriver.OnUi(client.MainWindow, function);
        }

        private string text(string field)
        {
            return ui(() => client.Field<BaseEdit>(field).Text);
        }

        /// <summary>
        /// The tab header's fore colour is blue while the tab misses a value and black otherwise.
        /// </summary>
        private Color header(string tabPageField)
        {
            return ui(() => client.Field<XtraTabPage>(tabPageField).Appearance.Header.ForeColor);
        }

        private TradeSetManager createTradeSet()
        {
            // The row count is taken before Create, so the wait can detect the new row.
            int before = ui(() => client.MainWindow.TradeSetListTableManager.DataTable.Rows.Count);
            Assert.True(client.Click("barButtonItem_Create"));
            Assert.True(client.WaitUntil(mainForm => mainForm.TradeSetListTableManager.DataTable.Rows.Count == before + 1, 30));
            // The newly created set is the focused one.
            return ui(() => client.Field<TradeSetManager>("focusedTradeSetManager"));
        }

        /// <summary>
        /// Saves with the ribbon's Save; the info the server then holds for the trade set.
        /// </summary>
        private string save(TradeSetManager tradeSet)
        {
            // before is whatever the server held for this local id. The wait ends once the stored
            // info differs from it, whether it was absent or came from an earlier save.
            string localId = ui(() => tradeSet.BrokerSpecificIntradayTradeSetId), before = ClientDriver.StoredTradeSet(localId);
            Assert.True(client.Click("barButtonItem_Save"));
            Assert.True(client.WaitUntil(mainForm => ClientDriver.StoredTradeSet(localId) != before, 60));
            client.WaitForTheEndOfTheSave();
            return ClientDriver.StoredTradeSet(localId);
        }
    }
}
