/*
 * Installer that turns setup parameters into a JSON settings file. Install reads the values from
 * Context.Parameters and encrypts the password and token values with AES. The key and IV come from
 * one passphrase through Rfc2898DeriveBytes in GetAes. Install then nests the values into logging,
 * authentication, connection and Azure AD sections and writes them to the path given in
 * APP_SETTINGS.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GatewayInstaller
{
    /// <summary>
    /// RunInstaller(true) lets installer tooling find and run this class.
    /// </summary>
    [RunInstaller(true)]
   
    public class GatewayInstaller : Installer
    {
        /// <summary>
        /// In declaration order, these eight constants are the salt bytes that GetAes passes to
        /// Rfc2898DeriveBytes.
        /// </summary>
        private const int Salt1 = 0x00;
        private const int Salt2 = 0x00;
        private const int Salt3 = 0x00;
        private const int Salt4 = 0x00;
        private const int Salt5 = 0x00;
        private const int Salt6 = 0x00;
        private const int Salt7 = 0x00;
        private const int Salt8 = 0x00;

        public GatewayInstaller():base()
        {
            this.Committed +=new InstallEventHandler(GatewayInstaller_Committed);
            this.Committing +=new InstallEventHandler(GatewayInstaller_Committing);
        }

        void GatewayInstaller_Committing(object sender, InstallEventArgs e)
        {
            
        }

        void GatewayInstaller_Committed(object sender, InstallEventArgs e)
        {
           
        }
        // Override the 'Install' method.
        public override void Install(IDictionary savedState)
        {
            // Runs the base installer steps first, so the settings file is written only after they
            // succeed.
            base.Install(savedState);
            string appSettingPath = Context.Parameters["APP_SETTINGS"];
            // The basic password, token and database password are all encrypted under the same
            // passphrase, so the reading side needs only that one key.
            string password = Encrypt(Context.Parameters["AUTH_BASIC_PASSWORD"],"ENCRYPTION_KEY_PLACEHOLDER");
            string username = Context.Parameters["AUTH_BASIC_USERNAME"];

            // The token is optional, and an empty or missing token is stored as an empty string
            // instead of being encrypted.
            string token = string.IsNullOrEmpty(Context.Parameters["AUTH_TOKEN"]) ? "" : Encrypt(Context.Parameters["AUTH_TOKEN"], "ENCRYPTION_KEY_PLACEHOLDER");

            string server = Context.Parameters["GP_SERVER"];
            string database = Context.Parameters["GP_DATABASE"];
            string gpUsrname = Context.Parameters["GP_USERNAME"];
            string gpPass = Encrypt(Context.Parameters["GP_PASSWORD"], "ENCRYPTION_KEY_PLACEHOLDER");

            string clientId = Context.Parameters["AUTH_AZURE_CLIENT"];
            string tenantId = Context.Parameters["AUTH_AZURE_TENANT"];
            string instance = Context.Parameters["AUTH_AZURE_INSTANCE"];
            string domain = Context.Parameters["AUTH_AZURE_DOMAIN"];

            JObject logging = new JObject
            {
                ["Default"] = "Information",
                ["Microsoft"] = "Warning",
                ["Microsoft.Hosting.Lifetime"] = "Information"
            };
            // Wraps the level map so it sits under Logging:LogLevel in the output.
            JObject Lgging = new JObject
            {
                ["LogLevel"] = logging
            };

            JObject connection = new JObject
            {
                ["Server"] = server,
                ["Database"] = database,
                ["Username"] = gpUsrname,
                ["Password"] = gpPass,
            };
            JObject authentication = new JObject
            {
                ["Token"] = token,
                ["Username"] = username,
                ["Password"] = password,
            };
            JObject azureAd = new JObject
            {
                ["Instance"] = instance,
                ["Domain"] = domain,
                ["ClientId"] = clientId,
                ["TenantId"] = tenantId,
            };
            // Any parameter that was not supplied is null here and is written out as a JSON null.
            JObject jsonContent = new JObject
            {
                ["AllowedHosts"] = "*",
                ["Logging"] = Lgging,
                ["Authentication"] = authentication,
                ["Connection"] = connection,
                ["AzureAd"] = azureAd
            };

            // Overwrites any existing file at that path, and throws if APP_SETTINGS is missing or
            // empty.
            File.WriteAllText(appSettingPath, jsonContent.ToString());
        }

        // Override the 'Commit' method.
        public override void Commit(IDictionary savedState)
        {
            base.Commit(savedState);
        }

        // Override the 'Rollback' method.
        public override void Rollback(IDictionary savedState)
        {
            base.Rollback(savedState);
        }


        public static void Main()
        {
        }

        private static  string Encrypt(string input, string encryptionKey)
        {
            byte[] encryptedBytes;
            // A missing password parameter arrives as null and throws here, which stops the install.
            var clearBytes = Encoding.UTF8.GetBytes(input);
            var aes = GetAes(encryptionKey);
            using (var ms = new MemoryStream())
            using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
            {
                cs.Write(clearBytes, 0, clearBytes.Length);
                // Closing the CryptoStream writes the final padded block into ms, so ToArray must
                // come after it. With the default PKCS7 padding, a 5-byte input gives 16 cipher
                // bytes, which is 24 Base64 characters.
                cs.Close();
                encryptedBytes = ms.ToArray();
            }
            return Convert.ToBase64String(encryptedBytes);
        }
        private static Aes GetAes(string encryptionKey)
        {
            var salt = new byte[] { Salt1, Salt2, Salt3, Salt4, Salt5, Salt6, Salt7, Salt8 };
            var derivedKeys = new Rfc2898DeriveBytes(encryptionKey, salt);
            var aes = new AesManaged();
            // AesManaged defaults to a 256-bit key, so this takes the first 32 derived bytes.
            aes.Key = derivedKeys.GetBytes(aes.KeySize / 8);
            // Here the 128-bit block size gives 16 bytes for the IV. They are the next bytes from
            // the same derivation, so the IV differs from the key but is fixed for a given
            // passphrase.
            aes.IV = derivedKeys.GetBytes(aes.BlockSize / 8);
            return aes;
        }

        
    }
}
