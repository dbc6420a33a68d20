using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace lanleRa.Microservice.Shared.Helpers
{
	public static class EncryptionHelper
	{

		private const int Salt1 = 0;
		private const int Salt2 = 0;
		private const int Salt3 = 0;
		private const int Salt4 = 0;
		private const int Salt5 = 0;
		private const int Salt6 = 0;
		private const int Salt7 = 0;
		private const int Salt8 = 0;

		/// <summary>
		/// Encrypt the input
		/// </summary>
		/// <param name="input">Input value to encrypt</param>
		/// <returns></returns>
		public static string Encrypt(string input)
		{
			// Null or whitespace passes through unencrypted, and Decrypt returns it unchanged.
			if (String.IsNullOrWhiteSpace(input))
			{
				return input;
			}

			// The key is read on every call; if it is unset, key derivation throws.
			var encryptionKey = Environment.GetEnvironmentVariable("EncryptionKey");
			return Encrypt(input, encryptionKey);
		}

		/// <summary>
		/// Decrypt the input with the encryption
		/// </summary>
		/// <param name="input">Input value to decrypt</param>
		/// <returns></returns>
		public static string Decrypt(string input)
		{
			if (String.IsNullOrWhiteSpace(input))
			{
				return input;
			}

			var encryptionKey = Environment.GetEnvironmentVariable("EncryptionKey");
			return Decrypt(input, encryptionKey);
		}

		/// <summary>
		/// Encrypt the input
		/// </summary>
		/// <param name="input">Input value to encrypt</param>
		/// <returns></returns>
		private static string Encrypt(string input, string encryptionKey)
		{
			var data = Encoding.UTF8.GetBytes(input);
			var aes = GetAes(encryptionKey);

			var memory = new MemoryStream();
			var encryptor = new CryptoStream(memory, aes.CreateEncryptor(), CryptoStreamMode.Write);
			encryptor.Write(data, 0, data.Length);
			// Close flushes the final padded block; ToArray before this loses data.
			encryptor.Close();

			var buffer = memory.ToArray();
			return Convert.ToBase64String(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Decrypt the input with the encryption
		/// </summary>
		/// <param name="input">Input value to decrypt</param>
		/// <returns></returns>
		private static string Decrypt(string input, string encryptionKey)
		{
			// Throws if the input is not valid Base64.
			var data = Convert.FromBase64String(input);
			var aes = GetAes(encryptionKey);

			var memory = new MemoryStream();
			var encryptor = new CryptoStream(memory, aes.CreateDecryptor(), CryptoStreamMode.Write);
			encryptor.Write(data, 0, data.Length);
			encryptor.Close();

			var buffer = memory.ToArray();
			return Encoding.UTF8.GetString(buffer);
		}

		/// <summary>
		/// Get the aes object from the given encryption key
		/// </summary>
		/// <param name="encryptionKey">Encryption key to use</param>
		/// <returns></returns>
		private static Aes GetAes(string encryptionKey)
		{
			// Same key text always yields the same key and IV, which is what lets Decrypt reverse
			// Encrypt without storing an IV. The salt array must stay at least eight bytes long or
			// the constructor throws.
			var keyGenerator = new Rfc2898DeriveBytes(encryptionKey, new byte[] { Salt1, Salt2, Salt3, Salt4, Salt5, Salt6, Salt7, Salt8 });
			var aes = Aes.Create();
			// Derive the key before the IV; swapping the order changes both values and existing
			// ciphertext no longer decrypts.
			aes.Key = keyGenerator.GetBytes(aes.KeySize / 8);
			aes.IV = keyGenerator.GetBytes(aes.BlockSize / 8);
			return aes;
		}

	}
}
