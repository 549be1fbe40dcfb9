/*
 * Implements the IMwAccessService operations. Clients log in by sending an RSA-encrypted symmetric
 * key together with encrypted credentials, and they get back a signed ClientSession that they pass
 * to every later call. Many operations take a per-broker-name lock, get or build a cached
 * MarkitServiceWrapper for the session, call the deal API, and then persist the resulting trade
 * state through SqlTrade or through the typed datasets of SqlDatasetLoader before sending a
 * notification mail. Trade state moves through TradeState values: saving maps waiting states back
 * to editable ones, sending moves them to DoneForTrading or to a withdrawn-waiting state, and
 * deleting withdraws and terminates before the row is removed. Participant and agreement refresh
 * calls pull reference data from the API and merge it into the TraderActivity, BrokerTraderLink
 * and LegalEntityAgreement datasets. A separate group of DMS methods authenticates and queries the
 * DMS API using tokens that the caller keeps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Xml;
using System.Xml.Linq;

using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.MarkitwireApiServiceProxy;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.MwAccessCommon.DMSApi;
using Norrizo.MwAccess.MwAccessCommon.Security;
using Norrizo.MwAccess.TradeVariability;

using log4net;

namespace Norrizo.MwAccess.Server
{
    public class MwAccessServer : IMwAccessService
    {
        private static ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// When set, Connect skips the password check and the participant lookup, and Poll returns
        /// before asking the API for modified deals; initializeResources logs a warning about it.
        /// The field is static, so one setting covers every server instance in the process.
        /// </summary>
        public static bool isTradeVariabilityDebug = false;

        /// <summary>
        /// Date string that clients must echo in ClientSession.SessionDate. It is static and shared
        /// by all instances, and it is recomputed by the constructor and by each Connect, so a
        /// Connect made after the day rolls over makes CheckSignature reject every session signed
        /// for the day before.
        /// </summary>
        private static DateTime currentReferenceDataOperationDate;
        public static DateTime CurrentOperationDate { get { return currentReferenceDataOperationDate; } }

        /// <summary>
        /// Cache of API wrappers keyed by ClientSession.SessionId. getApiProxy fills it and
        /// Disconnect removes entries one by one; it is guarded by mwAPIproxyPerUserLocker, not by
        /// the per-broker locks.
        /// </summary>
        private Dictionary<string, MarkitServiceWrapper> mwAPIproxyPerUser = new Dictionary<string, MarkitServiceWrapper>();
        /// <summary>
        /// Held only for dictionary lookups and stores in getApiProxy, never while an API call or a
        /// credential decrypt is running.
        /// </summary>
        private Object mwAPIproxyPerUserLocker = new object();
        /// <summary>
        /// One lock object per BrokerName, created on first use by getUserLocker and kept for the
        /// lifetime of the server; sessions with the same broker name share it even when they
        /// belong to different brokerage firms.
        /// </summary>
        private Dictionary<string, Object> usersLocker = new Dictionary<string, object>();

        /// <summary>
        /// XML key strings read from the Rsa folder. The public key is handed out by
        /// GetRsaPublicKey, and Connect, LoginDMS and getApiProxy decrypt with the private key held
        /// by RSAEncrypt.
        /// </summary>
        private string rsaPublicKey;
        private string rsaPrivateKey;
        private string sqlConnectionString;
        private SqlDatasetLoader datasetLoader;
        private SqlTrade sqlTrade;
        private SqlLogin sqlLogin;
        private SqlFavoriteRecipient sqlFavoriteRecipient;
        private string resourcesRootPath;
        /// <summary>
        /// Tracks live sessions: Connect declares them, Disconnect removes them, Poll and the read
        /// calls ask it whether a session must log out, and DisconnectAllSessions enumerates them.
        /// </summary>
        private readonly MultipleLoginChecker multipleLoginChecker = new MultipleLoginChecker();
        /// <summary>
        /// Participant count below which RefreshMyParticipantsInDB refreshes every bank. The
        /// constructor overwrites this initial value with its own argument, whose default is 100.
        /// </summary>
        private int refreshBankLimit = 50;
        /// <summary>
        /// Invoked at each login-package request to get the caller's address, which is stored with
        /// the login through SqlLogin.SetLogin.
        /// </summary>
        private Func<String> getIpAddressFunc;
        /// <summary>
        /// Secret mixed into every session signature by computeSignature; the constructor refuses
        /// to start when the ServerSecretPassword setting is absent or empty.
        /// </summary>
        private readonly string serverSecretPassword;
        private string DMSAPIRootUrl;

        /// <summary>
        /// Steps run in a fixed order: the secret is checked first, then the SQL helpers, the
        /// resource folder and the RSA keys are set up, and then the operation date is computed so
        /// sessions can be signed. DMSAPIRootUrl may be null, because it is only read when a DMS
        /// method builds a client. Any exception is logged as fatal and rethrown, so no half-built
        /// instance is returned.
        /// </summary>
        public MwAccessServer(Func<String> getIpAddressFunc, int refreshBankLimit = 100, string DMSAPIRootUrl = null)
        {
            try
            {
                serverSecretPassword = System.Configuration.ConfigurationManager.AppSettings.Get("ServerSecretPassword");
                if (string.IsNullOrEmpty(serverSecretPassword))
                {
                    throw new Exception("Missing app setting 'ServerSecretPassword'");
                }

                this.getIpAddressFunc = getIpAddressFunc;
                initializeResources();

                setOperationDate();

                this.DMSAPIRootUrl = DMSAPIRootUrl;
                log.Info("DMSAPIRootUrl = " + DMSAPIRootUrl);

                this.refreshBankLimit = refreshBankLimit;
                log.Info("RefreshBankLimit = " + refreshBankLimit.ToString());
            }
            catch (Exception ex)
            {
                log.Fatal(ex);
                throw;
            }
        }

        /// <summary>
        /// Throws ConfigurationErrorsException when SqlConnection is empty, when ResourcesRootPath
        /// is empty, or when that folder does not exist. The four SQL helpers share the one
        /// connection string. The RSA keys live in the Rsa subfolder as PrivateKey.xml and
        /// PublicKey.xml. If either file is missing, a fresh pair overwrites both, so credentials
        /// that clients encrypted against the previous public key no longer decrypt. The keys that
        /// are read are then passed to RSAEncrypt, whose singleton Instance is used for all later
        /// decrypts.
        /// </summary>
        private void initializeResources()
        {
            if (isTradeVariabilityDebug)
            {
                log.Warn("Mode 'TradeVariabilityDebug' is on");
            }

            sqlConnectionString = System.Configuration.ConfigurationManager.AppSettings["SqlConnection"];
            if (String.IsNullOrEmpty(sqlConnectionString)) throw new ConfigurationErrorsException("Parameter 'SqlConnection' is missing or empty");
            datasetLoader = new SqlDatasetLoader(sqlConnectionString);
            sqlTrade = new SqlTrade(sqlConnectionString);
            sqlLogin = new SqlLogin(sqlConnectionString);
            sqlFavoriteRecipient = new SqlFavoriteRecipient(sqlConnectionString);

            resourcesRootPath = System.Configuration.ConfigurationManager.AppSettings["ResourcesRootPath"] ?? "";
            if (String.IsNullOrEmpty(resourcesRootPath)) throw new ConfigurationErrorsException("Parameter 'ResourcesRootPath' is missing or empty");
            if (!Directory.Exists(resourcesRootPath)) throw new ConfigurationErrorsException("Directory doesn't exit. ('ResourcesRootPath'=" + resourcesRootPath + ")");

            string privateRsaKeyPath = Path.Combine(resourcesRootPath, "Rsa", "PrivateKey.xml");
            string publicRsaKeyPath = Path.Combine(resourcesRootPath, "Rsa", "PublicKey.xml");
            if (!(File.Exists(privateRsaKeyPath) && File.Exists(publicRsaKeyPath)))
            {
                log.Warn("PrivateRsaKey or PublicRsaKey (or both) doesn't exist. (PrivateRsaKey=" + privateRsaKeyPath + " - PublicRsaKey=" + publicRsaKeyPath + "). New RSA keys will be generated");
                generateRsaKey(privateRsaKeyPath, publicRsaKeyPath);
            }

            rsaPrivateKey = File.ReadAllText(privateRsaKeyPath);
            rsaPublicKey = File.ReadAllText(publicRsaKeyPath);
            RSAEncrypt.Initialize(rsaPrivateKey, rsaPublicKey, true);
        }

        /// <summary>
        /// The operation day is the UTC date after shifting the time one hour forward, so the day
        /// changes at 23:00 UTC. At 23:30 UTC the shifted time is 00:30 of the next day, so the
        /// next day's date is used; at 22:59 UTC it is still the current day.
        /// </summary>
        private void setOperationDate()
        {
            DateTime currentDateTime = DateTime.UtcNow;
            currentDateTime = currentDateTime.AddHours(1);
            currentReferenceDataOperationDate = currentDateTime.Date;
        }

        /// <summary>
        /// Among the files in rootDirectory that match filePattern, picks the one whose name part
        /// at versionIdx (after splitting on '_' and '.') is the largest integer, and loads it as
        /// XML. For example, with Data_3.xml and Data_12.xml and versionIdx 1, the parts are '3'
        /// and '12', so Data_12.xml wins by numeric comparison, not text comparison. Parts that are
        /// not numeric are skipped. When nothing numeric matches, an error is logged and null is
        /// returned. A name with too few parts throws, and that exception is logged and rethrown
        /// like a load failure.
        /// </summary>
        private XmlDocumentWithNameAndVersion findNewestFileVersion(DirectoryInfo rootDirectory, string filePattern, int versionIdx, string name)
        {
            try
            {
                FileInfo[] files = rootDirectory.GetFiles(filePattern);
                string highestVersionStr = null;
                FileInfo highestVersionFile = null;
                int highestVersionInt = -1;
                foreach (FileInfo f in files)
                {
                    string version = f.Name.Split('_', '.')[versionIdx];
                    int vInt = 0;
                    if (int.TryParse(version, out vInt) && vInt > highestVersionInt)
                    {
                        highestVersionInt = vInt;
                        highestVersionFile = f;
                        highestVersionStr = version;
                    }
                }

                if (highestVersionFile == null || String.IsNullOrEmpty(highestVersionStr))
                {
                    log.Error("ReferenceData : Can not find any version of files " + filePattern);
                    return null;
                }
                else
                {
                    XmlDocumentWithNameAndVersion rslt = new XmlDocumentWithNameAndVersion(name, highestVersionStr, new XmlDocument());
                    rslt.XmlDocument.Load(highestVersionFile.FullName);
                    return rslt;
                }
            }
            catch (Exception ex)
            {
                log.Error("ReferenceData : impossible to load last version of files " + filePattern);
                throw ex;
            }
        }

        /// <summary>
        /// Creates the Rsa folder when needed, lets RSAEncrypt.Initialize() create a key pair in
        /// its singleton, and writes both keys in XML form; initializeResources then reads them
        /// back and initializes again from the file contents.
        /// </summary>
        private void generateRsaKey(string privatePath, string publicPath)
        {
            string path = Path.GetDirectoryName(privatePath);
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            RSAEncrypt.Initialize();
            File.WriteAllText(privatePath, RSAEncrypt.Instance.GetXmlPrivateKey());
            File.WriteAllText(publicPath, RSAEncrypt.Instance.GetXmlPublicKey());
        }

        /// <summary>
        /// Returns the cached wrapper for the session id. Otherwise it builds one by RSA-decrypting
        /// the session's stored symmetric key and using that key to decrypt the stored credential,
        /// so each session carries what is needed to rebuild its own API login. With remove set to
        /// true, a cached entry is taken out; a wrapper built in that mode is returned without
        /// being stored, so Disconnect can log out a session that the cache never held. The decrypt
        /// and the wrapper construction run outside the dictionary lock.
        /// </summary>
        private MarkitServiceWrapper getApiProxy(ClientSession credential, bool remove = false)
        {
            //Retrieve From Dictionary
            lock (mwAPIproxyPerUserLocker)
            {
                if (mwAPIproxyPerUser.ContainsKey(credential.SessionId))
                {
                    MarkitServiceWrapper wr = mwAPIproxyPerUser[credential.SessionId];
                    if (remove) mwAPIproxyPerUser.Remove(credential.SessionId);
                    return wr;
                }
            }

            //Create Proxy
            log.Info("Creating APIProxy for user");

            byte[] key = RSAEncrypt.Instance.PrivateDecrypt(credential.Key);
            MwCredential cred = MwCredential.Decrypt(credential.SessionData, key);
            MarkitServiceWrapper rslt = new MarkitServiceWrapper(cred.Login, cred.Password);

            //Store in Dictionary
            if (!remove) lock (mwAPIproxyPerUserLocker) mwAPIproxyPerUser[credential.SessionId] = rslt;

            return rslt;
        }

        /// <summary>
        /// Builds a DMS client whose request and response events are echoed to the console. Only
        /// LoginDMS uses it; clients rebuilt from tokens by createDMSClientFromClientSessionDMS get
        /// no event handlers.
        /// </summary>
        private MarkitDMSClient initDmsApiClient(string DMSAPIRootUrl)
        {
            MarkitDMSClient dmsClient = new MarkitDMSClient(DMSAPIRootUrl);

            dmsClient.OnRequestEvent += (s, request) =>
            {
                Console.WriteLine("Request : " + request);
            };

			dmsClient.OnResponseEvent += (s, response) =>
			{
				Console.WriteLine("Response : " + response);
            };

            return dmsClient;
		}

        /// <summary>
        /// Decrypts the credential the same way Connect does, authenticates against the DMS API,
        /// and returns the token set to the caller. No server-side state is kept, so later DMS
        /// calls must pass this ClientSessionDMS back. The refresh token expiry is logged but not
        /// copied into the returned object. Errors are logged and rethrown, and the closing log
        /// line is written in finally on both paths.
        /// </summary>
        public ClientSessionDMS LoginDMS(byte[] key, byte[] mwCredential)
        {
			log.Info("LoginDMS {");
			try
			{
				byte[] decryptedKey = RSAEncrypt.Instance.PrivateDecrypt(key);
				MwCredential cred = MwCredential.Decrypt(mwCredential, decryptedKey);
				log.Info("  Login=" + cred.Login);
                
                MarkitDMSClient dmsClient = initDmsApiClient(DMSAPIRootUrl);
                dmsClient.Auth(new MarkitDMSCredential()
                { 
                    clientUsername = cred.Login,
                    clientPassword = cred.Password
				});

                log.Info("  Connection to DMS API successful, Response=");
				log.Info("    accessTokenExpiry=" + dmsClient.AuthResponse.accessResponse.accessTokenExpiry);
				log.Info("    refreshTokenExpiry=" + dmsClient.AuthResponse.accessResponse.refreshTokenExpiry);
				log.Info("    tokenType=" + dmsClient.AuthResponse.accessResponse.tokenType);
				log.Info("    warningMessage=" + dmsClient.AuthResponse.accessResponse.warningMessage);

                return new ClientSessionDMS(
                    dmsClient.AuthResponse.accessResponse.accessToken,
                    dmsClient.AuthResponse.accessResponse.accessTokenExpiry,
                    dmsClient.AuthResponse.accessResponse.refreshToken,
                    dmsClient.AuthResponse.accessResponse.tokenType,
                    dmsClient.AuthResponse.accessResponse.warningMessage);
			}
			catch (Exception ex)
			{
				log.Error(ex);
				throw;
			}
			finally
			{
				log.Info("} LoginDMS");
            }
		}

        /// <summary>
        /// Rebuilds a client from the caller's tokens, asks the API to refresh them, and returns a
        /// new ClientSessionDMS built from the updated AuthResponse; the object passed in is not
        /// modified.
        /// </summary>
        public ClientSessionDMS RefreshTokenDMS(ClientSessionDMS clientSessionDMS)
        {
			log.Info("RefreshTokenDMS {");
			try
			{
                MarkitDMSClient dmsClient = createDMSClientFromClientSessionDMS(clientSessionDMS);
				dmsClient.Refresh();

				log.Info("  Connection to DMS API successful, Response=");
				log.Info("    accessTokenExpiry=" + dmsClient.AuthResponse.accessResponse.accessTokenExpiry);
				log.Info("    refreshTokenExpiry=" + dmsClient.AuthResponse.accessResponse.refreshTokenExpiry);
				log.Info("    tokenType=" + dmsClient.AuthResponse.accessResponse.tokenType);
				log.Info("    warningMessage=" + dmsClient.AuthResponse.accessResponse.warningMessage);

				return new ClientSessionDMS(
					dmsClient.AuthResponse.accessResponse.accessToken,
					dmsClient.AuthResponse.accessResponse.accessTokenExpiry,
					dmsClient.AuthResponse.accessResponse.refreshToken,
					dmsClient.AuthResponse.accessResponse.tokenType,
					dmsClient.AuthResponse.accessResponse.warningMessage);
			}
			catch (Exception ex)
			{
				log.Error(ex);
				throw;
			}
			finally
			{
				log.Info("} RefreshTokenDMS");
			}
		}

        /// <summary>
        /// Rebuilds a DMS client from tokens held by the caller, so calls can go ahead without a
        /// new Auth. Only the five fields carried by ClientSessionDMS are filled, and
        /// refreshTokenExpiry is left unset.
        /// </summary>
        private MarkitDMSClient createDMSClientFromClientSessionDMS(ClientSessionDMS clientSessionDMS)
        {
			MarkitDMSAuthResponse auth = new MarkitDMSAuthResponse();
            auth.accessResponse = new MarkitDMSAccessResponse();
            auth.accessResponse.accessToken = clientSessionDMS.AccessToken;
            auth.accessResponse.accessTokenExpiry = clientSessionDMS.AccessTokenExpiry;
            auth.accessResponse.refreshToken = clientSessionDMS.RefreshToken;
			auth.accessResponse.tokenType = clientSessionDMS.TokenType;
			auth.accessResponse.warningMessage = clientSessionDMS.WarningMessage;

            return new MarkitDMSClient(DMSAPIRootUrl, auth);
        }

        /// <summary>
        /// Each BIC becomes a one-element filter list, and a null BIC is passed as a null list for
        /// that side of the GetClearingPermissions call.
        /// </summary>
        public MarkitDMSClearingPermissions GetClearingPermissionsDMS(ClientSessionDMS clientSessionDMS, string userLegalEntityBIC, string counterpartyLegalEntityBIC)
        {
			log.Info("GetClearingPermissionsDMS {");
			try
			{
				MarkitDMSClient dmsClient = createDMSClientFromClientSessionDMS(clientSessionDMS);
				return dmsClient.GetClearingPermissions(userLegalEntityBIC != null ? new List<string> { userLegalEntityBIC } : null, counterpartyLegalEntityBIC != null ? new List<string> { counterpartyLegalEntityBIC } : null);
			}
			catch (Exception ex)
			{
				log.Error(ex);
				throw;
			}
			finally
			{
				log.Info("} GetClearingPermissionsDMS");
			}
        }

        /// <summary>
        /// Same shape as GetClearingPermissionsDMS, but it asks for trading permissions.
        /// </summary>
        public MarkitDMSTradingPermissions GetTradingPermissionsDMS(ClientSessionDMS clientSessionDMS, string userLegalEntityBIC, string counterpartyLegalEntityBIC)
        {
			log.Info("GetTradingPermissionsDMS {");
			try
			{
				MarkitDMSClient dmsClient = createDMSClientFromClientSessionDMS(clientSessionDMS);
				return dmsClient.GetTradingPermissions(userLegalEntityBIC != null ? new List<string> { userLegalEntityBIC } : null, counterpartyLegalEntityBIC != null ? new List<string> { counterpartyLegalEntityBIC } : null);
			}
			catch (Exception ex)
			{
				log.Error(ex);
				throw;
			}
			finally
			{
				log.Info("} GetTradingPermissionsDMS");
			}
        }

        public string GetRsaPublicKey()
        {
            return rsaPublicKey;
        }

        /// <summary>
        /// The dictionary is locked while a locker is looked up or created, so two first calls for
        /// the same broker name get the same object. Callers then lock on the returned object.
        /// Because Monitor locks are re-entrant, DeleteTrade can call WithdrawTrade and
        /// TerminateTrade, which lock the same object again on the same thread.
        /// </summary>
        private Object getUserLocker(ClientSession clientSession)
        {
            lock (usersLocker)
            {
                string brokerName = clientSession.BrokerName;//do not include BrokerageFirm

                Object locker = null;
                if (usersLocker.ContainsKey(brokerName)) locker = usersLocker[brokerName];
                else
                {
                    locker = new Object();
                    usersLocker[brokerName] = locker;
                }

                return locker;
            }
        }

        /// <summary>
        /// Hashes with SHA-256 the byte concatenation of the salt, then the UTF-8 bytes of
        /// SessionDate, BrokerageFirm, BrokerName, SessionId and the server secret, then the salt
        /// again, giving 32 bytes. The fields are joined without separators. Changing any of these
        /// fields changes the hash, so CheckSignature rejects a session whose fields differ from
        /// those that were signed.
        /// </summary>
        private byte[] computeSignature(ClientSession clientSession)
        {
            byte[] inputData = Enumerable.ToArray(Enumerable.Concat(Enumerable.Concat(Enumerable.Concat(Enumerable.Concat(Enumerable.Concat(Enumerable.Concat(clientSession.SessionSalt, Encoding.UTF8.GetBytes(clientSession.SessionDate)), Encoding.UTF8.GetBytes(clientSession.BrokerageFirm)), Encoding.UTF8.GetBytes(clientSession.BrokerName)), Encoding.UTF8.GetBytes(clientSession.SessionId)), Encoding.UTF8.GetBytes(serverSecretPassword)), clientSession.SessionSalt));
            return new SHA256Managed().ComputeHash(inputData);
        }

        /// <summary>
        /// Stamps the session with the current operation date and a fresh 16-byte random salt, then
        /// stores the proof. The salt must be set before computeSignature runs, because it is
        /// hashed at both ends of the input.
        /// </summary>
        private void sign(ClientSession clientSession)
        {
            clientSession.SessionDate = currentReferenceDataOperationDate.ToString("yyyy-MM-dd");
            //Salt
            byte[] salt = new byte[16];
            RNGCryptoServiceProvider rngCsp = new RNGCryptoServiceProvider();
            rngCsp.GetBytes(salt);
            clientSession.SessionSalt = salt;

            clientSession.SessionProof = computeSignature(clientSession);
        }

        //Throw a FaultException if not valid
        public void CheckSignature(ClientSession clientSession)
        {
            // Checks run cheapest first: the date must be present, the date must equal today's
            // operation date, the salt and the proof must each be at least 8 bytes, and then the
            // recomputed hash is compared byte by byte. A session signed before the operation date
            // moved at 23:00 UTC fails with the relogin message even though its hash would still
            // match.
            if (String.IsNullOrEmpty(clientSession.SessionDate))
            {
                log.Warn("User=" + clientSession.BrokerName + " : Missing SessionDate");
                throw new FaultException("Missing SessionDate");
            }

            if (clientSession.SessionDate != currentReferenceDataOperationDate.ToString("yyyy-MM-dd"))
            {
                log.Warn("User=" + clientSession.BrokerName + " ; clientSession.SessionDate=" + clientSession.SessionDate + " ; MwAccessServer.currentReferenceDataOperationDate=" + currentReferenceDataOperationDate.ToString("yyyy-MM-dd"));
                throw new FaultException("Invalid SessionDate, please relogin.");
            }

            if (clientSession.SessionSalt == null || clientSession.SessionSalt.Length < 8)
            {
                log.Warn("User=" + clientSession.BrokerName + " : Missing SessionSalt");
                throw new FaultException("Missing SessionSalt");
            }

            if (clientSession.SessionProof == null || clientSession.SessionProof.Length < 8)
            {
                log.Warn("User=" + clientSession.BrokerName + " : Missing SessionProof");
                throw new FaultException("Missing SessionProof");
            }

            // SequenceEqual also compares lengths, so a proof of any length other than 32 bytes
            // fails here.
            if (!Enumerable.SequenceEqual(computeSignature(clientSession), clientSession.SessionProof))
            {
                log.Warn("User=" + clientSession.BrokerName + " : Invalid SessionProof");
                throw new FaultException("Invalid SessionProof");
            }
        }

        /// <summary>
        /// setOperationDate runs under lock(this) before anything else, so the new session is
        /// stamped with the current day. The symmetric key is RSA-decrypted only to read the login
        /// for the firm lookup.
        /// </summary>
        public ConnectionReply Connect(byte[] key, byte[] mwCredential)
        {
            lock (this)
            {
                setOperationDate();
            }

            byte[] symKey = RSAEncrypt.Instance.PrivateDecrypt(key);
            MwCredential cred = MwCredential.Decrypt(mwCredential, symKey);

            ConnectionReply rslt = new ConnectionReply();

            string brokerFirm = sqlLogin.GetFirmCode(cred.Login);//1 login is linked to 1 legalEntity which is linked to 1 firm

            // The key and the credential are stored in the session exactly as received, still
            // encrypted, so getApiProxy can rebuild the API login from the session alone.
            rslt.ClientSession = new ClientSession(brokerFirm, cred.Login, currentReferenceDataOperationDate.ToString("yyyy-MM-dd"), Guid.NewGuid().ToString(), key, mwCredential);//Stored in Db when calling SetLogin
            // The session is signed before the per-broker lock is taken, and the CheckPassword
            // call inside that lock also caches the API wrapper under the new session id.
            sign(rslt.ClientSession);

            lock (getUserLocker(rslt.ClientSession))
            {
                if (!isTradeVariabilityDebug)
                {
                    //Check password in Markit api, retrieve participantId and groupSubType
                    string addressList = getApiProxy(rslt.ClientSession).CheckPassword();

                    XmlDocument addressListDoc = new XmlDocument();
                    addressListDoc.LoadXml(addressList);
                    // GroupSubType is read with ?. so an address list without it leaves the value
                    // null; DeleteTrade_UTS and WithdrawTrade_UTS compare it with 'Broker' and
                    // 'Bank' to choose their paths.
                    rslt.ClientSession.GroupSubType = addressListDoc.SelectSingleNode("AddressList/ParticipantAddressList/GroupSubType")?.InnerText;
                    // The participant id attribute is required: if the node is absent,
                    // SelectSingleNode returns null and the InnerText access throws, which fails
                    // the login before the SQL checks and before the session is declared.
                    rslt.ClientSession.ParticipantId = addressListDoc.SelectSingleNode("AddressList/ParticipantAddressList/@id").InnerText;

                    log.Info(cred.Login + " GroupSubType=" + rslt.ClientSession.GroupSubType + " ParticipantId=" + rslt.ClientSession.ParticipantId);
                }

                // Runs after the API check, so the session it receives already has GroupSubType
                // and ParticipantId filled in; multipleLoginChecker.Declare is reached only when
                // everything before it has succeeded.
                sqlLogin.AssertCanLogin(rslt.ClientSession);

                rslt.TodayOperationDate = currentReferenceDataOperationDate.ToString("yyyy-MM-dd");

                multipleLoginChecker.Declare(rslt.ClientSession);
            }

            return rslt;
        }

        /// <summary>
        /// Unregisters the session from multipleLoginChecker and records the logout in SQL before
        /// touching the API, so both steps have already happened even if the API Logout call then
        /// fails. The wrapper is removed from the cache under the broker lock and logged out.
        /// </summary>
        public void Disconnect(ClientSession clientSession)
        {
            log.Info("Disconnect " + clientSession.BrokerageFirm + "." + clientSession.BrokerName);
            multipleLoginChecker.Remove(clientSession);

            sqlLogin.SetLogout(clientSession);

            lock (getUserLocker(clientSession))
            {
                getApiProxy(clientSession, true).Logout();
            }
        }

        /// <summary>
        /// Only a key equal to the fixed string literal below disconnects the sessions reported by
        /// multipleLoginChecker, each through the normal Disconnect path; any other key is logged
        /// and answered with 'not ok'.
        /// </summary>
        public string DisconnectAllSessions(string key)
        {
            log.Info("Disconnect All Sessions");

            if (key == "<DISCONNECT_ALL_SESSIONS_KEY>")
            {
                foreach (ClientSession existingSession in multipleLoginChecker.GetAllSessions())
                {
                    Disconnect(existingSession);
                }

                return "done";
            }
            else
            {
                log.Warn("DisconnectAllSessions - wrong key");
                return "not ok";
            }
        }

        /// <summary>
        /// Each reference dataset is requested with the version the client already holds, and
        /// datasetLoader builds the package from that version. The Equity version comes from the
        /// first 'Equity' entry in UnderlyingDataSetFileVersions and falls back to '0' when the
        /// list is null or has no such entry. Trades and trade sets are loaded next, and SetLogin
        /// with the caller's address is recorded last, only after every load has succeeded.
        /// </summary>
        public LoginPackageDelta GetLoginPackageDelta(ClientSession clientSession, LoginDeltaRequest request)
        {
            lock (getUserLocker(clientSession))
            {
                LoginPackageDelta rslt = new LoginPackageDelta();
                rslt.TraderActivityPackage = datasetLoader.GetDatasetXml("TraderActivity", new TraderActivity_EQ(), request.TraderActivityFileVersion, clientSession);
                rslt.TradeSet_EQPackage = datasetLoader.GetDatasetXml("TradeSet", new TradeSet_EQ(), request.TradeSet_EQFileVersion, clientSession);
                rslt.InterestLegRatePackage = datasetLoader.GetDatasetXml("InterestLegRate", new InterestLegRate(), request.InterestLegRateFileVersion, clientSession);
                rslt.UnderlyingDataSetPackages = new XmlDocumentWithNameAndVersion[1] { datasetLoader.GetDatasetXml("Equity", new Equity(), (request.UnderlyingDataSetFileVersions != null ? request.UnderlyingDataSetFileVersions.Where(kv => kv.Key == "Equity").Select(kv => kv.Value).FirstOrDefault() : null) ?? "0", clientSession) };
                rslt.LegalEntityAgreementPackage = datasetLoader.GetDatasetXml("LegalEntityAgreement", new LegalEntityAgreement(), request.LegalEntityAgreementFileVersion, clientSession);
                rslt.BrokerActivityPackage = datasetLoader.GetDatasetXml("BrokerActivity", new BrokerActivity(), request.BrokerActivityFileVersion, clientSession);

                rslt.TradePackages = sqlTrade.GetLoginTrades(clientSession);
                rslt.TradeSetPackages = sqlTrade.GetLoginTradeSets(clientSession);

                sqlLogin.SetLogin(clientSession, getIpAddressFunc());

                return rslt;
            }
        }

        /// <summary>
        /// Same flow as GetLoginPackageDelta, but the trade-set and underlying packages stay null,
        /// trades come from GetLoginTrades_UTS, and no trade sets are loaded.
        /// </summary>
        public LoginPackageDelta_UTS GetLoginPackageDelta_UTS(ClientSession clientSession, LoginDeltaRequest request)
        {
            lock (getUserLocker(clientSession))
            {
                LoginPackageDelta_UTS rslt = new LoginPackageDelta_UTS();
                rslt.TraderActivityPackage = datasetLoader.GetDatasetXml("TraderActivity", new TraderActivity_EQ(), request.TraderActivityFileVersion, clientSession);
                rslt.TradeSet_EQPackage = null;//Unused in UTS
                rslt.InterestLegRatePackage = datasetLoader.GetDatasetXml("InterestLegRate", new InterestLegRate(), request.InterestLegRateFileVersion, clientSession);
                rslt.UnderlyingDataSetPackages = null;//Unused in UTS
                rslt.LegalEntityAgreementPackage = datasetLoader.GetDatasetXml("LegalEntityAgreement", new LegalEntityAgreement(), request.LegalEntityAgreementFileVersion, clientSession);
                rslt.BrokerActivityPackage = datasetLoader.GetDatasetXml("BrokerActivity", new BrokerActivity(), request.BrokerActivityFileVersion, clientSession);

                rslt.TradePackages = sqlTrade.GetLoginTrades_UTS(clientSession);

                sqlLogin.SetLogin(clientSession, getIpAddressFunc());

                return rslt;
            }
        }

        /// <summary>
        /// Trader-side variant: it loads the same datasets as the UTS login, with the trades
        /// replaced by the direct deals from GetLoginDirectDeals_UTS.
        /// </summary>
        public LoginPackageDeltaForTrader_UTS GetLoginPackageDeltaForTrader_UTS(ClientSession clientSession, LoginDeltaRequest request)
        {
            lock (getUserLocker(clientSession))
            {
                LoginPackageDeltaForTrader_UTS rslt = new LoginPackageDeltaForTrader_UTS();
                rslt.TraderActivityPackage = datasetLoader.GetDatasetXml("TraderActivity", new TraderActivity_EQ(), request.TraderActivityFileVersion, clientSession);
                rslt.TradeSet_EQPackage = null;
                rslt.InterestLegRatePackage = datasetLoader.GetDatasetXml("InterestLegRate", new InterestLegRate(), request.InterestLegRateFileVersion, clientSession);
                rslt.UnderlyingDataSetPackages = null;
                rslt.LegalEntityAgreementPackage = datasetLoader.GetDatasetXml("LegalEntityAgreement", new LegalEntityAgreement(), request.LegalEntityAgreementFileVersion, clientSession);
                rslt.BrokerActivityPackage = datasetLoader.GetDatasetXml("BrokerActivity", new BrokerActivity(), request.BrokerActivityFileVersion, clientSession);

                rslt.TradePackages = sqlTrade.GetLoginDirectDeals_UTS(clientSession);

                sqlLogin.SetLogin(clientSession, getIpAddressFunc());

                return rslt;
            }
        }

        /// <summary>
        /// Read straight from SqlTrade without taking the per-broker lock.
        /// </summary>
        public int GetMaxLocalIdFromDatabaseForThisUser(ClientSession clientSession)
        {
            return sqlTrade.GetMaxLocalIdFromDatabaseForThisUser(clientSession);
        }

        /// <summary>
        /// The server assigns identity here: a seven-digit MwAccessTradeId from Tools.Random,
        /// modification id 0 and the hidden Unknown state, replacing whatever the client sent in
        /// those fields. The row is written before the notification mail, and the mail helper
        /// catches its own errors, so a mail failure does not undo the create. The updated info XML
        /// is returned for the client to keep.
        /// </summary>
        public string CreateTrade(ClientSession clientSession, int brokerSpecificIntradayTradeId, TradePackage tradePackage)
        {
            TradeInfo info = new TradeInfo(tradePackage.Info);
            string mwAccessTradeId = Tools.Random.Next(1000000, 9999999).ToString();
            info.MwAccessTradeId = mwAccessTradeId;
            info.MwAccessTradeModificationId = 0;
            info.TradeState = TradeStates.ConvertTradeStateToString_Hidden(TradeState.ST_Unknown);

            sqlTrade.CreateTrade(clientSession, brokerSpecificIntradayTradeId, info, tradePackage.RecipientsString, tradePackage.SwbmlString);
            SendTradeStateNotificationMail(clientSession, info, tradePackage.RecipientsString, tradePackage.SwbmlString);

            return info.InfoXmlDocument.InnerXml;
        }

        /// <summary>
        /// Same as CreateTrade, but the info arrives as an XML string and no separate local id is
        /// passed to SqlTrade.
        /// </summary>
        public string CreateTrade_UTS(ClientSession clientSession, TradePackage_UTS tradePackage)
        {
            XmlDocument tradeInfoDoc = new XmlDocument();
            tradeInfoDoc.LoadXml(tradePackage.InfoXmlString);
            TradeInfo info = new TradeInfo(tradeInfoDoc);
            string mwAccessTradeId = Tools.Random.Next(1000000, 9999999).ToString();
            info.MwAccessTradeId = mwAccessTradeId;
            info.MwAccessTradeModificationId = 0;
            info.TradeState = TradeStates.ConvertTradeStateToString_Hidden(TradeState.ST_Unknown);

            sqlTrade.CreateTrade_UTS(clientSession, info, tradePackage.RecipientsXmlString, tradePackage.SwbmlXmlString);
            SendTradeStateNotificationMail(clientSession, info, tradePackage.RecipientsXmlString, tradePackage.SwbmlXmlString);

            return info.InfoXmlDocument.InnerXml;
        }

        /// <summary>
        /// Unlike the trade creators, this keeps a client-supplied MwAccessTradeId and modification
        /// id. It generates an id only when that field is empty, and it raises a negative
        /// modification id to 0. The state is still forced to Unknown. Mail is sent when
        /// SendNotification is null or true, so only an explicit false suppresses it.
        /// </summary>
        public string CreateDirectDeal_UTS(ClientSession clientSession, DirectDealPackage_UTS tradePackage)
        {
            XmlDocument tradeInfoDoc = new XmlDocument();
            tradeInfoDoc.LoadXml(tradePackage.InfoXmlString);
            TradeInfo info = new TradeInfo(tradeInfoDoc);
            string mwAccessTradeId = info.MwAccessTradeId;
            if (string.IsNullOrEmpty(mwAccessTradeId)) { mwAccessTradeId = Tools.Random.Next(1000000, 9999999).ToString(); info.MwAccessTradeId = mwAccessTradeId; }
            if (info.MwAccessTradeModificationId < 0) info.MwAccessTradeModificationId = 0;
            info.TradeState = TradeStates.ConvertTradeStateToString_Hidden(TradeState.ST_Unknown);

            sqlTrade.CreateDirectDeal_UTS(clientSession, info, tradePackage.RecipientsXmlString, tradePackage.SwdmlXmlString, tradePackage.PrivateDataXmlString);
            if (!tradePackage.SendNotification.HasValue || tradePackage.SendNotification.Value)
                SendDirectDealStateNotificationMail(clientSession, info, tradePackage.RecipientsXmlString, tradePackage.SwdmlXmlString, tradePackage.PrivateDataXmlString);

            return info.InfoXmlDocument.InnerXml;
        }

        /// <summary>
        /// Bumps the modification id on top of the client's value and maps states still waiting on
        /// the deal API back to editable ones: a first-send wait becomes Unknown, and a second-send
        /// wait becomes Confirmed_ThenModified_AndNotYetSentToMarkitwire. The deletion flag is
        /// taken from the state before mapping. The stored row read first only decides the mail,
        /// which is sent when no active row existed or when the mapped state differs from the
        /// stored one.
        /// </summary>
        public string SaveTrade(ClientSession clientSession, int brokerSpecificIntradayTradeId, TradePackage tradePackage)
        {
            TradeInfo oldInfo = sqlTrade.GetActiveTradeInfo(clientSession, brokerSpecificIntradayTradeId);
            TradeInfo newInfo = new TradeInfo(tradePackage.Info);
            // Applied to the value the client sent, not to the stored row: a package carrying
            // modification id 5 is saved as 6.
            newInfo.MwAccessTradeModificationId++;

            TradeState tradeState = TradeStates.ConvertStringToTradeState_Hidden(newInfo.TradeState);
            if (tradeState == TradeState.ST_WaitingAnswerFromMarkitwire_First_Unknown || tradeState == TradeState.ST_WaitingAnswerFromMarkitwire_First_Withdrawn)
            {
                newInfo.TradeState = TradeStates.ConvertTradeStateToString_Hidden(TradeState.ST_Unknown);
            }
            else if (tradeState == TradeState.ST_WaitingAnswerFromMarkitwire_Second_Confirmed || tradeState == TradeState.ST_WaitingAnswerFromMarkitwire_Second_Withdrawn)
            {
                newInfo.TradeState = TradeStates.ConvertTradeStateToString_Hidden(TradeState.ST_Confirmed_ThenModified_AndNotYetSentToMarkitwire);
            }

            bool isADeletion = tradeState == TradeState.ST_Term_UwaitingMWAPI || tradeState == TradeState.ST_Term_PwaitingMWAPI;
            sqlTrade.SaveActiveTrade(clientSession, brokerSpecificIntradayTradeId, newInfo, tradePackage.RecipientsString, tradePackage.SwbmlString, isADeletion);
            if (oldInfo == null || oldInfo.TradeState != newInfo.TradeState)
                SendTradeStateNotificationMail(clientSession, newInfo, tradePackage.RecipientsString, tradePackage.SwbmlString);

            return newInfo.InfoXmlDocument.InnerXml;
        }

        /// <summary>
        /// UTS form of SaveTrade. The local id comes from BrokerSpecificIntradayTradeId inside the
        /// info XML, and the stored row is looked up by that id together with CreationDate.
        /// </summary>
        public string SaveTrade_UTS(ClientSession clientSession, TradePackage_UTS tradePackage)
        {
            XmlDocument tradeInfoDoc = new XmlDocument();
            tradeInfoDoc.LoadXml(tradePackage.InfoXmlString);
            TradeInfo tradeInfo = new TradeInfo(tradeInfoDoc);
            // Int32.Parse throws FormatException for an id that is not numeric, before any
            // database work takes place.
            int localTradeId = Int32.Parse(tradeInfo.BrokerSpecificIntradayTradeId);

            TradeInfo oldInfo = sqlTrade.GetActiveTradeInfo_UTS(clientSession, localTradeId, tradeInfo.CreationDate);

            TradeInfo newInfo = tradeInfo;
            newInfo.MwAccessTradeModificationId++;

            TradeState tradeState = TradeStates.ConvertStringToTradeState_Hidden(newInfo.TradeState);
            if (tradeState == TradeState.ST_WaitingAnswerFromMarkitwire_First_Unknown || tradeState == TradeState.ST_WaitingAnswerFromMarkitwire_First_Withdrawn)
            {
                newInfo.TradeState = TradeStates.ConvertTradeStateToString_Hidden(TradeState.ST_Unknown);
            }
            else if (tradeState == TradeState.ST_WaitingAnswerFromMarkitwire_Second_Confirmed || tradeState == TradeState.ST_WaitingAnswerFromMarkitwire_Second_Withdrawn)
            {
                newInfo.TradeState = TradeStates.ConvertTradeStateToString_Hidden(TradeState.ST_Confirmed_ThenModified_AndNotYetSentToMarkitwire);
            }

            bool isADeletion = tradeState == TradeState.ST_Term_UwaitingMWAPI || tradeState == TradeState.ST_Term_PwaitingMWAPI;
            sqlTrade.SaveActiveTrade_UTS(clientSession, localTradeId, newInfo, tradePackage.RecipientsXmlString, tradePackage.SwbmlXmlString, isADeletion);
            if (oldInfo == null || oldInfo.TradeState != newInfo.TradeState)
                SendTradeStateNotificationMail(clientSession, newInfo, tradePackage.RecipientsXmlString, tradePackage.SwbmlXmlString);

            return newInfo.InfoXmlDocument.InnerXml;
        }

        /// <summary>
        /// Applies the same state mapping as SaveTrade_UTS. The deletion flag here is set for
        /// ST_Terminated_Acknowledged or ST_Term_PwaitingMWAPI, and the private data XML is saved
        /// and passed to the mail together with the SWDML.
        /// </summary>
        public string SaveDirectDeal_UTS(ClientSession clientSession, DirectDealPackage_UTS tradePackage)
        {
            XmlDocument tradeInfoDoc = new XmlDocument();
            tradeInfoDoc.LoadXml(tradePackage.InfoXmlString);
            TradeInfo tradeInfo = new TradeInfo(tradeInfoDoc);
            int localTradeId = Int32.Parse(tradeInfo.BrokerSpecificIntradayTradeId);

            TradeInfo oldInfo = sqlTrade.GetActiveTradeInfo_UTS(clientSession, localTradeId, tradeInfo.CreationDate);

            TradeInfo newInfo = tradeInfo;
            newInfo.MwAccessTradeModificationId++;

            TradeState tradeState = TradeStates.ConvertStringToTradeState_Hidden(newInfo.TradeState);
            if (tradeState == TradeState.ST_WaitingAnswerFromMarkitwire_First_Unknown || tradeState == TradeState.ST_WaitingAnswerFromMarkitwire_First_Withdrawn)
            {
                newInfo.TradeState = TradeStates.ConvertTradeStateToString_Hidden(TradeState.ST_Unknown);
            }
            else if (tradeState == TradeState.ST_WaitingAnswerFromMarkitwire_Second_Confirmed || tradeState == TradeState.ST_WaitingAnswerFromMarkitwire_Second_Withdrawn)
            {
                newInfo.TradeState = TradeStates.ConvertTradeStateToString_Hidden(TradeState.ST_Confirmed_ThenModified_AndNotYetSentToMarkitwire);
            }

            bool isADeletion = tradeState == TradeState.ST_Terminated_Acknowledged || tradeState == TradeState.ST_Term_PwaitingMWAPI;

            sqlTrade.SaveDirectDeal_UTS(clientSession, localTradeId, newInfo, tradePackage.RecipientsXmlString, tradePackage.SwdmlXmlString, tradePackage.PrivateDataXmlString, isADeletion);

            if (oldInfo == null || oldInfo.TradeState != newInfo.TradeState)
                SendDirectDealStateNotificationMail(clientSession, newInfo, tradePackage.RecipientsXmlString, tradePackage.SwdmlXmlString, tradePackage.PrivateDataXmlString);

            return newInfo.InfoXmlDocument.InnerXml;
        }

        /// <summary>
        /// The trade-set id is a random seven-digit value converted by TradeSetId, and modification
        /// ids start at 'A', which SaveTradeSet advances with TradeSetId.Next. No mail is sent for
        /// trade sets.
        /// </summary>
        public string CreateTradeSet(ClientSession clientSession, string brokerSpecificIntradayTradeSetId, TradeSetPackage tradeSetPackage)
        {
            TradeSetInfo info = new TradeSetInfo(tradeSetPackage.Info);
            TradeSetId mwAccessTradeSetId = TradeSetId.ConvertIntValueToTradeSetId(Tools.Random.Next(1000000, 9999999));
            info.MwAccessTradeSetId = mwAccessTradeSetId.ToString();
            info.MwAccessTradeSetModificationId = "A";
            info.TradeSetState = TradeStates.ConvertTradeStateToString_Hidden(TradeState.ST_Unknown);

            sqlTrade.CreateTradeSet(clientSession, brokerSpecificIntradayTradeSetId, info, tradeSetPackage.TradeSet_EQ_String);

            return info.InfoXmlDocument.InnerXml;
        }

        /// <summary>
        /// The switch folds waiting states into Unknown or Confirmed_ThenModified, as SaveTrade
        /// does, and maps those two target states to themselves; any other state passes through
        /// unchanged. The deletion flag is set only for ST_Term_UwaitingMWAPI, and it is tested
        /// after the mapping.
        /// </summary>
        public string SaveTradeSet(ClientSession clientSession, string brokerSpecificIntradayTradeSetId, TradeSetPackage tradeSetPackage)
        {
            TradeSetInfo newInfo = new TradeSetInfo(tradeSetPackage.Info);
            TradeSetId mwAccessTradeSetModificationId = new TradeSetId(newInfo.MwAccessTradeSetModificationId);
            mwAccessTradeSetModificationId = mwAccessTradeSetModificationId.Next();
            newInfo.MwAccessTradeSetModificationId = mwAccessTradeSetModificationId.ToString();

            TradeState tradeState = TradeStates.ConvertStringToTradeState_Hidden(newInfo.TradeSetState);
            switch (tradeState)
            {
                case TradeState.ST_WaitingAnswerFromMarkitwire_First_Unknown:
                case TradeState.ST_WaitingAnswerFromMarkitwire_First_Withdrawn:
                case TradeState.ST_Unknown:
                    tradeState = TradeState.ST_Unknown;
                    break;

                case TradeState.ST_WaitingAnswerFromMarkitwire_Second_Confirmed:
                case TradeState.ST_WaitingAnswerFromMarkitwire_Second_Withdrawn:
                case TradeState.ST_Confirmed_ThenModified_AndNotYetSentToMarkitwire:
                    tradeState = TradeState.ST_Confirmed_ThenModified_AndNotYetSentToMarkitwire;
                    break;
            }
            newInfo.TradeSetState = TradeStates.ConvertTradeStateToString_Hidden(tradeState);

            bool isADeletion = tradeState == TradeState.ST_Term_UwaitingMWAPI;
            sqlTrade.SaveTradeSet(clientSession, brokerSpecificIntradayTradeSetId, newInfo, tradeSetPackage.TradeSet_EQ_String, isADeletion);

            return newInfo.InfoXmlDocument.InnerXml;
        }

        /// <summary>
        /// Takes a live trade down before removing it. For a DoneForTrading trade, WithdrawTrade
        /// calls the API, saves Withdrawn_Announced and returns the info XML, which is reloaded
        /// into info. That state is in the terminate list, so TerminateTrade runs next; the row is
        /// then deleted and a 'Deleted' mail is sent. A trade still in Unknown skips both API
        /// calls, and a missing active row makes the whole call do nothing.
        /// </summary>
        public void DeleteTrade(ClientSession clientSession, string tradeDate, int brokerSpecificIntradayTradeId)
        {
            lock (getUserLocker(clientSession))
            {
                TradeInfo info = sqlTrade.GetActiveTradeInfo_UTS(clientSession, brokerSpecificIntradayTradeId, tradeDate);
                if (info != null)
                {
                    TradeState state = TradeStates.ConvertStringToTradeState_Hidden(info.TradeState);
                    string brokerDealId = Tools.GetMarkitwireApiTradeId(info.BrokerTradeId, info.TradeSetLegId);
                    if (state == TradeState.ST_DoneForTrading || state == TradeState.ST_DoneForTrading_AcknowledgedModified)
                    {
                        string result = WithdrawTrade(clientSession, brokerDealId, tradeDate, brokerSpecificIntradayTradeId);
                        info.InfoXmlDocument.LoadXml(result);
                        state = TradeStates.ConvertStringToTradeState_Hidden(info.TradeState);
                    }
                    if (state == TradeState.ST_WaitingAnswerFromMarkitwire_Second_Withdrawn || state == TradeState.ST_Confirmed_ThenModified_AndNotYetSentToMarkitwire || state == TradeState.ST_WaitingAnswerFromMarkitwire_Second_Confirmed || state == TradeState.ST_Withdrawn_Acknowledged || state == TradeState.ST_Withdrawn_Announced)
                    {
                        TerminateTrade(clientSession, brokerDealId, tradeDate, brokerSpecificIntradayTradeId);
                    }

                    sqlTrade.DeleteTrade(clientSession, tradeDate, brokerSpecificIntradayTradeId);

                    SendTradeStateNotificationMail(clientSession, info, null, null, "Deleted");
                }
            }
        }

        /// <summary>
        /// Broker sessions address the deal by the broker deal id built from BrokerTradeId and
        /// TradeSetLegId; other sessions use the stored last version handle and the stored trade
        /// id. Bank sessions also withdraw a trade that is already Withdrawn_Acknowledged.
        /// Termination is attempted only for Broker sessions, so for any other subtype the row is
        /// deleted after at most a withdrawal.
        /// </summary>
        public void DeleteTrade_UTS(ClientSession clientSession, string tradeDate, int brokerSpecificIntradayTradeId)
        {
            lock (getUserLocker(clientSession))
            {
                TradeInfo info = sqlTrade.GetActiveTradeInfo_UTS(clientSession, brokerSpecificIntradayTradeId, tradeDate);
                if (info != null)
                {
                    TradeState state = TradeStates.ConvertStringToTradeState_Hidden(info.TradeState);

                    string dealHandle = null;
                    string markitwireId = null;
                    string brokerDealId = Tools.GetMarkitwireApiTradeId(info.BrokerTradeId, info.TradeSetLegId);

                    if (clientSession.GroupSubType == "Broker")
                    {
                        dealHandle = brokerDealId;
                        markitwireId = brokerDealId;
                    }
                    else
                    {
                        dealHandle = info.LastDealVersionHandle;
                        markitwireId = info.MarkitwireTradeId;
                    }

                    if (state == TradeState.ST_DoneForTrading
                        || state == TradeState.ST_DoneForTrading_AcknowledgedModified
                        || ((clientSession.GroupSubType == "Bank") && state == TradeState.ST_Withdrawn_Acknowledged))
                    {
                        string result = WithdrawTrade_UTS(clientSession, dealHandle, tradeDate, brokerSpecificIntradayTradeId);
                        info.InfoXmlDocument.LoadXml(result);
                        state = TradeStates.ConvertStringToTradeState_Hidden(info.TradeState);
                    }

                    if (clientSession.GroupSubType == "Broker")
                    {
                        if (state == TradeState.ST_WaitingAnswerFromMarkitwire_Second_Withdrawn
                            || state == TradeState.ST_Confirmed_ThenModified_AndNotYetSentToMarkitwire
                            || state == TradeState.ST_WaitingAnswerFromMarkitwire_Second_Confirmed
                            || state == TradeState.ST_Withdrawn_Acknowledged
                            || state == TradeState.ST_Withdrawn_Announced)
                        {
                            TerminateTrade_UTS(clientSession, markitwireId, tradeDate, brokerSpecificIntradayTradeId);
                        }
                    }

                    sqlTrade.DeleteTrade_UTS(clientSession, tradeDate, brokerSpecificIntradayTradeId);

                    SendTradeStateNotificationMail(clientSession, info, null, null, "Deleted");
                }
            }
        }

        /// <summary>
        /// Removes the stored trade set only; there is no API call and no per-broker lock.
        /// </summary>
        public void DeleteTradeSet(ClientSession clientSession, string tradeSetDate, string brokerSpecificIntradayTradeSetId)
        {
            sqlTrade.DeleteTradeSet(clientSession, tradeSetDate, brokerSpecificIntradayTradeSetId);
        }

        /// <summary>
        /// Chooses between a first submit and a resubmit from the stored state. Unknown,
        /// First_Withdrawn and Term_PwaitingMWAPI give a first send; Second_Withdrawn,
        /// Confirmed_ThenModified and both withdrawn states give a resend. Any other state, for
        /// example DoneForTrading, throws ApplicationException naming the creation date and local
        /// id, and the send methods do not catch it.
        /// </summary>
        private static bool IsTradeReSendNecessary(TradeInfo info)
        {
            TradeState state = TradeStates.ConvertStringToTradeState_Hidden(info.TradeState);
            if (state == TradeState.ST_Unknown) return false;
            if (state == TradeState.ST_WaitingAnswerFromMarkitwire_First_Withdrawn) return false;
            if (state == TradeState.ST_WaitingAnswerFromMarkitwire_Second_Withdrawn) return true;
            if (state == TradeState.ST_Confirmed_ThenModified_AndNotYetSentToMarkitwire) return true;
            if (state == TradeState.ST_Withdrawn_Announced || state == TradeState.ST_Withdrawn_Acknowledged) return true;
            if (state == TradeState.ST_Term_PwaitingMWAPI) return false;
            throw new ApplicationException("Trade need to be saved first. TradeState: " + state.ToString() + ", trade=" + info.CreationDateYear + "-" + info.CreationDateMonth + "-" + info.CreationDateDay + " LocalId=" + info.BrokerSpecificIntradayTradeId);
        }

        // hotfix 7097 from 2020-12-14
        private static string correctSwbml(string originalSwml)
        {
            // For equity index swaps and equity share swaps, strips every partyTradeInformation
            // element under tradeHeader before the document is validated and submitted. Other
            // product types, and documents without swbProductType, are passed through
            // re-serialized but otherwise unchanged. local-name() lets the XPath match whatever
            // namespaces the document uses.
            XmlDocument xSwbml = new XmlDocument();
            xSwbml.LoadXml(originalSwml);
            XmlNode typeNode = xSwbml.SelectSingleNode("//*[local-name()='swbProductType']");
            if (typeNode != null)
            {
                if (typeNode.InnerText == "Equity Index Swap" || typeNode.InnerText == "Equity Share Swap")
                {
                    XmlNodeList partyinfoNodes = xSwbml.SelectNodes("//*[local-name()='tradeHeader']/*[local-name()='partyTradeInformation']");
                    if (partyinfoNodes != null)
                    {
                        foreach (XmlNode partyinfoNode in partyinfoNodes)
                        {
                            partyinfoNode.ParentNode.RemoveChild(partyinfoNode);
                        }
                    }
                }
            }
            return xSwbml.InnerXml;
        }


        // hotfix 7097 from 2020-12-14
        private static string correctSwdml(string originalSwml)
        {
            // Same transformation, applied to direct-deal SWDML before validation and submission.
            XmlDocument xSwbml = new XmlDocument();
            xSwbml.LoadXml(originalSwml);
            XmlNode typeNode = xSwbml.SelectSingleNode("//*[local-name()='swbProductType']");
            if (typeNode != null)
            {
                if (typeNode.InnerText == "Equity Index Swap" || typeNode.InnerText == "Equity Share Swap")
                {
                    XmlNodeList partyinfoNodes = xSwbml.SelectNodes("//*[local-name()='tradeHeader']/*[local-name()='partyTradeInformation']");
                    if (partyinfoNodes != null)
                    {
                        foreach (XmlNode partyinfoNode in partyinfoNodes)
                        {
                            partyinfoNode.ParentNode.RemoveChild(partyinfoNode);
                        }
                    }
                }
            }
            return xSwbml.InnerXml;
        }

        /// <summary>
        /// The whole send runs under the broker lock and reads the trade info from SQL, using the
        /// package only for its recipients and SWBML. The xmlns="" that InnerXml leaves on the
        /// Recipients element is removed, the SWBML is adjusted, and the document is validated
        /// before any submit. A validation message becomes the reply error without the submit API
        /// being called.
        /// </summary>
        public SendTradeReply SendTrade(ClientSession clientSession, int brokerSpecificIntradayTradeId, TradePackage tradePackage)
        {
            lock (getUserLocker(clientSession))
            {
                string markitwireId = "";
                TradeInfo info = sqlTrade.GetActiveTradeInfo(clientSession, brokerSpecificIntradayTradeId);
                MarkitServiceWrapper client = getApiProxy(clientSession);
                SendTradeReply reply = new SendTradeReply();

                try
                {
                    bool isReSend = IsTradeReSendNecessary(info);

                    string recipients = tradePackage.Recipients.InnerXml.Replace("<Recipients xmlns=\"\">", "<Recipients>");
                    string swbml = correctSwbml(tradePackage.Swbml.InnerXml);

                    log.Info((isReSend ? "ReSubmit" : "Submit") + " " + clientSession.BrokerName + "/" + info.BrokerTradeId + "\nRecipients:\n" + recipients + "\nSWBML:\n" + swbml);

                    string validationError = client.ValidateXML(swbml);
                    if (string.IsNullOrEmpty(validationError))
                    {
                        if (isReSend)
                            markitwireId = client.ReSubmitNewDeal(info.BrokerTradeId, recipients, swbml);
                        else
                            markitwireId = client.SubmitNewDeal(info.BrokerTradeId, recipients, swbml);
                    }
                    else
                    {
                        reply.MarkitwireError = validationError;
                    }


                }
                catch (System.ServiceModel.FaultException fault)
                {
                    log.Error(fault);

                    // Only faults whose code is MARKITWIREEXCEPTION become a reply error, with the
                    // subcode name as ErrorCode when it is numeric and int.MinValue otherwise.
                    // Other faults leave the method, and nothing is saved or mailed for them.
                    if (fault.Code != null && fault.Code.Name.ToUpper() == "MARKITWIREEXCEPTION")
                    {
                        reply.MarkitwireError = fault.Message;
                        int errorCode = 0;
                        reply.ErrorCode = int.TryParse(fault.Code.SubCode.Name, out errorCode) ? errorCode : int.MinValue;
                    }
                    else throw;
                }

                // A known schema message gets a hint appended after the original text, so the user
                // sees both.
                if (!string.IsNullOrEmpty(reply.MarkitwireError) && reply.MarkitwireError.Contains("element 'dateAdjustments' is not allowed for content model '(unadjustedDate,dateAdjustments)'"))
                {
                    reply.MarkitwireError = reply.MarkitwireError + Environment.NewLine + " This error may occurs if there is no adjustment dates. In this case, the deal must be submit as a Bullet Equity.";
                }

                // If the dealinfo lookup below does not run or fails, the handle stays the id
                // returned by the submit call, which is empty when no submit happened.
                string lastDealHandle = markitwireId;

                // On success, the deal info is read back to get the tradeId used as the last deal
                // handle. A failure here is only logged, so a deal that was submitted is still
                // saved.
                if (!reply.HasError)
                {
                    try
                    {
                        string dealInfo = client.DealGetXML(markitwireId, "1.0", "dealinfo");
                        XmlDocument dealInfoDoc = new XmlDocument();
                        dealInfoDoc.LoadXml(dealInfo);
                        lastDealHandle = dealInfoDoc.SelectSingleNode("/DealStateInfo/Deal/tradeId").InnerText;
                    }
                    catch (Exception ex)
                    {
                        log.Error(ex);
                    }
                }
                if (reply.HasError)
                {
                    SendTradeStateNotificationMail(clientSession, info, tradePackage.RecipientsString, tradePackage.SwbmlString, "Refused", lastDealHandle);
                }
                else
                {
                    SendTradeStateNotificationMail(clientSession, info, tradePackage.RecipientsString, tradePackage.SwbmlString, "Submitted", lastDealHandle);
                }
                // Any success sets DoneForTrading. On error, Unknown becomes First_Withdrawn and
                // Confirmed_ThenModified becomes Second_Withdrawn, and other states keep their
                // value; IsTradeReSendNecessary later turns those two waiting states into a first
                // send and a resend.
                TradeState state = TradeStates.ConvertStringToTradeState_Hidden(info.TradeState);
                if (reply.HasError)
                {
                    if (state == TradeState.ST_Unknown) state = TradeState.ST_WaitingAnswerFromMarkitwire_First_Withdrawn;
                    else if (state == TradeState.ST_Confirmed_ThenModified_AndNotYetSentToMarkitwire) state = TradeState.ST_WaitingAnswerFromMarkitwire_Second_Withdrawn;
                }
                else
                {
                    state = TradeState.ST_DoneForTrading;
                }
                info.TradeState = TradeStates.ConvertTradeStateToString_Hidden(state);
                // An empty handle, as after a refused first send, leaves the previously stored
                // MarkitwireTradeId untouched.
                if (!string.IsNullOrEmpty(lastDealHandle)) info.MarkitwireTradeId = lastDealHandle;

                // Saved after the mail, never flagged as a deletion; the reply then carries the
                // saved info XML back.
                sqlTrade.SaveActiveTrade(clientSession, Int32.Parse(info.BrokerSpecificIntradayTradeId), info, tradePackage.RecipientsString, tradePackage.SwbmlString, false);

                reply.InfoXml = info.InfoXmlDocument.InnerXml;
                return reply;
            }
        }

        /// <summary>
        /// UTS copy of SendTrade. The package info only supplies the local id and creation date
        /// used to find the stored trade, the recipients are used as given, and faults set only the
        /// error text, leaving ErrorCode unset.
        /// </summary>
        public SendTradeReply SendTrade_UTS(ClientSession clientSession, TradePackage_UTS tradePackage)
        {
            lock (getUserLocker(clientSession))
            {
                string markitwireId = "";

                XmlDocument tradeInfoDoc = new XmlDocument();
                tradeInfoDoc.LoadXml(tradePackage.InfoXmlString);
                TradeInfo tradeInfo = new TradeInfo(tradeInfoDoc);
                int localTradeId = Int32.Parse(tradeInfo.BrokerSpecificIntradayTradeId);

                TradeInfo info = sqlTrade.GetActiveTradeInfo_UTS(clientSession, localTradeId, tradeInfo.CreationDate);
                MarkitServiceWrapper client = getApiProxy(clientSession);
                SendTradeReply reply = new SendTradeReply();
                try
                {
                    bool isReSend = IsTradeReSendNecessary(info);

                    string recipients = tradePackage.RecipientsXmlString;
                    string swbml = correctSwbml(tradePackage.SwbmlXmlString);

                    log.Info((isReSend ? "ReSubmit" : "Submit") + " " + clientSession.BrokerName + "/" + info.BrokerTradeId + "\nRecipients:\n" + recipients + "\nSWBML:\n" + swbml);

                    string validationError = client.ValidateXML(swbml);
                    if (string.IsNullOrEmpty(validationError))
                    {
                        if (isReSend)
                            markitwireId = client.ReSubmitNewDeal(info.BrokerTradeId, recipients, swbml);
                        else
                            markitwireId = client.SubmitNewDeal(info.BrokerTradeId, recipients, swbml);
                    }
                    else
                    {
                        reply.MarkitwireError = validationError;
                    }
                }
                catch (System.ServiceModel.FaultException fault)
                {
                    log.Error(fault);

                    if (fault.Code != null && fault.Code.Name.ToUpper() == "MARKITWIREEXCEPTION")
                    {
                        reply.MarkitwireError = fault.Message;
                    }
                    else throw;
                }

                if (!string.IsNullOrEmpty(reply.MarkitwireError) && reply.MarkitwireError.Contains("element 'dateAdjustments' is not allowed for content model '(unadjustedDate,dateAdjustments)'"))
                {
                    reply.MarkitwireError = reply.MarkitwireError + Environment.NewLine + " This error may occurs if there is no adjustment dates. In this case, the deal must be submit as a Bullet Equity.";
                }

                string lastDealHandle = markitwireId;

                if (!reply.HasError)
                {
                    try
                    {
                        string dealInfo = client.DealGetXML(markitwireId, "1.0", "dealinfo");
                        XmlDocument dealInfoDoc = new XmlDocument();
                        dealInfoDoc.LoadXml(dealInfo);
                        lastDealHandle = dealInfoDoc.SelectSingleNode("/DealStateInfo/Deal/tradeId").InnerText;
                    }
                    catch (Exception ex)
                    {
                        log.Error(ex);
                    }
                }
                if (reply.HasError)
                {
                    SendTradeStateNotificationMail(clientSession, info, tradePackage.RecipientsXmlString, tradePackage.SwbmlXmlString, "Refused", lastDealHandle);
                }
                else
                {
                    SendTradeStateNotificationMail(clientSession, info, tradePackage.RecipientsXmlString, tradePackage.SwbmlXmlString, "Submitted", lastDealHandle);
                }
                TradeState state = TradeStates.ConvertStringToTradeState_Hidden(info.TradeState);
                if (reply.HasError)
                {
                    if (state == TradeState.ST_Unknown) state = TradeState.ST_WaitingAnswerFromMarkitwire_First_Withdrawn;
                    else if (state == TradeState.ST_Confirmed_ThenModified_AndNotYetSentToMarkitwire) state = TradeState.ST_WaitingAnswerFromMarkitwire_Second_Withdrawn;
                }
                else
                {
                    state = TradeState.ST_DoneForTrading;
                }
                info.TradeState = TradeStates.ConvertTradeStateToString_Hidden(state);
                if (!string.IsNullOrEmpty(lastDealHandle)) info.MarkitwireTradeId = lastDealHandle;

                sqlTrade.SaveActiveTrade_UTS(clientSession, Int32.Parse(info.BrokerSpecificIntradayTradeId), info, tradePackage.RecipientsXmlString, tradePackage.SwbmlXmlString, false);

                reply.InfoXml = info.InfoXmlDocument.InnerXml;
                return reply;
            }
        }

        /// <summary>
        /// Direct-deal version. A resend becomes AffirmDeal on the stored trade id, and a first
        /// send becomes SubmitNewDirectDeal with the private data, recipients and message text.
        /// Besides the state, it records the error text, cleared on success, and marks party A as
        /// accepted.
        /// </summary>
        public SendTradeReply SendDirectDeal_UTS(ClientSession clientSession, DirectDealPackage_UTS tradePackage)
        {
            lock (getUserLocker(clientSession))
            {
                string markitwireId = "";

                XmlDocument tradeInfoDoc = new XmlDocument();
                tradeInfoDoc.LoadXml(tradePackage.InfoXmlString);
                TradeInfo tradeInfo = new TradeInfo(tradeInfoDoc);
                int localTradeId = Int32.Parse(tradeInfo.BrokerSpecificIntradayTradeId);

                TradeInfo info = sqlTrade.GetActiveTradeInfo_UTS(clientSession, localTradeId, tradeInfo.CreationDate);
                MarkitServiceWrapper client = getApiProxy(clientSession);
                SendTradeReply reply = new SendTradeReply();
                try
                {
                    bool isReAffirm = IsTradeReSendNecessary(info);

                    string recipients = tradePackage.RecipientsXmlString;
                    string privateData = tradePackage.PrivateDataXmlString;
                    string dealMessage = tradePackage.MessageText;
                    string swdml = correctSwdml(tradePackage.SwdmlXmlString);

                    log.Info((isReAffirm ? "ReSubmit" : "Submit") + " " + clientSession.BrokerName + "/" + info.BrokerTradeId + "\nRecipients:\n" + recipients + "\nSWDML:\n" + swdml);

                    string validationError = client.ValidateXML(swdml);
                    if (string.IsNullOrEmpty(validationError))
                    {
                        if (isReAffirm)
                        {
                            markitwireId = client.AffirmDeal(info.BrokerTradeId, info.MarkitwireTradeId, swdml, privateData, dealMessage);
                        }
                        else
                        {
                            markitwireId = client.SubmitNewDirectDeal(info.BrokerTradeId, swdml, privateData, recipients, dealMessage);
                        }
                    }
                    else
                    {
                        reply.MarkitwireError = validationError;
                    }
                }
                catch (System.ServiceModel.FaultException fault)
                {
                    log.Error(fault);

                    if (fault.Code != null && fault.Code.Name.ToUpper() == "MARKITWIREEXCEPTION")
                    {
                        reply.MarkitwireError = fault.Message;
                    }
                    else throw;
                }

                if (!string.IsNullOrEmpty(reply.MarkitwireError) && reply.MarkitwireError.Contains("element 'dateAdjustments' is not allowed for content model '(unadjustedDate,dateAdjustments)'"))
                {
                    reply.MarkitwireError = reply.MarkitwireError + Environment.NewLine + " This error may occurs if there is no adjustment dates. In this case, the deal must be submit as a Bullet Equity.";
                }

                // Set before the outcome is known, so after a validation error or a fault the
                // stored handle becomes the empty string.
                info.LastDealVersionHandle = markitwireId;
                string lastDealHandle = markitwireId;

                if (!reply.HasError)
                {
                    try
                    {
                        string dealInfo = client.DealGetXML(markitwireId, "1.0", "dealinfo");
                        XmlDocument dealInfoDoc = new XmlDocument();
                        dealInfoDoc.LoadXml(dealInfo);
                        lastDealHandle = dealInfoDoc.SelectSingleNode("/DealStateInfo/Deal/tradeId").InnerText;
                    }
                    catch (Exception ex)
                    {
                        log.Error(ex);
                    }
                }
                if (reply.HasError)
                {
                    SendDirectDealStateNotificationMail(clientSession, info, tradePackage.RecipientsXmlString, tradePackage.SwdmlXmlString, tradePackage.PrivateDataXmlString, "Refused", lastDealHandle);
                }
                else
                {
                    SendDirectDealStateNotificationMail(clientSession, info, tradePackage.RecipientsXmlString, tradePackage.SwdmlXmlString, tradePackage.PrivateDataXmlString, "Submitted", lastDealHandle);
                }
                TradeState state = TradeStates.ConvertStringToTradeState_Hidden(info.TradeState);
                if (reply.HasError)
                {
                    if (state == TradeState.ST_Unknown) state = TradeState.ST_WaitingAnswerFromMarkitwire_First_Withdrawn;
                    else if (state == TradeState.ST_Confirmed_ThenModified_AndNotYetSentToMarkitwire) state = TradeState.ST_WaitingAnswerFromMarkitwire_Second_Withdrawn;

                    info.ErrorMessage = reply.MarkitwireError;
                }
                else
                {
                    state = TradeState.ST_DoneForTrading;
                    info.ErrorMessage = "";
                }
                info.TradeState = TradeStates.ConvertTradeStateToString_Hidden(state);
                info.AcceptedByPartyA = "true";
                if (!string.IsNullOrEmpty(lastDealHandle)) info.MarkitwireTradeId = lastDealHandle;

                sqlTrade.SaveDirectDeal_UTS(clientSession, Int32.Parse(info.BrokerSpecificIntradayTradeId), info, tradePackage.RecipientsXmlString, tradePackage.SwdmlXmlString, tradePackage.PrivateDataXmlString, false);

                reply.InfoXml = info.InfoXmlDocument.InnerXml;
                return reply;
            }
        }

        /// <summary>
        /// Returns null instead of calling the API when multipleLoginChecker says this session must
        /// log out. Poll passes true as the second argument, while these read calls pass false.
        /// </summary>
        public string GetDealState_UTS(ClientSession clientSession, string dealVersionHandle, string markitwireTradeId)
        {
            lock (getUserLocker(clientSession))
            {
                if (multipleLoginChecker.DoesClientMustLogOut(clientSession, false)) return null;
                return getApiProxy(clientSession).DealGetDealState(dealVersionHandle, markitwireTradeId);
            }
        }

        /// <summary>
        /// The API returns handles as newline-separated text; a trailing newline produces a final
        /// empty entry, so "h1\nh2\n" gives three items.
        /// </summary>
        public string[] GetDealAllVersionHandles_UTS(ClientSession clientSession, long markitwireTradeId)
        {
            lock (getUserLocker(clientSession))
            {
                if (multipleLoginChecker.DoesClientMustLogOut(clientSession, false)) return null;
                string rslt = getApiProxy(clientSession).DealGetAllVersionHandles(markitwireTradeId);
                log.Info("handles=" + rslt);
                return rslt.Split('\n');
            }
        }

        /// <summary>
        /// Withdraws through the API first; if that throws, the error is logged and rethrown and
        /// the stored trade is left as it was. On success, the stored trade is reloaded by local id
        /// and date, set to Withdrawn_Announced with both acceptance flags set to 'false', saved
        /// without recipients or SWBML, and reported in a mail that carries only Info.xml.
        /// </summary>
        public string WithdrawTrade(ClientSession clientSession, string brokerDealId, string tradeDate, int brokerSpecificIntradayTradeId)
        {
            lock (getUserLocker(clientSession))
            {
                MarkitServiceWrapper client = getApiProxy(clientSession);
                try
                {
                    client.DealWithdraw(brokerDealId);
                }
                catch (Exception ex)
                {
                    log.Error(ex);
                    throw;
                }

                TradeInfo info = sqlTrade.GetActiveTradeInfo_UTS(clientSession, brokerSpecificIntradayTradeId, tradeDate);
                info.TradeState = TradeStates.ConvertTradeStateToString_Hidden(TradeState.ST_Withdrawn_Announced);
                info.AcceptedByPartyA = "false";
                info.AcceptedByPartyB = "false";
                sqlTrade.SaveActiveTrade_UTS(clientSession, brokerSpecificIntradayTradeId, info, null, null, false);
                SendTradeStateNotificationMail(clientSession, info, null, null);

                return info.InfoXmlDocument.InnerXml;
            }
        }

        /// <summary>
        /// As WithdrawTrade, but the handle returned by DealWithdraw is kept and, for Bank
        /// sessions, stored as LastDealVersionHandle, which DeleteTrade_UTS later uses for
        /// non-broker sessions.
        /// </summary>
        public string WithdrawTrade_UTS(ClientSession clientSession, string brokerDealIdORDirectDealVersionHandle, string tradeDate, int brokerSpecificIntradayTradeId)
        {
            lock (getUserLocker(clientSession))
            {
                string lastDealHandle = "";
                MarkitServiceWrapper client = getApiProxy(clientSession);
                try
                {
                    lastDealHandle = client.DealWithdraw(brokerDealIdORDirectDealVersionHandle);
                }
                catch (Exception ex)
                {
                    log.Error(ex);
                    throw;
                }

                TradeInfo info = sqlTrade.GetActiveTradeInfo_UTS(clientSession, brokerSpecificIntradayTradeId, tradeDate);
                info.TradeState = TradeStates.ConvertTradeStateToString_Hidden(TradeState.ST_Withdrawn_Announced);
                info.AcceptedByPartyA = "false";
                info.AcceptedByPartyB = "false";
                if (clientSession.GroupSubType == "Bank") info.LastDealVersionHandle = lastDealHandle;
                sqlTrade.SaveActiveTrade_UTS(clientSession, brokerSpecificIntradayTradeId, info, null, null, false);
                SendTradeStateNotificationMail(clientSession, info, null, null);

                return info.InfoXmlDocument.InnerXml;
            }
        }

        /// <summary>
        /// Calls DealTerminate and then marks the stored trade Terminate_Announced; unlike a
        /// withdrawal, no mail is sent and the acceptance flags are not changed.
        /// </summary>
        public string TerminateTrade(ClientSession clientSession, string brokerDealId, string tradeDate, int brokerSpecificIntradayTradeId)
        {
            lock (getUserLocker(clientSession))
            {
                MarkitServiceWrapper client = getApiProxy(clientSession);
                try
                {
                    client.DealTerminate(brokerDealId);
                }
                catch (Exception ex)
                {
                    log.Error(ex);
                    throw ex;
                }

                TradeInfo info = sqlTrade.GetActiveTradeInfo_UTS(clientSession, brokerSpecificIntradayTradeId, tradeDate);
                info.TradeState = TradeStates.ConvertTradeStateToString_Hidden(TradeState.ST_Terminate_Announced);
                sqlTrade.SaveActiveTrade_UTS(clientSession, brokerSpecificIntradayTradeId, info, null, null, false);

                return info.InfoXmlDocument.InnerXml;
            }
        }

        /// <summary>
        /// Same steps as TerminateTrade, for UTS callers.
        /// </summary>
        public string TerminateTrade_UTS(ClientSession clientSession, string brokerDealId, string tradeDate, int brokerSpecificIntradayTradeId)
        {
            lock (getUserLocker(clientSession))
            {
                MarkitServiceWrapper client = getApiProxy(clientSession);
                try
                {
                    client.DealTerminate(brokerDealId);
                }
                catch (Exception ex)
                {
                    log.Error(ex);
                    throw ex;
                }

                TradeInfo info = sqlTrade.GetActiveTradeInfo_UTS(clientSession, brokerSpecificIntradayTradeId, tradeDate);
                info.TradeState = TradeStates.ConvertTradeStateToString_Hidden(TradeState.ST_Terminate_Announced);
                sqlTrade.SaveActiveTrade_UTS(clientSession, brokerSpecificIntradayTradeId, info, null, null, false);

                return info.InfoXmlDocument.InnerXml;
            }
        }

        /// <summary>
        /// Collects the text of each DealInfo/Deal/BrokerTradeId element, giving an empty array
        /// when there are none. Like the thin API pass-throughs below it, this uses the session's
        /// cached wrapper without taking the broker lock.
        /// </summary>
        public string[] GetActiveDeals(ClientSession clientSession)
        {
            string xml = getApiProxy(clientSession).GetActiveDealInfo();

            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(xml);

            List<string> brokerTradeIdList = new List<string>();

            XmlNodeList brokerTradeIdNodes = xDoc.SelectNodes("DealInfo/Deal/BrokerTradeId");
            foreach (XmlNode node in brokerTradeIdNodes)
            {
                brokerTradeIdList.Add(node.InnerText);
            }

            return brokerTradeIdList.ToArray();
        }

        public string GetActiveDealInfo(ClientSession clientSession)
        {
            return getApiProxy(clientSession).GetActiveDealInfo();
        }

        /// <summary>
        /// Lists the text of each Books/Book element returned by the API.
        /// </summary>
        public string[] GetMyBooks(ClientSession clientSession)
        {
            string xml = getApiProxy(clientSession).GetMyBooksAPI();

            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(xml);

            List<string> bookList = new List<string>();

            XmlNodeList bookNod = xDoc.SelectNodes("Books/Book");
            foreach (XmlNode node in bookNod)
            {
                bookList.Add(node.InnerText);
            }

            return bookList.ToArray();
        }

        public string DealGetXML(ClientSession clientSession, string dealVersionHandle)
        {
            return getApiProxy(clientSession).DealGetXML(dealVersionHandle, "1.0", "dealinfo");
        }

        public void SetCapability(ClientSession clientSession, string capability, int enable)
        {
            getApiProxy(clientSession).SetCapability(capability, enable);
        }

        /// <summary>
        /// Same API call as DealGetXML, but it asks for format swdml at version 4.2 instead of
        /// dealinfo at 1.0.
        /// </summary>
        public string DealGetSWDML(ClientSession clientSession, string dealVersionHandle)
        {
            return getApiProxy(clientSession).DealGetXML(dealVersionHandle, "4.2", "swdml");
        }

        /// <summary>
        /// Acknowledge, release and reject pass straight to the API wrapper and return its response
        /// unchanged; none of them updates SQL.
        /// </summary>
        public string AcknowledgeDeal_UTS(ClientSession clientSession, string brokerTradeId, string lastDealVersionHandle)
        {
            return getApiProxy(clientSession).AcknowledgeDeal(brokerTradeId, lastDealVersionHandle);
        }

        public string ReleaseDeal_UTS(ClientSession clientSession, string brokerTradeId, string lastDealVersionHandle, string privateDataXML)
        {
            return getApiProxy(clientSession).ReleaseDeal(brokerTradeId, lastDealVersionHandle, privateDataXML);
        }

        public string RejectDeal_UTS(ClientSession clientSession, string markitTradeId, string lastDealVersionHandle, string messageText)
        {
            return getApiProxy(clientSession).RejectDeal(markitTradeId, lastDealVersionHandle, messageText);
        }

        /// <summary>
        /// Refuses to affirm a trade id for which SqlTrade has no active deal under this session,
        /// throwing ApplicationException with the firm, broker and id. The affirm itself is sent
        /// with an empty message text.
        /// </summary>
        public string AffirmDeal_UTS(ClientSession clientSession, string markitTradeId, string dealVersionHandle, string swdml, string privateDataXml)
        {
            lock (getUserLocker(clientSession))
            {
                var localClient = getApiProxy(clientSession);
                var knownDeal = sqlTrade.GetActiveDealInfo(clientSession, markitTradeId);

                if (knownDeal == null)
                    throw new ApplicationException(String.Format("Cannot find the following trade for broker {0}/{1}: markitTradeId='{2}'", clientSession?.BrokerageFirm, clientSession?.BrokerName, markitTradeId));

                return localClient.AffirmDeal(markitTradeId, dealVersionHandle, swdml, privateDataXml, "");
            }
        }

        /// <summary>
        /// Applies the same guard as AffirmDeal_UTS before the API pickup, which takes only the
        /// version handle and the private data.
        /// </summary>
        public string PickupDeal_UTS(ClientSession clientSession, string markitTradeId, string dealVersionHandle, string privateDataXml)
        {
            lock (getUserLocker(clientSession))
            {
                var localClient = getApiProxy(clientSession);
                var knownDeal = sqlTrade.GetActiveDealInfo(clientSession, markitTradeId);

                if (knownDeal == null)
                    throw new ApplicationException(String.Format("Cannot find the following trade for broker {0}/{1}: markitTradeId='{2}'", clientSession?.BrokerageFirm, clientSession?.BrokerName, markitTradeId));

                return localClient.PickupDeal(dealVersionHandle, privateDataXml);
            }
        }

        public string BrokeredDealGetXML(ClientSession clientSession, string brokerTradeId)
        {
            return getApiProxy(clientSession).BrokeredDealGetXML(brokerTradeId, -1, -1);
        }

        /// <summary>
        /// Records the poll time first, even when the client is about to be told to log out. The
        /// reply starts empty with Guid.Empty so every early return is well formed: first when
        /// multipleLoginChecker asks for a logout, then in debug mode. Only otherwise are the
        /// modified broker deal ids and the current API session id fetched.
        /// </summary>
        public PollReply Poll(ClientSession clientSession)
        {
            lock (getUserLocker(clientSession))
            {
                sqlLogin.SetLastPollTime(clientSession);
                PollReply rslt = new PollReply();
                rslt.ModifiedBrokerDealIds = new string[] { };
                rslt.CurrentMarkitwireApiSession = Guid.Empty;

                rslt.ClientMustLogOut = multipleLoginChecker.DoesClientMustLogOut(clientSession, true);
                if (rslt.ClientMustLogOut) return rslt;

                if (isTradeVariabilityDebug) return rslt;

                string[] modifiedIds;
                Guid currentMarkitwireApiSession;
                getApiProxy(clientSession).GetModifiedBrokerDealIds(out modifiedIds, out currentMarkitwireApiSession);
                rslt.ModifiedBrokerDealIds = modifiedIds;
                rslt.CurrentMarkitwireApiSession = currentMarkitwireApiSession;
                return rslt;
            }
        }

        /// <summary>
        /// An id containing '#' is treated as one generated by the deal API: the part before the
        /// first '#' (for 'ABC#2' that is 'ABC') is looked up in SQL to find the local broker deal
        /// id, and both ids go to the API. When SQL finds nothing, null is returned without an API
        /// call. Ids without '#' are sent unchanged.
        /// </summary>
        public string GetModifiedBrokerDealInfo(ClientSession clientSession, String brokerDealID)
        {
            lock (getUserLocker(clientSession))
            {
                if (multipleLoginChecker.DoesClientMustLogOut(clientSession, false)) return null;
                MarkitServiceWrapper wrapper = getApiProxy(clientSession);

                string rslt = null;

                //Hack fix for uts deal, when broker submit a deal, markit will use a brokerDealId known only by markit, not known by user
                if (brokerDealID != null && brokerDealID.Contains("#"))//Initial trade has D_[4 digit year]_[2 digit month]_[2 digit day]_[3 random letter uppercase],Modification trade has D_[4 digit year]_[2 digit month]_[2 digit day]_[3 random letter uppercase]#[modification id]
                {
                    string originatorDealID = brokerDealID;
                    brokerDealID = sqlTrade.GetTradeBrokerDealId(clientSession, brokerDealID.Split('#')[0]);//Retrieve trade by markitDealId, init or in modification state
                    if (brokerDealID != null)
                    {
                        log.Info("GetModifiedBrokerDealInfo(" + brokerDealID + "," + originatorDealID + ")");
                        rslt = wrapper.GetModifiedBrokerDealInfo(brokerDealID, originatorDealID);
                    }
                }
                else
                {
                    rslt = wrapper.GetModifiedBrokerDealInfo(brokerDealID);
                }

                return rslt;
            }
        }

        public string DealGetSWML(ClientSession clientSession, string swmlVersion, string dealVersionHandle)
        {
            lock (getUserLocker(clientSession))
            {
                if (multipleLoginChecker.DoesClientMustLogOut(clientSession, false)) return null;
                return getApiProxy(clientSession).DealGetSWML(swmlVersion, dealVersionHandle);
            }
        }

        public string GetEndedDealInfo(ClientSession clientSession, DateTime start, DateTime end)
        {
            MarkitServiceWrapper wrapper = getApiProxy(clientSession);

            // Seconds since the Unix epoch, truncated by the int cast: a point 1.5 days after the
            // epoch gives 129600.
            int unixStart = (int)start.Subtract(new DateTime(1970, 1, 1)).TotalSeconds;
            int unixEnd = (int)end.Subtract(new DateTime(1970, 1, 1)).TotalSeconds;

            return wrapper.GetEndedDealInfo(unixStart, unixEnd);
        }

        /// <summary>
        /// Parses the client XML into an untyped DataSet, letting ReadXml infer the schema, and
        /// hands the FavoriteRecipient table to SqlFavoriteRecipient.Update. XML without that table
        /// is rejected with a FaultException before any database work.
        /// </summary>
        public void SaveFavoriteRecipient(ClientSession clientSession, string tableXml)
        {
            DataSet ds = new DataSet();
            StringReader stream = new StringReader(tableXml);
            ds.ReadXml(stream);

            if (!ds.Tables.Contains("FavoriteRecipient"))
            {
                throw new FaultException("FavoriteRecipient table not found in the XML");
            }

            sqlFavoriteRecipient.Update(clientSession, ds.Tables["FavoriteRecipient"]);
        }

        public HistoryTrade[] GetHistory(ClientSession clientSession, string startDate, string endDate)
        {
            return sqlTrade.GetHistory(clientSession, startDate, endDate);
        }


        /// <summary>
        /// Returns bank codes only, taken from the participant list with no legal-entity filter.
        /// </summary>
        public string[] GetParticipants(ClientSession clientSession)
        {
            return GetFilteredParticipants(clientSession, null).Select(p => p.BankCode).ToArray();
        }

        /// <summary>
        /// A null legalEntities means no LegalEntity filter element is sent in the query.
        /// </summary>
        public Participant[] GetFilteredParticipants(ClientSession clientSession, string[] legalEntities)
        {
            lock (getUserLocker(clientSession))
            {
                return getParticipants(clientSession, legalEntities).ToArray();
            }
        }

        public Participant[] GetParticipantsFull(ClientSession clientSession)
        {
            lock (getUserLocker(clientSession))
            {
                return getParticipants(clientSession).ToArray();
            }
        }

        /// <summary>
        /// Builds a ParticipantQuery; for BICs X and Y the query is
        /// &lt;ParticipantQuery&gt;&lt;LegalEntity&gt;&lt;LegalEntityBIC&gt;X&lt;/LegalEntityBIC&gt;&lt;LegalEntityBIC&gt;Y&lt;/LegalEntityBIC&gt;&lt;/LegalEntity&gt;&lt;/ParticipantQuery&gt;.
        /// It then reads every Participant element in the reply. Participants matched by
        /// ignoreBank, and those whose GroupSubType is neither 'Bank' nor 'End User', are dropped.
        /// The bic attribute is optional and gives a null Bic when absent. Every caller here holds
        /// the broker lock.
        /// </summary>
        private List<Participant> getParticipants(ClientSession clientSession, string[] legalEntities = null)
        {
            MarkitServiceWrapper wrapper = getApiProxy(clientSession);

            XElement xParticipantQuery = new XElement("ParticipantQuery");
            if (legalEntities != null) xParticipantQuery.Add(new XElement("LegalEntity", legalEntities.Select(le => new XElement("LegalEntityBIC", le))));
            string participantsXml = wrapper.GetParticipants(xParticipantQuery.ToString());

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(participantsXml);

            List<Participant> rslt = new List<Participant>();
            foreach (XmlElement participantNode in doc.SelectNodes("//Participant"))
            {
                string bankCode = Tools.SelectSingleNodeInnerText(participantNode, "ParticipantId");
                string bankName = Tools.SelectSingleNodeInnerText(participantNode, "ParticipantName");
                string groupSubType = Tools.SelectSingleNodeInnerText(participantNode, "GroupSubType");

                if (ignoreBank(bankCode, bankName))
                {
                    log.Info("getParticipants: ignoring dummy participant " + bankCode + "-" + bankName);
                    continue;
                }
                if (Tools.SelectSingleNodeInnerText(participantNode, "GroupSubType") != "Bank" && Tools.SelectSingleNodeInnerText(participantNode, "GroupSubType") != "End User")
                {
                    log.Info("getParticipants: ignoring participant " + bankCode + "-" + bankName + " because of its type: " + Tools.SelectSingleNodeInnerText(participantNode, "GroupSubType"));
                    continue;
                }

                rslt.Add(new Participant() { Bic = participantNode.Attributes["bic"]?.Value, BankCode = bankCode, BankName = bankName });
            }


            return rslt;
        }


        /// <summary>
        /// Filters out participant codes by fixed suffixes and prefixes, by four exact codes, and
        /// by names containing 'DO NOT USE'; a code ending in '_DDS' or a name such as 'X - DO NOT
        /// USE' is ignored. Matching is case-sensitive, and bankName may be null.
        /// </summary>
        private bool ignoreBank(string bankCode, string bankName)
        {
            if (bankCode.EndsWith("_DDS") || bankCode.EndsWith("_DEF_CB") || bankCode.StartsWith("SW_ROBOT") || bankCode.StartsWith("SWROBOT") || bankCode.StartsWith("SW Robot") || bankCode.StartsWith("MWTEST") || bankCode.StartsWith("MWBANK"))
                return true;
            if (bankCode == "BANKA" || bankCode == "BANKB" || bankCode == "TEST1" || bankCode == "TEST2")
                return true;
            if (bankName != null && bankName.Contains("DO NOT USE"))
                return true;

            return false;
        }

        private static string Limit32(string str) { return Limit(str, 32); }

        /// <summary>
        /// Escapes &amp;, &lt;, &gt;, double quotes and apostrophes so that codes and BICs can be
        /// placed inside the hand-built XML queries below.
        /// </summary>
        private static string escapeXmlText(string value)
        {
            return System.Security.SecurityElement.Escape(value);
        }

        /// <summary>
        /// Truncates to at most size characters: ('ABCDEF', 4) gives 'ABCD', and shorter strings
        /// are returned as they are.
        /// </summary>
        private static string Limit(string str, int size)
        {
            if (str.Length <= size)
                return str;

            return str.Substring(0, size);
        }

        /// <summary>
        /// Case-insensitive substring test done by upper-casing both sides, so 'Ops-Cancel' matches
        /// the pattern 'cancel'.
        /// </summary>
        private static bool ContainsAny(string str, params string[] patterns)
        {
            foreach (string pattern in patterns)
            {
                if (str.ToUpper().IndexOf(pattern.ToUpper()) != -1)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Treats recipient names that start with '*' or contain any listed word, in any case, as
        /// automated accounts; 'TradeWorkflowBot' matches 'Workflow'. refreshParticipant leaves
        /// such names out of its user and group lists.
        /// </summary>
        private static bool isRobot(string bankCode, string recipientName)
        {
            if (recipientName.StartsWith("*"))
                return true;
            if (ContainsAny(recipientName, "SwapsWire", "ProdUser", "listener", "DO NOT", "Cancellations", "Workflow", "cancel"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Keyed by bank code and name. An existing recipient only gets its type code corrected, so
        /// a name stored as 'U' and now seen as 'G' switches to 'G'. A new recipient is added with
        /// NoDeletingUntil set 20 days ahead, after the bank row is created if needed, named
        /// bankName or, when bankName is null, the code.
        /// </summary>
        private static void upsertBankAndRecipient(TraderActivity_EQ ds, string bank, string recipientTypeCode, string name, string bankName)
        {
            TraderActivity_EQ.RecipientRow bankRecipientRow = ds.Recipient.FindByBankCodeName(bank, name);
            if (bankRecipientRow != null)
            {
                if (bankRecipientRow.RecipientTypeCode != recipientTypeCode)
                {
                    log.Warn("Update recipient type to " + recipientTypeCode + " for " + bankRecipientRow.Name);
                    bankRecipientRow.RecipientTypeCode = recipientTypeCode;
                }
            }
            else
            {
                TraderActivity_EQ.BankRow bankRow = ds.Bank.FindByCode(bank);
                if (bankRow == null)
                {
                    bankRow = ds.Bank.NewBankRow();
                    bankRow.Code = bank;
                    bankRow.Name = (bankName ?? bank);
                    ds.Bank.AddBankRow(bankRow);
                    log.Info("Added Bank " + bankRow.Code + " - " + bankRow.Name);
                }

                bankRecipientRow = ds.Recipient.NewRecipientRow();
                bankRecipientRow.RecipientTypeCode = recipientTypeCode;
                bankRecipientRow.BankCode = bank;
                bankRecipientRow.Name = name;
                bankRecipientRow.NoDeletingUntil = DateTime.Today.AddDays(20);
                ds.Recipient.AddRecipientRow(bankRecipientRow);

                log.Info("Added " + recipientTypeCode + " " + name + " @ " + bank);

            }
        }

        /// <summary>
        /// Makes sure the bank, the legal entity and the link between them exist, adding only what
        /// is missing. A new entity's name is cut to 256 characters; if another entity already has
        /// that name, the BIC is prefixed, so a second 'Acme Ltd' under BIC ABCDEF becomes
        /// 'ABCDEF-Acme Ltd'. Existing entities keep their names, and new rows get NoDeletingUntil
        /// set 20 days ahead.
        /// </summary>
        private static void insertNewLegalEntities(TraderActivity_EQ ds, string bank, string bic, string name, string bankName)
        {
            TraderActivity_EQ.BankRow bankRow = ds.Bank.FindByCode(bank);

            if (bankRow == null)
            {
                bankRow = ds.Bank.NewBankRow();
                bankRow.Code = bank;
                bankRow.Name = (bankName ?? bank);
                ds.Bank.AddBankRow(bankRow);
                log.Info("Added Bank " + bankRow.Code + " - " + bankRow.Name);
            }

            TraderActivity_EQ.LegalEntityRow legalEntityRow = ds.LegalEntity.FindByBIC(bic);
            if (legalEntityRow == null)
            {
                legalEntityRow = ds.LegalEntity.NewLegalEntityRow();
                legalEntityRow.BIC = bic;
                string dbName = Limit(name, 256);
                if (ds.LegalEntity.Rows.Cast<TraderActivity_EQ.LegalEntityRow>().Any(r => r.Name == dbName))
                {
                    dbName = Limit(bic + "-" + name, 256);
                }
                legalEntityRow.Name = dbName;
                legalEntityRow.NoDeletingUntil = DateTime.Today.AddDays(20);
                ds.LegalEntity.AddLegalEntityRow(legalEntityRow);
            }

            TraderActivity_EQ.Bank_LegalEntityRow bankLegalEntityRow = ds.Bank_LegalEntity.FindByBankCodeLegalEntityBIC(bankRow.Code, bic);
            if (bankLegalEntityRow == null)
            {
                bankLegalEntityRow = ds.Bank_LegalEntity.NewBank_LegalEntityRow();
                bankLegalEntityRow.BankCode = bank;
                bankLegalEntityRow.LegalEntityBIC = bic;
                bankLegalEntityRow.NoDeletingUntil = DateTime.Today.AddDays(20);
                ds.Bank_LegalEntity.AddBank_LegalEntityRow(bankLegalEntityRow);
                log.Info("Added LegalEntity " + bic + " @ " + bank);
            }
        }


        /// <summary>
        /// The bank code is escaped into a single AddressListQuery, and the raw API XML is
        /// returned.
        /// </summary>
        public string GetBankAddressList(ClientSession clientSession, string bankCode)
        {
            lock (getUserLocker(clientSession))
            {
                string query = "<AddressListQuery><ParticipantId>" + escapeXmlText(bankCode) + "</ParticipantId></AddressListQuery>";
                return getApiProxy(clientSession).GetAddressList(query);
            }
        }

        public string GetBankLegalEntities(ClientSession clientSession, string bankCode)
        {
            lock (getUserLocker(clientSession))
            {
                return getApiProxy(clientSession).GetLegalEntities("<LegalEntityListQuery><ParticipantId>" + escapeXmlText(bankCode) + "</ParticipantId></LegalEntityListQuery>");
            }
        }

        /// <summary>
        /// Collects every distinct party A or party B bank code in the Trade table, where UNION
        /// removes duplicates, and skips NULL or blank values.
        /// </summary>
        private List<string> getBanksAlreadyUsedInTrades(ClientSession clientSession)
        {
            string sqlQuery = @"SELECT PartyABank FROM Trade 
						UNION 
						SELECT PartyBBank FROM Trade";

            using (SqlConnection connection = new SqlConnection(sqlConnectionString))
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand(sqlQuery, connection))
                {
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        List<string> rslt = new List<string>();
                        while (reader.Read())
                        {
                            if (!reader.IsDBNull(0) && reader.GetString(0).Trim().Length > 0)
                                rslt.Add(reader.GetString(0));
                        }
                        return rslt;
                    }
                }
            }

        }

        // don't run this at the same time as RefreshParticipant
        public void RefreshMyParticipantsInDB(ClientSession clientSession)
        {
            // Loads both datasets once, refreshes participants into them with saving disabled, and
            // saves each dataset once at the end. When the login has no bank links yet, or the API
            // lists fewer participants than refreshBankLimit, checkNewBanksOnly is true and every
            // participant is refreshed; otherwise only banks already named in trades are. With the
            // default limit of 100, 60 participants are all refreshed, while 300 participants for
            // a login with existing links are cut down to those found in Trade.
            lock (getUserLocker(clientSession))
            {
                List<Participant> participantList = getParticipants(clientSession);

                TraderActivity_EQ traderActivity_EQ = new TraderActivity_EQ();
                datasetLoader.Load(clientSession, traderActivity_EQ);

                BrokerTraderLink brokerTraderLinkDS = new BrokerTraderLink();
                datasetLoader.Load(clientSession, brokerTraderLinkDS);

                bool checkNewBanksOnly = false;
                if (brokerTraderLinkDS.MwAccessLogin_Bank.Count == 0 || participantList.Count < refreshBankLimit)
                {
                    checkNewBanksOnly = true;
                }

                List<string> banksAlreadyUsedInTrades = new List<string>();
                if (!checkNewBanksOnly)
                {
                    log.Debug("RefreshMyParticipantsInDB - restricting to banks active in trades");
                    banksAlreadyUsedInTrades = getBanksAlreadyUsedInTrades(clientSession);
                }

                List<Participant> participantToDelete = new List<Participant>();
                foreach (Participant p in participantList)
                {
                    if (checkNewBanksOnly || banksAlreadyUsedInTrades.Contains(p.BankCode))
                    {
                        log.Debug("RefreshMyParticipantsInDB " + clientSession.BrokerName + " - RefreshParticipant " + p.BankCode + " " + p.BankName);
                        if (!refreshParticipant(clientSession, p.BankCode, p.BankName, traderActivity_EQ, brokerTraderLinkDS, false, false))
                            participantToDelete.Add(p);
                    }
                }

                // Participants that refreshParticipant rejected are dropped from the list, so the
                // cleanup below removes their links; participants skipped in the restricted mode
                // stay in the list and keep their links.
                foreach (Participant toDelete in participantToDelete)
                {
                    participantList.Remove(toDelete);
                }

                cleanMwAccessLogin_BankFromUnknownBanks(clientSession, brokerTraderLinkDS, participantList);

                datasetLoader.SaveChanges(clientSession, "TraderActivity", traderActivity_EQ);
                datasetLoader.SaveChanges(clientSession, "BrokerTraderLink", brokerTraderLinkDS);
            }
        }

        /// <summary>
        /// Deletes each MwAccessLogin_Bank row whose code is missing from the valid list, together
        /// with that bank's legal-entity and recipient link rows. Select() returns an array of the
        /// current rows, so deleting inside the loop is allowed, and the code is copied before
        /// Delete because a deleted row's current values can no longer be read. Rows are only
        /// marked deleted; the caller's SaveChanges writes the removals.
        /// </summary>
        private void cleanMwAccessLogin_BankFromUnknownBanks(ClientSession clientSession, BrokerTraderLink brokerTraderLink, List<Participant> validBanksFromMWAPI)
        {
            var rows = brokerTraderLink.MwAccessLogin_Bank.Select();
            for (int i = 0; i < rows.Length; i++)
            {
                var row = (BrokerTraderLink.MwAccessLogin_BankRow)rows[i];
                if (!validBanksFromMWAPI.Any(b => b.BankCode == row.BankCode))
                {
                    string bankToRemove = row.BankCode;
                    log.Debug("Removed MwAccessLogin_Bank(" + clientSession.BrokerName + "," + bankToRemove + ")");
                    row.Delete();

                    foreach (BrokerTraderLink.MwAccessLogin_Bank_LegalEntityRow mwAccessLogin_Bank_LegalEntity in brokerTraderLink.MwAccessLogin_Bank_LegalEntity.Select())
                    {
                        if (mwAccessLogin_Bank_LegalEntity.BankCode == bankToRemove)
                        {
                            mwAccessLogin_Bank_LegalEntity.Delete();
                        }
                    }

                    foreach (BrokerTraderLink.MwAccessLogin_RecipientRow mwAccessLogin_Recipient in brokerTraderLink.MwAccessLogin_Recipient.Select())
                    {
                        if (mwAccessLogin_Recipient.RecipientBankCode == bankToRemove)
                        {
                            mwAccessLogin_Recipient.Delete();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Public form that loads BrokerTraderLink itself, applies the cleanup against the caller's
        /// list, and saves, all under the broker lock.
        /// </summary>
        public void CleanMwAccessLogin_BankFromUnknownBanks(ClientSession clientSession, List<Participant> validBanksFromMWAPI)
        {
            lock (getUserLocker(clientSession))
            {
                BrokerTraderLink brokerTraderLink = new BrokerTraderLink();
                datasetLoader.Load(clientSession, brokerTraderLink);

                cleanMwAccessLogin_BankFromUnknownBanks(clientSession, brokerTraderLink, validBanksFromMWAPI);

                datasetLoader.SaveChanges(clientSession, "BrokerTraderLink", brokerTraderLink);
            }
        }

        /// <summary>
        /// Brings one bank's data in the two datasets in line with the API. It returns false
        /// without changing anything when the bank is ignored, has no non-robot users or groups, or
        /// has no legal entities. Datasets passed in are updated in place, and when they are null
        /// they are loaded here. Recipient and legal-entity links that the API no longer lists are
        /// deleted, new ones are added, and the login-bank link is added when the bank row exists.
        /// The two save flags let RefreshMyParticipantsInDB batch many banks into one save.
        /// </summary>
        private bool refreshParticipant(ClientSession clientSession, string bankCode, string bankName, TraderActivity_EQ traderActivity_EQ_arg = null, BrokerTraderLink brokerTraderLinkDS_arg = null, bool saveTraderActivityDataInDB = true, bool saveBrokerTraderLinkDataInDB = true)
        {
            if (ignoreBank(bankCode, bankName)) return false;

            MarkitServiceWrapper wrapper = getApiProxy(clientSession);
            string addressListXml = wrapper.GetAddressList("<AddressListQuery><ParticipantId>" + escapeXmlText(bankCode) + "</ParticipantId></AddressListQuery>");

            XmlDocument addressListDoc = new XmlDocument();
            addressListDoc.LoadXml(addressListXml);
            List<string> userNames = new List<string>();
            List<string> groupNames = new List<string>();
            // User and group ids are read from anywhere in the address list XML. Robot names are
            // filtered out before the empty check, so a bank whose only recipients are robots is
            // rejected.
            foreach (string node in addressListDoc.SelectNodes("//UserId").Cast<XmlNode>().Select(n => n.InnerText).ToArray()) if (!isRobot(bankCode, node)) userNames.Add(node);
            foreach (string node in addressListDoc.SelectNodes("//GroupId").Cast<XmlNode>().Select(n => n.InnerText).ToArray()) if (!isRobot(bankCode, node)) groupNames.Add(node);

            if (userNames.Count == 0 && groupNames.Count == 0)
            {
                log.Info("refreshParticipant- ignoring bank " + bankCode + " because it has no recipients");
                return false;
            }

            string legalEntitiesXml = wrapper.GetLegalEntities("<LegalEntityListQuery><ParticipantId>" + escapeXmlText(bankCode) + "</ParticipantId></LegalEntityListQuery>");
            XmlDocument legalEntitiesDoc = new XmlDocument();
            legalEntitiesDoc.LoadXml(legalEntitiesXml);
            List<Tuple<string, string>> legalEntities = new List<Tuple<string, string>>();

            // BICs go into this dictionary before the length check below, so an existing link to a
            // BIC longer than 16 characters is not deleted, although no new link is created for
            // it. A BIC listed twice makes Dictionary.Add throw.
            Dictionary<string, string> legalEntitiesForPermissionsFromAPI = new Dictionary<string, string>();
            foreach (XmlNode legalEntity in legalEntitiesDoc.SelectNodes("//LegalEntity"))
            {
                string bic = legalEntity.SelectSingleNode("LegalEntityBIC").InnerText;
                legalEntitiesForPermissionsFromAPI.Add(bic, null);

                string fullName = legalEntity.SelectSingleNode("LegalEntityLongName").InnerText;
                legalEntities.Add(new Tuple<string, string>(bic, fullName));
            }

            if (legalEntities.Count == 0)
            {
                log.Info("refreshParticipant- ignoring bank " + bankCode + " because it has no legalEntities");
                return false;
            }

            TraderActivity_EQ traderActivity_EQ = traderActivity_EQ_arg;
            if (traderActivity_EQ == null)
            {
                traderActivity_EQ = new TraderActivity_EQ();
                datasetLoader.Load(clientSession, traderActivity_EQ);
            }

            BrokerTraderLink brokerTraderLinkDS = brokerTraderLinkDS_arg;
            if (brokerTraderLinkDS == null)
            {
                brokerTraderLinkDS = new BrokerTraderLink();
                datasetLoader.Load(clientSession, brokerTraderLinkDS);
            }

            // A non-blank API name renames an existing bank row; RefreshParticipant passes null,
            // which keeps the stored name.
            if (!string.IsNullOrWhiteSpace(bankName))
            {
                TraderActivity_EQ.BankRow bankRow = traderActivity_EQ.Bank.FindByCode(bankCode);
                if (bankRow != null && bankRow.Name != bankName)
                {
                    bankRow.Name = bankName;
                }
            }

            // Single quotes are doubled for DataTable.Select filter syntax, so the code O'B
            // appears as 'O''B' inside the expression.
            string escapedBankCode = bankCode.Replace("'", "''");

            // Recipient links for this bank whose name is no longer among the API's users or
            // groups are marked deleted.
            BrokerTraderLink.MwAccessLogin_RecipientDataTable recipientToBeDeleted = brokerTraderLinkDS.MwAccessLogin_Recipient;
            foreach (BrokerTraderLink.MwAccessLogin_RecipientRow mwAccessLogin_RecipientRow in recipientToBeDeleted.Select("RecipientBankCode='" + escapedBankCode + "'"))
            {
                if (!userNames.Contains(mwAccessLogin_RecipientRow.RecipientName) && !groupNames.Contains(mwAccessLogin_RecipientRow.RecipientName))
                {
                    log.Debug("Removed MwAccessLogin_Recipient(" + clientSession.BrokerName + "," + bankCode + "," + mwAccessLogin_RecipientRow.RecipientName + ")");
                    mwAccessLogin_RecipientRow.Delete();
                }
            }

            // Users are stored with type 'U' and groups with 'G'; a login link is added only when
            // none exists yet for this broker name, bank and recipient.
            foreach (string recipientUserName in userNames)
            {
                upsertBankAndRecipient(traderActivity_EQ, bankCode, "U", recipientUserName, bankName);

                if (brokerTraderLinkDS.MwAccessLogin_Recipient.FindByMwAccessLoginCodeRecipientBankCodeRecipientName(clientSession.BrokerName, bankCode, recipientUserName) == null)
                {
                    BrokerTraderLink.MwAccessLogin_RecipientRow mwAccessLogin_RecipientRow = brokerTraderLinkDS.MwAccessLogin_Recipient.NewMwAccessLogin_RecipientRow();
                    mwAccessLogin_RecipientRow.MwAccessLoginCode = clientSession.BrokerName;
                    mwAccessLogin_RecipientRow.RecipientBankCode = bankCode;
                    mwAccessLogin_RecipientRow.RecipientName = recipientUserName;
                    brokerTraderLinkDS.MwAccessLogin_Recipient.Rows.Add(mwAccessLogin_RecipientRow);

                    log.Debug("Added user MwAccessLogin_Recipient(" + clientSession.BrokerName + "," + bankCode + "," + recipientUserName + ")");
                }
            }

            foreach (string recipientGroupName in groupNames)
            {
                upsertBankAndRecipient(traderActivity_EQ, bankCode, "G", recipientGroupName, bankName);

                if (brokerTraderLinkDS.MwAccessLogin_Recipient.FindByMwAccessLoginCodeRecipientBankCodeRecipientName(clientSession.BrokerName, bankCode, recipientGroupName) == null)
                {
                    BrokerTraderLink.MwAccessLogin_RecipientRow mwAccessLogin_RecipientRow = brokerTraderLinkDS.MwAccessLogin_Recipient.NewMwAccessLogin_RecipientRow();
                    mwAccessLogin_RecipientRow.MwAccessLoginCode = clientSession.BrokerName;
                    mwAccessLogin_RecipientRow.RecipientBankCode = bankCode;
                    mwAccessLogin_RecipientRow.RecipientName = recipientGroupName;
                    brokerTraderLinkDS.MwAccessLogin_Recipient.Rows.Add(mwAccessLogin_RecipientRow);

                    log.Debug("Added group MwAccessLogin_Recipient(" + clientSession.BrokerName + "," + bankCode + "," + recipientGroupName + ")");
                }
            }

            foreach (BrokerTraderLink.MwAccessLogin_Bank_LegalEntityRow mwAccessLogin_Bank_LegalEntityRow in brokerTraderLinkDS.MwAccessLogin_Bank_LegalEntity.Select("BankCode='" + escapedBankCode + "'"))
            {
                if (!legalEntitiesForPermissionsFromAPI.ContainsKey(mwAccessLogin_Bank_LegalEntityRow.LegalEntityBIC))
                {
                    log.Debug("Removed MwAccessLogin_Bank_LegalEntity(" + clientSession.BrokerName + "," + bankCode + "," + mwAccessLogin_Bank_LegalEntityRow.LegalEntityBIC + ")");
                    mwAccessLogin_Bank_LegalEntityRow.Delete();
                }
            }

            // BICs over 16 characters are logged and skipped; the others get their bank, entity
            // and login link rows.
            foreach (Tuple<string, string> legalEntity in legalEntities)
            {
                if (legalEntity.Item1.Length > 16)
                {
                    log.Warn("BIC too long: " + legalEntity.Item1);
                    continue;
                }

                insertNewLegalEntities(traderActivity_EQ, bankCode, legalEntity.Item1, legalEntity.Item2, bankName);

                if (brokerTraderLinkDS.MwAccessLogin_Bank_LegalEntity.FindByMwAccessLoginCodeBankCodeLegalEntityBIC(clientSession.BrokerName, bankCode, legalEntity.Item1) == null)
                {
                    BrokerTraderLink.MwAccessLogin_Bank_LegalEntityRow mwAccessLogin_Bank_LegalEntityRow = brokerTraderLinkDS.MwAccessLogin_Bank_LegalEntity.NewMwAccessLogin_Bank_LegalEntityRow();
                    mwAccessLogin_Bank_LegalEntityRow.MwAccessLoginCode = clientSession.BrokerName;
                    mwAccessLogin_Bank_LegalEntityRow.BankCode = bankCode;
                    mwAccessLogin_Bank_LegalEntityRow.LegalEntityBIC = legalEntity.Item1;
                    brokerTraderLinkDS.MwAccessLogin_Bank_LegalEntity.Rows.Add(mwAccessLogin_Bank_LegalEntityRow);

                    log.Debug("Added MwAccessLogin_Bank_LegalEntity(" + clientSession.BrokerName + "," + bankCode + "," + legalEntity.Item1 + ")");
                }
            }

            // The login-bank link is created only if the bank row exists in TraderActivity_EQ; the
            // recipient and legal-entity steps above add that row when they find it missing.
            if (brokerTraderLinkDS.MwAccessLogin_Bank.FindByMwAccessLoginCodeBankCode(clientSession.BrokerName, bankCode) == null)
            {
                TraderActivity_EQ.BankRow bankRow = traderActivity_EQ.Bank.FindByCode(bankCode);

                if (bankRow != null)
                {
                    BrokerTraderLink.MwAccessLogin_BankRow mwAccessLogin_BankRow = brokerTraderLinkDS.MwAccessLogin_Bank.NewMwAccessLogin_BankRow();
                    mwAccessLogin_BankRow.MwAccessLoginCode = clientSession.BrokerName;
                    mwAccessLogin_BankRow.BankCode = bankCode;
                    brokerTraderLinkDS.MwAccessLogin_Bank.Rows.Add(mwAccessLogin_BankRow);

                    log.Debug("Added MwAccessLogin_Bank(" + clientSession.BrokerName + "," + bankCode + ")");
                }
            }

            if (saveTraderActivityDataInDB)
                datasetLoader.SaveChanges(clientSession, "TraderActivity", traderActivity_EQ);

            if (saveBrokerTraderLinkDataInDB)
                datasetLoader.SaveChanges(clientSession, "BrokerTraderLink", brokerTraderLinkDS);

            return true;
        }

        /// <summary>
        /// Refreshes and saves one bank immediately; since no bank name is passed, new bank rows
        /// are named after their code.
        /// </summary>
        public void RefreshParticipant(ClientSession clientSession, string bankCode)
        {
            lock (getUserLocker(clientSession))
            {
                refreshParticipant(clientSession, bankCode, null, null, null, true, true);
            }
        }

        /// <summary>
        /// Same as RefreshParticipant, but it passes the participant's name and returns whether the
        /// bank was kept.
        /// </summary>
        public bool RefreshParticipantFull(ClientSession clientSession, Participant participant) //Used with suggestion filters
        {
            lock (getUserLocker(clientSession))
            {
                return refreshParticipant(clientSession, participant.BankCode, participant.BankName, null, null, true, true);
            }
        }

        /// <summary>
        /// Returns the distinct BICs that appear as party A or party B in any trade; UNION ALL
        /// followed by the outer DISTINCT removes duplicates across both columns.
        /// </summary>
        public string[] GetMainLegalEntities(ClientSession clientSession)
        {
            string sqlQuery = @"SELECT DISTINCT PartyALegalEntityBIC FROM (SELECT DISTINCT PartyALegalEntityBIC FROM Trade UNION ALL SELECT DISTINCT PartyBLegalEntityBIC FROM Trade) T";
            using (SqlConnection connection = new SqlConnection(sqlConnectionString))
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand(sqlQuery, connection))
                {
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        List<string> rslt = new List<string>();

                        while (reader.Read())
                        {
                            rslt.Add(reader.GetString(0));
                        }
                        return rslt.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Reads the BIC of the session's brokerage firm with a parameterised query, and returns
        /// null when the firm has no row.
        /// </summary>
        private string getBrokerLegalEntity(ClientSession clientSession)
        {
            string sqlQuery = @"SELECT Bic FROM BrokerageFirm WHERE Code=@FirmCode;";

            using (SqlConnection connection = new SqlConnection(sqlConnectionString))
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand(sqlQuery, connection))
                {
                    command.Parameters.Add(new SqlParameter("@FirmCode", clientSession.BrokerageFirm));
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            return Tools.SafeGetString(reader, 0);
                        }
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Queries MCA mappings for legalEntity against each entity after it in legalEntityList:
        /// with the list [A, B, C] and entity B, only the pair (B, C) is checked. If the entity is
        /// absent, IndexOf gives -1 and every entry is checked. Each pair is tried for all ten
        /// product types. Nothing happens when the firm has no BIC. The dataset is loaded and saved
        /// outside the broker lock, and rows are merged by updateIsdaAgreement without collecting a
        /// change list.
        /// </summary>
        public void RefreshLegalEntityAgreement(ClientSession clientSession, string legalEntity, string[] legalEntityList)
        {
            string brokerLegalEntity = getBrokerLegalEntity(clientSession);
            if (string.IsNullOrEmpty(brokerLegalEntity)) return;

            LegalEntityAgreement dataSet = new LegalEntityAgreement();
            datasetLoader.Load(clientSession, dataSet);

            lock (getUserLocker(clientSession))
            {
                MarkitServiceWrapper client = getApiProxy(clientSession);

                for (int i = Array.IndexOf(legalEntityList, legalEntity) + 1; i < legalEntityList.Length; i++)
                {
                    string otherLegalEntity = legalEntityList[i];
                    foreach (string productType in productTypeList)
                    {
                        string query = "<MCAMappings><PartyA>" + escapeXmlText(legalEntity) + "</PartyA><PartyB>" + escapeXmlText(otherLegalEntity) + "</PartyB><Broker>" + escapeXmlText(brokerLegalEntity) + "</Broker><ProductType>" + escapeXmlText(productType) + "</ProductType></MCAMappings>";

                        string mCAActualDataSet;
                        try
                        {
                            mCAActualDataSet = client.GetStaticData("MCAs", query);
                        }
                        catch (Exception ex)
                        {
                            // A no-trading-permissions error stops the product loop for this
                            // counterparty; other errors are logged and the next product type is
                            // tried.
                            if (ex.Message.Contains("The BICs supplied have no Trading Permissions"))
                            {
                                break; // Continue with next bank.
                            }
                            else
                            {
                                log.Warn("GetStaticData: " + ex.Message + "\nOn: " + query);
                            }
                            continue;
                        }

                        XmlDocument mCAActualDoc = new XmlDocument();
                        mCAActualDoc.LoadXml(mCAActualDataSet);

                        foreach (XmlNode node in mCAActualDoc.SelectNodes("//masterConfirmationDetails/masterConfirmation"))
                        {
                            string markitwirename = node.SelectSingleNode("productType").InnerText;
                            string isda = node.SelectSingleNode("masterConfirmationType").InnerText;
                            string agreementDate = node.SelectSingleNode("masterConfirmationDate").InnerText;

                            updateIsdaAgreement(dataSet, legalEntity, otherLegalEntity, markitwirename, isda, agreementDate);
                        }
                    }
                }
            }
            datasetLoader.SaveChanges(clientSession, "LegalEntityAgreement", dataSet);
        }

        /// <summary>
        /// Looks up MCA agreements for one pair of BICs and one product type, merges them into the
        /// LegalEntityAgreement dataset, and returns the agreement names that can be used in the
        /// given area. A failed API call is reported in Error rather than thrown, and a firm with
        /// no BIC gets the empty result back.
        /// </summary>
        public GetAgreementsResponse GetAgreements(ClientSession clientSession, string productType, string legalEntityBIC_A, string legalEntityBIC_B, string area)
        {
            log.Info("{ GetAgreements");
            try
            {
                lock (getUserLocker(clientSession))
                {
                    // Default result: no names, no error and no dataset changes; every early
                    // return sends it back in this form, with Error set after an API failure.
                    GetAgreementsResponse rslt = new GetAgreementsResponse { NewAgreementsAddedToReferentialData = false, AgreementNames = new List<string>(), Error = null };

                    string brokerLegalEntity = getBrokerLegalEntity(clientSession);
                    if (string.IsNullOrEmpty(brokerLegalEntity))
                    {
                        log.Error("GetAgreements: brokerLegalEntity is null or empty");
                        return rslt;
                    }

                    UpdateIsdaAgreementResponse isdaAgreementResponse = new UpdateIsdaAgreementResponse();

                    MarkitServiceWrapper client = getApiProxy(clientSession);

                    string prodType = productType;
                    // Product types are normalised to the API naming, so 'Index Swap' becomes
                    // 'Equity Index Swap' while 'Equity Share Option' is kept as it is.
                    if (!prodType.StartsWith("Equity")) prodType = "Equity " + productType;

                    string request = "<MCAMappings><PartyA>" + escapeXmlText(legalEntityBIC_A) + "</PartyA><PartyB>" + escapeXmlText(legalEntityBIC_B) + "</PartyB><Broker>" + escapeXmlText(brokerLegalEntity) + "</Broker><ProductType>" + escapeXmlText(prodType) + "</ProductType></MCAMappings>";

                    string response = null;
                    try
                    {
                        log.Info("Sent : " + request);

                        response = client.GetStaticData("MCAs", request);

                        log.Info("Received : " + response);
                    }
                    catch (Exception ex)
                    {
                        rslt.Error = ex.Message;
                        log.Error("GetAgreements (" + clientSession.BrokerName + ") : " + ex.ToString() + Environment.NewLine + "On request: " + request);
                        return rslt;
                    }

                    LegalEntityAgreement typed = new LegalEntityAgreement();
                    datasetLoader.Load(clientSession, typed);

                    if (!string.IsNullOrWhiteSpace(response))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(response);
                        log.Info(doc.OuterXml);

                        foreach (XmlNode node in doc.SelectNodes("//masterConfirmationDetails/masterConfirmation"))
                        {
                            string nodeProductType = node.SelectSingleNode("productType").InnerText;
                            string isda = node.SelectSingleNode("masterConfirmationType").InnerText;
                            string agreementDate = node.SelectSingleNode("masterConfirmationDate").InnerText;

                            // The merge runs for every returned agreement, before the area filter
                            // and regardless of it, so the dataset can gain rows for agreements
                            // that are not listed in AgreementNames.
                            isdaAgreementResponse.Merge(updateIsdaAgreement(typed, legalEntityBIC_A, legalEntityBIC_B, nodeProductType, isda, agreementDate, true));

                            // Check the AreaCode to know if this contract is used in the web or UTS.
                            // If there is no matching agreement for this area we don't return it.

                            var prodTypeRow = typed.ProductType.FindByMarkitwireName(nodeProductType);
                            string derivativeCode = prodTypeRow?.DerivativeCode;
                            if (derivativeCode == null)
                            {
                                // When there is no exact MarkitwireName match, the single
                                // ProductType whose MarkitwireName is contained in the API's
                                // product type is used; zero matches or several matches leave the
                                // code null, and the agreement is only logged.
                                IEnumerable<LegalEntityAgreement.ProductTypeRow> results = typed.ProductType.Where(p => nodeProductType.Contains(p.MarkitwireName));
                                if (results.ToList().Count == 1)
                                {
                                    derivativeCode = results.First().DerivativeCode;
                                }
                            }

                            if (derivativeCode != null)
                            {
                                var masterAgreement = typed.MasterAgreement.FindByMasterAgreementCodeDerivativeCode(isda, derivativeCode);
                                // listArea is null when no MasterAgreement row matches (isda,
                                // derivativeCode); in that case only a warning is written.
                                var listArea = masterAgreement?.GetMasterAgreement_Derivative_AreaRows().Select(x => x.AreaCode).ToList();
                                if (listArea != null)
                                {
                                    if (listArea.Contains(area))
                                    {
                                        if (!rslt.AgreementNames.Contains(isda))
                                            rslt.AgreementNames.Add(isda);
                                    }
                                }
                                else
                                {
                                    log.Warn("Unable to find in DB MasterAgreement_Derivative_Area[MasterAgreementCode=" + isda + ",DerivativeCode=" + derivativeCode + "']");
                                }
                            }
                            else
                            {
                                log.Warn("Unable to find in DB ProductType[MwAccessName='" + nodeProductType + "']");
                            }
                        }
                    }

                    // When rows changed, the full dataset is saved, and a second dataset holding
                    // only the new or updated rows, plus the master agreement rows they belong to,
                    // is serialized for the client. Constraints are switched off so rows can be
                    // imported without their LegalEntity or other parent rows, and AcceptChanges
                    // marks the imported rows unchanged before WriteXml.
                    if (isdaAgreementResponse.ContainsAtLeastOneChangedRow)
                    {
                        datasetLoader.SaveChanges(clientSession, "LegalEntityAgreement", typed);

                        LegalEntityAgreement newAgreement = new LegalEntityAgreement();
                        newAgreement.EnforceConstraints = false;

                        foreach (LegalEntityAgreement.SignedAgreementRow row in isdaAgreementResponse.NewOrUpdatedSignedAgreementRows)
                        {
                            newAgreement.SignedAgreement.ImportRow(row);
                        }
                        foreach (LegalEntityAgreement.LEA_LEB_Derivative_AreaRow row in isdaAgreementResponse.NewLEA_LEB_Derivative_AreaRows)
                        {
                            newAgreement.LEA_LEB_Derivative_Area.ImportRow(row);
                        }
                        foreach (LegalEntityAgreement.SignedAgreement_AreaRow row in isdaAgreementResponse.NewOrUpdatedSignedAgreement_AreaRows)
                        {
                            newAgreement.SignedAgreement_Area.ImportRow(row);
                        }
                        foreach (LegalEntityAgreement.MasterAgreement_Derivative_AreaRow row in isdaAgreementResponse.parentMasterAgreement_Derivative_AreaRows)
                        {
                            newAgreement.MasterAgreement_Derivative_Area.ImportRow(row);
                        }
                        foreach (LegalEntityAgreement.MasterAgreementRow row in isdaAgreementResponse.parentMasterAgreementRows)
                        {
                            newAgreement.MasterAgreement.ImportRow(row);
                        }

                        newAgreement.AcceptChanges();

                        StringBuilder stringBuilder = new StringBuilder();
                        using (TextWriter writer = new StringWriter(stringBuilder))
                        {
                            newAgreement.WriteXml(writer);
                        }

                        rslt.LegalEntityAgreementDataSetChangesAsXml = stringBuilder.ToString();
                        rslt.NewAgreementsAddedToReferentialData = true;
                    }

                    return rslt;
                }
            }
            finally
            {
                log.Info("} GetAgreements");
            }
        }

        /// <summary>
        /// Raw MCA lookup with a broker BIC supplied by the caller; newlines are turned into spaces
        /// only in the log line, and the response is returned unchanged.
        /// </summary>
        public string GetMCAMappings(ClientSession clientSession, string brokerLegalEntity, string productType, string legalEntityA, string legalEntityB)
        {
            lock (getUserLocker(clientSession))
            {
                MarkitServiceWrapper client = getApiProxy(clientSession);
                string request = "<MCAMappings><PartyA>" + escapeXmlText(legalEntityA) + "</PartyA><PartyB>" + escapeXmlText(legalEntityB) + "</PartyB><Broker>" + escapeXmlText(brokerLegalEntity) + "</Broker><ProductType>" + escapeXmlText(productType) + "</ProductType></MCAMappings>";
                log.Info("GetMCAMappings request: " + request);
                string response = client.GetStaticData("MCAs", request);
                log.Info("GetMCAMappings result: " + response.Replace("\n", " "));
                return response;
            }
        }

        /// <summary>
        /// Queries PARTICIPANTINFO static data for the clearing permissions of one BIC, using the
        /// sdapi version 2 query format.
        /// </summary>
        public string GetClearingPermissions(ClientSession clientSession, string userLegalEntityBIC)
        {
            lock (getUserLocker(clientSession))
            {
                MarkitServiceWrapper client = getApiProxy(clientSession);
                string request = @"<?xml version = ""1.0""?><sdapi_participantInfoQuery><sdapi_version>2</sdapi_version><sdapi_legalEntities><sdapi_legalEntity><sdapi_BIC>" + escapeXmlText(userLegalEntityBIC) + "</sdapi_BIC></sdapi_legalEntity></sdapi_legalEntities><sdapi_queryType>GetClearingPermissionsForBICs</sdapi_queryType></sdapi_participantInfoQuery>";
                log.Info("GetClearingPermissions request: " + request);
                string response = client.GetStaticData("PARTICIPANTINFO", request);
                log.Info("GetClearingPermissions result: " + response.Replace("\n", " "));
                return response;
            }
        }

        /// <summary>
        /// Same static-data call, asking for the live trading requests of the broker BIC.
        /// </summary>
        public string GetParticipantInfo(ClientSession clientSession, string brokerLegalEntity)
        {
            lock (getUserLocker(clientSession))
            {
                MarkitServiceWrapper client = getApiProxy(clientSession);
                string request = "<sdapi_participantInfoQuery><sdapi_version>2</sdapi_version><sdapi_legalEntities><sdapi_legalEntity><sdapi_BIC>" + escapeXmlText(brokerLegalEntity) + "</sdapi_BIC></sdapi_legalEntity></sdapi_legalEntities><sdapi_tradeRequestStatus>Live</sdapi_tradeRequestStatus><sdapi_queryType>GetTradingRequestsForBIC</sdapi_queryType></sdapi_participantInfoQuery>";
                log.Info("GetParticipantInfo request: " + request);
                string response = client.GetStaticData("PARTICIPANTINFO", request);
                log.Info("GetParticipantInfo result: " + response.Replace("\n", " "));
                return response;
            }
        }

        /// <summary>
        /// Product names tried for each pair by RefreshLegalEntityAgreement; each of them has a
        /// case in getDerivativeCode.
        /// </summary>
        private static readonly string[] productTypeList = new string[] { "Equity Index Option", "Equity Index Swap", "Equity Index Volatility Swap", "Equity Share Option", "Equity Share Swap", "Equity Share Volatility Swap", "Equity Index Dividend Swap",
            "Equity Index Variance Swap", "Equity Share Dividend Swap", "Equity Share Variance Swap" };

        /// <summary>
        /// Outcome of one insertSignedAgreementArea call; each field is set only when that row was
        /// added or changed.
        /// </summary>
        public class InsertSignedAgreementAreaResponse
        {
            public LegalEntityAgreement.SignedAgreementRow NewOrUpdatedSignedAgreementRow;
            public LegalEntityAgreement.LEA_LEB_Derivative_AreaRow NewLEA_LEB_Derivative_AreaRow;
            public LegalEntityAgreement.SignedAgreement_AreaRow NewOrUpdatedSignedAgreement_AreaRow;

            public bool ContainsAtLeastOneRowChange
            {
                get
                {
                    return NewOrUpdatedSignedAgreementRow != null || NewLEA_LEB_Derivative_AreaRow != null || NewOrUpdatedSignedAgreement_AreaRow != null;
                }
            }
        }

        /// <summary>
        /// Writes one master agreement and area combination for a BIC pair into three tables.
        /// SignedAgreement is added when missing, or has its date updated when the date differs.
        /// LEA_LEB_Derivative_Area is only ever added. SignedAgreement_Area is added when missing,
        /// or updated when the signed agreement's derivative code or the stored version differs
        /// from the current ones.
        /// </summary>
        private InsertSignedAgreementAreaResponse insertSignedAgreementArea(LegalEntityAgreement typed,
                LegalEntityAgreement.Derivative_AreaRow                 daRow, 
                string bicA, 
                string bicB,
                LegalEntityAgreement.MasterAgreementRow                 version,
                string agreementDate)
        {
            InsertSignedAgreementAreaResponse response = new InsertSignedAgreementAreaResponse();

            LegalEntityAgreement.SignedAgreementRow signedAgreementRow = typed.SignedAgreement.FindByLegalEntityBIC__ALegalEntityBIC__BMasterAgreementCodeDerivativeCode(bicA, bicB, version.MasterAgreementCode, daRow.DerivativeRow.Code);
            if (signedAgreementRow == null)
            {
                signedAgreementRow = typed.SignedAgreement.AddSignedAgreementRow(typed.LegalEntity.FindByBIC(bicA), typed.LegalEntity.FindByBIC(bicB), version.MasterAgreementCode, version.DerivativeCode, version.Version, agreementDate);
                response.NewOrUpdatedSignedAgreementRow = signedAgreementRow;
            }
            else if (signedAgreementRow.AgreementDate != agreementDate) // Update the date.
            {
                signedAgreementRow.AgreementDate = agreementDate;
                response.NewOrUpdatedSignedAgreementRow = signedAgreementRow;
            }

            LegalEntityAgreement.LEA_LEB_Derivative_AreaRow leA_leB_derivativeArea = typed.LEA_LEB_Derivative_Area.FindByLegalEntityBIC__ALegalEntityBIC__BDerivativeCodeAreaCode(bicA, bicB, daRow.DerivativeCode, daRow.AreaCode);
            if (leA_leB_derivativeArea == null)
            {
                leA_leB_derivativeArea = typed.LEA_LEB_Derivative_Area.AddLEA_LEB_Derivative_AreaRow(typed.LegalEntity.FindByBIC(bicA), typed.LegalEntity.FindByBIC(bicB), daRow.DerivativeCode, daRow.AreaCode);
                response.NewLEA_LEB_Derivative_AreaRow = leA_leB_derivativeArea;
            }

            LegalEntityAgreement.SignedAgreement_AreaRow signedAgreement_Area = typed.SignedAgreement_Area.FindByLegalEntityBIC__ALegalEntityBIC__BMasterAgreementCodeDerivativeCodeAreaCode(bicA, bicB, version.MasterAgreementCode, daRow.DerivativeCode, daRow.AreaCode);
            if (signedAgreement_Area == null)
            {
                signedAgreement_Area = typed.SignedAgreement_Area.AddSignedAgreement_AreaRow(bicA, bicB, version.MasterAgreementCode, daRow.DerivativeCode, version.Version, daRow.AreaCode);
                response.NewOrUpdatedSignedAgreement_AreaRow = signedAgreement_Area;
            }
            else if (signedAgreementRow.DerivativeCode != daRow.DerivativeCode || signedAgreement_Area.MasterAgreementVersion != version.Version) // Update the version.
            {
                signedAgreement_Area.DerivativeCode = daRow.DerivativeCode;
                signedAgreement_Area.MasterAgreementVersion = version.Version;
                response.NewOrUpdatedSignedAgreement_AreaRow = signedAgreement_Area;
            }

            log.Info("Set agreement date [" + bicA + ", " + bicB + ", " + version.DerivativeCode + " " + daRow.AreaCode + " " + version.Version + "]=" + agreementDate);
            if (response.ContainsAtLeastOneRowChange)
            {
                log.Info("=> New or updated data in DB");
            }
            else
            {
                log.Info("=> Nothing changed in DB");
            }

            return response;
        }

        /// <summary>
        /// Collects changed rows across several updateIsdaAgreement calls for GetAgreements. The
        /// parent lists are carried along for the export but are not counted in
        /// ContainsAtLeastOneChangedRow.
        /// </summary>
        public class UpdateIsdaAgreementResponse
        {
            public bool ContainsAtLeastOneChangedRow
            {
                get {
                    return this.NewOrUpdatedSignedAgreementRows.Count > 0 || this.NewLEA_LEB_Derivative_AreaRows.Count > 0 || NewOrUpdatedSignedAgreement_AreaRows.Count > 0;
                }
            }

            /// <summary>
            /// Appends the rows from the other response that are not yet present. List.Contains on
            /// DataRow compares references, so a row reached twice is kept once. A null argument is
            /// ignored, which covers updateIsdaAgreement returning null.
            /// </summary>
            public void Merge(UpdateIsdaAgreementResponse otherUpdateIsdaAgreementResponse)
            {
                if (otherUpdateIsdaAgreementResponse == null)
                {
                    return;
                }

                foreach (LegalEntityAgreement.SignedAgreementRow aRow in otherUpdateIsdaAgreementResponse.NewOrUpdatedSignedAgreementRows)
                {
                    if (!this.NewOrUpdatedSignedAgreementRows.Contains(aRow))
                    {
                        this.NewOrUpdatedSignedAgreementRows.Add(aRow);
                    }
                }

                foreach (LegalEntityAgreement.LEA_LEB_Derivative_AreaRow aRow in otherUpdateIsdaAgreementResponse.NewLEA_LEB_Derivative_AreaRows)
                {
                    if (!this.NewLEA_LEB_Derivative_AreaRows.Contains(aRow))
                    {
                        this.NewLEA_LEB_Derivative_AreaRows.Add(aRow);
                    }
                }

                foreach (LegalEntityAgreement.SignedAgreement_AreaRow aRow in otherUpdateIsdaAgreementResponse.NewOrUpdatedSignedAgreement_AreaRows)
                {
                    if (!this.NewOrUpdatedSignedAgreement_AreaRows.Contains(aRow))
                    {
                        this.NewOrUpdatedSignedAgreement_AreaRows.Add(aRow);
                    }
                }

                foreach (LegalEntityAgreement.MasterAgreement_Derivative_AreaRow aRow in otherUpdateIsdaAgreementResponse.parentMasterAgreement_Derivative_AreaRows)
                {
                    if (!this.parentMasterAgreement_Derivative_AreaRows.Contains(aRow))
                    {
                        this.parentMasterAgreement_Derivative_AreaRows.Add(aRow);
                    }
                }

                foreach (LegalEntityAgreement.MasterAgreementRow aRow in otherUpdateIsdaAgreementResponse.parentMasterAgreementRows)
                {
                    if (!this.parentMasterAgreementRows.Contains(aRow))
                    {
                        this.parentMasterAgreementRows.Add(aRow);
                    }
                }

                return;
            }

            public List<LegalEntityAgreement.SignedAgreementRow> NewOrUpdatedSignedAgreementRows = new List<LegalEntityAgreement.SignedAgreementRow>();
            public List<LegalEntityAgreement.LEA_LEB_Derivative_AreaRow> NewLEA_LEB_Derivative_AreaRows = new List<LegalEntityAgreement.LEA_LEB_Derivative_AreaRow>();
            public List<LegalEntityAgreement.SignedAgreement_AreaRow> NewOrUpdatedSignedAgreement_AreaRows = new List<LegalEntityAgreement.SignedAgreement_AreaRow>();
            public List<LegalEntityAgreement.MasterAgreement_Derivative_AreaRow> parentMasterAgreement_Derivative_AreaRows = new List<LegalEntityAgreement.MasterAgreement_Derivative_AreaRow>();
            public List<LegalEntityAgreement.MasterAgreementRow> parentMasterAgreementRows = new List<LegalEntityAgreement.MasterAgreementRow>();
        }

        // For each area which is used by the agreement passed in parameter, add a "SignedAgreement_Area" in the dataset.
        // If LEA_LEB_Derivative_Area or SignedAgreement doesn't exist already, add them too.
        // Dates and MasterAgreementVersion can be updated.
        private UpdateIsdaAgreementResponse updateIsdaAgreement(LegalEntityAgreement dataSet, string legalEntity1, string legalEntity2, string productType, string isda, string agreementDate, bool fillReturnedUpdateIsdaAgreementResponse = false)
        {
            // Maps the product type to a derivative code, finds the master agreement for (isda,
            // code), and applies insertSignedAgreementArea for each of its areas. Returns null
            // when fillReturnedUpdateIsdaAgreementResponse is false or the master agreement is
            // missing. An exception is logged and the response built so far is returned. Parent
            // rows are recorded only when the area row was new or updated, and the same master row
            // is appended once per such area, which Merge later reduces to one copy.
            UpdateIsdaAgreementResponse response = null;

            try
            {
                if (fillReturnedUpdateIsdaAgreementResponse)
                {
                    response = new UpdateIsdaAgreementResponse();
                }

                string derivativeCode = getDerivativeCode(productType);
                LegalEntityAgreement.MasterAgreementRow masterAgreementRow = dataSet.MasterAgreement.FindByMasterAgreementCodeDerivativeCode(isda, derivativeCode);
                if (masterAgreementRow == null)
                {
                    log.Error("Missing MasterAgreement in Norrizo database for ('" + isda + "','" + derivativeCode + "') ");
                    return null;
                }
                // Each MasterAgreement_Derivative_Area child names one derivative and area pair,
                // and its parent rows supply the area and master agreement passed on.
                foreach (LegalEntityAgreement.MasterAgreement_Derivative_AreaRow aRow in masterAgreementRow.GetMasterAgreement_Derivative_AreaRows())
                {
                    InsertSignedAgreementAreaResponse insertionResponse = insertSignedAgreementArea(dataSet, aRow.Derivative_AreaRowParent, legalEntity1, legalEntity2, aRow.MasterAgreementRowParent, agreementDate);
                    if (fillReturnedUpdateIsdaAgreementResponse && insertionResponse != null)
                    {
                        if (insertionResponse.NewOrUpdatedSignedAgreementRow != null && response.NewOrUpdatedSignedAgreementRows.Contains(insertionResponse.NewOrUpdatedSignedAgreementRow) == false)
                        {
                            response.NewOrUpdatedSignedAgreementRows.Add(insertionResponse.NewOrUpdatedSignedAgreementRow);
                        }

                        if (insertionResponse.NewLEA_LEB_Derivative_AreaRow != null && response.NewLEA_LEB_Derivative_AreaRows.Contains(insertionResponse.NewLEA_LEB_Derivative_AreaRow) == false)
                        {
                            response.NewLEA_LEB_Derivative_AreaRows.Add(insertionResponse.NewLEA_LEB_Derivative_AreaRow);
                        }

                        if (insertionResponse.NewOrUpdatedSignedAgreement_AreaRow != null && response.NewOrUpdatedSignedAgreement_AreaRows.Contains(insertionResponse.NewOrUpdatedSignedAgreement_AreaRow) == false)
                        {
                            response.NewOrUpdatedSignedAgreement_AreaRows.Add(insertionResponse.NewOrUpdatedSignedAgreement_AreaRow);

                            response.parentMasterAgreement_Derivative_AreaRows.Add(aRow);
                            response.parentMasterAgreementRows.Add(aRow.MasterAgreementRowParent);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }

            return response;
        }


        /// <summary>
        /// Index and share variants share a code: both option types give EOP and both plain swaps
        /// give ESW. Unknown names log an error and return an empty code, after which the master
        /// agreement lookup finds nothing and updateIsdaAgreement returns null.
        /// </summary>
        private static string getDerivativeCode(string swProductType)
        {
            switch (swProductType)
            {
                case "Equity Index Option":
                    return "EOP";
                case "Equity Index Swap":
                    return "ESW";
                case "Equity Index Volatility Swap":
                    return "EVO";
                case "Equity Share Option":
                    return "EOP";
                case "Equity Share Swap":
                    return "ESW";
                case "Equity Share Volatility Swap":
                    return "EVO";
                case "Equity Index Dividend Swap":
                case "Index Dividend Swap":
                    return "EDS";
                case "Equity Index Variance Swap":
                case "Index Variance Swap":
                    return "EVS";
                case "Equity Share Dividend Swap":
                case "Share Dividend Swap":
                    return "EDS";
                case "Equity Share Variance Swap":
                case "Share Variance Swap":
                    return "EVS";
                default:
                    log.Error("Unexpected swProductType '" + swProductType + "'");
                    return "";
            }
        }




        /// <summary>
        /// Both package methods stay in the service contract, but each of them throws on every
        /// call.
        /// </summary>
        public XmlDocumentWithNameAndVersion LoadTraderActivityPackage(ClientSession clientSession)
        {
            throw new Exception("Deprecated feature");
        }

        public void SaveTraderActivityPackage(ClientSession clientSession, XmlDocumentWithNameAndVersion newVersion)
        {
            throw new Exception("Deprecated feature");
        }

        /// <summary>
        /// An empty path lists only the virtual 'Log' folder. Any other path is resolved through
        /// VirtualDirectory, and its subfolders and visible files are listed, by file name only.
        /// </summary>
        public DirectoryContent GetDirectoryContent(ClientSession clientSession, string dir)
        {
            if (dir == "")
            {
                DirectoryContent rootContent = new DirectoryContent();
                rootContent.Folders = new string[] { "Log" };
                return rootContent;
            }

            VirtualDirectory vdir = new VirtualDirectory(dir);
            DirectoryContent rslt = new DirectoryContent();
            rslt.Folders = vdir.GetVirtualDirectories();
            rslt.Files = Directory.GetFiles(vdir.GetSystemDirectory()).Where(p => VirtualDirectory.IsVisibleFile(p)).Select(p => Path.GetFileName(p)).ToArray();
            return rslt;
        }

        /// <summary>
        /// The file name is checked by VirtualDirectory before it is joined to the resolved folder.
        /// The file is opened with FileShare.ReadWrite so that a file another process still holds
        /// open for writing, such as a live log, can be read, and the text is decoded with the
        /// system default encoding.
        /// </summary>
        public string FileRead(ClientSession clientSession, string dir, string filename)
        {
            VirtualDirectory.AssertFileNameSafe(filename);
            VirtualDirectory vdir = new VirtualDirectory(dir);

            string filePath = Path.Combine(vdir.GetSystemDirectory(), filename);
            if (!System.IO.File.Exists(filePath))
            {
                throw new Exception("File do not exists: " + filePath);
            }

            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var sr = new StreamReader(fs, Encoding.Default))
            {
                string fileStr = sr.ReadToEnd();
                return fileStr;
            }
        }

        /// <summary>
        /// Sends one mail from and to the SendNotificationToEmail address, with the subject
        /// prefixed by [ServerName] or, without that setting, the machine name. Without an SMTP
        /// server or a target address, only the log entry is written. Any exception is logged and
        /// swallowed, so callers are unaffected by mail failures.
        /// </summary>
        private static void sendNotificationMail(string subject, string body, string[,] attachmentList)
        {
            try
            {
                string serverName = System.Configuration.ConfigurationManager.AppSettings.Get("ServerName");
                string smtpServer = Tools.GetAppSetting("Smtp.Server", "");
                string sendNotificationToEmail = System.Configuration.ConfigurationManager.AppSettings.Get("SendNotificationToEmail");

                if (string.IsNullOrEmpty(serverName))
                {
                    serverName = System.Environment.MachineName;
                }

                log.Info("SendNotificationMail:\n\n  " + subject + "\n\n" + body);

                if (string.IsNullOrEmpty(smtpServer) || string.IsNullOrEmpty(sendNotificationToEmail))
                {
                    log.Info("Mail not send: " + subject);
                    return;
                }

                System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage(sendNotificationToEmail, sendNotificationToEmail, "[" + serverName + "] " + subject, body);
                // GetLength(0) is the number of attachment rows, where column 0 is the file name
                // and column 1 the content; rows with empty content are skipped and the rest are
                // attached as UTF-8.
                for (int i = 0; i < attachmentList.GetLength(0); i++)
                {
                    string attachmentName = attachmentList[i, 0];
                    string attachmentContent = attachmentList[i, 1];
                    if (!string.IsNullOrEmpty(attachmentContent))
                    {
                        System.Net.Mail.Attachment attachment = new System.Net.Mail.Attachment(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(attachmentContent)), attachmentName);

                        message.Attachments.Add(attachment);
                    }
                }

                MailSender ms = new MailSender();
                ms.Send(message);

                log.Info("Mail sent: " + subject);
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Builds a text body of key: value lines. Only when both recipients and SWBML are given is
        /// a TradeReader built, which adds trade details and attaches SWBML.xml and Recipients.xml;
        /// otherwise only Info.xml is attached. customTradeState, such as 'Deleted' or 'Submitted',
        /// replaces the stored state in the subject and body, and customMarkitwireId replaces the
        /// stored id. Errors are logged and not rethrown.
        /// </summary>
        private static void SendTradeStateNotificationMail(ClientSession clientSession, TradeInfo tradeInfo, string xmlRecipients, string xmlSwbml, string customTradeState = null, string customMarkitwireId = null)
        {
            try
            {
                TradeReader tradeReader = null;
                string[,] attachmentList;
                if (!string.IsNullOrEmpty(xmlRecipients) && !string.IsNullOrEmpty(xmlSwbml))
                {
                    tradeReader = new TradeReader(xmlRecipients, xmlSwbml);
                    attachmentList = new string[,] { { "Info.xml", tradeInfo.InfoXmlDocument.InnerXml }, { "SWBML.xml", xmlSwbml }, { "Recipients.xml", xmlRecipients } };
                }
                else
                {
                    attachmentList = new string[,] { { "Info.xml", tradeInfo.InfoXmlDocument.InnerXml } };
                }


                string subject = "MwAccess trade " + (string.IsNullOrEmpty(customTradeState) ? tradeInfo.TradeState : customTradeState);

                StringBuilder metaData = new StringBuilder();
                metaData.AppendLine("Entity: " + clientSession.BrokerageFirm);
                metaData.AppendLine("BrokerLoginCode: " + clientSession.BrokerName);
                metaData.AppendLine("BrokerTradeId: " + tradeInfo.BrokerTradeId + (!string.IsNullOrEmpty(tradeInfo.TradeSetLegId) ? " / " + tradeInfo.TradeSetLegId : ""));
                metaData.AppendLine("MarkitwireTradeId: " + (string.IsNullOrEmpty(customMarkitwireId) ? tradeInfo.MarkitwireTradeId : customMarkitwireId));
                metaData.AppendLine("TradeState: " + (string.IsNullOrEmpty(customTradeState) ? tradeInfo.TradeState : customTradeState));
                metaData.AppendLine("Underlying: " + tradeInfo.UnderlyingDescription); // for the web
                metaData.AppendLine("CreationDate: " + tradeInfo.CreationDateYear + "/" + tradeInfo.CreationDateMonth + "/" + tradeInfo.CreationDateDay); // for the UTS
                metaData.AppendLine("BrokerSpecificIntradayTradeId: " + tradeInfo.BrokerSpecificIntradayTradeId); // for the UTS
                metaData.AppendLine("UpdateDateTime: " + DateTime.UtcNow.ToString("yyyy/MM/dd HH:mm:ss")); // for the UTS

                if (tradeReader != null)
                {
                    metaData.AppendLine("DerivativeType: " + tradeReader.GetDerivativeType());
                    metaData.AppendLine("DealDescription: " + tradeInfo.DealDescription); // for the web
                    metaData.AppendLine("Price: " + tradeReader.GetPrice()); // for the web
                    metaData.AppendLine("Size: " + tradeReader.GetSize());// for the web

                    metaData.AppendLine("DocumentTypeCode: " + tradeInfo.DocumentTypeCode); // for the UTS
                    metaData.AppendLine("Hedged: " + tradeReader.HasEdge()); // for the UTS
                    metaData.AppendLine("BankA: " + tradeReader.GetPartyBank(true));
                    metaData.AppendLine("TraderA: " + tradeReader.GetTrader(true));
                    metaData.AppendLine("BankB: " + tradeReader.GetPartyBank(false));
                    metaData.AppendLine("TraderB: " + tradeReader.GetTrader(false));
                    metaData.AppendLine("TradeDirection: " + tradeInfo.TradeDirectionDiagram); // for the UTS
                    metaData.AppendLine("FeeA: " + tradeReader.GetFee(true) + " " + tradeReader.GetFeeCurrency(true));
                    metaData.AppendLine("FeeB: " + tradeReader.GetFee(false) + " " + tradeReader.GetFeeCurrency(false));
                    // Line breaks in the error text are written as a literal \n so the message
                    // stays on one body line.
                    metaData.AppendLine("ErrorText: " + (tradeInfo.ErrorMessage ?? "").Replace(Environment.NewLine, "\\n").Replace("\n", "\\n")); // for the UTS
                    metaData.AppendLine("AcceptedByBankA: " + tradeInfo.AcceptedByPartyA); // for the UTS
                    metaData.AppendLine("AcceptedByBankB: " + tradeInfo.AcceptedByPartyB); // for the UTS
                }

                metaData.AppendLine("MailType: MwAccessTradeStateNotificationMail"); // To distinguish mail that comes from MwAccess
                metaData.AppendLine("MailTypeVersion: 3.7.1.60311"); // To get the mail change in the coming versions

                sendNotificationMail(subject, metaData.ToString(), attachmentList);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Direct-deal counterpart with SWDML and private data attachments; the body fields and the
        /// error handling are the same as for trades.
        /// </summary>
        private static void SendDirectDealStateNotificationMail(ClientSession clientSession, TradeInfo tradeInfo, string xmlRecipients, string xmlSwdml, string xmlprivateData, string customTradeState = null, string customMarkitwireId = null)
        {
            try
            {
                TradeReader tradeReader = null;
                string[,] attachmentList;
                if (!string.IsNullOrEmpty(xmlRecipients) && !string.IsNullOrEmpty(xmlSwdml))
                {
                    tradeReader = new TradeReader(xmlRecipients, xmlSwdml);
                    attachmentList = new string[,] { { "Info.xml", tradeInfo.InfoXmlDocument.InnerXml }, { "Recipients.xml", xmlRecipients }, { "SWDML.xml", xmlSwdml }, { "PrivateData.xml", xmlprivateData } };
                }
                else
                {
                    attachmentList = new string[,] { { "Info.xml", tradeInfo.InfoXmlDocument.InnerXml } };
                }


                string subject = "MwAccess trade " + (string.IsNullOrEmpty(customTradeState) ? tradeInfo.TradeState : customTradeState);

                StringBuilder metaData = new StringBuilder();
                metaData.AppendLine("Entity: " + clientSession.BrokerageFirm);
                metaData.AppendLine("BrokerLoginCode: " + clientSession.BrokerName);
                metaData.AppendLine("BrokerTradeId: " + tradeInfo.BrokerTradeId + (!string.IsNullOrEmpty(tradeInfo.TradeSetLegId) ? " / " + tradeInfo.TradeSetLegId : ""));
                metaData.AppendLine("MarkitwireTradeId: " + (string.IsNullOrEmpty(customMarkitwireId) ? tradeInfo.MarkitwireTradeId : customMarkitwireId));
                metaData.AppendLine("TradeState: " + (string.IsNullOrEmpty(customTradeState) ? tradeInfo.TradeState : customTradeState));
                metaData.AppendLine("Underlying: " + tradeInfo.UnderlyingDescription); // for the web
                metaData.AppendLine("CreationDate: " + tradeInfo.CreationDateYear + "/" + tradeInfo.CreationDateMonth + "/" + tradeInfo.CreationDateDay); // for the UTS
                metaData.AppendLine("BrokerSpecificIntradayTradeId: " + tradeInfo.BrokerSpecificIntradayTradeId); // for the UTS
                metaData.AppendLine("UpdateDateTime: " + DateTime.UtcNow.ToString("yyyy/MM/dd HH:mm:ss")); // for the UTS

                if (tradeReader != null)
                {
                    metaData.AppendLine("DerivativeType: " + tradeReader.GetDerivativeType());
                    metaData.AppendLine("DealDescription: " + tradeInfo.DealDescription); // for the web
                    metaData.AppendLine("Price: " + tradeReader.GetPrice()); // for the web
                    metaData.AppendLine("Size: " + tradeReader.GetSize());// for the web

                    metaData.AppendLine("DocumentTypeCode: " + tradeInfo.DocumentTypeCode); // for the UTS
                    metaData.AppendLine("Hedged: " + tradeReader.HasEdge()); // for the UTS
                    metaData.AppendLine("BankA: " + tradeReader.GetPartyBank(true));
                    metaData.AppendLine("TraderA: " + tradeReader.GetTrader(true));
                    metaData.AppendLine("BankB: " + tradeReader.GetPartyBank(false));
                    metaData.AppendLine("TraderB: " + tradeReader.GetTrader(false));
                    metaData.AppendLine("TradeDirection: " + tradeInfo.TradeDirectionDiagram); // for the UTS
                    metaData.AppendLine("FeeA: " + tradeReader.GetFee(true) + " " + tradeReader.GetFeeCurrency(true));
                    metaData.AppendLine("FeeB: " + tradeReader.GetFee(false) + " " + tradeReader.GetFeeCurrency(false));
                    metaData.AppendLine("ErrorText: " + (tradeInfo.ErrorMessage ?? "").Replace(Environment.NewLine, "\\n").Replace("\n", "\\n")); // for the UTS
                    metaData.AppendLine("AcceptedByBankA: " + tradeInfo.AcceptedByPartyA); // for the UTS
                    metaData.AppendLine("AcceptedByBankB: " + tradeInfo.AcceptedByPartyB); // for the UTS
                }

                metaData.AppendLine("MailType: MwAccessTradeStateNotificationMail"); // To distinguish mail that comes from MwAccess
                metaData.AppendLine("MailTypeVersion: 3.7.1.60311"); // To get the mail change in the coming versions

                sendNotificationMail(subject, metaData.ToString(), attachmentList);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
    }
}
