using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.IO;
using System.ServiceModel;
using Mono.Data.Sqlite;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.MwAccessCommon.Security;
using Norrizo.MwAccess.Server;
using Xunit;

namespace MwAccess.Tests.Server
{
    /// <summary>
    /// One MwAccessServer for the tests of the "MwAccessServer" collection, hosted the way Main hosts
    /// it (MwAccessServerHost.Start) on a fresh SQLite file made from Database/MwAccess.sql, and
    /// reached through ChannelFactory channels built like the client's LoginForm.getMwAccessService.
    /// The keys come from tests/MwAccess.Tests/App.config; relative paths there are taken from the
    /// test assembly's folder, which xunit makes the working directory.
    /// isTradeVariabilityDebug is on, as the client's DEBUG server sets it: Connect then doesn't ask
    /// the helper program. A test that wants the helper program sets it off for its own calls.
    /// </summary>
    public class MwAccessServerFixture : IDisposable
    {
        public const string SeededFirm = "NORRIZOBRK";
        public const string SeededFirmBic = "NORRBRK1XXX";
        public const string SeededLogin = "broker1";
        public const string SeededPassword = "broker1pwd";

        /// <summary>
        /// The version the client sends: its assembly's, 1.0.0.0 as built here (older than 6.5, so the
        /// server hides bank codes longer than 16 characters).
        /// </summary>
        public const string ClientVersion = "1.0.0.0";

        public readonly ServiceHost Host;

        public MwAccessServerFixture()
        {
            log4net.Config.XmlConfigurator.Configure();
            CreateDatabase(ConfigurationManager.AppSettings["SqlConnection"]);
            Directory.CreateDirectory(ConfigurationManager.AppSettings["ResourcesRootPath"]);
            MwAccessServer.isTradeVariabilityDebug = true;
            Host = MwAccessServerHost.Start();
        }

        public static string RepositoryRoot
        {
            get
            {
                DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (dir != null && !File.Exists(Path.Combine(dir.FullName, "MwAccess.sln"))) dir = dir.Parent;
                return dir?.FullName;
            }
        }

        /// <summary>
        /// Replaces the SQLite file the connection string names with one made from the shipped script.
        /// </summary>
        public static void CreateDatabase(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            string file = (string)builder["Data Source"];
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            File.Delete(file);
            string script = File.ReadAllText(Path.Combine(RepositoryRoot, "004_NorrizoMwAccessServer", "Database", "MwAccess.sql"));
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + file + ";Version=3"))
            {
                connection.Open();
                using (SqliteCommand command = new SqliteCommand(script, connection))
                {
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// A connection of the test's own to the server's SQLite file, to look at or seed what the server keeps.
        /// Enlist=N: under Mono the thread that opened the server's host carries an ambient transaction that is
        /// never committed, and a connection enlisted in it would lose the rows it writes.
        /// </summary>
        public static SqliteConnection OpenDatabase()
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = ConfigurationManager.AppSettings["SqlConnection"] };
            SqliteConnection connection = new SqliteConnection("Data Source=" + builder["Data Source"] + ";Version=3;Enlist=N");
            connection.Open();
            return connection;
        }

        /// <summary>The first column of the rows a query on the server's database gives, as text.</summary>
        public static List<string> Column(string sql)
        {
            return Column(sql, new Tuple<string, object>[0]);
        }

        /// <summary>As Column(sql), with the query's parameters (name, value).</summary>
        public static List<string> Column(string sql, params Tuple<string, object>[] parameters)
        {
            using (SqliteConnection connection = OpenDatabase())
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                foreach (Tuple<string, object> parameter in parameters)
                    command.Parameters.AddWithValue(parameter.Item1, parameter.Item2);
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    List<string> values = new List<string>();
                    while (reader.Read()) values.Add(reader.GetString(0));
                    return values;
                }
            }
        }

        public Uri Address { get { return Host.BaseAddresses[0]; } }

        /// <summary>
        /// Runs the SQL on the tests' database with its parameters (name, value).
        /// </summary>
        public static void Execute(string sql, params Tuple<string, object>[] parameters)
        {
            using (var connection = OpenDatabase())
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sql;
                foreach (Tuple<string, object> parameter in parameters)
                    command.Parameters.AddWithValue(parameter.Item1, parameter.Item2);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// A channel as LoginForm.getMwAccessService makes it for an http server.
        /// </summary>
        public IMwAccessService CreateChannel(double timeoutInSeconds = 180)
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.MaxReceivedMessageSize = Int32.MaxValue;
            binding.MaxBufferSize = Int32.MaxValue;
            binding.MaxBufferPoolSize = Int32.MaxValue;
            binding.ReceiveTimeout = TimeSpan.FromSeconds(timeoutInSeconds);
            binding.SendTimeout = TimeSpan.FromSeconds(timeoutInSeconds);
            return ChannelFactory<IMwAccessService>.CreateChannel(binding, new EndpointAddress(Address));
        }

        /// <summary>
        /// Logs in as LoginForm.login does: the credential's key wrapped with the server's public key,
        /// and the session then given the client's version.
        /// </summary>
        public static ConnectionReply Connect(IMwAccessService service, string login = SeededLogin, string password = SeededPassword)
        {
            byte[] encryptedData;
            byte[] key = EncryptLogin(service, login, password, out encryptedData);
            ConnectionReply reply = service.Connect(key, encryptedData);
            reply.ClientSession.ClientVersion = ClientVersion;
            return reply;
        }

        /// <summary>
        /// A login as the client sends it: the credential encrypted (encryptedData), and its key wrapped with the
        /// server's public key (returned).
        /// </summary>
        public static byte[] EncryptLogin(IMwAccessService service, string login, string password, out byte[] encryptedData)
        {
            RSAEncrypt.Initialize(null, service.GetRsaPublicKey(), false);
            MwCredential credential = new MwCredential(login, login, password);
            encryptedData = credential.Encrypt();
            return RSAEncrypt.Instance.PublicEncrypt(credential.GetEncrytpionKey());
        }

        public void Dispose()
        {
            Host.Close();
        }
    }

    [CollectionDefinition("MwAccessServer")]
    public class MwAccessServerCollection : ICollectionFixture<MwAccessServerFixture>
    {
    }
}
