/*
 * Holds an entity, login and password and converts them to encrypted bytes and back. Encrypt
 * serializes the whole object with BinaryFormatter, encrypts it with RijndaelEncrypt using a
 * 64-byte salt size, and keeps the generated key and IV for GetEncrytpionKey. Decrypt needs those
 * encrypted bytes plus that key, and it rebuilds the object through a binder that admits only
 * MwCredential. Failures in either direction are logged and replaced by a CryptographicException.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Reflection;

using log4net;

namespace Norrizo.MwAccess.MwAccessCommon.Security
{
    [Serializable]
    [DataContract]
    public class MwCredential
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public string Entity;
        public string Login;
        public string Password;

        /// <summary>
        /// Holds the key followed by the IV from the last Encrypt call, so a 256-bit key and
        /// 128-bit block give 32 + 16 = 48 bytes. It is null until Encrypt has run.
        /// </summary>
        private byte[] rijndaelKey;

        public MwCredential()
        {}

        public MwCredential(string entity, string login, string password)
        {
            Entity = entity;
            Login = login;
            Password = password;
        }

        /// <summary>
        /// Call this after Encrypt and store the result with the encrypted bytes, because Decrypt
        /// cannot recover the credential without it.
        /// </summary>
        public byte[] GetEncrytpionKey() { return rijndaelKey; }

        public byte[] Encrypt()
        {
            try
            {
                byte[] arrayToEncrypt = null;
                byte[] encryptedBytes = null;

                // TOOL 
                BinaryFormatter bf = new BinaryFormatter();

                // CONVERT
                using (var ms = new MemoryStream())
                {
                    bf.Serialize(ms, this);
                    arrayToEncrypt = ms.ToArray();
                }

                // Encrypt it
                if (arrayToEncrypt != null)
                {
                    // The ciphertext is wrapped in 64 random bytes on each side, so the output is
                    // 128 bytes longer than the padded ciphertext. Decrypt strips the same 64
                    // bytes from each end, so both sides must use the same size.
                    using (var enc = new RijndaelEncrypt(64))
                    {
                        encryptedBytes = enc.Encrypt(arrayToEncrypt);
                        rijndaelKey = enc.GetRijndaelKey();
                    }
                }

                return encryptedBytes;
            }
            catch (Exception ex)
            {
                log.Fatal("Impossible to encrypt credential.");
                log.Fatal(ex);
                // The original exception is kept only in the log, and callers receive just this
                // message.
                throw new CryptographicException("Impossible to encrypt credential");
            }
        }

        private sealed class PreMergeToMergedDeserializationBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Every type name met during deserialization passes through here, and any name
                // other than MwCredential's full name stops it.
                if (typeName != typeof(MwCredential).FullName)
                    throw new SerializationException("Unexpected type in credential: " + typeName);

                // Binding to the executing assembly lets data written under a different assembly
                // name still load, as long as the full type name matches.
                string executingAssemblyName = Assembly.GetExecutingAssembly().FullName;

                //The following line of code returns the type.
                return Type.GetType(String.Format("{0}, {1}", typeName, executingAssemblyName));
            }
        }

        /// <summary>
        /// A null byte array produces null instead of an exception.
        /// </summary>
        public static MwCredential Decrypt(byte[] bytesToDecrypt, byte[] key)
        {
            try
            {
                byte[] decryptedBytes = null;
                MwCredential mwCredential = null;

                // Decrypt it
                if (bytesToDecrypt != null)
                {
                    using (var enc = new RijndaelEncrypt(64))
                    {
                        decryptedBytes = enc.Decrypt(bytesToDecrypt, key);
                    }
                }

                // Deserialize it.
                if (decryptedBytes != null)
                {
                    var formatter = new BinaryFormatter();
                    formatter.Binder = new PreMergeToMergedDeserializationBinder();
                    using (var stream = new MemoryStream(decryptedBytes))
                    {
                        // The cast yields null if the stream holds another type.
                        mwCredential = formatter.Deserialize(stream) as MwCredential;
                    }
                }
                return mwCredential;
            }
            catch (Exception ex)
            {
                log.Fatal("Impossible to decrypt credential.");
                log.Fatal(ex);
                throw new CryptographicException("Impossible to decrypt credential");
            }
        }
    }
}
