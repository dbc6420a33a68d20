/*
 * Decrypts Base64 AES ciphertext using a key and IV that are both derived from one fixed
 * passphrase and salt, so only values produced with the same derivation decrypt.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace lanleRa.SqlServer.Api
{
    public static class EncryptionHelper
    {
        // These values are fixed as it should mirror the client's encryption
        const int Salt1=0, Salt2=0, Salt3=0, Salt4=0, Salt5=0, Salt6=0, Salt7=0, Salt8=0;

        public static string Decrypt(string input)
        {
            var bytesToDecrypt = Convert.FromBase64String(input);
            var aes = GetAes("ENCRYPTION_KEY_PLACEHOLDER");
            var memoryStream = new MemoryStream();

            var cryptoStream = new CryptoStream(memoryStream, aes.CreateDecryptor(), CryptoStreamMode.Write);

            cryptoStream.Write(bytesToDecrypt, 0, bytesToDecrypt.Length);
            // Close flushes the final block and strips its padding; reading the stream before this
            // call would lose the tail.
            cryptoStream.Close();

            var decryptedBytes = memoryStream.ToArray();
            return Encoding.UTF8.GetString(decryptedBytes);
        }

        private static Aes GetAes(string encryptionKey)
        {
            var rfc = new Rfc2898DeriveBytes(encryptionKey, new byte[] { Salt1, Salt2, Salt3, Salt4, Salt5, Salt6, Salt7, Salt8});
            Aes aes = new AesManaged();
            // The key is drawn before the IV from one derivation stream: 32 bytes, then 16, at
            // AesManaged's default 256-bit key and 128-bit block. Swapping these two lines changes
            // both values.
            aes.Key = rfc.GetBytes(aes.KeySize / 8);
            aes.IV = rfc.GetBytes(aes.BlockSize / 8);
            return aes;
        }
    }
}
