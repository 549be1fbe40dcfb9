/*
 * Holds one process-wide RSA key pair, or just one half of it, and signs or verifies SHA-256
 * hashes with it. Init must run before Instance, which otherwise throws. Later Init calls leave
 * the first instance unchanged even when given other keys. Both keys share one provider, so every
 * Sign or Verify first re-imports the saved parameters of the side it was asked for.
 */
using System;
using System.Security.Cryptography;

namespace AutoUpdater
{
    public class RSASigner
    {
        private bool isPrivateKeyLoaded;
        private bool isPublicKeyLoaded;
        private RSAParameters privateParameter;
        private RSAParameters publicParameter;
        private RSACryptoServiceProvider rsaProvider;
        private static RSASigner instance;

        public static RSASigner Instance()
        {
            if (instance == null)
            {
                throw new NullReferenceException("RSA Signer was not initialize. Call method 'Initialize' first");
            }
            return instance;
        }

        public static void Init(string privateKey, string publicKey)
        {
            if (instance == null)
            {
                instance = new RSASigner(privateKey, publicKey);
            }
        }

        /// <summary>
        /// The private key is loaded before the public one, and each side's parameters are exported
        /// right after loading, so the shared provider can later switch between them. A null or
        /// empty string leaves that side unloaded.
        /// </summary>
        private RSASigner(string privateKey, string publicKey)
        {
            isPrivateKeyLoaded = false;
            isPublicKeyLoaded = false;
            rsaProvider = new RSACryptoServiceProvider();

            if (!string.IsNullOrEmpty(privateKey))
            {
                rsaProvider.FromXmlString(privateKey);
                privateParameter = rsaProvider.ExportParameters(true);
                isPrivateKeyLoaded = true;
            }
            if (!string.IsNullOrEmpty(publicKey))
            {
                rsaProvider.FromXmlString(publicKey);
                publicParameter = rsaProvider.ExportParameters(false);
                isPublicKeyLoaded = true;
            }
        }

        /// <summary>
        /// The message must already be a SHA-256 hash, because SignHash receives the SHA-256 OID
        /// instead of hashing the data itself.
        /// </summary>
        public byte[] Sign(byte[] message, bool privateSide)
        {
            if (privateSide)
            {
                if (!isPrivateKeyLoaded)
                {
                    throw new Exception("Private key is not loaded");
                }
                rsaProvider.ImportParameters(privateParameter);
            }
            else
            {
                if (!isPublicKeyLoaded)
                {
                    throw new Exception("Public key is not loaded");
                }
                rsaProvider.ImportParameters(publicParameter);
            }
            return rsaProvider.SignHash(message, CryptoConfig.MapNameToOID("SHA256"));
        }

        /// <summary>
        /// Picks the key the same way as Sign and returns false when the signature does not match
        /// the hash.
        /// </summary>
        public bool Verify(byte[] message, byte[] signature, bool privateSide)
        {
            if (privateSide)
            {
                if (!isPrivateKeyLoaded)
                {
                    throw new Exception("Private key is not loaded");
                }
                rsaProvider.ImportParameters(privateParameter);
            }
            else
            {
                if (!isPublicKeyLoaded)
                {
                    throw new Exception("Public key is not loaded");
                }
                rsaProvider.ImportParameters(publicParameter);
            }
            return rsaProvider.VerifyHash(message, CryptoConfig.MapNameToOID("SHA256"), signature);
        }

        /// <summary>
        /// Identifies a key by its Base64 modulus, preferring the public side. AutoUpdaterManager
        /// compares this value with the server's key id.
        /// </summary>
        public string GetPublicKeyId()
        {
            if (isPublicKeyLoaded)
                return Convert.ToBase64String(publicParameter.Modulus);
            else if (isPrivateKeyLoaded)
                return Convert.ToBase64String(privateParameter.Modulus);
            else
                throw new Exception("RSA key is not loaded");
        }
    }
}
