/*
 * Collects a broker code and password, prefilled from saved settings or the app config, and keeps
 * the login button disabled until a version check against the auto-updater service finishes; that
 * check may download a newer client and restart the process. Connect builds a service channel,
 * either an in-process server when the configured server is named DEBUG or a basic HTTP(S) WCF
 * channel, then sends RSA-wrapped credentials. It then syncs versioned reference-data XML files in
 * a per-broker folder: it sends the local file versions and saves whatever newer documents come
 * back. The loaded datasets, trade packages and session are left in public fields for the caller
 * to read after the form closes. The static ServerName and ServerNameAutoUpdater are shared and
 * switch to "Production Backup" when "Production" cannot be reached, and isAutoUpdaterRunning
 * serialises overlapping version checks.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Norrizo.MwAccess.Client.Properties;
using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.MwAccessCommon.Security;
using Norrizo.MwAccess.Server;

namespace Norrizo.MwAccess.Client {
    public partial class LoginForm : XtraForm {
        /// <summary>
        /// Key used both to decrypt the saved password in the constructor and to encrypt it after a
        /// successful login; changing it makes an already saved password fail to decrypt, which the
        /// constructor only logs, leaving the password box empty.
        /// </summary>
        private const String passwordProtection = "<password-protection-key>";
        /// <summary>
        /// Static, so every instance and the static helpers see the same server; login switches it
        /// to "Production Backup" on a communication failure, and that choice stays for the rest of
        /// the process.
        /// </summary>
        public static string ServerName;
        /// <summary>
        /// Kept apart from ServerName so the auto-updater can fall back to its backup without
        /// changing which server login talks to.
        /// </summary>
        public static string ServerNameAutoUpdater;
        private static log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Replaced on each Connect click and after the configuration dialog; login makes its
        /// Connect and GetLoginPackageDelta calls through it.
        /// </summary>
        public IMwAccessService MwAccessServer { get; private set; }
        /// <summary>
        /// Per-broker root under LocalApplicationData, named from the BrokerName of the session, so
        /// it is only known after Connect succeeds.
        /// </summary>
        private DirectoryInfo userDataDirectoryInfo;

        /// <summary>
        /// ReferenceData folder holding one XML file per dataset, whose file name carries a numeric
        /// version.
        /// </summary>
        public DirectoryInfo DataStoragesDirectoryInfo;

        /// <summary>
        /// Emptied and recreated on every login, so it holds only the trades sent by the latest
        /// login package.
        /// </summary>
        public DirectoryInfo ActiveTradesDirectoryInfo;

        /// <summary>
        /// Emptied and recreated on every login like ActiveTradesDirectoryInfo, holding one
        /// subfolder per trade set.
        /// </summary>
        public DirectoryInfo ActiveTradeSetsDirectoryInfo;

        /// <summary>
        /// Set by checkClientVersion before it calls renameOldVersionFolders, which reads it;
        /// calling that method before the assignment would dereference null.
        /// </summary>
        private Version clientVersion;

        /// <summary>
        /// Session returned by Connect; it is passed to every later server call and stamped with
        /// the client assembly version.
        /// </summary>
        public MwAccessCommon.ClientSession ClientSession;

        public TraderActivity_EQ TraderActivity_EQDataSet;

        public BrokerActivity BrokerActivityDataSet;

        public LegalEntityAgreement LegalEntityAgreementDataSet;

        public TradeSet_EQ TradeSet_EQDataSet;

        public InterestLegRate InterestLegRateDataSet;

        /// <summary>
        /// Keyed by underlying package name; login only knows how to build the "Equity" dataset and
        /// throws for any other name.
        /// </summary>
        public Dictionary<string, object> UnderlyingTypedDataSets = new Dictionary<string, object>();

        public List<TradePackage> ActiveTradePackages;

        public List<TradeSetPackage> ActiveTradeSetPackages;

        /// <summary>
        /// Read by the caller after the form closes; it becomes true only after every dataset has
        /// loaded and the settings have been saved, so a failed or cancelled login leaves it false.
        /// </summary>
        public Boolean CanTheMainFormBeDisplayed;
        /// <summary>
        /// True while a version check is in progress; a second check waits on it in a polling loop.
        /// </summary>
        Boolean isAutoUpdaterRunning;
        /// <summary>
        /// Prefill order: the last username saved in settings wins over the app config value, and a
        /// successfully decrypted saved password wins over the config password.
        /// </summary>
        public LoginForm() {
            InitializeComponent();
            ServerName = Settings.Default.EnvironmentServerName;
            ServerNameAutoUpdater = Settings.Default.EnvironmentServerName;
            Icon = Resources.MWaccess;
            textEdit_BrokerCode.Text = Settings.Default.LoginLastUsername;
            if(String.IsNullOrEmpty(textEdit_BrokerCode.Text))
                textEdit_BrokerCode.Text = ConfigurationManager.AppSettings["BrokerCode"];
            // The "Remember password" box is ticked only when decryption succeeds; a corrupt or
            // differently keyed value is logged and the config password is used instead.
            if(!String.IsNullOrEmpty(Settings.Default.LoginLastPassword)) {
                try {
                    this.textEdit_Password.Text = Encryption.SimpleDecryptWithPassword(Settings.Default.LoginLastPassword, passwordProtection);
                    remenberPasswordEdit.Checked = true;
                }catch(Exception ex) {
                    log.Warn(ex);
                }
            }
            if(String.IsNullOrEmpty(textEdit_Password.Text))
                textEdit_Password.Text = ConfigurationManager.AppSettings["Password"];
            // When a broker code is already filled in, focus goes straight to the password box.
            if(!String.IsNullOrEmpty(textEdit_BrokerCode.Text))
                this.ActiveControl = textEdit_Password;
        }

        /// <summary>
        /// Async void handler; the form is interactive during the check, but Connect stays disabled
        /// until the check's finally block re-enables it.
        /// </summary>
        private async void LoginForm_Load(object sender, EventArgs e) {
            await checkClientVersion();
        }
        async Task checkClientVersion() {
            try {
                // en attente si une autre autoupdater est lancé
                while (isAutoUpdaterRunning) {
                    await Task.Delay(250);
                }
                // URI from the server list for the updater server, with its scheme rewritten to
                // match the EnabledSsl setting.
                String tmpAutoUpdaterWebServiceUri = addHttpsIfNeeded(ServerListSection.ReadAutoUpdaterWebServiceUri(ServerNameAutoUpdater));
                // With no updater URI the check is skipped entirely and login is enabled at once;
                // this return bypasses the flag, so isAutoUpdaterRunning never becomes true on
                // this path.
                if (string.IsNullOrEmpty(tmpAutoUpdaterWebServiceUri)) {
                    // e.g. local debug
                    log.Info("Avoid autoUpdater because MwAccessWebServiceUri is null");
                    simpleButton_Connect.Enabled = true;
                    setStatusBarReady();
                    return;
                }
                // activation de l'autoupdater
                isAutoUpdaterRunning = true;
                // disabling the login while moving forward
                simpleButton_Connect.Enabled = false;
                barMarquee.Visibility = BarItemVisibility.Always;
                barText.Caption = "Checking version...";
                // The version of the assembly that holds MainForm is treated as the client
                // version, the same value the status bar and session show.
                clientVersion = typeof(MainForm).Assembly.GetName().Version;
                // A rename failure is only logged so that it never blocks the version check.
                try {
                    renameOldVersionFolders();
                } catch (Exception ex)
                {
                    log.Error(ex);
                }
                try {
                    AutoUpdater.AutoUpdaterManager autoUpdaterInstance = new AutoUpdater.AutoUpdaterManager(tmpAutoUpdaterWebServiceUri);

                    // An empty or null name from the server means nothing to compare, and the
                    // check ends without updating.
                    string lastestVersion = await autoUpdaterInstance.GetLastestVersionName();
                    if (!string.IsNullOrEmpty(lastestVersion)) {
                        Version serverVersion = new Version(lastestVersion);
                        if (serverVersion > clientVersion) {
                            barText.Caption = "Downloading " + lastestVersion + "...";
                            await autoUpdaterInstance.Update(lastestVersion);
                            barText.Caption = "Version " + lastestVersion + " downloaded";

                            // Delete the local data in case of update to not find the old one after restart
                            ConfigurationForm.DeleteLocalData();

                            // The marquee is hidden before the modal message so the status bar no
                            // longer shows work in progress while the user reads it.
                            barMarquee.Visibility = BarItemVisibility.Never;
                            log.Info("Version " + lastestVersion + " installed");
                            XtraMessageBox.Show(this, "Version " + lastestVersion + " is now ready.\r\nThe application will restart to apply the new version.", "Version " + lastestVersion + " downloaded", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // Holding Ctrl when the message box closes skips the restart: the
                            // current process keeps running and login proceeds with the old build.
                            if ((Control.ModifierKeys & Keys.Control) != 0) {
                                // force to use current clientVersion
                            } else {
                                String currentClientPath = Process.GetCurrentProcess().MainModule.FileName;
                                if (!string.IsNullOrEmpty(currentClientPath) && currentClientPath.Contains("ClientLauncher") && new Version(lastestVersion) >= new Version("10.0.0.00000") && clientVersion < new Version("10.0.0.00000")) {
                                    string newPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Norrizo\\MwAccess\\Version\\" +lastestVersion +"\\"+  "Client.exe";
                                    log.Warn("Force restart with MwAccess Client.exe: " + newPath);
                                    // Order matters: the form is closed, the new process started,
                                    // then the message loop ended, so this instance exits instead
                                    // of continuing to the login screen.
                                    Close();
                                    Process.Start(newPath);
                                    Application.Exit();
                                } else {
                                    log.Info("Exit after auto update");
                                    Close();
                                    Process.Start(currentClientPath);
                                    Application.Exit();
                                }
                            }
                        } else if(serverVersion == clientVersion) {
                            log.Info("The current version " + clientVersion + " is up to date");
                        } else {
                            log.Info("Installed version " + clientVersion + " outperform the autoupdater version " + serverVersion);
                        }
                    }
                } catch (CommunicationException e) {
                    log.Info("Login to " + ServerName + " autoupdater server Failed");
                    log.Info(e);
                    String ExistingAutoUpdaterUri = ServerListSection.ReadAppConfig()[ServerName].AutoUpdaterWebServiceUri;
                    // Falls back once from "Production" to "Production Backup"; a failure on the
                    // backup is only logged, and any other server name gets no fallback.
                    if (ServerNameAutoUpdater.Equals("Production")) {
                        log.Info("Login to " + ServerName + " autoupdater backup");
                        ServerNameAutoUpdater = "Production Backup";
                        tmpAutoUpdaterWebServiceUri = getAutoUpdaterWebServiceUri("Production Backup");
                        // relance du checkClientVersion
                        log.Info("Re-Start check client version");
                        // The flag must be cleared before recursing, because the recursive call
                        // would otherwise wait on its own flag forever in the polling loop.
                        isAutoUpdaterRunning = false;
                        await checkClientVersion();
                        return;
                    } else if (ServerNameAutoUpdater.Equals("Production Backup")) {
                        // Error message
                        log.Error(e);
                    }
                }
            }
            catch(AutoUpdater.AutoUpdateNotAvailable ex) {
                // The server refused to serve the update now; the current build is kept and login
                // is allowed.
                log.Warn("AutoUpdateNotAvailable: do not download the new version now.");
            }
            finally {
                // enabling the login button
                simpleButton_Connect.Enabled = true;
                // Runs on every exit path, including the early return after a backup retry, so the
                // button, status text and flag are always reset.
                setStatusBarReady();
                isAutoUpdaterRunning = false;
            }
            log.Info("Waiting user input...");
        }

        /// <summary>
        /// Resolves the static ServerName, so after a fallback in login this returns the backup
        /// connection.
        /// </summary>
        public static ServerConnection GetServerConnection() {
            return GetServerConnection(ServerName);
        }

        public static string getAutoUpdaterWebServiceUri(string serverName) {
            return ServerListSection.ReadAutoUpdaterWebServiceUri(serverName);
        }

        /// <summary>
        /// Throws ApplicationException when the name is missing from the server list instead of
        /// returning null, so callers can read properties directly.
        /// </summary>
        public static ServerConnection GetServerConnection(string serverName) {
            ServerConnection sc = ServerListSection.ReadAppConfig()[serverName];
            if(sc == null)
                throw new ApplicationException("ServerName '" + serverName + "' not found in serverList");
            return sc;
        }

        public static string GetMwAccessWebServiceUri() {
            return GetServerConnection().MwAccessWebServiceUri;
        }

        public static string GetMwAccessWebServiceAutoUpdaterUri(String AutoUpdaterServerName) {
            return GetServerConnection(AutoUpdaterServerName).AutoUpdaterWebServiceUri;
        }

        /// <summary>
        /// A transparent proxy means a remote service, which is shown by the host of the current
        /// ServerName URI; an in-process MwAccessServer is shown as "local mode".
        /// </summary>
        public static string GetServerName(IMwAccessService mwAccessServer) {
            if(RemotingServices.IsTransparentProxy(mwAccessServer))
                return new Uri(GetMwAccessWebServiceUri()).Host;
            if(mwAccessServer is MwAccessServer)
                return "local mode";
            return "unknow mode";
        }

        static string addHttpsIfNeeded(string basicUrl) {
            return AddHttpsIfNeeded(basicUrl, Settings.Default.EnabledSsl);
        }

        public static string AddHttpsIfNeeded(string basicUrl, bool enabledSsl) {
            if(String.IsNullOrEmpty(basicUrl))
                return basicUrl;
            if(!enabledSsl)
                return basicUrl.Replace("https://", "http://");
            else
                return basicUrl.Replace("http://", "https://");
        }
        /// <summary>
        /// Each call builds a new channel; login uses the default 180 seconds for most calls and
        /// asks for 300 seconds for the participant refresh.
        /// </summary>
        static IMwAccessService getMwAccessService(Double timeoutInSeconds = 180) {
            ServerConnection serverConnection = GetServerConnection();
            // A server named DEBUG in any letter case runs an in-process server and sets its
            // static debug flag; any other name clears that flag before a remote channel is built.
            if (serverConnection.Name.ToUpper() == "DEBUG") {
                Norrizo.MwAccess.Server.MwAccessServer.isTradeVariabilityDebug = true;
                log.Info("Stand alone local mode");
                return new MwAccessServer(() => "LOCAL");
            }
            Norrizo.MwAccess.Server.MwAccessServer.isTradeVariabilityDebug = false;
                String uriString = addHttpsIfNeeded(serverConnection.MwAccessWebServiceUri);
                // A missing web service URI throws before any binding is made; this surfaces in
                // the Connect click handler before the panel is disabled.
                if(String.IsNullOrEmpty(uriString))
                    throw new ConfigurationErrorsException("Parameter 'MwAccessWebServiceURI' is missing in configuration file");
            log.Info("Server: " + uriString);
            HttpBindingBase binding;
            // The binding follows the scheme left by the SSL rewrite, so EnabledSsl decides
            // between BasicHttpsBinding and BasicHttpBinding.
            if (uriString.ToLower().StartsWith("https://")) {
                binding = new BasicHttpsBinding();
            } else {
                binding = new BasicHttpBinding();
            }
            {

                // Message and buffer limits are raised to Int32.MaxValue so large login packages
                // and XML documents are not rejected by the default size limits.
                binding.MaxReceivedMessageSize = Int32.MaxValue;
                binding.MaxBufferSize = Int32.MaxValue;
                binding.MaxBufferPoolSize = Int32.MaxValue;
                binding.ReceiveTimeout = TimeSpan.FromSeconds(timeoutInSeconds);
                binding.SendTimeout = TimeSpan.FromSeconds(timeoutInSeconds);
            };
            EndpointAddress endpoint = new EndpointAddress(uriString);
            return ChannelWithoutSynchronizationContext<IMwAccessService>.Wrap(ChannelFactory<IMwAccessService>.CreateChannel(binding, endpoint));
        }

        /// <summary>
        /// Disables the input panel while login runs; the finally block re-enables it and restores
        /// the status text even when login throws.
        /// </summary>
        private async void simpleButton_Connect_Click(object sender, EventArgs e) {
            MwAccessServer = getMwAccessService();
            log.Info("Connecting as " + textEdit_BrokerCode.Text);
            mainPanel.Enabled = false;
            barMarquee.Visibility = BarItemVisibility.Always;
            barText.Caption = "Connecting...";
            try {
                await login();
            } finally {
                mainPanel.Enabled = true;
                setStatusBarReady();
            }
        }

        async Task login() {
            try {
                log.Info("Get RSA public key");
                string publicKeyXml = null;
                // Hybrid encryption: the credential encrypts itself with its own key, that key is
                // encrypted with the server's RSA public key, and both are sent to Connect.
                publicKeyXml = MwAccessServer.GetRsaPublicKey();
                RSAEncrypt.Initialize(null, publicKeyXml, false);
                MwCredential credential = new MwCredential(textEdit_BrokerCode.Text, textEdit_BrokerCode.Text, textEdit_Password.Text);
                byte[] encryptedData = credential.Encrypt();
                byte[] Key = credential.GetEncrytpionKey();
                Key = RSAEncrypt.Instance.PublicEncrypt(Key);

                log.Info("Connect as " + credential.Login);
                // Connect runs on a thread-pool task so the UI thread stays responsive while
                // waiting for the reply.
                ConnectionReply connectionReply = await Task<ConnectionReply>.Factory.StartNew(() => {
                    return MwAccessServer.Connect(Key, encryptedData);
                });
                // A non-null FailureReason shows a message and closes the form with
                // CanTheMainFormBeDisplayed still false.
                if(connectionReply.FailureReason != null) {

                    MessageBox.Show(this, "Your connection to the MwAccess server has failed for the following reason :" + connectionReply.FailureReason
                                            + ".\n\nFor any assistance please call the NORRIZO support :\n- Paris: +33.100.000.000\n- Hong Kong: +852.00.00.00.00\n\nClick 'OK' to close the application.");
                    Close();
                    return;
                }
                ClientSession = connectionReply.ClientSession;
                ClientSession.ClientVersion = typeof(MainForm).Assembly.GetName().Version.ToString();
                barText.Caption = "Refresh data from MW...";
                log.Info("begin RefreshMyParticipantsInDB");
                await Task.Factory.StartNew(() => {
                    // Uses a fresh channel with the longer 300-second timeout rather than
                    // MwAccessServer.
                    getMwAccessService(300).RefreshMyParticipantsInDB(ClientSession);
                });
                log.Info("end RefreshMyParticipantsInDB");

                userDataDirectoryInfo = createDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Norrizo\\MwAccess\\" + ClientSession.BrokerName));
                log.Info("User directory: " + userDataDirectoryInfo.FullName);
                // Version fields left unset tell the server that no local file exists for that
                // dataset.
                LoginDeltaRequest loginPackageRequest = new LoginDeltaRequest();

                DataStoragesDirectoryInfo = createDirectory(Path.Combine(userDataDirectoryInfo.FullName, "ReferenceData"));

                FileInfo traderActivityFileInfo = null;
                // The last argument is the index of the version part after splitting on '_' and
                // '.': "TraderActivity_EQ_42.xml" gives ["TraderActivity","EQ","42","xml"], so
                // index 2 is "42", while "BrokerActivity_7.xml" needs index 1.
                findNewestFileVersion(DataStoragesDirectoryInfo.GetFiles("TraderActivity_EQ_*.xml"), ref loginPackageRequest.TraderActivityFileVersion, ref traderActivityFileInfo, 2);

                FileInfo brokerActivityFileInfo = null;
                findNewestFileVersion(DataStoragesDirectoryInfo.GetFiles("BrokerActivity_*.xml"), ref loginPackageRequest.BrokerActivityFileVersion, ref brokerActivityFileInfo, 1);

                FileInfo legalEntityAgreementFileInfo = null;
                findNewestFileVersion(DataStoragesDirectoryInfo.GetFiles("LegalEntityAgreement_*.xml"), ref loginPackageRequest.LegalEntityAgreementFileVersion, ref legalEntityAgreementFileInfo, 1);

                FileInfo tradeSet_EQFileInfo = null;
                findNewestFileVersion(DataStoragesDirectoryInfo.GetFiles("TradeSet_EQ_*.xml"), ref loginPackageRequest.TradeSet_EQFileVersion, ref tradeSet_EQFileInfo, 2);

                FileInfo interestLegRateFileInfo = null;
                findNewestFileVersion(DataStoragesDirectoryInfo.GetFiles("InterestLegRate_*.xml"), ref loginPackageRequest.InterestLegRateFileVersion, ref interestLegRateFileInfo, 1);

                List<SerializableKeyValuePair<String, String>> list = new List<SerializableKeyValuePair<String, String>>();
                Dictionary<String, FileInfo> underlyingDataSetFileInfoDictionary = new Dictionary<string, FileInfo>();
                // "ULs_Equity_15.xml" splits into name "Equity" and version "15"; if several files
                // share a name, all of them are sent in the list but the dictionary keeps only the
                // last one enumerated.
                foreach(FileInfo fileInfo in DataStoragesDirectoryInfo.GetFiles("ULs_*.xml")) {
                    String[] dirtyString = fileInfo.Name.Split('_', '.');
                    String name = dirtyString[1];
                    String version = dirtyString[2];
                    list.Add(new SerializableKeyValuePair<String, String>() {
                        Key = name,
                        Value = version
                    });
                    underlyingDataSetFileInfoDictionary[name] = fileInfo;
                }
                loginPackageRequest.UnderlyingDataSetFileVersions = list.ToArray();

                // createDirectory makes sure the parent Trading path exists; the block below then
                // empties both folders so no stale trade survives from an earlier login.
                ActiveTradesDirectoryInfo = createDirectory(Path.Combine(userDataDirectoryInfo.FullName, "Trading", "ActiveTrades"));
                ActiveTradeSetsDirectoryInfo = createDirectory(Path.Combine(userDataDirectoryInfo.FullName, "Trading", "ActiveTradeSets"));
                {
                    if (ActiveTradesDirectoryInfo.Exists) ActiveTradesDirectoryInfo.Delete(true);
                    ActiveTradesDirectoryInfo.Create();
                    if (ActiveTradeSetsDirectoryInfo.Exists) {
                        foreach (var directoryInfo in ActiveTradeSetsDirectoryInfo.GetDirectories())
                            directoryInfo.Delete(true);
                        ActiveTradeSetsDirectoryInfo.Delete(true);
                    }
                    ActiveTradeSetsDirectoryInfo.Create();
                }

                barText.Caption = "Retrieve data...";
                // The server replies only with the documents whose version differs from the ones
                // sent in the request.
                LoginPackageDelta loginPackage = await Task<LoginPackageDelta>.Factory.StartNew(() => {
                    return MwAccessServer.GetLoginPackageDelta(ClientSession, loginPackageRequest);
                });

                String finalTraderActivityFileName;
                // A new document replaces the newest local file and is saved under the server's
                // version; otherwise the newest local file found earlier is reused.
                if (loginPackage.TraderActivityPackage != null && loginPackage.TraderActivityPackage.XmlDocument != null) {
                    if (traderActivityFileInfo != null) traderActivityFileInfo.Delete();

                    finalTraderActivityFileName = Path.Combine(DataStoragesDirectoryInfo.FullName, "TraderActivity_EQ_" + loginPackage.TraderActivityPackage.Version + ".xml");
                    log.Info("Save " + finalTraderActivityFileName);
                    loginPackage.TraderActivityPackage.XmlDocument.Save(finalTraderActivityFileName);
                } else
                    finalTraderActivityFileName = traderActivityFileInfo.FullName;
                this.TraderActivity_EQDataSet = new TraderActivity_EQ();
                // Loading with constraints off and then turning them on makes every violation
                // surface in one ConstraintException; the loop logs each failing table and row
                // error before rethrowing, which aborts login.
                TraderActivity_EQDataSet.EnforceConstraints = false;
                TraderActivity_EQDataSet.ReadXml(finalTraderActivityFileName);
                try {
                    TraderActivity_EQDataSet.EnforceConstraints = true;
                } catch(ConstraintException constraintException) {
                    log.Error(constraintException);
                    foreach(DataTable table in this.TraderActivity_EQDataSet.Tables)
                        if(table.HasErrors) {
                            log.Info(table.TableName + " HasErrors");
                            foreach(DataRow row in table.Rows)
                                if(row.HasErrors)
                                    log.Info(row.RowError);
                        }
                    throw;
                }

                String finalBrokerActivityFileName;
                // Same save-or-reuse, then load and validate, sequence as for TraderActivity_EQ.
                if (loginPackage.BrokerActivityPackage != null && loginPackage.BrokerActivityPackage.XmlDocument != null) {
                    if (brokerActivityFileInfo != null) brokerActivityFileInfo.Delete();

                    finalBrokerActivityFileName = Path.Combine(DataStoragesDirectoryInfo.FullName, "BrokerActivity_" + loginPackage.BrokerActivityPackage.Version + ".xml");
                    log.Info("Save " + finalBrokerActivityFileName);
                    loginPackage.BrokerActivityPackage.XmlDocument.Save(finalBrokerActivityFileName);
                } else
                    finalBrokerActivityFileName = brokerActivityFileInfo.FullName;
                this.BrokerActivityDataSet = new BrokerActivity();
                BrokerActivityDataSet.EnforceConstraints = false;
                BrokerActivityDataSet.ReadXml(finalBrokerActivityFileName);
                try {
                    BrokerActivityDataSet.EnforceConstraints = true;
                } catch(ConstraintException constraintException) {
                    log.Error(constraintException);
                    foreach(DataTable table in this.BrokerActivityDataSet.Tables)
                        if(table.HasErrors) {
                            log.Info(table.TableName + " HasErrors");
                            foreach(DataRow row in table.Rows)
                                if(row.HasErrors)
                                    log.Info(row.RowError);
                        }
                    throw;
                }

                String finalLegalEntityAgreementFileName;
                // Same save-or-reuse, then load and validate, sequence as for TraderActivity_EQ.
                if (loginPackage.LegalEntityAgreementPackage != null && loginPackage.LegalEntityAgreementPackage.XmlDocument != null) {
                    if (legalEntityAgreementFileInfo != null) legalEntityAgreementFileInfo.Delete();

                    finalLegalEntityAgreementFileName = Path.Combine(DataStoragesDirectoryInfo.FullName, "LegalEntityAgreement_" + loginPackage.LegalEntityAgreementPackage.Version + ".xml");
                    log.Info("Save " + finalLegalEntityAgreementFileName);
                    loginPackage.LegalEntityAgreementPackage.XmlDocument.Save(finalLegalEntityAgreementFileName);
                } else
                    finalLegalEntityAgreementFileName = legalEntityAgreementFileInfo.FullName;
                this.LegalEntityAgreementDataSet = new LegalEntityAgreement();
                LegalEntityAgreementDataSet.EnforceConstraints = false;
                LegalEntityAgreementDataSet.ReadXml(finalLegalEntityAgreementFileName);
                try {
                    LegalEntityAgreementDataSet.EnforceConstraints = true;
                } catch(ConstraintException constraintException) {
                    log.Error(constraintException);
                    foreach(DataTable table in this.LegalEntityAgreementDataSet.Tables)
                        if(table.HasErrors) {
                            log.Info(table.TableName + " HasErrors");
                            foreach(DataRow row in table.Rows)
                                if(row.HasErrors)
                                    log.Info(row.RowError);
                        }
                    throw;
                }

                String finalTradeSet_EQFileName;
                // Same save-or-reuse, then load and validate, sequence as for TraderActivity_EQ.
                if (loginPackage.TradeSet_EQPackage != null && loginPackage.TradeSet_EQPackage.XmlDocument != null) {
                    if (tradeSet_EQFileInfo != null) tradeSet_EQFileInfo.Delete();

                    finalTradeSet_EQFileName = Path.Combine(DataStoragesDirectoryInfo.FullName, "TradeSet_EQ_" + loginPackage.TradeSet_EQPackage.Version + ".xml");
                    log.Info("Save " + finalTradeSet_EQFileName);
                    loginPackage.TradeSet_EQPackage.XmlDocument.Save(finalTradeSet_EQFileName);
                } else
                    finalTradeSet_EQFileName = tradeSet_EQFileInfo.FullName;
                this.TradeSet_EQDataSet = new TradeSet_EQ();
                TradeSet_EQDataSet.EnforceConstraints = false;
                TradeSet_EQDataSet.ReadXml(finalTradeSet_EQFileName);
                try {
                    TradeSet_EQDataSet.EnforceConstraints = true;
                } catch(ConstraintException constraintException) {
                    log.Error(constraintException);
                    foreach(DataTable table in this.TradeSet_EQDataSet.Tables)
                        if(table.HasErrors) {
                            log.Info(table.TableName + " HasErrors");
                            foreach(DataRow row in table.Rows)
                                if(row.HasErrors)
                                    log.Info(row.RowError);
                        }
                    throw;
                }

                String finalInterestLegRateFileName;
                // Same save-or-reuse, then load and validate, sequence as for TraderActivity_EQ.
                if (loginPackage.InterestLegRatePackage != null && loginPackage.InterestLegRatePackage.XmlDocument != null) {
                    if (interestLegRateFileInfo != null) interestLegRateFileInfo.Delete();

                    finalInterestLegRateFileName = Path.Combine(DataStoragesDirectoryInfo.FullName, "InterestLegRate_" + loginPackage.InterestLegRatePackage.Version + ".xml");
                    log.Info("Save " + finalInterestLegRateFileName);
                    loginPackage.InterestLegRatePackage.XmlDocument.Save(finalInterestLegRateFileName);
                } else
                    finalInterestLegRateFileName = interestLegRateFileInfo.FullName;
                this.InterestLegRateDataSet = new InterestLegRate();
                InterestLegRateDataSet.EnforceConstraints = false;
                InterestLegRateDataSet.ReadXml(finalInterestLegRateFileName);
                try {
                    InterestLegRateDataSet.EnforceConstraints = true;
                } catch(ConstraintException constraintException) {
                    log.Error(constraintException);
                    foreach(DataTable table in this.InterestLegRateDataSet.Tables)
                        if(table.HasErrors) {
                            log.Info(table.TableName + " HasErrors");
                            foreach(DataRow row in table.Rows)
                                if(row.HasErrors)
                                    log.Info(row.RowError);
                        }
                    throw;
                }

                foreach(XmlDocumentWithNameAndVersion underlyingDataSetPackage in loginPackage.UnderlyingDataSetPackages) {
                    FileInfo existingFileInfo = null;
                    if(underlyingDataSetFileInfoDictionary.ContainsKey(underlyingDataSetPackage.Name)) {
                        existingFileInfo = underlyingDataSetFileInfoDictionary[underlyingDataSetPackage.Name];
                    }

                    // The target name always uses the package version; when no document is sent,
                    // the local file with that same name is read.
                    String finalUnderlyingDataSetFileName = Path.Combine(DataStoragesDirectoryInfo.FullName, "ULs_" + underlyingDataSetPackage.Name + "_" + underlyingDataSetPackage.Version + ".xml");
                    if (underlyingDataSetPackage.XmlDocument != null) {
                        if(existingFileInfo != null)
                            existingFileInfo.Delete();

                        log.Info("Save " + finalUnderlyingDataSetFileName);
                        underlyingDataSetPackage.XmlDocument.Save(finalUnderlyingDataSetFileName);
                    }
                    Object newDataSet;
                    // Only "Equity" is built; any other package name throws
                    // NotImplementedException and aborts the whole login.
                    switch(underlyingDataSetPackage.Name) {
                        case "Equity": {
                                var equityDataSet = new DataSetFactory.Equity();
                                equityDataSet.ReadXml(finalUnderlyingDataSetFileName);
                                newDataSet = equityDataSet;
                                break;
                            }
                        default:
                            throw new NotImplementedException(underlyingDataSetPackage.Name);
                    }
                    UnderlyingTypedDataSets[underlyingDataSetPackage.Name] = newDataSet;
                }

                // Trade and trade-set folders are written only when the package carries entries;
                // the lists below are then built from whatever subfolders exist.
                if (loginPackage.TradePackages != null && loginPackage.TradePackages.Length > 0)
                    updateTrades(loginPackage.TradePackages, ActiveTradesDirectoryInfo);

                if (loginPackage.TradeSetPackages != null && loginPackage.TradeSetPackages.Length > 0)
                    updateTradeSets(loginPackage.TradeSetPackages, ActiveTradeSetsDirectoryInfo);

                // One TradePackage per subfolder, built from the files that updateTrades wrote.
                ActiveTradePackages = new List<TradePackage>();
                foreach(DirectoryInfo directoryInfo in ActiveTradesDirectoryInfo.GetDirectories()) {
                    TradePackage tradePackage = new TradePackage(directoryInfo);
                    ActiveTradePackages.Add(tradePackage);
                }
                ActiveTradeSetPackages = new List<TradeSetPackage>();
                foreach(DirectoryInfo directoryInfo in ActiveTradeSetsDirectoryInfo.GetDirectories()) {
                    TradeSetPackage tradeSetPackage = new TradeSetPackage(directoryInfo);
                    ActiveTradeSetPackages.Add(tradeSetPackage);
                }
                // The username is always saved; the password is stored encrypted only when the box
                // is ticked, otherwise it is cleared.
                Settings.Default.LoginLastUsername = textEdit_BrokerCode.Text;
                if(remenberPasswordEdit.Checked)
                    Settings.Default.LoginLastPassword = Encryption.SimpleEncryptWithPassword(textEdit_Password.Text, passwordProtection);
                else
                    Settings.Default.LoginLastPassword = null;

                Settings.Default.Save();
                // Set before Close so the caller sees success as soon as the form is gone.
                CanTheMainFormBeDisplayed = true;

                Close();

                Settings.Default.IsLogged = true;
                log.Info("Login done");
            } catch(FaultException ex) {
                Settings.Default.IsLogged = false;
                log.Error(ex.ToString());
                throw new ApplicationException(ex.Message);
            } catch(CommunicationException ex) {
                Settings.Default.IsLogged = false;
                log.Info("Login to " + ServerName + " server Failed");
                log.Info(ex.ToString());
                if (ServerName.Equals("Production")) {
                    ServerName = "Production Backup";
                    MwAccessServer = getMwAccessService();
                    // relance du login
                    
                    log.Info("Re-Start Login");
                    setStatusBarReady();
                    await login();
                }
                else
                    throw new ApplicationException(ex.Message);
            }
        }

        /// <summary>
        /// Picks the highest integer version, so 12 beats 3 although "3" sorts after "12" as text;
        /// unparseable parts are skipped, and with no match both ref arguments keep their incoming
        /// values.
        /// </summary>
        private static void findNewestFileVersion(FileInfo[] fileInfos, ref string fileVersion, ref FileInfo fileInfo, int versionIndex) {
            int newestVersion = -1;
            foreach(FileInfo fi in fileInfos) {
                string[] nameParts = fi.Name.Split('_', '.');
                string versionPart = nameParts[versionIndex];
                int version = 0;
                if(Int32.TryParse(versionPart, out version) && version > newestVersion) {
                    newestVersion = version;
                    fileInfo = fi;
                    fileVersion = versionPart;
                }
            }
        }

        /// <summary>
        /// Create builds every missing parent folder along the path.
        /// </summary>
        DirectoryInfo createDirectory(String path) {
            DirectoryInfo directoryInfo = new DirectoryInfo(path);
            if (!directoryInfo.Exists)
            {
                //IAR075 : Create the path and all the tree if missing
                directoryInfo.Create();
            }
            return directoryInfo;
        }

        /// <summary>
        /// Each trade folder is deleted and recreated, so it holds only the files of the current
        /// package; swdml.xml is written only when the package has one.
        /// </summary>
        void updateTrades(TradePackage[] tradePackages, DirectoryInfo providedOperationDateDayDirectoryInfo) {
            foreach(TradePackage tradePackage in tradePackages) {
                DirectoryInfo tradeDirectoryInfo = new DirectoryInfo(Path.Combine(providedOperationDateDayDirectoryInfo.FullName, tradePackage.TradeDirectoryName));
                if(tradeDirectoryInfo.Exists) tradeDirectoryInfo.Delete(true);
                tradeDirectoryInfo.Create();
                // Because saving to a directory no longer exixting **throws** an
                // error, Save it last, so the files that are used by Server-Computations,
                // are properly saved and can be recognized on an aborted start of the server if the user re-presses 'Login'
                tradePackage.Info.Save(Path.Combine(tradeDirectoryInfo.FullName, "info.xml"));
                tradePackage.Swbml.Save(Path.Combine(tradeDirectoryInfo.FullName, "swbml.xml"));
                tradePackage.Recipients.Save(Path.Combine(tradeDirectoryInfo.FullName, "recipients.xml"));
                if (tradePackage.Swdml != null) tradePackage.Swdml.Save(Path.Combine(tradeDirectoryInfo.FullName, "swdml.xml"));
            }
        }
        /// <summary>
        /// Each trade-set folder is rebuilt from scratch with its info file and its dataset file.
        /// </summary>
        void updateTradeSets(TradeSetPackage[] tradeSetPackages, DirectoryInfo providedOperationDateDayTradeSetsDirectoryInfo) {
            foreach(TradeSetPackage tradeSetPackage in tradeSetPackages) {
                DirectoryInfo tradeSetDirectoryInfo = new DirectoryInfo(Path.Combine(providedOperationDateDayTradeSetsDirectoryInfo.FullName, tradeSetPackage.TradeSetDirectoryName));
                if (tradeSetDirectoryInfo.Exists) tradeSetDirectoryInfo.Delete(true);
                tradeSetDirectoryInfo.Create();
                tradeSetPackage.Info.Save(Path.Combine(tradeSetDirectoryInfo.FullName, "info.xml"));
                // Because saving to a directory no longer exixting **throws** an
                // error, Save it last, so the files that are used by Server-Computations,
                // are properly saved and can be recognized on an aborted start of the server if the user re-presses 'Login'
                tradeSetPackage.TradeSet_EQ_DataSet.Save(Path.Combine(tradeSetDirectoryInfo.FullName, "tradeSet_eq_dataSet.xml"));
            }
        }

        /// <summary>
        /// Shows "Local mode, &lt;version&gt;" for a DEBUG server, otherwise "&lt;host of the
        /// service URI&gt;, &lt;version&gt;", and hides the marquee.
        /// </summary>
        void setStatusBarReady() {
            Version version = typeof(MainForm).Assembly.GetName().Version;
            barMarquee.Visibility = BarItemVisibility.Never;
            if(GetServerConnection().Name.ToUpper() == "DEBUG")
                barText.Caption = "Local mode, "+version.ToString();
            else
                barText.Caption = new Uri(GetMwAccessWebServiceUri()).Host + ", " + version;
        }

        /// <summary>
        /// Runs only when the client version string has at least 12 characters, as in
        /// "10.2.1.12345"; each version folder whose name starts with one digit and a dot gets a
        /// leading zero, so "9.3.0.12345" becomes "09.3.0.12345", unless that name already exists.
        /// </summary>
        void renameOldVersionFolders() {
            if (clientVersion.ToString().Length >= 12) {
                string topVersionFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Norrizo\\MwAccess\\Version\\";
                if (Directory.Exists(topVersionFolder)) {
                    DirectoryInfo dir = new DirectoryInfo(topVersionFolder);
                    // Get if folder is version number format
                    foreach(var di in dir.GetDirectories().Where(di => { Version versionInUse; return Version.TryParse(di.Name, out versionInUse) && Regex.IsMatch(di.Name, @"^[0-9]\."); })) {
                        var oldName = topVersionFolder + di.Name;
                        var newName = topVersionFolder + "0" + di.Name;
                        log.Info("Attempt to rename old version folder from " + oldName + " to " + newName);
                        if(!Directory.Exists(newName)) {
                            Directory.Move(oldName, newName);
                            log.Info("Renaming done for " + newName);
                        }
                    }
                }
            }
        }

        void setStatusBarReadyAutoUpdater(String autoUpdaterServerName) {
            Version version = typeof(MainForm).Assembly.GetName().Version;
            barMarquee.Visibility = BarItemVisibility.Never;
            barText.Caption = new Uri(GetMwAccessWebServiceAutoUpdaterUri(autoUpdaterServerName)).Host + ", " + version;
        }

        private void LoginForm_Shown(object sender, EventArgs e) {
            log.Info("Login form shown");
        }

        /// <summary>
        /// After the dialog closes the channel is rebuilt and the version check runs again, waiting
        /// first if another check is still running.
        /// </summary>
        private async void configLink_Click(object sender, EventArgs e) {
            using(ConfigurationForm form = new ConfigurationForm()) {
                form.Icon = Icon;
                form.Init(addHttpsIfNeeded(ServerListSection.ReadAutoUpdaterWebServiceUri(ServerNameAutoUpdater)));
                log.Info("Show configuration form...");
                form.ShowDialog(this);
                log.Info("Configuration form closed");
            }
            MwAccessServer = getMwAccessService();
            await checkClientVersion();
        }
    }
}
