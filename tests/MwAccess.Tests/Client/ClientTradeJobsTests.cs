using System;
using System.Data;
using System.Linq;
using System.Reflection;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using System.Windows.Forms;
using MwAccess.Tests.Server;
using Norrizo.MwAccess.Client;
using Norrizo.MwAccess.TradeVariability;
using Xunit;

namespace MwAccess.Tests.Client
{
    /// <summary>
    /// The trade jobs of the main window's ribbon (issue 9), run as the user runs them on the client of the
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

        private string listedState(TradeManager trade)
        {
            return ClientDriver.OnUi(client.MainWindow, () => (string)trade.DataRow[TradeListTableManager.ColumnName_TradeState]);
        }

        /// <summary>
        /// Types the text into the control of the trade's property (a typed property of its rules) as the user
        /// does, and leaves the control.
        /// </summary>
        private void typeIn(object typedProperty, string text)
        {
            const BindingFlags fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            object propertyInstance = null;
            for (Type type = typedProperty.GetType(); propertyInstance == null && type != null; type = type.BaseType)
                propertyInstance = (type.GetField("PropertyInstance", fields) ?? type.GetField("propertyInstance_WithValue", fields))?.GetValue(typedProperty);
            BaseEdit editor = null;
            for (Type type = propertyInstance.GetType(); editor == null && type != null; type = type.BaseType)
                editor = type.GetFields(fields | BindingFlags.DeclaredOnly).Where(f => typeof(BaseEdit).IsAssignableFrom(f.FieldType))
                    .Select(f => (BaseEdit)f.GetValue(propertyInstance)).FirstOrDefault(e => e != null);
            ClientDriver.OnUi(client.MainWindow, () =>
            {
                editor.EditValue = text;
                return client.MainWindow.ValidateChildren(ValidationConstraints.None);
            });
        }

        /// <summary>
        /// A new trade made with Create, its product and underlying typed in.
        /// </summary>
        private TradeManager createTrade(string productTypeName, string ric)
        {
            int before = ClientDriver.OnUi(client.MainWindow, () => client.MainWindow.TradeListTableManager.DataTable.Rows.Count);
            Assert.True(client.Click("barButtonItem_Create"));
            Assert.True(client.WaitUntil(mainForm => mainForm.TradeListTableManager.DataTable.Rows.Count == before + 1, 30));
            TradeManager trade = client.FocusedTrade();
            typeIn(trade.DocumentTypeInstance._ProductTypeSelecting_.ProductTypeName, productTypeName);
            typeIn(trade.DocumentTypeInstance._ProductTypeSelecting_._MasterAgreementSelecting_._EQ_.ReutersCode, ric);
            return trade;
        }

        [Fact]
        public void Create_ThenSave_StoresTheTypedTradeOnTheServer_AndListsItSaved()
        {
            TradeManager trade = createTrade("Equity Index Option", ".STOXX50E");
            Assert.Equal("Creating", listedState(trade));
            Assert.Equal("EQ_OP_IN", ClientDriver.OnUi(client.MainWindow, () => trade.DocumentTypeInstance._ProductTypeSelecting_.MasterAgreementSelectingModeCode.Value));

            TradeManager saved = save();
            string[] stored = storedTrade(ClientDriver.OnUi(client.MainWindow, () => saved.Info__BrokerSpecificIntradayTradeId));
            Assert.Equal("Saved_NeverSentYet", ServerSamples.Field(stored[0], "TradeState"));
            Assert.Contains(".STOXX50E", stored[1]);
            // The trade's pages still miss mandatory values (parties, deal): it can't be sent yet.
            Assert.False(client.Click("barButtonItem_SendToMarkitServ"));
        }

        [Fact]
        public void Delete_OfASavedTrade_AfterTheConfirmation_RemovesItFromTheServerAndTheList()
        {
            createTrade("Equity Index Option", ".STOXX50E");
            TradeManager saved = save();
            int localId = ClientDriver.OnUi(client.MainWindow, () => saved.Info__BrokerSpecificIntradayTradeId);
            Assert.NotNull(storedTrade(localId));

            Assert.True(client.Click("barButtonItem_Delete"));
            Assert.Contains("Do you really want to delete Trade", client.AnswerMessageBox(DialogResult.Yes, 30));
            Assert.True(client.WaitUntil(mainForm => saved.DataRow.RowState == DataRowState.Detached, 30));
            Assert.Null(storedTrade(localId));
        }

        [Fact]
        public void Clone_OfTheFocusedTrade_AddsANewTradeOfTheSameProductAndUnderlying_NotSavedYet()
        {
            TradeManager original = createTrade("Equity Index Option", ".STOXX50E");
            int before = ClientDriver.OnUi(client.MainWindow, () => client.MainWindow.TradeListTableManager.DataTable.Rows.Count);

            Assert.True(client.Click("barButtonItem_Clone"));
            Assert.True(client.WaitUntil(mainForm => mainForm.TradeListTableManager.DataTable.Rows.Count == before + 1, 30));
            TradeManager clone = client.FocusedTrade();
            Assert.NotSame(original, clone);
            Assert.Equal("Creating", listedState(clone));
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
            createTrade("Equity Index Option", ".STOXX50E");
            TradeManager saved = save();
            typeIn(saved.DocumentTypeInstance._ProductTypeSelecting_._MasterAgreementSelecting_._EQ_.ReutersCode, ".SPX");
            Assert.Equal(".SPX", ClientDriver.OnUi(client.MainWindow, () => saved.DocumentTypeInstance._ProductTypeSelecting_._MasterAgreementSelecting_._EQ_.ReutersCode.Value));

            Assert.True(client.Click("barButtonItem_Discard"));
            Assert.Contains("Do you really want to discard", client.AnswerMessageBox(DialogResult.Yes, 30));
            Assert.True(client.WaitUntil(mainForm => client.FocusedTrade().DocumentTypeInstance._ProductTypeSelecting_._MasterAgreementSelecting_._EQ_.ReutersCode.Value == ".STOXX50E", 30));
        }

        [Fact]
        public void CreateTradeSet_ThenSave_StoresTheNewTradeSetOnTheServer()
        {
            try
            {
                ClientDriver.OnUi(client.MainWindow, () => client.Field<XtraTabControl>("xtraTabControl_Main").SelectedTabPage = client.Field<XtraTabPage>("xtraTabPage_TradeSets"));
                int before = ClientDriver.OnUi(client.MainWindow, () => client.MainWindow.TradeSetListTableManager.DataTable.Rows.Count);
                Assert.True(client.Click("barButtonItem_Create"));
                Assert.True(client.WaitUntil(mainForm => mainForm.TradeSetListTableManager.DataTable.Rows.Count == before + 1, 30));
                string localId = ClientDriver.OnUi(client.MainWindow, () => client.Field<TradeSetManager>("focusedTradeSetManager").BrokerSpecificIntradayTradeSetId);

                Assert.True(client.Click("barButtonItem_Save"));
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
                waitForTheEndOfTheSave();
            }
            finally
            {
                ClientDriver.OnUi(client.MainWindow, () => client.Field<XtraTabControl>("xtraTabControl_Main").SelectedTabPage = client.Field<XtraTabPage>("xtraTabPage_Trades"));
            }
        }

        [Fact]
        public void Refresh_ReadsTheServersReferenceDataAgain_ATraderAddedOnTheServerIsOffered()
        {
            const string trader = "Carol Refresh";
            MwAccessServerFixture.Execute("INSERT INTO Trader (BankCode, Name) VALUES ('BANKTWO', @Name)", Tuple.Create("@Name", (object)trader));
            try
            {
                Assert.False(ClientDriver.OnUi(client.MainWindow, () => client.MainWindow.TraderActivity_EQDataSet.Trader.Any(t => t.Name == trader)));
                Assert.True(client.Click("barButtonItemRefresh"));
                Assert.True(client.WaitUntil(mainForm => mainForm.TraderActivity_EQDataSet.Trader.Any(t => t.Name == trader), 60));
            }
            finally
            {
                MwAccessServerFixture.Execute("DELETE FROM Trader WHERE Name = @Name", Tuple.Create("@Name", (object)trader));
            }
        }

        /// <summary>
        /// Saves the focused trade with the ribbon's Save; the trade as listed once saved.
        /// </summary>
        private TradeManager save()
        {
            Assert.True(client.Click("barButtonItem_Save"));
            Assert.True(client.WaitUntil(mainForm => listedState(client.FocusedTrade()) == "Saved", 60));
            waitForTheEndOfTheSave();
            return client.FocusedTrade();
        }

        /// <summary>
        /// Waits until the Save handler unlocks the window (then refreshes the ribbon, in the same message).
        /// </summary>
        private void waitForTheEndOfTheSave()
        {
            Assert.True(client.WaitUntil(mainForm => client.Field<Control>("xtraTabControl_Main").Enabled, 60));
            ClientDriver.OnUi(client.MainWindow, () => true);
        }

        /// <summary>
        /// The info and SWBML documents that the server holds for the trade of that local id (null when it holds none).
        /// </summary>
        private string[] storedTrade(int localId)
        {
            using (var connection = MwAccessServerFixture.OpenDatabase())
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "SELECT XmlInfo, XmlSwbml FROM Trade WHERE BrokerLoginCode = @Login AND LocalId = @Id AND IsEnabled = 1";
                command.Parameters.AddWithValue("@Login", MwAccessServerFixture.SeededLogin);
                command.Parameters.AddWithValue("@Id", localId);
                using (var reader = command.ExecuteReader())
                    return reader.Read() ? new[] { reader.GetString(0), reader.GetString(1) } : null;
            }
        }
    }
}
