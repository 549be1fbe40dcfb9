/*
 * Turns a short text and a password into one Base64 string and back. Encrypting draws a fresh salt
 * and has deriveKeys make an AES key and a separate HMAC key from the password. It then encrypts
 * under a fresh IV and signs salt, IV and cipher text together. Decrypting reads the salt back,
 * derives the same two keys and checks the tag before it decrypts anything.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Norrizo.MwAccess.Client {
    /// <summary>
    /// Password-based encryption of short texts (the remembered login password). The key and the
    /// authentication key are derived from the password with PBKDF2 and a random salt; the text is
    /// encrypted with AES-CBC and authenticated with HMAC-SHA256. The result is Base64 of
    /// salt | IV | cipher text | tag.
    /// </summary>
    public static class Encryption {
        private const int SaltBytes = 16;
        private const int KeyBytes = 32;
        private const int TagBytes = 32;
        private const int Iterations = 10000;

        public static string SimpleEncryptWithPassword(string secretMessage, string password) {
            if (string.IsNullOrEmpty(password))
                throw new ArgumentException("Password required", nameof(password));
            // A null message is encrypted as the empty text, which still yields one padded 16-byte
            // block, so the result is 16 + 16 + 16 + 32 = 80 bytes.
            byte[] plain = Encoding.UTF8.GetBytes(secretMessage ?? "");
            byte[] salt = new byte[SaltBytes];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(salt);
            deriveKeys(password, salt, out byte[] cryptKey, out byte[] authKey);
            using (Aes aes = Aes.Create()) {
                aes.Key = cryptKey;
                aes.GenerateIV();
                byte[] cipher;
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                    cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                using (MemoryStream ms = new MemoryStream()) {
                    ms.Write(salt, 0, salt.Length);
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    ms.Write(cipher, 0, cipher.Length);
                    byte[] tag;
                    using (HMACSHA256 hmac = new HMACSHA256(authKey))
                        tag = hmac.ComputeHash(ms.ToArray());
                    ms.Write(tag, 0, tag.Length);
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// Throws CryptographicException when the text was not encrypted with this password or
        /// was altered.
        /// </summary>
        public static string SimpleDecryptWithPassword(string encryptedMessage, string password) {
            if (string.IsNullOrEmpty(password))
                throw new ArgumentException("Password required", nameof(password));
            byte[] data = Convert.FromBase64String(encryptedMessage);
            const int ivBytes = 16;
            // 64 bytes is the salt, the IV and the tag with no cipher text at all.
            if (data.Length < SaltBytes + ivBytes + TagBytes)
                throw new CryptographicException("Encrypted text too short");
            byte[] salt = new byte[SaltBytes];
            Buffer.BlockCopy(data, 0, salt, 0, SaltBytes);
            deriveKeys(password, salt, out byte[] cryptKey, out byte[] authKey);
            int signedLength = data.Length - TagBytes;
            byte[] expectedTag;
            using (HMACSHA256 hmac = new HMACSHA256(authKey))
                expectedTag = hmac.ComputeHash(data, 0, signedLength);
            int diff = 0;
            // All 32 bytes are compared without stopping at the first difference, so the time
            // taken does not depend on where the tags differ. A wrong password derives another
            // HMAC key and fails here before AES runs.
            for (int i = 0; i < TagBytes; i++)
                diff |= expectedTag[i] ^ data[signedLength + i];
            if (diff != 0)
                throw new CryptographicException("Encrypted text does not match the password");
            using (Aes aes = Aes.Create()) {
                aes.Key = cryptKey;
                byte[] iv = new byte[ivBytes];
                Buffer.BlockCopy(data, SaltBytes, iv, 0, ivBytes);
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor()) {
                    // The cipher text lies between the IV and the tag: for 80 bytes, signedLength
                    // is 48 and the 16 bytes at offset 32 are decrypted.
                    byte[] plain = decryptor.TransformFinalBlock(data, SaltBytes + ivBytes, signedLength - SaltBytes - ivBytes);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        /// <summary>
        /// Both keys come from one PBKDF2 stream: the first GetBytes returns its first 32 bytes and
        /// the second the next 32. The call order therefore fixes which is the AES key and which
        /// the HMAC key, and encryption and decryption must agree on it.
        /// </summary>
        static void deriveKeys(string password, byte[] salt, out byte[] cryptKey, out byte[] authKey) {
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, salt, Iterations)) {
                cryptKey = pbkdf2.GetBytes(KeyBytes);
                authKey = pbkdf2.GetBytes(KeyBytes);
            }
        }
    }
}
