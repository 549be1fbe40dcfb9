/*
 * Each test starts one ribbon job on the shared signed-in client through ClientDriver, then checks
 * both the client's tables and the server's rows, read through ClientDriver.StoredTrade or a
 * direct query on the database. Because all tests share that client, each works on a trade it
 * created itself and puts back what it changes elsewhere: the tab it selected, the trader row it
 * inserted. Every wait is a bounded poll, so a job that never finishes fails its test rather than
 * hanging it.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using System.Windows.Forms;
using MwAccess.Tests.Server;
using Norrizo.MwAccess.Client;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.TradeVariability;
using Xunit;

namespace MwAccess.Tests.Client
{
    /// <summary>
    /// The trade jobs of the main window's ribbon, run as the user runs them on the client of the
    /// class fixture: a click on the ribbon, values typed into the trade's controls, and the result on the
    /// hosted server (its database, the helper program) and in the trade list.
    /// </summary>
    [Collection("MwAccessServer")]
    public class ClientTradeJobsTests : IClassFixture<SignedInClient>
    {
        private readonly ClientDriver client;

        public ClientTradeJobsTests(MwAccessServerFixture fixture, SignedInClient signedIn)
        {
            client = signedIn.Client;
        }

        [Fact]
        public void Create_ThenSave_StoresTheTypedTradeOnTheServer_AndListsItSaved()
        {
            // A new trade is listed as Creating until saved; CreateTrade gives back its manager
            // for the checks below.
            TradeManager trade = client.CreateTrade("Equity Index Option", ".STOXX50E");
            Assert.Equal("Creating", client.ListedState(trade));
            Assert.Equal("EQ_OP_IN", ClientDriver.OnUi(client.MainWindow, () => trade.DocumentTypeInstance._ProductTypeSelecting_.MasterAgreementSelectingModeCode.Value));

            TradeManager saved = client.Save();
            // The server row is found by the trade's intraday id; the state is read from the first
            // element and the underlying is looked for in the second.
            string[] stored = ClientDriver.StoredTrade(ClientDriver.OnUi(client.MainWindow, () => saved.Info__BrokerSpecificIntradayTradeId));
            Assert.Equal("Saved_NeverSentYet", ServerSamples.Field(stored[0], "TradeState"));
            Assert.Contains(".STOXX50E", stored[1]);
            // The trade's pages still miss mandatory values (parties, deal): it can't be sent yet.
            Assert.False(client.Click("barButtonItem_SendToMarkitServ"));
        }

        [Fact]
        public void Delete_OfASavedTrade_AfterTheConfirmation_RemovesItFromTheServerAndTheList()
        {
            client.CreateTrade("Equity Index Option", ".STOXX50E");
            TradeManager saved = client.Save();
            int localId = ClientDriver.OnUi(client.MainWindow, () => saved.Info__BrokerSpecificIntradayTradeId);
            // The stored row is shown to exist first, so the final Null proves the delete removed
            // it rather than that it was never saved.
            Assert.NotNull(ClientDriver.StoredTrade(localId));

            Assert.True(client.Click("barButtonItem_Delete"));
            // AnswerMessageBox answers Yes and gives back the box's text, which is checked to be
            // the delete confirmation.
            Assert.Contains("Do you really want to delete Trade", client.AnswerMessageBox(DialogResult.Yes, 30));
            // A DataRow removed from its DataTable has RowState Detached, which is how the trade's
            // removal from the list is seen.
            Assert.True(client.WaitUntil(mainForm => saved.DataRow.RowState == DataRowState.Detached, 30));
            Assert.Null(ClientDriver.StoredTrade(localId));
        }

        [Fact]
        public void Clone_OfTheFocusedTrade_AddsANewTradeOfTheSameProductAndUnderlying_NotSavedYet()
        {
            TradeManager original = client.CreateTrade("Equity Index Option", ".STOXX50E");
            int before = ClientDriver.OnUi(client.MainWindow, () => client.MainWindow.TradeListTableManager.DataTable.Rows.Count);

            Assert.True(client.Click("barButtonItem_Clone"));
            // With n rows before, the clone must make n + 1; FocusedTrade is then taken as the
            // clone.
            Assert.True(client.WaitUntil(mainForm => mainForm.TradeListTableManager.DataTable.Rows.Count == before + 1, 30));
            TradeManager clone = client.FocusedTrade();
            Assert.NotSame(original, clone);
            Assert.Equal("Creating", client.ListedState(clone));
            ClientDriver.OnUi(client.MainWindow, () =>
            {
                Assert.NotEqual(original.Info__BrokerSpecificIntradayTradeId, clone.Info__BrokerSpecificIntradayTradeId);
                Assert.Equal("EQ_OP_IN", clone.DocumentTypeInstance._ProductTypeSelecting_.MasterAgreementSelectingModeCode.Value);
                Assert.Equal(".STOXX50E", clone.DocumentTypeInstance._ProductTypeSelecting_._MasterAgreementSelecting_._EQ_.ReutersCode.Value);
                return true;
            });
        }

        [Fact]
        public void Discard_OfAnEditOfASavedTrade_GivesBackTheSavedValue()
        {
            client.CreateTrade("Equity Index Option", ".STOXX50E");
            TradeManager saved = client.Save();
            // Typed only after the save, so the stored value stays .STOXX50E and the discard has a
            // value to give back.
            client.TypeIn(saved.DocumentTypeInstance._ProductTypeSelecting_._MasterAgreementSelecting_._EQ_.ReutersCode, ".SPX");
            Assert.Equal(".SPX", ClientDriver.OnUi(client.MainWindow, () => saved.DocumentTypeInstance._ProductTypeSelecting_._MasterAgreementSelecting_._EQ_.ReutersCode.Value));

            Assert.True(client.Click("barButtonItem_Discard"));
            Assert.Contains("Do you really want to discard", client.AnswerMessageBox(DialogResult.Yes, 30));
            // The focused trade is read again on each poll instead of the saved reference, so the
            // check holds whether the discard resets the trade in place or puts a new one in
            // focus.
            Assert.True(client.WaitUntil(mainForm => client.FocusedTrade().DocumentTypeInstance._ProductTypeSelecting_._MasterAgreementSelecting_._EQ_.ReutersCode.Value == ".STOXX50E", 30));
        }

        [Fact]
        public void CreateTradeSet_ThenSave_StoresTheNewTradeSetOnTheServer()
        {
            try
            {
                // The Trade sets page is selected so that Create and Save act on a trade set; the
                // finally selects Trades again for the other tests.
                ClientDriver.OnUi(client.MainWindow, () => client.Field<XtraTabControl>("xtraTabControl_Main").SelectedTabPage = client.Field<XtraTabPage>("xtraTabPage_TradeSets"));
                int before = ClientDriver.OnUi(client.MainWindow, () => client.MainWindow.TradeSetListTableManager.DataTable.Rows.Count);
                Assert.True(client.Click("barButtonItem_Create"));
                Assert.True(client.WaitUntil(mainForm => mainForm.TradeSetListTableManager.DataTable.Rows.Count == before + 1, 30));
                // This id is the LocalId by which the stored TradeSet row is looked up below.
                string localId = ClientDriver.OnUi(client.MainWindow, () => client.Field<TradeSetManager>("focusedTradeSetManager").BrokerSpecificIntradayTradeSetId);

                Assert.True(client.Click("barButtonItem_Save"));
                // Polls every 500 ms for up to 60 s; ExecuteScalar gives null while no enabled row
                // matches, and the cast also leaves info null for a non-string value, so the loop
                // goes on.
                DateTime end = DateTime.UtcNow.AddSeconds(60);
                string info = null;
                while (info == null && DateTime.UtcNow < end)
                {
                    using (var connection = MwAccessServerFixture.OpenDatabase())
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = "SELECT XmlInfo FROM TradeSet WHERE BrokerLoginCode = @Login AND LocalId = @Id AND IsEnabled = 1";
                        command.Parameters.AddWithValue("@Login", MwAccessServerFixture.SeededLogin);
                        command.Parameters.AddWithValue("@Id", localId);
                        info = command.ExecuteScalar() as string;
                    }
                    System.Threading.Thread.Sleep(500);
                }
                Assert.NotNull(info);
                Assert.Equal("Saved_NeverSentYet", ServerSamples.Field(info, "TradeSetState"));
                // The client's side of the save is waited for before the finally switches the tab
                // back.
                client.WaitForTheEndOfTheSave();
            }
            finally
            {
                ClientDriver.OnUi(client.MainWindow, () => client.Field<XtraTabControl>("xtraTabControl_Main").SelectedTabPage = client.Field<XtraTabPage>("xtraTabPage_Trades"));
            }
        }

        [Fact]
        public void AOneLegDealFromUts_IsImportedAsATradeWithItsBrokerIdProductUnderlyingAndParties()
        {
            int before = ClientDriver.OnUi(client.MainWindow, () => client.MainWindow.TradeListTableManager.DataTable.Rows.Count);
            using (var socket = UtsTcpMessage.ConnectToTcpServer("127.0.0.1", ClientDriver.OnUi(client.MainWindow, () => client.MainWindow.UtsDealProcessor.Port.Value)))
            {
                // One deal of one leg: the buyer comes with bank code, BIC and trader, and the
                // seller with bank code and trader only, as parties A and B are read back below.
                UtsTcpMessage.SendMessage(socket, "<Deal><ReutersCode>.STOXX50E</ReutersCode><DerivativeTypeCode>EC</DerivativeTypeCode><TradePrice>12.5</TradePrice><TradeSize>100</TradeSize>"
                    + "<Buyer><BankCode>BANKONE</BankCode><Bic>BKONFRPPXXX</Bic><Trader>Alice Martin</Trader></Buyer><Seller><BankCode>BANKTWO</BankCode><Trader>Bob Smith</Trader></Seller>"
                    + "<TradeLegs><TradeLeg><Rank>1</Rank><DerivativeClassCode>E</DerivativeClassCode><DerivativeTypeCode>C</DerivativeTypeCode><ExpiryDate>2027-03-19</ExpiryDate><Strike>4500</Strike><Multiplier>1</Multiplier></TradeLeg></TradeLegs></Deal>");
                // The OK reply comes before the row count is checked, so the new trade is expected
                // in the list at once, with no wait.
                Assert.Equal("OK", UtsTcpMessage.ReceiveMessage(socket));
            }
            Assert.Equal(before + 1, ClientDriver.OnUi(client.MainWindow, () => client.MainWindow.TradeListTableManager.DataTable.Rows.Count));
            TradeManager trade = client.FocusedTrade();
            ClientDriver.OnUi(client.MainWindow, () =>
            {
                var productTypeSelecting = trade.DocumentTypeInstance._ProductTypeSelecting_;
                Assert.False(string.IsNullOrEmpty(trade.Info__BrokerTradeId));
                Assert.Equal("Equity Index Option", productTypeSelecting.ProductTypeName.Value);
                Assert.Equal(".STOXX50E", productTypeSelecting._MasterAgreementSelecting_._EQ_.ReutersCode.Value);
                // The option's own values, which its rules read from the deal.
                Assert.Equal("100 [EC 2027-03-19 4500] @ 12.5", trade.Info__DealDescription);
                // Party A is checked by the buyer's BIC and party B by the seller's bank code,
                // since the seller was sent without a BIC.
                Assert.Equal(new[] { "BKONFRPPXXX", "Alice Martin", "BANKTWO", "Bob Smith" }, new[] { productTypeSelecting._PartyA_._Party_.LegalEntityBIC.Value, productTypeSelecting._PartyA_._Party_.TraderName.Value, productTypeSelecting._PartyB_._Party_.BankCode.Value, productTypeSelecting._PartyB_._Party_.TraderName.Value });
                return true;
            });
        }

        [Fact]
        public void Refresh_ReadsTheServersReferenceDataAgain_ATraderAddedOnTheServerIsOffered()
        {
            const string trader = "Carol Refresh";
            // Inserted straight into the server database, so only a read from the server can bring
            // it to the client; the finally deletes it so the Trader table is as before for other
            // tests.
            MwAccessServerFixture.Execute("INSERT INTO Trader (BankCode, Name) VALUES (@Bank, @Name)", Tuple.Create("@Bank", (object)"BANKTWO"), Tuple.Create("@Name", (object)trader));
            try
            {
                // Not offered before the click, so its later appearance comes from the Refresh.
                Assert.False(ClientDriver.OnUi(client.MainWindow, () => client.MainWindow.TraderActivity_EQDataSet.Trader.Any(t => t.Name == trader)));
                Assert.True(client.Click("barButtonItemRefresh"));
                Assert.True(client.WaitUntil(mainForm => mainForm.TraderActivity_EQDataSet.Trader.Any(t => t.Name == trader), 60));
            }
            finally
            {
                MwAccessServerFixture.Execute("DELETE FROM Trader WHERE Name = @Name", Tuple.Create("@Name", (object)trader));
            }
        }
    }
}
