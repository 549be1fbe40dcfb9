using System;
using System.Security.Cryptography;
using Norrizo.MwAccess.MwAccessCommon.Security;
using Xunit;

namespace MwAccess.Tests.Common
{
    public class LoginCredentialTests
    {
        [Fact]
        public void Login_EncryptedByTheClient_IsDecryptedByTheServer_AndATamperedOneIsRefused()
        {
            // RSAEncrypt is a process-wide singleton: keep whatever key pair is loaded and put it back.
            string previousPrivateKey = null, previousPublicKey = null;
            if (RSAEncrypt.IsInitialized)
            {
                previousPublicKey = RSAEncrypt.Instance.GetXmlPublicKey();
                try { previousPrivateKey = RSAEncrypt.Instance.GetXmlPrivateKey(); } catch (Exception) { }
            }
            try
            {
                // Server: a key pair, the public half handed out by GetRsaPublicKey.
                RSAEncrypt.Initialize();
                string serverPrivateKey = RSAEncrypt.Instance.GetXmlPrivateKey();
                string serverPublicKey = RSAEncrypt.Instance.GetXmlPublicKey();

                // Client: another process, which knows only the public key.
                RSAEncrypt.Initialize();
                RSAEncrypt.Initialize(null, serverPublicKey, false);
                var credential = new MwCredential("NORRIZOBRK", "broker1", "broker1pwd");
                byte[] sessionData = credential.Encrypt();
                byte[] wrappedKey = RSAEncrypt.Instance.PublicEncrypt(credential.GetEncrytpionKey());
                Assert.Throws<Exception>(() => RSAEncrypt.Instance.PrivateDecrypt(wrappedKey));

                // Server: loads its keys and reads the login.
                RSAEncrypt.Initialize(serverPrivateKey, serverPublicKey, true);
                MwCredential received = MwCredential.Decrypt(sessionData, RSAEncrypt.Instance.PrivateDecrypt(wrappedKey));
                Assert.Equal("NORRIZOBRK", received.Entity);
                Assert.Equal("broker1", received.Login);
                Assert.Equal("broker1pwd", received.Password);

                // A wrapped key changed on the way fails the OAEP check.
                byte[] tamperedKey = (byte[])wrappedKey.Clone();
                tamperedKey[tamperedKey.Length / 2] ^= 0x01;
                Assert.ThrowsAny<CryptographicException>(() => RSAEncrypt.Instance.PrivateDecrypt(tamperedKey));

                // Session data changed on the way: flipping the last byte of the next-to-last
                // cipher block flips the padding byte of the last block, which is then refused.
                const int saltSize = 64;
                byte[] tamperedData = (byte[])sessionData.Clone();
                tamperedData[sessionData.Length - saltSize - 16 - 1] ^= 0xFF;
                Assert.ThrowsAny<CryptographicException>(() => MwCredential.Decrypt(tamperedData, RSAEncrypt.Instance.PrivateDecrypt(wrappedKey)));
            }
            finally
            {
                if (previousPrivateKey != null)
                    RSAEncrypt.Initialize(previousPrivateKey, previousPublicKey, true);
                else if (previousPublicKey != null)
                    RSAEncrypt.Initialize(null, previousPublicKey, false);
            }
        }
    }
}
