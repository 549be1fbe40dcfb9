using System.Windows.Forms;
using MwAccess.Tests.Server;
using Xunit;

namespace MwAccess.Tests.Client
{
    /// <summary>
    /// The main window's auto-shutdown timer: it closes the window once the server's poll says that the
    /// same login connected elsewhere. It closes the window, so it has a client of its own.
    /// </summary>
    [Collection("MwAccessServer")]
    public class ClientAutoShutdownTests : IClassFixture<SignedInClient>
    {
        private readonly MwAccessServerFixture fixture;
        private readonly ClientDriver client;

        public ClientAutoShutdownTests(MwAccessServerFixture fixture, SignedInClient signedIn)
        {
            this.fixture = fixture;
            client = signedIn.Client;
        }

        [Fact]
        public void TheSameLoginConnectedElsewhere_ClosesTheWindowWithAMessage()
        {
            ClientDriver.OnUi(client.MainWindow, () => client.Field<Timer>("timerAutoShutdown").Interval = 1000);
            MwAccessServerFixture.Connect(fixture.CreateChannel());

            Assert.Contains("same login is in use elsewhere", client.AnswerMessageBox(DialogResult.OK, 60));
            for (int i = 0; i < 100 && client.IsOpen("MainForm"); i++)
                System.Threading.Thread.Sleep(200);
            Assert.False(client.IsOpen("MainForm"));
        }
    }
}
