using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using MwAccess.Tests.Server;
using Norrizo.MwAccess.Client;
using Norrizo.MwAccess.DataSetFactory;
using Xunit;

namespace MwAccess.Tests.Client
{
    /// <summary>
    /// The legs of a trade set on the main window's "Trade Sets" page (issue 9): the option legs' grid, the swap
    /// tabs' Add/Remove, the Delta-Cross pages, and the legs' trades as the hosted server stores them.
    /// </summary>
    [Collection("MwAccessServer")]
    public class ClientTradeSetLegsTests : IClassFixture<SignedInClient>
    {
        private const string options = "gridView_TradeSet_EQ_Options";
        private readonly ClientDriver client;

        public ClientTradeSetLegsTests(MwAccessServerFixture fixture, SignedInClient signedIn)
        {
            client = signedIn.Client;
        }

        [Fact]
        public void OptionLegs_TypedInTheGrid_GiveTheComputedQuantitiesAndPrices_AndANegativePriceIsRefused()
        {
            onTradeSetsPage(() =>
            {
                TradeSetManager tradeSet = tradeSetWithOptionLegs(".STOXX50E");
                page("xtraTabPage_TradeSet_EQ_Options");
                type("textEdit_TradeSet_EQ_TradeOption_Quantity", 1000m);
                TradeSet_EQ_DataSet.TradeOptionRow[] legs = ui(() => tradeSet.EQ_Trades_DataSet.TradeOption.OrderBy(r => r.Id).ToArray());
                Assert.Equal(ui(() => legs.Select(l => (long)(1000 * Math.Abs(l.Multiplier))).ToArray()), ui(() => legs.Select(l => l.NumberOfOptions).ToArray()));

                Assert.Null(typeInCell(options, 0, "PricePerOption", "2.5"));
                Assert.Null(typeInCell(options, 1, "PricePerOption", "1"));
                decimal expected = ui(() => legs.Sum(l => l.Multiplier * l.PricePerOption));
                Assert.Equal(expected, ui(() => tradeSet.EQ_TradeOption_Price.ValueDecimal));
                Assert.Equal("The PricePerOption must be a POSITIVE value.", typeInCell(options, 0, "PricePerOption", "-1"));
                Assert.Equal(2.5m, ui(() => legs[0].PricePerOption));
                Assert.Equal("the 'Number of Option' cannot be a negative number.", typeInCell(options, 1, "NumberOfOptions", "-5"));
                save(tradeSet);
            });
        }

        [Fact]
        public void SwapTabs_Add_MakesALegTradeOfTheSet_AndRemove_DeletesIt()
        {
            onTradeSetsPage(() =>
            {
                TradeSetManager tradeSet = tradeSetWithOptionLegs(".STOXX50E");
                string setId = ui(() => tradeSet.BrokerSpecificIntradayTradeSetId);
                foreach (string kind in new[] { "VarSwap", "DivSwap", "EquitySwap" })
                {
                    string view = "gridView_TradeSet_EQ_Trade" + kind;
                    page(kind == "VarSwap" ? "xtraTabPage_TradeSet_EQ_VarSwaps" : kind == "DivSwap" ? "xtraTabPage_TradeSet_EQ_DividendSwaps" : "xtraTabPage_TradeSet_EQ_EquitySwaps");
                    int trades = ui(() => client.MainWindow.TradeListTableManager.DataTable.Rows.Count);
                    click("simpleButton_TradeSet_EQ_Trade" + kind + "_Add");
                    DataRow leg = ui(() => client.Field<GridView>(view).GetDataRow(0));
                    Assert.NotNull(leg);
                    int tradeId = ui(() => (int)leg["BrokerSpecificIntradayTradeId"]);
                    DataRow listed = ui(() => client.MainWindow.TradeListTableManager.DataTable.Rows.Cast<DataRow>().Single(r => (int)r[TradeListTableManager.ColumnName_BrokerSpecificIntradayTradeId] == tradeId));
                    Assert.Equal(setId, ui(() => listed[TradeListTableManager.ColumnName_BrokerSpecificIntradayTradeSetId]));

                    ui(() => client.Field<GridView>(view).FocusedRowHandle = 0);
                    click("simpleButton_TradeSet_EQ_Trade" + kind + "_Remove");
                    Assert.Null(ui(() => client.Field<GridView>(view).GetDataRow(0)));
                    Assert.Equal(trades, ui(() => client.MainWindow.TradeListTableManager.DataTable.Rows.Count));
                }
                save(tradeSet);
            });
        }

        //===================================================================== helpers

        /// <summary>
        /// A new trade set of the equity market on that underlying, its 2 option legs made by the "Call ratio" strategy.
        /// </summary>
        private TradeSetManager tradeSetWithOptionLegs(string ric)
        {
            int before = ui(() => client.MainWindow.TradeSetListTableManager.DataTable.Rows.Count);
            Assert.True(client.Click("barButtonItem_Create"));
            Assert.True(client.WaitUntil(mainForm => mainForm.TradeSetListTableManager.DataTable.Rows.Count == before + 1, 30));
            TradeSetManager tradeSet = ui(() => client.Field<TradeSetManager>("focusedTradeSetManager"));
            type("comboBoxEdit_TradeSet_MarketName", "Equity Derivatives");
            page("xtraTabPage_TradeSet_EQ_Underlying");
            type("textEdit_TradeSet_EQ_Underlying_ReutersCode", ric);
            page("xtraTabPage_TradeSet_EQ_Selecting");
            type("comboBoxEdit_TradeSet_EQ_DerivativeClass", "American Options");
            type("comboBoxEdit_TradeSet_EQ_Legs", "2");
            type("comboBoxEdit_TradeSet_EQ_StrategyName", "Call ratio");
            Assert.Equal(2, ui(() => tradeSet.TradeManagers.Count));
            return tradeSet;
        }

        /// <summary>
        /// Types the text into the cell of the grid's row as the user does (focus, edit, leave the cell); the text of
        /// the message that refuses it, or null.
        /// </summary>
        private string typeInCell(string gridView, int row, string fieldName, string text)
        {
            bool done = false;
            client.MainWindow.BeginInvoke(new Action(() =>
            {
                GridView view = client.Field<GridView>(gridView);
                view.FocusedRowHandle = row;
                view.FocusedColumn = view.Columns[fieldName];
                DataGridView grid = view.GridControl.Controls.OfType<DataGridView>().Single();
                grid.BeginEdit(true);
                grid.EditingControl.Text = text;
                grid.EndEdit();
                done = true;
            }));
            DateTime end = DateTime.UtcNow.AddSeconds(30);
            while (!done && DateTime.UtcNow < end)
            {
                if (client.IsOpen("MessageBoxForm"))
                    return client.AnswerMessageBox(DialogResult.OK, 1);
                System.Threading.Thread.Sleep(100);
            }
            Assert.True(done);
            return null;
        }

        private T ui<T>(Func<T> function)
        {
            return ClientDriver.OnUi(client.MainWindow, function);
        }

        private void type(string field, object value)
        {
            ui(() =>
            {
                client.Field<BaseEdit>(field).EditValue = value;
                return client.MainWindow.ValidateChildren(ValidationConstraints.None);
            });
        }

        private void page(string tabPageField)
        {
            ui(() => client.Field<XtraTabControl>("xtraTabControl_TradeSetDescription").SelectedTabPage = client.Field<XtraTabPage>(tabPageField));
        }

        private void click(string buttonField)
        {
            ui(() => { client.Field<SimpleButton>(buttonField).PerformClick(); return true; });
        }

        private void onTradeSetsPage(Action test)
        {
            try
            {
                ui(() => client.Field<XtraTabControl>("xtraTabControl_Main").SelectedTabPage = client.Field<XtraTabPage>("xtraTabPage_TradeSets"));
                test();
            }
            finally
            {
                ui(() => client.Field<XtraTabControl>("xtraTabControl_Main").SelectedTabPage = client.Field<XtraTabPage>("xtraTabPage_Trades"));
            }
        }

        /// <summary>
        /// Saves with the ribbon's Save; the info the server then holds for the trade set.
        /// </summary>
        private string save(TradeSetManager tradeSet)
        {
            string localId = ui(() => tradeSet.BrokerSpecificIntradayTradeSetId), before = storedInfo(localId);
            Assert.True(client.Click("barButtonItem_Save"));
            Assert.True(client.WaitUntil(mainForm => storedInfo(localId) != before, 60));
            client.WaitForTheEndOfTheSave();
            return storedInfo(localId);
        }

        private static string storedInfo(string localId)
        {
            using (var connection = MwAccessServerFixture.OpenDatabase())
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "SELECT XmlInfo FROM TradeSet WHERE BrokerLoginCode = @Login AND LocalId = @Id AND IsEnabled = 1";
                command.Parameters.AddWithValue("@Login", MwAccessServerFixture.SeededLogin);
                command.Parameters.AddWithValue("@Id", localId);
                return command.ExecuteScalar() as string;
            }
        }
    }
}
