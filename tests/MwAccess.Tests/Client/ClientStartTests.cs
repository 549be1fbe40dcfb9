using System;
using MwAccess.Tests.Server;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.Server;
using Xunit;

namespace MwAccess.Tests.Client
{
    /// <summary>
    /// The client's start, one client as Program.Main runs it: the login window, refused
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

        [Fact]
        public void Login_RefusesWhatTheServerRefuses_ThenOpensTheMainWindowWithTheServersLists_AndClosingItDisconnects()
        {
            // The other tests' trades and trade sets are fragments (a trade of a few FpML fields, a trade-set data set
            // of a lone Trade row), not trades that the client's rules can open: they are set aside in the database.
            using (var connection = MwAccessServerFixture.OpenDatabase())
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "UPDATE Trade SET IsEnabled = 0 WHERE BrokerLoginCode = @Login; DELETE FROM TradeSet WHERE BrokerLoginCode = @Login";
                command.Parameters.AddWithValue("@Login", MwAccessServerFixture.SeededLogin);
                command.ExecuteNonQuery();
            }
            IMwAccessService service = fixture.CreateChannel();
            ClientSession session = MwAccessServerFixture.Connect(service).ClientSession;
            LoginPackageDelta loginPackage = service.GetLoginPackageDelta(session, new LoginDeltaRequest());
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
