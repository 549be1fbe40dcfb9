using System;
using MwAccess.Tests.Server;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.Server;
using Xunit;

namespace MwAccess.Tests.Client
{
    /// <summary>
    /// The client's start (issue 8), one client as Program.Main runs it: the login window, refused
    /// logins, then the seeded login on the server that the tests host (server name "Production"
    /// of the tests' server list), the main window with the server's trades and trade sets, and the
    /// disconnection when it closes. The client turns the server's debug mode off for a server
    /// reached over http, so the password is checked with the helper program
    /// (stubs/MarkitwireApiService).
    /// </summary>
    [Collection("MwAccessServer")]
    public class ClientStartTests
    {
        private readonly MwAccessServerFixture fixture;

        public ClientStartTests(MwAccessServerFixture fixture)
        {
            this.fixture = fixture;
        }

        private static string date(System.Xml.XmlDocument info)
        {
            return info.SelectSingleNode("XML/CreationDateYear").InnerText + "-" + info.SelectSingleNode("XML/CreationDateMonth").InnerText
                + "-" + info.SelectSingleNode("XML/CreationDateDay").InnerText;
        }

        [Fact]
        public void Login_RefusesWhatTheServerRefuses_ThenOpensTheMainWindowWithTheServersLists_AndClosingItDisconnects()
        {
            // The seeded login starts without active trades (other tests' trades are deleted through
            // the server: those saved by CreateTrade/CreateTradeSet have the server's state
            // ST_Unknown, which the client's trade rules and menu can't show yet).
            IMwAccessService service = fixture.CreateChannel();
            ClientSession session = MwAccessServerFixture.Connect(service).ClientSession;
            LoginPackageDelta loginPackage = service.GetLoginPackageDelta(session, new LoginDeltaRequest());
            foreach (TradePackage trade in loginPackage.TradePackages ?? new TradePackage[0])
                service.DeleteTrade(session, date(trade.Info), int.Parse(trade.Info.SelectSingleNode("XML/BrokerSpecificIntradayTradeId").InnerText));
            foreach (TradeSetPackage tradeSet in loginPackage.TradeSetPackages ?? new TradeSetPackage[0])
                service.DeleteTradeSet(session, date(tradeSet.Info), tradeSet.Info.SelectSingleNode("XML/BrokerSpecificIntradayTradeSetId").InnerText);
            loginPackage = service.GetLoginPackageDelta(session, new LoginDeltaRequest());
            int serverTrades = loginPackage.TradePackages?.Length ?? 0;
            int serverTradeSets = loginPackage.TradeSetPackages?.Length ?? 0;
            service.Disconnect(session);

            ClientDriver client = new ClientDriver();
            try
            {
                client.Start("Production");

                // The server's refusals reach the error dialog; the login window stays.
                Assert.True(client.SignIn(MwAccessServerFixture.SeededLogin, "not-the-password"));
                Assert.Contains("Invalid login or password for user 'broker1'", client.WaitForErrorAndClose(60));
                Assert.False(client.IsOpen("MainForm"));
                Assert.True(client.SignIn("", ""));
                Assert.Contains("No firm code found for ''", client.WaitForErrorAndClose(60));
                Assert.False(client.IsOpen("MainForm"));

                Assert.True(client.SignIn(MwAccessServerFixture.SeededLogin, MwAccessServerFixture.SeededPassword));
                string[][] lists = client.WaitForMainWindowLists(120);
                Assert.NotNull(lists);
                Assert.False(client.IsOpen("MarkitError"));
                Assert.Equal(true, ServerConnectionTests.QueryLogin("IsLogged"));
                Assert.Equal(serverTrades, lists[0].Length);
                Assert.Equal(serverTradeSets, lists[1].Length);
                // The trade list is what its grid shows.
                Assert.Equal(lists[0].Length.ToString(), lists[2][0]);

                Assert.True(client.CloseMainWindowAndWaitForTheEnd(30));
                Assert.Equal(false, ServerConnectionTests.QueryLogin("IsLogged"));
            }
            finally
            {
                client.CloseAll();
                MwAccessServer.isTradeVariabilityDebug = true;
            }
        }
    }
}
