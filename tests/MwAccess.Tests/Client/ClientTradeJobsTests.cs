using System;
using System.Data;
using System.Linq;
using System.Reflection;
using DevExpress.XtraEditors;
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

        private TradeManager focusedTrade()
        {
            return ClientDriver.OnUi(client.MainWindow, () => client.Field<TradeManager>("focusedTradeManager"));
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
            TradeManager trade = focusedTrade();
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

            Assert.True(client.Click("barButtonItem_Save"));
            Assert.True(client.WaitUntil(mainForm => listedState(focusedTrade()) == "Saved", 60));

            TradeManager saved = focusedTrade();
            int localId = ClientDriver.OnUi(client.MainWindow, () => saved.Info__BrokerSpecificIntradayTradeId);
            using (var connection = MwAccessServerFixture.OpenDatabase())
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "SELECT XmlInfo, XmlSwbml FROM Trade WHERE BrokerLoginCode = @Login AND LocalId = @Id AND IsEnabled = 1";
                command.Parameters.AddWithValue("@Login", MwAccessServerFixture.SeededLogin);
                command.Parameters.AddWithValue("@Id", localId);
                using (var reader = command.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.Equal("Saved_NeverSentYet", ServerSamples.Field(reader.GetString(0), "TradeState"));
                    Assert.Contains(".STOXX50E", reader.GetString(1));
                }
            }
        }
    }
}
