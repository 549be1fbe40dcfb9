/*
 * Seeds the server database with one accepted trade dated the day before the server's operation
 * date, then signs a client in, and checks that the client holds the trade but lists it in the
 * grid only while Show previous is down. The class fixture is built once for this class, and its
 * Dispose releases the signed-in client.
 */
using System;
using System.Data;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using MwAccess.Tests.Server;
using Norrizo.MwAccess.Client;
using MwAccess.Tests.TradeVariability;
using Norrizo.MwAccess.Server;
using Xunit;

namespace MwAccess.Tests.Client
{
    /// <summary>
    /// The client of ClientShowPreviousTests: it signs in once the server holds an accepted trade of the day before
    /// (the login package brings the trades of the last days; Refresh doesn't reload them).
    /// </summary>
    public sealed class SignedInClientWithAPreviousTrade : IDisposable
    {
        /// <summary>
        /// The id that the seeded row and its info document carry, and the one the grid check looks
        /// for.
        /// </summary>
        public const string BrokerTradeId = "ROO.PREVIOUS.900";
        public SignedInClient SignedIn { get; }

        public SignedInClientWithAPreviousTrade()
        {
            // The documents of a trade as the client writes them for a new one (TradeDocuments), accepted the day before.
            DateTime previousDay = MwAccessServer.CurrentOperationDate.AddDays(-1);
            TradeDocuments trade = new TradeDocuments(null, "AcceptedByBothParties");
            // Each name must already be a node under XML in the info document, or InnerText is set
            // on a null result and throws; month and day keep two digits, e.g. 03 and 05.
            foreach (var (name, value) in new[] { ("BrokerName", MwAccessServerFixture.SeededLogin), ("BrokerSpecificIntradayTradeId", "900"), ("BrokerTradeId", BrokerTradeId),
                ("CreationDateYear", previousDay.ToString("yyyy")), ("CreationDateMonth", previousDay.ToString("MM")), ("CreationDateDay", previousDay.ToString("dd")) })
                trade.Info.SelectSingleNode("XML/" + name).InnerText = value;
            // CreationDate is the same previous day as yyyy-MM-dd text, and LocalId 900 matches
            // the intraday id written into the info.
            MwAccessServerFixture.Execute("INSERT INTO Trade (CreationDate, BrokerageFirmCode, BrokerLoginCode, LocalId, XmlInfo, XmlRecipients, XmlSwbml, TradeState, BrokerTradeId, IsEnabled)"
                + " VALUES (@Date, @Firm, @Login, @Id, @Info, @Recipients, @Swbml, @State, @BrokerTradeId, @Enabled)",
                Tuple.Create("@Date", (object)previousDay.ToString("yyyy-MM-dd")), Tuple.Create("@Firm", (object)MwAccessServerFixture.SeededFirm),
                Tuple.Create("@Id", (object)900), Tuple.Create("@State", (object)"AcceptedByBothParties"), Tuple.Create("@Enabled", (object)1),
                Tuple.Create("@Login", (object)MwAccessServerFixture.SeededLogin), Tuple.Create("@Info", (object)trade.Info.OuterXml),
                Tuple.Create("@Recipients", (object)trade.Recipients.OuterXml), Tuple.Create("@Swbml", (object)trade.Swbml.OuterXml),
                Tuple.Create("@BrokerTradeId", (object)BrokerTradeId));
            SignedIn = new SignedInClient();
        }

        public void Dispose()
        {
            SignedIn.Dispose();
        }
    }

    /// <summary>
    /// Show previous: the trade list hides the finished trades of previous days until the check button is down.
    /// </summary>
    [Collection("MwAccessServer")]
    public class ClientShowPreviousTests : IClassFixture<SignedInClientWithAPreviousTrade>
    {
        private readonly ClientDriver client;

        public ClientShowPreviousTests(MwAccessServerFixture fixture, SignedInClientWithAPreviousTrade signedIn)
        {
            client = signedIn.SignedIn.Client;
        }

        private bool isPreviousTradeListed(MainForm mainForm)
        {
            // The grid's DataView enumerates only the rows its filter lets through, so a trade
            // that is held but filtered out is not found; a DBNull id reads as null and never
            // matches.
            return ((DataView)client.Field<GridView>("gridView_TradeList").DataSource).Cast<DataRowView>()
                .Any(row => row[TradeListTableManager.ColumnName_BrokerTradeId] as string == SignedInClientWithAPreviousTrade.BrokerTradeId);
        }

        [Fact]
        public void ShowPrevious_Down_ListsTheAcceptedTradeOfThePreviousDay_Up_HidesIt()
        {
            // Checking the manager's dictionary first shows the trade did arrive with the login,
            // so the hidden state that follows comes from the list view and not from a missing
            // trade.
            Assert.True(ClientDriver.OnUi(client.MainWindow, () => client.MainWindow.TradeListTableManager.TradeManagerDictionary.Values.Any(trade => trade.Info__BrokerTradeId == SignedInClientWithAPreviousTrade.BrokerTradeId)));
            Assert.False(ClientDriver.OnUi(client.MainWindow, () => isPreviousTradeListed(client.MainWindow)));

            Assert.True(client.Click("barButtonItem_ShowPrevious"));
            Assert.True(client.WaitUntil(isPreviousTradeListed, 30));
            Assert.True(client.Click("barButtonItem_ShowPrevious"));
            Assert.True(client.WaitUntil(mainForm => !isPreviousTradeListed(mainForm), 30));
        }
    }
}
