using System;
using MwAccess.Tests.Server;
using Norrizo.MwAccess.Server;

namespace MwAccess.Tests.Client
{
    /// <summary>
    /// One client of a test class, started as Program.Main runs it and signed in with the seeded login on
    /// the server that the tests host; its main window is open for the tests of the class, and closed
    /// after them.
    /// </summary>
    public sealed class SignedInClient : IDisposable
    {
        public ClientDriver Client { get; } = new ClientDriver();

        public SignedInClient()
        {
            Client.Start("Production");
            if (!Client.SignIn(MwAccessServerFixture.SeededLogin, MwAccessServerFixture.SeededPassword) || Client.WaitForMainWindowLists(120) == null)
            {
                Client.CloseAll();
                throw new InvalidOperationException("The client did not open its main window.");
            }
            // The tests begin once the poller's first poll is answered (the server's Poll holds the login's lock
            // while it asks the helper program, which the trade jobs' server calls wait on).
            Client.WaitUntil(mainForm => Client.Field<Guid>("pollerLastMwSession") != Guid.Empty, 60);
        }

        public void Dispose()
        {
            Client.CloseAll();
            MwAccessServer.isTradeVariabilityDebug = true;
        }
    }
}
