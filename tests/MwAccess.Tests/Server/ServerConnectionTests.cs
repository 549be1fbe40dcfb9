/*
 * Checks the server's own sign-in and session handling: each test opens a channel, connects as the
 * seeded login or an unknown one, and checks the session's fields, the refusal of forged or
 * out-of-date sessions, replacement by a newer login, the disconnect-all key and log folder
 * browsing. QueryLogin reads one column of the seeded login's MwAccessLogin row straight from the
 * fixture's SQLite database, so the login row can be compared with what the service calls did.
 */
using System;
using System.ServiceModel;
using Mono.Data.Sqlite;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.Server;
using Xunit;

namespace MwAccess.Tests.Server
{
    /// <summary>
    /// Shares the server fixture's collection, so xUnit does not run these tests alongside the
    /// other classes that use the same server.
    /// </summary>
    [Collection("MwAccessServer")]
    public class ServerConnectionTests
    {
        private readonly MwAccessServerFixture fixture;

        public ServerConnectionTests(MwAccessServerFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Returns the column's value from the seeded login's row as the SQLite provider gives it,
        /// or null when no row matches; callers pass fixed column names.
        /// </summary>
        internal static object QueryLogin(string column)
        {
            using (SqliteConnection connection = MwAccessServerFixture.OpenDatabase())
            using (SqliteCommand command = new SqliteCommand("SELECT " + column + " FROM MwAccessLogin WHERE Code=@Code", connection))
            {
                command.Parameters.AddWithValue("@Code", MwAccessServerFixture.SeededLogin);
                return command.ExecuteScalar();
            }
        }

        [Fact]
        public void Connect_AsTheSeededLogin_GivesASignedSessionOfItsFirm()
        {
            IMwAccessService service = fixture.CreateChannel();
            ConnectionReply reply = MwAccessServerFixture.Connect(service);

            Assert.Null(reply.FailureReason);
            Assert.Equal(MwAccessServerFixture.SeededFirm, reply.ClientSession.BrokerageFirm);
            Assert.Equal(MwAccessServerFixture.SeededLogin, reply.ClientSession.BrokerName);
            // Both the reply and the session carry the server's operation date.
            Assert.Equal(ServerSamples.OperationDate, reply.TodayOperationDate);
            Assert.Equal(ServerSamples.OperationDate, reply.ClientSession.SessionDate);
            // The session carries a proof that the server later checks; see the forged-session
            // test.
            Assert.NotEmpty(reply.ClientSession.SessionProof);
        }

        [Fact]
        public void Connect_AsALoginTheDatabaseDoesNotHold_IsRefused()
        {
            IMwAccessService service = fixture.CreateChannel();
            FaultException fault = Assert.Throws<FaultException>(() => MwAccessServerFixture.Connect(service, "nobody", "secret"));
            // An unknown login has no firm code, and the server refuses with a fault.
            Assert.Contains("No firm code found for 'nobody'", fault.Message);
        }

        [Fact]
        public void Poll_OfASessionReplacedByANewerLoginOfTheSameUser_TellsItToLogOut()
        {
            IMwAccessService service = fixture.CreateChannel();
            ClientSession older = MwAccessServerFixture.Connect(service).ClientSession;
            // A second sign-in of the same login replaces the first session.
            ClientSession newer = MwAccessServerFixture.Connect(service).ClientSession;

            Assert.True(service.Poll(older).ClientMustLogOut);
            // Further calls from the replaced session return null instead of faulting.
            Assert.Null(service.GetModifiedBrokerDealInfo(older, "D_2026_01_01_ABC"));
            Assert.Null(service.DealGetSWML(older, "4-9", "123"));
            Assert.False(service.Poll(newer).ClientMustLogOut);
        }

        [Fact]
        public void LoginPackage_MarksTheLoginLoggedFromTheCallersAddress_AndDisconnect_LogsItOut()
        {
            IMwAccessService service = fixture.CreateChannel();
            ClientSession session = MwAccessServerFixture.Connect(service).ClientSession;

            // Fetching the login package marks the login as logged in and records the caller's
            // loopback address.
            service.GetLoginPackageDelta(session, new LoginDeltaRequest());
            Assert.Equal(true, QueryLogin("IsLogged"));
            Assert.Equal("127.0.0.1", QueryLogin("IpAddress"));

            service.Disconnect(session);
            Assert.Equal(false, QueryLogin("IsLogged"));
            // Disconnect clears IsLogged and writes a logout time.
            Assert.IsType<DateTime>(QueryLogin("LogoutTime"));
        }

        [Fact]
        public void DisconnectAllSessions_WithAWrongKey_DisconnectsNobody()
        {
            IMwAccessService service = fixture.CreateChannel();
            ClientSession session = MwAccessServerFixture.Connect(service).ClientSession;

            // A wrong key gets "not ok", and the session stays live.
            Assert.Equal("not ok", service.DisconnectAllSessions("wrong key"));
            Assert.False(service.Poll(session).ClientMustLogOut);
        }

        [Theory]
        [InlineData("bankone1", null, "Invalid SessionProof")]
        [InlineData(null, "1999-01-01", "Invalid SessionDate, please relogin.")]
        public void AnOperation_OfAForgedOrOutOfDateSession_IsRefused(string brokerName, string sessionDate, string message)
        {
            IMwAccessService service = fixture.CreateChannel();
            ClientSession session = MwAccessServerFixture.Connect(service).ClientSession;
            // A changed BrokerName no longer matches the session's proof; a null argument keeps
            // the field as the server set it.
            session.BrokerName = brokerName ?? session.BrokerName;
            // A past date keeps the proof valid but fails the date check, which gives the relogin
            // message.
            session.SessionDate = sessionDate ?? session.SessionDate;

            // Any operation runs these checks; this one is simply cheap.
            FaultException fault = Assert.Throws<FaultException>(() => service.GetMaxLocalIdFromDatabaseForThisUser(session));
            Assert.Equal(message, fault.Message);
        }

        [Fact]
        public void GetDirectoryContent_ShowsTheServersLogFolder_AndFileRead_ReadsALogFile()
        {
            IMwAccessService service = fixture.CreateChannel();
            ClientSession session = MwAccessServerFixture.Connect(service).ClientSession;

            // The root lists the Log folder and no other folder.
            Assert.Equal(new[] { "Log" }, service.GetDirectoryContent(session, "").Folders);
            // The log file's name starts with the test run's log name, and exactly one such file
            // must exist.
            string logFile = Assert.Single(service.GetDirectoryContent(session, "Log").Files, f => f.StartsWith("MwAccess.Tests.log"));
            Assert.Contains("MwAccessServer listening on " + fixture.Address, service.FileRead(session, "Log", logFile));
        }

        [Fact]
        public void FileRead_OfAPathLeavingTheLogFolder_IsRefused()
        {
            IMwAccessService service = fixture.CreateChannel();
            ClientSession session = MwAccessServerFixture.Connect(service).ClientSession;

            // A '..' in the file name or in the folder name is refused, and so is a folder other
            // than Log.
            Assert.Throws<FaultException>(() => service.FileRead(session, "Log", "../MwAccess.Tests.db"));
            Assert.Throws<FaultException>(() => service.FileRead(session, "Log/..", "MwAccess.Tests.db"));
            Assert.Throws<FaultException>(() => service.GetDirectoryContent(session, "Rsa"));
        }
    }
}
