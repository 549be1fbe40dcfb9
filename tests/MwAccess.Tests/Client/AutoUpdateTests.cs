using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using AutoUpdater;
using MwAccess.Tests.MarkitwireApi;
using MwAccess.Tests.Server;
using Norrizo.MwAccess.Client;
using Norrizo.MwAccess.Server;
using Xunit;

namespace MwAccess.Tests.Client
{
    /// <summary>
    /// The auto-update of the client against the updater stand-in (stubs/AutoUpdaterService), started
    /// by each test on a folder of versions of its own: the login's version check, and the download of a newer
    /// version by the client's AutoUpdaterManager, whose files are signed with a key the client doesn't hold.
    /// </summary>
    [Collection("MwAccessServer")]
    public class AutoUpdateTests
    {
        private const string Url = "http://127.0.0.1:8767/AutoUpdater.asmx";

        private static string updaterExe { get { return Path.Combine(MwAccessServerFixture.RepositoryRoot, "stubs", "AutoUpdaterService", "bin", "Debug", "AutoUpdaterService.exe"); } }

        public AutoUpdateTests(MwAccessServerFixture fixture)
        {
        }

        /// <summary>
        /// A version of the folder: its files gzip-compressed, and its manifest naming the key id and, for each
        /// file, the signature given and the hash of the file.
        /// </summary>
        private static void writeVersion(string versionsFolder, string version, string publicKeyId, byte[] signature, string fileName, byte[] content)
        {
            string folder = Path.Combine(versionsFolder, version);
            Directory.CreateDirectory(folder);
            using (var file = File.Create(Path.Combine(folder, fileName + ".gz")))
            using (var gzip = new GZipStream(file, CompressionMode.Compress))
                gzip.Write(content, 0, content.Length);
            string hash = Convert.ToBase64String(new SHA256Managed().ComputeHash(content));
            File.WriteAllText(Path.Combine(folder, "manifest.txt"), "PublicKeyId\t" + publicKeyId + "\n"
                + fileName + ".gz\t" + fileName + "\t" + Convert.ToBase64String(signature) + "\t" + hash + "\n", new UTF8Encoding(false));
        }

        /// <summary>
        /// Starts the stand-in on the folder; what it writes goes to output.
        /// </summary>
        private static Process startUpdater(string versionsFolder, StringBuilder output)
        {
            Process process = new Process();
            process.StartInfo.FileName = "mono";
            process.StartInfo.Arguments = "\"" + updaterExe + "\" \"" + versionsFolder + "\"";
            process.StartInfo.WorkingDirectory = Path.GetDirectoryName(updaterExe);
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (output) output.AppendLine(e.Data); };
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (output) output.AppendLine(e.Data); };
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            for (int i = 0; i < 100 && !StandInProcesses.PortAnswers(8767); i++)
            {
                if (process.HasExited) throw new InvalidOperationException("AutoUpdaterService ended with code " + process.ExitCode + ": " + output);
                Thread.Sleep(100);
            }
            return process;
        }

        private static string read(StringBuilder output)
        {
            lock (output) return output.ToString();
        }

        /// <summary>
        /// The folders the updater writes a version into, as it names them (staging, final).
        /// </summary>
        private static string[] versionFolders(string version)
        {
            string root = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Norrizo\MwAccess\Version\";
            return new[] { root + "_" + version + @"\", root + version + @"\" };
        }

        [Fact]
        public void Login_ChecksTheVersion_AndWithNoNewerVersionTheLoginGoesOn()
        {
            string versionsFolder = Path.Combine(Path.GetTempPath(), "updates-" + Guid.NewGuid().ToString("N"));
            string clientVersion = typeof(MainForm).Assembly.GetName().Version.ToString();
            writeVersion(versionsFolder, clientVersion, "no-key", new byte[128], "Client.exe.config", Encoding.UTF8.GetBytes("<configuration />"));
            StringBuilder output = new StringBuilder();
            Process updater = startUpdater(versionsFolder, output);
            ClientDriver client = new ClientDriver();
            try
            {
                client.Start("Updates");
                Assert.True(client.SignIn(MwAccessServerFixture.SeededLogin, MwAccessServerFixture.SeededPassword));
                Assert.NotNull(client.WaitForMainWindowLists(120));
                Assert.False(client.IsOpen("MarkitError"));
                // The client asked for the latest version, which is its own: it fetched nothing.
                Assert.Contains("GetLatestVersion [MwAccessClient/", read(output));
                Assert.Contains(": " + clientVersion, read(output));
                Assert.DoesNotContain("GetVersion ", read(output));
                Assert.False(Directory.Exists(versionFolders(clientVersion)[0]));
            }
            finally
            {
                client.CloseAll();
                MwAccessServer.isTradeVariabilityDebug = true;
                StandInProcesses.Stop(updater);
                Directory.Delete(versionsFolder, true);
            }
        }

        [Fact]
        public void NewerVersion_NotSignedWithTheClientsKey_IsRefused()
        {
            string versionsFolder = Path.Combine(Path.GetTempPath(), "updates-" + Guid.NewGuid().ToString("N"));
            Version clientVersion = typeof(MainForm).Assembly.GetName().Version;
            string newer = new Version(clientVersion.Major + 1, 0, 0, new Random().Next(1, 65535)).ToString();
            byte[] content = Encoding.UTF8.GetBytes("update " + newer);
            // A signature of no key the client knows (as long as one of its 1024-bit key).
            byte[] foreignSignature = new byte[128];
            new Random().NextBytes(foreignSignature);
            writeVersion(versionsFolder, newer, Convert.ToBase64String(Encoding.UTF8.GetBytes("a foreign key")), foreignSignature, "Client.exe", content);
            StringBuilder output = new StringBuilder();
            Process updater = startUpdater(versionsFolder, output);
            string[] folders = versionFolders(newer);
            try
            {
                AutoUpdaterManager manager = new AutoUpdaterManager(Url);
                Assert.Equal(newer, manager.GetLastestVersionName().Result);

                // Files signed with another key: refused before anything is downloaded.
                Exception refused = Assert.ThrowsAny<Exception>(() => manager.Update(newer).GetAwaiter().GetResult());
                Assert.Equal("Client and server do not have the same RSA key", refused.Message);

                // The same files announced under the client's key id: downloaded (the signature is checked once the
                // whole file is in), and refused on their signature; nothing is written, the version is not installed
                // and its download session is not released.
                writeVersion(versionsFolder, newer, RSASigner.Instance().GetPublicKeyId(), foreignSignature, "Client.exe", content);
                refused = Assert.ThrowsAny<Exception>(() => manager.Update(newer).GetAwaiter().GetResult());
                Assert.Equal("Signature of file Client.exe.gz is not verified", refused.Message);
                Assert.Contains("GetVersion [MwAccessClient/", read(output));
                Assert.False(File.Exists(folders[0] + "Client.exe"));
                Assert.False(Directory.Exists(folders[1]));
                Assert.DoesNotContain("ReleaseSession", read(output));
            }
            finally
            {
                StandInProcesses.Stop(updater);
                Directory.Delete(versionsFolder, true);
                foreach (string folder in folders)
                    if (Directory.Exists(folder))
                        Directory.Delete(folder, true);
            }
        }
    }
}
