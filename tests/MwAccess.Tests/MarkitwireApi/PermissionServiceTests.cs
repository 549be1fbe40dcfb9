using System;
using System.Configuration;
using System.Diagnostics;
using System.ServiceModel;
using MwAccess.Tests.Server;
using Norrizo.MwAccess.MwAccessCommon;
using Xunit;

namespace MwAccess.Tests.MarkitwireApi
{
    /// <summary>Runs the permissions service stand-in (stubs/DmsApi) at the server's DMSAPIRootUrl while the class runs.</summary>
    public class PermissionServiceProcess : IDisposable
    {
        private readonly Process process = StandInProcesses.StartDmsApi(new Uri(ConfigurationManager.AppSettings["DMSAPIRootUrl"]).Port);

        public void Dispose()
        {
            StandInProcesses.Stop(process);
        }
    }

    /// <summary>The server's *DMS operations, which 002's MarkitDMSClient sends to the permissions service.</summary>
    [Collection("MwAccessServer")]
    public class PermissionServiceTests : IClassFixture<PermissionServiceProcess>
    {
        private readonly IMwAccessService service;

        public PermissionServiceTests(MwAccessServerFixture fixture)
        {
            service = fixture.CreateChannel();
        }

        /// <summary>The credential sent as the client sends it at Connect: its key wrapped with the server's public key.</summary>
        private ClientSessionDMS loginDMS(string login, string password)
        {
            byte[] encrypted;
            byte[] key = MwAccessServerFixture.EncryptLogin(service, login, password, out encrypted);
            return service.LoginDMS(key, encrypted);
        }

        private static long nowInMilliseconds()
        {
            return (long)DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds;
        }

        [Fact]
        public void LoginDMS_GivesTheServicesTokens_AndAWrongPasswordIsRefused()
        {
            ClientSessionDMS session = loginDMS("broker1", "broker1pwd");
            Assert.False(string.IsNullOrEmpty(session.AccessToken));
            Assert.False(string.IsNullOrEmpty(session.RefreshToken));
            Assert.Equal("Bearer", session.TokenType);
            Assert.True(session.AccessTokenExpiry > nowInMilliseconds());

            Assert.Equal("Password expires in 5 days", loginDMS("bankone1", "bankone1pwd").WarningMessage);
            Assert.Throws<FaultException>(() => loginDMS("broker1", "not-the-password"));
        }
    }
}
