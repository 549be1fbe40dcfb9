using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using MwAccess.Tests.Server;
using Norrizo.MwAccess.Client;
using Xunit;

namespace MwAccess.Tests.Client
{
    /// <summary>
    /// The products of the trade form, created from the main window of the class fixture's client: each
    /// opens its own pages, takes a value typed into one of them and is saved on the server and in the local files.
    /// </summary>
    [Collection("MwAccessServer")]
    public class ClientProductsTests : IClassFixture<SignedInClient>
    {
        private readonly ClientDriver client;

        public ClientProductsTests(MwAccessServerFixture fixture, SignedInClient signedIn)
        {
            client = signedIn.Client;
        }

        /// <summary>
        /// Selects the page of the trade's tabs and types the text into its control (then leaves it); false without the page.
        /// </summary>
        private bool typeIntoPage(string pageName, string controlName, string text)
        {
            return ClientDriver.OnUi(client.MainWindow, () =>
            {
                XtraTabControl tabs = client.Field<XtraTabControl>("xtraTabControl_TradeDescription");
                XtraTabPage page = tabs.TabPages.Cast<XtraTabPage>().SingleOrDefault(p => p.Name == pageName);
                if (page == null)
                    return false;
                tabs.SelectedTabPage = page;
                ((BaseEdit)page.Controls.Find(controlName, true).Single()).EditValue = text;
                return client.MainWindow.ValidateChildren(ValidationConstraints.None);
            });
        }

        /// <summary>The typed value stands in the SWBML as stored (a percentage as a fraction).</summary>
        [Theory]
        [InlineData("Equity Index Swap", ".STOXX50E", "EQ_SW_IN", "tabPage__Equity_Swap__Deal", "textEdit__EQ_SW__returnLeg_notional_notionalAmount_Amount", "2500000", "2500000")]
        [InlineData("Equity Share Swap", "SAPG.DE", "EQ_SW_SH", "tabPage__Equity_Swap__Deal", "textEdit__EQ_SW__returnLeg_notional_notionalAmount_Amount", "1500000", "1500000")]
        [InlineData("Equity Index Volatility Swap", ".STOXX50E", "EQ_VO_IN", "tabPage__Equity_VolatilitySwap__Deal", "textEdit__EQ_VO__swVolatilityStrikePrice", "21.5", "21.5")]
        [InlineData("Index Dividend Swap", ".STOXX50E", "EQ_DS_IN", "tabPage__Equity_VarianceSwap__Deal", "textEdit__EQ_EU_DS__DeclaredCashDividendPercentage", "87.5", "0.875")]
        [InlineData("Index Variance Swap", ".STOXX50E", "EQ_VS_IN", "tabPage__Equity_VarianceSwap__Deal", "textEdit__EQ_VS__VegaNotionalAmount", "75000", "75000")]
        public void Create_OpensTheProductsPages_WhoseTypedValueSaveStoresOnTheServerAndInTheLocalFiles(string product, string ric, string modeCode, string page, string control, string typed, string stored)
        {
            TradeManager trade = client.CreateTrade(product, ric);
            Assert.Equal(modeCode, ClientDriver.OnUi(client.MainWindow, () => trade.DocumentTypeInstance._ProductTypeSelecting_.MasterAgreementSelectingModeCode.Value));
            Assert.True(typeIntoPage(page, control, typed));

            TradeManager saved = client.Save();
            string[] onServer = ClientDriver.StoredTrade(ClientDriver.OnUi(client.MainWindow, () => saved.Info__BrokerSpecificIntradayTradeId));
            Assert.Contains("<swbProductType>" + product + "</swbProductType>", onServer[1]);
            Assert.Contains(">" + stored + "<", onServer[1]);

            string folder = ClientDriver.OnUi(client.MainWindow, () => Path.Combine(client.Field<DirectoryInfo>("activeTradesDirectoryInfo").FullName, saved.TradePackage.TradeDirectoryName));
            // swdml.xml is written only for a trade that holds one (a new trade holds none).
            Assert.All(new[] { "info", "swbml", "recipients" }, name => Assert.True(File.Exists(Path.Combine(folder, name + ".xml")), name));
            Assert.Equal("Saved_NeverSentYet", ServerSamples.Field(File.ReadAllText(Path.Combine(folder, "info.xml")), "TradeState"));
            Assert.Contains(">" + stored + "<", File.ReadAllText(Path.Combine(folder, "swbml.xml")));
        }
    }
}
