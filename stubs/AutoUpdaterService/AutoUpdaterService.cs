// Stand-in for the updater web service the client asks for versions (the real service can't be had).
// It serves the versions held in a folder; it never signs anything and holds no key: the signature and
// hash of each file are handed on as the folder holds them, and the client checks them against its own key.
//
// Folder format (VersionsFolder in App.config):
//   <VersionsFolder>/<version>/              one folder per version, named as System.Version parses it (e.g. 1.2.0.0);
//                                            other folder names are not versions
//   <VersionsFolder>/<version>/<file>.gz     the files of the version, each gzip-compressed
//   <VersionsFolder>/<version>/manifest.txt  plain text (UTF-8), fields separated by one tab, empty lines skipped:
//       PublicKeyId<TAB><Base64 modulus of the key the files are signed with>        (first line)
//       <compressed file name><TAB><original file name><TAB><Signature><TAB><Hash>  (one line per file)
//     Signature: Base64 RSA (PKCS#1 v1.5) signature of the SHA-256 of the compressed file's bytes.
//     Hash:      Base64 SHA-256 of the original (decompressed) file.
//   A folder without manifest.txt is not offered. The size sent for each file is the compressed file's length.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;

namespace AutoUpdaterServiceStandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class AutoUpdaterService : AutoUpdaterSoap
    {
        public const string ManifestFileName = "manifest.txt";

        private readonly string versionsFolder;
        private readonly int chunkSize;

        /// <summary>
        /// A client downloading a version, from its GetVersion to its ReleaseSession.
        /// </summary>
        private class DownloadSession
        {
            public string Version;
        }

        private readonly Dictionary<string, DownloadSession> sessions = new Dictionary<string, DownloadSession>();

        public AutoUpdaterService(string versionsFolder, int chunkSize)
        {
            this.versionsFolder = versionsFolder;
            this.chunkSize = chunkSize;
        }

        public string[] GetLatestVersions(UtsCredential session)
        {
            return listVersions().Select(v => v.Name).ToArray();
        }

        /// <summary>
        /// The newest version of the folder, or null when it holds none.
        /// </summary>
        public string GetLatestVersion(UtsCredential session)
        {
            string latest = listVersions().Select(v => v.Name).FirstOrDefault();
            log("GetLatestVersion " + describe(session) + ": " + (latest ?? "(none)"));
            return latest;
        }

        public UpdateVersionInfo GetVersion(UtsCredential session, bool isManualUpdate, string version)
        {
            DirectoryInfo folder = findVersion(version);
            if (folder == null)
            {
                log("GetVersion " + describe(session) + ": version " + version + " not available");
                return new UpdateVersionInfo { NotAvailable = true };
            }
            string publicKeyId;
            List<string[]> fileLines = readManifest(folder, out publicKeyId);
            var files = fileLines.Select(f => new UpdateFileInfo
            {
                CompressedFileName = f[0],
                OriginalFileName = f[1],
                Size = new FileInfo(Path.Combine(folder.FullName, f[0])).Length,
                Signature = f[2],
                Hash = f[3],
            }).ToArray();
            lock (sessions)
            {
                sessions[sessionKey(session)] = new DownloadSession { Version = folder.Name };
            }
            log("GetVersion " + describe(session) + ": version " + folder.Name + ", " + files.Length + " files" + (isManualUpdate ? " (manual)" : ""));
            return new UpdateVersionInfo { NotAvailable = false, PublicKeyId = publicKeyId, files = files };
        }

        /// <summary>
        /// Up to ChunkSize bytes of a compressed file of the version, from startOffset.
        /// </summary>
        public UpdateChunk GetChunk(UtsCredential session, bool isManualUpdate, string version, string zipFilename, long startOffset)
        {
            DirectoryInfo folder = findVersion(version);
            string publicKeyId;
            if (folder == null || !readManifest(folder, out publicKeyId).Any(f => f[0] == zipFilename))
            {
                log("GetChunk " + describe(session) + ": " + version + "/" + zipFilename + " not available");
                return new UpdateChunk { NotAvailable = true };
            }
            using (var fs = File.OpenRead(Path.Combine(folder.FullName, zipFilename)))
            {
                if (startOffset < 0 || startOffset >= fs.Length)
                {
                    log("GetChunk " + describe(session) + ": offset " + startOffset + " outside " + zipFilename + " (" + fs.Length + " bytes)");
                    return new UpdateChunk { NotAvailable = true };
                }
                byte[] buffer = new byte[Math.Min(chunkSize, fs.Length - startOffset)];
                fs.Position = startOffset;
                int read = 0;
                while (read < buffer.Length)
                {
                    int n = fs.Read(buffer, read, buffer.Length - read);
                    if (n == 0)
                        break;
                    read += n;
                }
                if (read < buffer.Length)
                    Array.Resize(ref buffer, read);
                return new UpdateChunk { NotAvailable = false, Chunk = buffer, Size = read };
            }
        }

        /// <summary>
        /// Ends the client's download session opened by GetVersion.
        /// </summary>
        public void ReleaseSession(UtsCredential session, bool wasManualUpdate)
        {
            DownloadSession s;
            lock (sessions)
            {
                if (sessions.TryGetValue(sessionKey(session), out s))
                    sessions.Remove(sessionKey(session));
            }
            if (s != null)
                log("ReleaseSession " + describe(session) + ": version " + s.Version);
            else
                log("ReleaseSession " + describe(session) + ": no open session");
        }

        public bool Ping()
        {
            return true;
        }

        /// <summary>
        /// The versions of the folder (sub-folders with a version name and a manifest), newest first.
        /// </summary>
        private List<DirectoryInfo> listVersions()
        {
            var root = new DirectoryInfo(versionsFolder);
            if (!root.Exists)
                return new List<DirectoryInfo>();
            Version parsed;
            return root.GetDirectories()
                       .Where(d => Version.TryParse(d.Name, out parsed) && File.Exists(Path.Combine(d.FullName, ManifestFileName)))
                       .OrderByDescending(d => Version.Parse(d.Name))
                       .ToList();
        }

        private DirectoryInfo findVersion(string version)
        {
            return listVersions().FirstOrDefault(d => d.Name == version);
        }

        /// <summary>
        /// The file lines of the version's manifest: {compressed name, original name, signature, hash}.
        /// </summary>
        private static List<string[]> readManifest(DirectoryInfo folder, out string publicKeyId)
        {
            publicKeyId = null;
            var files = new List<string[]>();
            string path = Path.Combine(folder.FullName, ManifestFileName);
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                if (line.Trim().Length == 0)
                    continue;
                string[] fields = line.Split('\t');
                if (fields.Length == 2 && fields[0] == "PublicKeyId")
                    publicKeyId = fields[1];
                else if (fields.Length == 4)
                    files.Add(fields);
                else
                    throw new InvalidDataException(path + ": line not understood: " + line);
            }
            return files;
        }

        private static string sessionKey(UtsCredential session)
        {
            return session == null ? "" : session.EntityCode + "/" + session.ClientCode;
        }

        private static string describe(UtsCredential session)
        {
            return "[" + sessionKey(session) + "]";
        }

        private static void log(string message)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + message);
        }
    }
}
