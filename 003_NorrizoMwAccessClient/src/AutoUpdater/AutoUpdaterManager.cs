/*
 * Downloads one named version of the client from a SOAP update service into a per-user version
 * folder, checking every file before it is kept. Update stores the version and calls
 * fetchNewerVersion. That method loads the embedded public key into the RSASigner singleton and
 * asks the service for the version's file list. It then reuses local files whose hash already
 * matches and pulls the rest chunk by chunk through downloadFile. Files are assembled in a staging
 * folder whose name starts with an underscore, and that folder is moved to the final name only
 * after all files succeed.
 */
using ICSharpCode.SharpZipLib.GZip;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using Norrizo.MwAccess.Client.AutoUpdaterReference;
using System.Security.Cryptography;
using System.Reflection;

namespace AutoUpdater
{
    public class AutoUpdaterManager
    {
        /// <summary>
        /// RSA public key in XML form. fetchNewerVersion loads it into RSASigner, and its modulus,
        /// Base64 encoded, must equal the PublicKeyId the service returns.
        /// </summary>
        private const string publicKey = @"<RSAKeyValue><Modulus>554SqQpCKfvcvtDX/ljYyb70CHXILd8SL3St0JFxBC9kSedaPkFReMVvMps3FKTPLN7242abFojkGhFoMnliZYIF8+1rlaYi1sqXLAh+MI3ckvghBBNwvts2RLuxgtalf7fKEP7X7KaYfP6XEJwJ4LpdXhOBWlz4cx9HtLqnrE8=</Modulus>< Exponent>AQAB</Exponent></RSAKeyValue>";

        private AutoUpdaterSoapClient ws;
        /// <summary>
        /// One credential is sent with every service call from this instance. Its ClientCode comes
        /// from the static GUID, so all instances in one process present the same client code.
        /// </summary>
        private UtsCredential session = new UtsCredential { EntityCode = "MwAccessClient", ClientCode = sessionClientCode, Password = staticAuthenticationId };

        /// <summary>
        /// Set by Update and read by fetchNewerVersion and downloadFile, so it names the version
        /// for every request of a run.
        /// </summary>
        private string versionToUpdate;

        public readonly String url;

        private const string staticAuthenticationId = "<static-authentication-id>";
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Builds a client that accepts replies of up to 50,000,000 bytes, with two-minute open and
        /// close timeouts and thirty-minute send and receive timeouts. The scheme check ignores
        /// case, so an address starting with HTTPS also switches on transport security.
        /// </summary>
        public static AutoUpdaterSoapClient GetAutoUpdaterWebService(String url)
        {
            System.ServiceModel.BasicHttpBinding binding = new System.ServiceModel.BasicHttpBinding();
            binding.MaxReceivedMessageSize = 50000000;
            binding.OpenTimeout = new TimeSpan(0, 2, 0);
            binding.CloseTimeout = new TimeSpan(0, 2, 0);
            binding.SendTimeout = new TimeSpan(0, 30, 0);
            binding.ReceiveTimeout = new TimeSpan(0, 30, 0);

            if (url.ToLower().StartsWith("https://"))
            {
                binding.Security.Mode = BasicHttpSecurityMode.Transport;
            }

            System.ServiceModel.EndpointAddress endpoint = new System.ServiceModel.EndpointAddress(url);
            return new AutoUpdaterSoapClient(binding, endpoint);
        }

        private SHA256Managed shaManager = new SHA256Managed();
        /// <summary>
        /// Created once per process when the type is first used, then copied into every instance's
        /// credential.
        /// </summary>
        private static string sessionClientCode = Guid.NewGuid().ToString();

        public AutoUpdaterManager(string autoUpdaterUrl)
        {
            url = autoUpdaterUrl;
            ws = GetAutoUpdaterWebService(url);
        }

        private int autoUpdatePeriod = -1;
        /// <summary>
        /// Stores 300 when the field is zero or negative. The field starts at -1, so the first call
        /// returns 300.
        /// </summary>
        private int getAutoUpdatePeriod()
        {
            if (autoUpdatePeriod <= 0)
            {
                if (autoUpdatePeriod <= 0)
                {
                    autoUpdatePeriod =  300;
                }
            }
            return autoUpdatePeriod;
        }

        public async Task<string> GetLastestVersionName()
        {
            log.Info("Checking new version of supervision");
            return await ws.GetLatestVersionAsync(session);
        }


        /// <summary>
        /// The version must be stored before the download starts, because the download methods read
        /// it from the field. Exceptions from the download, including AutoUpdateNotAvailable, reach
        /// the caller.
        /// </summary>
        public async Task Update(string version)
        {
            log.Info("Updating to version " + version);
            versionToUpdate = version;
            await fetchNewerVersion();
        }


        private async Task fetchNewerVersion()
        {
            log.Info("this.fetchNewerVerstion() started for " + session.EntityCode + "/" + session.ClientCode + " , Url: " + ws.Endpoint.Address.Uri?.ToString());

            string versionRoot = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Norrizo\MwAccess\Version\";
            string targetDirectory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Norrizo\MwAccess\Version\" + versionToUpdate + @"\";
            // Rejects a version that resolves outside the root or to the root itself. For example,
            // an empty version gives a target equal to the root and throws.
            ensureInside(versionRoot, targetDirectory);
            // A final folder only appears once a complete download has been moved into place, so
            // finding one means the version is already present.
            if (Directory.Exists(targetDirectory))
            {
                throw new Exception("Version " + versionToUpdate + " was already downloaded.\n" + targetDirectory);
            }

            string versionDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Norrizo\MwAccess\Version\_" + versionToUpdate + @"\";
            ensureInside(versionRoot, versionDir);

            // A staging folder left by an earlier run is reused, and the scan looks there first,
            // so its files with matching hashes are kept rather than fetched again.
            Directory.CreateDirectory(versionDir);

            GetVersionResponse response;
            try
            {
                // Init does nothing once a signer exists, so only the first key load in the
                // process takes effect. A parse error becomes a message that stops the update.
                RSASigner.Init(null, publicKey);
            }
            catch (Exception ex)
            {
                throw new Exception("There is an issue with public certificate. Auto-Update will stop. => " + ex.ToString());
            }
            response = await ws.GetVersionAsync(session, true, versionToUpdate);

            UpdateVersionInfo version = response.GetVersionResult;

            if (version.NotAvailable)
            {
                throw new AutoUpdateNotAvailable();
            }
            // Refuses the version before any download if the server's key id differs from the
            // Base64 modulus of the local key.
            if (version.PublicKeyId != RSASigner.Instance().GetPublicKeyId())
            {
                throw new Exception("Client and server do not have the same RSA key");
            }

            log.Info("Downloading " + versionToUpdate);

            DateTime start = DateTime.Now;
            List<UpdateFileInfo> fileToDownload = await Task.Run(() => searchAndCopyExistingFile(version, versionDir));

            int fileDownloadedCount = 0;
            foreach (var f in fileToDownload)
            {
                log.Info("Begin downloading file " + (++fileDownloadedCount) + "/" + fileToDownload.Count + ": " + f.CompressedFileName);
                string filePath = versionDir + f.OriginalFileName;
                // A server-supplied name that resolves outside staging, such as one starting with
                // "..\", is rejected before anything is written.
                ensureInside(versionDir, filePath);
                await downloadFile(f, filePath);
                log.Info("End   downloading file " + (fileDownloadedCount) + "/" + fileToDownload.Count + ": " + f.CompressedFileName);
            }

            log.Info("AutoUpdateManager : Version " + versionToUpdate + " succesfully downloaded in " + (DateTime.Now - start).TotalSeconds + " seconds");

            // Runs only after every file has passed its signature and hash checks. Any exception
            // earlier leaves the work in staging and skips the session release.
            Directory.Move(versionDir, targetDirectory);

            await ws.ReleaseSessionAsync(session, true);
        }

        /// <summary>
        /// Requests chunks at the running offset until Size bytes are held. For example, Size 100
        /// with 40-byte chunks asks at offsets 0, 40 and 80, and the last reply carries 20 bytes.
        /// The signature is checked on these compressed bytes, while Hash is checked on the
        /// decompressed file, which is the same hash the local scan compares.
        /// </summary>
        private async Task downloadFile(UpdateFileInfo fileInfo, string toPath)
        {
            byte[] fileData = new byte[fileInfo.Size];
            long downloadedSize = 0;
            while (downloadedSize < fileInfo.Size)
            {
                UpdateChunk r = await ws.GetChunkAsync(session, true, versionToUpdate, fileInfo.CompressedFileName, downloadedSize);
                if (r.NotAvailable)
                {
                    throw new AutoUpdateNotAvailable();
                }
                // Array.Copy throws if a chunk carries more bytes than remain in the buffer.
                Array.Copy(r.Chunk, 0, fileData, downloadedSize, r.Size);
                downloadedSize += r.Size;
            }

            // Hashing, signature check, decompression and the second hash run on a pool thread,
            // and their exceptions surface through the await.
            await Task.Factory.StartNew(() =>
            {
                var sha256 = new SHA256Managed();
                byte[] fileHash = sha256.ComputeHash(fileData);
                byte[] fileSignature = Convert.FromBase64String(fileInfo.Signature);
                // Passing false selects the public key, the only key fetchNewerVersion loads.
                if (!RSASigner.Instance().Verify(fileHash, fileSignature, false))
                {
                    throw new Exception("Signature of file " + fileInfo.CompressedFileName + " is not verified");
                }

                using (MemoryStream ms = new MemoryStream(fileData))
                {
                    using (var output = File.Create(toPath))
                    {
                        // Decompresses the verified gzip data into the target file in 32 KB reads.
                        using (var gz = new GZipInputStream(ms))
                        {
                            byte[] buf = new byte[32768];
                            int bytesRead;

                            while ((bytesRead = gz.Read(buf, 0, buf.Length)) != 0)
                            {
                                output.Write(buf, 0, bytesRead);
                            }
                        }
                    }
                }

                byte[] checkHash = null;
                using (var fs = File.OpenRead(toPath))
                {
                    checkHash = sha256.ComputeHash(fs);
                }

                // On a mismatch the written file remains in staging, but the final move never
                // happens. A later run fetches the file again because the scan compares hashes.
                if (Convert.ToBase64String(checkHash) != fileInfo.Hash)
                    throw new Exception("Hash of file " + fileInfo.OriginalFileName + " don't match");
            });
        }

        /// <summary>
        /// Returns the files still to download. It searches staging first, then the working
        /// directory, then sibling folders whose names parse as a Version, newest first (2.1.0
        /// before 1.9.3). Underscore staging names never parse as a Version, so they are skipped. A
        /// file counts as present when both its name and its SHA-256 hash match an entry. The entry
        /// is then removed so later folders cannot match it, and the file is copied into staging
        /// unless it is already there.
        /// </summary>
        private List<UpdateFileInfo> searchAndCopyExistingFile(UpdateVersionInfo versionInfo, string versionDir)
        {
            List<UpdateFileInfo> fileToDownload = versionInfo.files.ToList();
            List<string> folderToExplore = new List<string> { versionDir, Directory.GetCurrentDirectory() };
            var lastVersionFolder = new DirectoryInfo(versionDir).Parent
                                            .GetDirectories()
                                            .Where(di => Version.TryParse(di.Name, out _))
                                            .OrderByDescending(di => Version.Parse(di.Name)).Select(d => d.FullName).ToList();
            if (lastVersionFolder != null && lastVersionFolder.Count > 0)
                folderToExplore.AddRange(lastVersionFolder);
            foreach (var path in folderToExplore)
            {
                foreach (var fi in new DirectoryInfo(path).GetFiles())
                {
                    UpdateFileInfo efi = fileToDownload.Where(f => f.OriginalFileName == fi.Name).FirstOrDefault();
                    // Every file in every searched folder is hashed, even one whose name matches
                    // no entry.
                    string hash = getFileHash(fi.FullName);
                    if (efi != null && efi.Hash == hash)
                    {
                        fileToDownload.Remove(efi);
                        if (path != versionDir)
                        {
                            File.Copy(fi.FullName, versionDir + @"\" + fi.Name, true);
                        }
                    }
                }
            }
            return fileToDownload;
        }

        private string getFileHash(string path)
        {
            using (var fs = File.OpenRead(path))
            {
                return Convert.ToBase64String(shaManager.ComputeHash(fs));
            }
        }

        /// <summary>
        /// Throws unless path resolves strictly below baseDir, comparing without regard to case.
        /// The trailing separator stops a sibling such as Version2 from passing as inside Version,
        /// and the length test rejects the base itself.
        /// </summary>
        private static void ensureInside(string baseDir, string path)
        {
            string basePath = Path.GetFullPath(baseDir);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) || fullPath.Length == basePath.Length)
                throw new Exception("Path " + path + " is outside of " + baseDir);
        }
    }

    /// <summary>
    /// Raised when the service reports NotAvailable for the version or for one of its chunks.
    /// </summary>
    public class AutoUpdateNotAvailable : Exception
    {
        public AutoUpdateNotAvailable() : base() { }
        public AutoUpdateNotAvailable(string msg) : base(msg) { }
    }
}
