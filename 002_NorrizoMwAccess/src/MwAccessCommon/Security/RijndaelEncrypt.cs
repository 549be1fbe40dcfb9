using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace Norrizo.MwAccess.MwAccessCommon.Security
{
    /// <summary>
    /// This class encrypts and decrypts passed byte arrays, with added salt of a preconfigured cryptography randomized length.
    /// Encryption mode is Rijndael with a key size of 256 bits.
    /// Because this class generates randomized arrays (Salts and IV), the same key bytes passed will yield different ecnrypted results each time.
    /// </summary>
    public class RijndaelEncrypt : System.IDisposable
    {
        /// <summary>
        /// The same value sizes both the leading salt and the trailing filler, so Encrypt and
        /// Decrypt must use equal sizes.
        /// </summary>
        private readonly int saltSize;
        private RijndaelManaged rijndaelManager;

        public RijndaelEncrypt(int saltSize = 64)
        {
            this.saltSize = saltSize;
        }

        /// <summary>
        /// Returns the key and IV combo used to encrypt the data bytes
        /// Returns null is Encrypt method has not been called on this instance
        /// </summary>
        /// <returns></returns>
        public byte[] GetRijndaelKey()
        {
            // This returns the key of the most recent Encrypt or Decrypt, since each call replaces
            // rijndaelManager.
            if (rijndaelManager == null)
            {
                return null;
            }

            var key = rijndaelManager.Key;
            var iv = rijndaelManager.IV;
            // The layout is the key followed by the IV: 32 + 16 = 48 bytes for a 256-bit key and a
            // 128-bit block. Decrypt splits it the same way.
            var result = new byte[key.Length + iv.Length];
            System.Array.Copy(key, result, key.Length);
            System.Array.Copy(iv, 0, result, key.Length, iv.Length);
            return result;
        }

        /// <summary>
        /// Simple encypting method to encypt passed bytes with salt and IV,
        /// then place salt and IV at the start and end of the encrypted bytes
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public byte[] Encrypt(byte[] message)
        {

            using (var csprng = new RNGCryptoServiceProvider())
            {
                // Every call creates a new random key and IV, so GetRijndaelKey must be read after
                // each Encrypt to match that output.
                if (rijndaelManager != null)
                {
                    rijndaelManager.Dispose();
                }
                rijndaelManager = new RijndaelManaged();
                rijndaelManager.KeySize = 256;
                rijndaelManager.Mode = CipherMode.CBC;
                rijndaelManager.GenerateKey();
                rijndaelManager.GenerateIV();

                using (var encryptor = rijndaelManager.CreateEncryptor(rijndaelManager.Key, rijndaelManager.IV))
                {
                    using (var stream = new MemoryStream())
                    {
                        using (var writer = new CryptoStream(stream,
                          encryptor, CryptoStreamMode.Write))
                        {
                            writer.Write(message, 0, message.Length);
                            writer.FlushFinalBlock();

                            var encrypted = stream.ToArray();

                            // These random bytes are never read back; Decrypt only skips over
                            // them.
                            var salt = new byte[saltSize];
                            var pIv = new byte[saltSize];
                            csprng.GetNonZeroBytes(salt);
                            csprng.GetNonZeroBytes(pIv);

                            // For example, with saltSize 64, a 20-byte message padded to 32 bytes
                            // gives 64 + 32 + 64 = 160 bytes.
                            var preFinalMessage = new byte[saltSize * 2 + encrypted.Length];
                            System.Array.Copy(salt, preFinalMessage, salt.Length);
                            System.Array.Copy(encrypted, 0, preFinalMessage, salt.Length, encrypted.Length);
                            System.Array.Copy(pIv, 0, preFinalMessage, salt.Length + encrypted.Length, pIv.Length);
                            return preFinalMessage;
                        }
                    }
                }
            }
        }

        public byte[] Decrypt(byte[] encryptedBytes, byte[] key)
        {
            var editedByte = encryptedBytes.Skip(saltSize).Take(encryptedBytes.Length - 2 * saltSize).ToArray();

            if (rijndaelManager != null)
            {
                rijndaelManager.Dispose();
            }
            rijndaelManager = new RijndaelManaged();
            rijndaelManager.KeySize = 256;
            rijndaelManager.Mode = CipherMode.CBC;

            // With KeySize 256, Key.Length is 32, so the first 32 bytes are the key and the rest
            // must be exactly one IV block.
            rijndaelManager.Key = key.Take(rijndaelManager.Key.Length).ToArray();
            rijndaelManager.IV = key.Skip(rijndaelManager.Key.Length).ToArray();

            using (var decryptor = rijndaelManager.CreateDecryptor(rijndaelManager.Key, rijndaelManager.IV))
            {
                using (var stream = new MemoryStream(editedByte))
                {
                    using (var decodedStream = new MemoryStream())
                    {
                        using (var reader = new CryptoStream(stream, decryptor, CryptoStreamMode.Read))
                        {
                            var buffer = new byte[1024];
                            int data;
                            // Padding is checked at the last block, so a wrong key usually shows
                            // up here as a CryptographicException.
                            while ((data = reader.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                decodedStream.Write(buffer, 0, data);
                            }
                            reader.Flush();

                            return decodedStream.ToArray();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Member of IDisposable
        /// </summary>
        public void Dispose()
        {
            if (rijndaelManager != null)
            {
                rijndaelManager.Dispose();
            }
        }
    }
}
