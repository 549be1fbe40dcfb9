using System;
using System.Security.Cryptography;
using System.Reflection;

using log4net;

namespace Norrizo.MwAccess.MwAccessCommon.Security
{
    /// <summary>
    /// Cette classe est un singleton permettant de chiffrer et déchiffrer des données en RSA
    /// 
    /// Il est nécessaire en premier de l'initialiser avec Initialize. Soit en passant les clef pour importer une
    /// paire ou en générant une nouvelle paire.
    /// 
    /// La fonction Instance permet d'obtenir l'instance. Il peut être vérifier si l'instance a été initialisé avec la
    /// fonction IsInitialized
    /// 
    /// Les fonctions PublicEncrypt et PrivateDecrypt chiffrent ou déchiffrent
    /// une séquence de byte avec la clef souhaité.
    /// 
    /// Pour récupéré la clef publique ou privée, les fonctions GetXmlPublicKey et GetXmlPrivateKey sont à
    /// votre disposition.
    /// 
    /// </summary>
    public class RSAEncrypt
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// This one lock guards both the singleton reference and every key operation below, so all
        /// RSA calls here run one at a time.
        /// </summary>
        public static object instanceLock = new object();

        private bool isPrivateKeyLoaded;
        private bool isPublicKeyLoaded;
        private RSAParameters privateParameter;
        private RSAParameters publicParameter;

        private static RSAEncrypt instance = null;

        /// <summary>
        /// Permet de vérifier que l'instance est déjà initialisée
        /// </summary>
        public static bool IsInitialized => instance != null;

        /// <summary>
        /// Retourne l'instance du singleton
        /// </summary>
        public static RSAEncrypt Instance
        {
            get
            {
                // This throws until one of the Initialize overloads has run; IsInitialized can be
                // checked first without throwing.
                lock (instanceLock)
                {
                    if (instance == null)
                        throw new NullReferenceException($"RSA Signer was not initialize. Call method 'Initialize' first");

                    return instance;
                }
            }
        }

        /// <summary>
        /// Initialise l'instance avec une nouvelle paire de clef aléatoire
        /// </summary>
        public static void Initialize()
        {
            // This replaces any current instance, so data encrypted to the previous public key no
            // longer decrypts.
            lock (instanceLock)
            {
                instance = new RSAEncrypt();
            }
        }

        /// <summary>
        /// Initialise l'instance avec les clefs données
        /// </summary>
        /// <param name="privateKey">Clef privée</param>
        /// <param name="publicKey">Clef public</param>
        /// <param name="hasPrivateKey">Specifie si la clef prive donné doit être utilisée ou non</param>
        public static void Initialize(string privateKey, string publicKey, bool hasPrivateKey)
        {
            lock (instanceLock)
            {
                // Reuse is only possible when the current instance holds a private key. An
                // instance loaded with a public key only is always rebuilt.
                if (instance != null && instance.isPrivateKeyLoaded)
                {
                    var csp = new RSACryptoServiceProvider();
                    csp.ImportParameters(instance.publicParameter);
                    // This compares XML text, so the same key laid out differently counts as a new
                    // key and causes a reload.
                    if (csp.ToXmlString(false) == publicKey)
                        return; // Déjà initialiser avec la même paire de clef. On ne le change pas
                }

                // If key parsing throws in the constructor, the previous instance stays in place.
                instance = new RSAEncrypt(privateKey, publicKey, hasPrivateKey);
            }
        }

        /// <summary>
        /// Constructeur privé pour le singleton. Créer une clef avec auto génération
        /// </summary>
        private RSAEncrypt()
        {
            // Only the exported parameters are kept; each operation builds a fresh provider from
            // them.
            RSACryptoServiceProvider csp = new RSACryptoServiceProvider();

            privateParameter = csp.ExportParameters(true);
            isPrivateKeyLoaded = true;

            publicParameter = csp.ExportParameters(false);
            isPublicKeyLoaded = true;

            // Only the public half of the new key is written to the log.
            log.Info("Create NEW RSA key: " + csp.ToXmlString(false));

        }

        /// <summary>
        /// Constructeur privé pour le singleton. Créer une clef avec les clef données
        /// </summary>
        /// <param name="privateKey">Clef privée</param>
        /// <param name="publicKey">Clef public</param>
        /// <param name="hasPrivateKey">Specifie si la clef prive donné doit être utilisée ou non</param>
        private RSAEncrypt(string privateKey, string publicKey, bool hasPrivateKey)
        {
            isPrivateKeyLoaded = false;
            isPublicKeyLoaded = false;

            log.Info("Load RSA key: " + publicKey);

            // When hasPrivateKey is false, privateKey is not read; GetXmlPrivateKey and
            // PrivateDecrypt then throw.
            if (hasPrivateKey)
            {
                RSACryptoServiceProvider csp = new RSACryptoServiceProvider();
                csp.FromXmlString(privateKey);

                privateParameter = csp.ExportParameters(true);
                isPrivateKeyLoaded = true;
            }

            RSACryptoServiceProvider csp2 = new RSACryptoServiceProvider();
            csp2.FromXmlString(publicKey);

            // This exports with false, so only the public half is kept even if publicKey also
            // carries private parts.
            publicParameter = csp2.ExportParameters(false);
            isPublicKeyLoaded = true;
        }

        /// <summary>
        /// Retourne la clef privé au format XML
        /// </summary>
        /// <returns></returns>
        public string GetXmlPrivateKey()
        {
            lock (instanceLock)
            {
                if (!isPrivateKeyLoaded)
                    throw new Exception("Private key is not loaded");

                RSACryptoServiceProvider csp = new RSACryptoServiceProvider();
                csp.ImportParameters(privateParameter);

                return csp.ToXmlString(true);
            }
        }

        /// <summary>
        /// Retourne la clef public au format XML
        /// </summary>
        /// <returns></returns>
        public string GetXmlPublicKey()
        {
            lock (instanceLock)
            {
                if (!isPublicKeyLoaded)
                    throw new Exception("Public key is not loaded");

                RSACryptoServiceProvider csp = new RSACryptoServiceProvider();
                csp.ImportParameters(publicParameter);

                return csp.ToXmlString(false);
            }
        }

        /// <summary>
        /// This uses OAEP with SHA-1, so a message can be at most the key size in bytes minus 42:
        /// 86 bytes for a 1024-bit key.
        /// </summary>
        public byte[] PublicEncrypt(byte[] message)
        {
            lock (instanceLock)
            {
                if (!isPublicKeyLoaded)
                    throw new Exception("Public key is not loaded");

                RSACryptoServiceProvider csp = new RSACryptoServiceProvider();
                csp.ImportParameters(publicParameter);

                return csp.Encrypt(message, true);
            }
        }

        /// <summary>
        /// The data must come from OAEP encryption with the matching public key; anything else
        /// throws CryptographicException.
        /// </summary>
        public byte[] PrivateDecrypt(byte[] encryptedBytes)
        {
            lock (instanceLock)
            {
                if (!isPrivateKeyLoaded)
                    throw new Exception("Private key is not loaded");

                RSACryptoServiceProvider csp = new RSACryptoServiceProvider();
                csp.ImportParameters(privateParameter);

                return csp.Decrypt(encryptedBytes, true);
            }
        }
    }
}
