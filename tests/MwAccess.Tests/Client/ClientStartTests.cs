using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MwAccess.Tests.Server;
using Norrizo.MwAccess.Client;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.Server;
using Xunit;

namespace MwAccess.Tests.Client
{
    /// <summary>
    /// The client's start (issue 8): the login window of Program.Main, signing in on the server
    /// that the tests host (server name "Production" of the tests' server list) or on the
    /// in-process one (server name "DEBUG", same database), the main window
    /// with the server's trades and trade sets, and the disconnection when it closes.
    /// Connect checks the password with the helper program (stubs/MarkitwireApiService), as the
    /// client turns the server's debug mode off for a server reached over http.
    /// </summary>
    [Collection("MwAccessServer")]
    public class ClientStartTests
    {
        private readonly MwAccessServerFixture fixture;

        public ClientStartTests(MwAccessServerFixture fixture)
        {
            this.fixture = fixture;
        }

        [Theory]
        [InlineData("Production")]
        [InlineData("DEBUG")]
        public void SeededLogin_OpensTheMainWindowWithTheServersTradesAndTradeSets_AndClosingItDisconnects(string serverName)
        {
            // A trade and a trade set saved beforehand through the server.
            IMwAccessService service = fixture.CreateChannel();
            ClientSession session = MwAccessServerFixture.Connect(service).ClientSession;
            int localId = service.GetMaxLocalIdFromDatabaseForThisUser(session) + 1;
            string brokerTradeId = "CLIENT.START." + localId;
            service.CreateTrade(session, localId, ServerSamples.Trade(localId, brokerTradeId));
            string tradeSetId = "9" + localId;
            service.CreateTradeSet(session, tradeSetId, ServerSamples.TradeSet(tradeSetId, "CLIENT.SET." + localId));
            service.Disconnect(session);

            try
            {
                using (ClientUnderXvfb client = new ClientUnderXvfb(serverName))
                {
                    Form loginForm = ClientUnderXvfb.WaitForForm("LoginForm");
                    Assert.NotNull(loginForm);
                    ClientUnderXvfb.SignIn(loginForm, MwAccessServerFixture.SeededLogin, MwAccessServerFixture.SeededPassword);

                    MainForm mainForm = (MainForm)ClientUnderXvfb.WaitForForm("MainForm");
                    Assert.Null(ClientUnderXvfb.FindOpenForm("MarkitError"));
                    Assert.NotNull(mainForm);
                    Assert.Equal(true, ServerConnectionTests.QueryLogin("IsLogged"));

                    string[] brokerIds = ClientUnderXvfb.OnUi(mainForm, () => mainForm.TradeListTableManager.DataTable.Rows.Cast<DataRow>()
                        .Select(r => r[TradeListTableManager.ColumnName_BrokerTradeId] as string).ToArray());
                    Assert.Contains(brokerTradeId, brokerIds);
                    string[] tradeSetIds = ClientUnderXvfb.OnUi(mainForm, () => mainForm.TradeSetListTableManager.DataTable.Rows.Cast<DataRow>()
                        .Select(r => r[TradeSetListTableManager.ColumnName_BrokerSpecificIntradayTradeSetId] as string).ToArray());
                    Assert.Contains(tradeSetId, tradeSetIds);
                    // The lists are shown by the grids of the two tabs.
                    Assert.Equal(brokerIds.Length, ClientUnderXvfb.OnUi(mainForm, () =>
                        ((DataView)((DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)ClientUnderXvfb.Find(mainForm, "gridControl_TradeList")).MainView).DataSource).Count));

                    ClientUnderXvfb.OnUi(mainForm, () => mainForm.Close());
                    Assert.True(client.HasEnded(30));
                    Assert.Equal(false, ServerConnectionTests.QueryLogin("IsLogged"));
                }
            }
            finally
            {
                MwAccessServer.isTradeVariabilityDebug = true;
            }
        }

        [Theory]
        [InlineData("broker1", "not-the-password", "Invalid login or password for user 'broker1'")]
        [InlineData("", "", "No firm code found for ''")]
        public void RefusedLogin_ShowsTheServersReasonInTheErrorDialog_AndOpensNoMainWindow(string login, string password, string reason)
        {
            try
            {
                using (ClientUnderXvfb client = new ClientUnderXvfb("Production"))
                {
                    Form loginForm = ClientUnderXvfb.WaitForForm("LoginForm");
                    ClientUnderXvfb.SignIn(loginForm, login, password);

                    MarkitError errorDialog = (MarkitError)ClientUnderXvfb.WaitForForm("MarkitError");
                    Assert.NotNull(errorDialog);
                    Assert.Contains(reason, ClientUnderXvfb.OnUi(errorDialog, () => errorDialog.ErrorMessage));
                    Assert.Null(ClientUnderXvfb.FindOpenForm("MainForm"));
                    // The login window stays for another try.
                    Assert.NotNull(ClientUnderXvfb.FindOpenForm("LoginForm"));
                }
            }
            finally
            {
                MwAccessServer.isTradeVariabilityDebug = true;
            }
        }
    }
}
