/*
 * Builds, from the Connection section of configuration, the connection dictionaries the
 * controllers assign to each request. Server, database and login come from this service's
 * settings, and the type is fixed to SqlServer.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Configuration;

namespace lanleRa.SqlServer.Api
{
    public static class ConnectionHelper
    {
        public static Dictionary<string, string> GetServiceSettings(IConfiguration config)
        {
            return new Dictionary<string, string>()
            {
                {"Server", config.GetValue<string>("Connection:Server")},
                {"Database", config.GetValue<string>("Connection:Database")},
                {"Type", "SqlServer"}
            };
        }
        
        public static Dictionary<string, string> GetCredentialSettings(IConfiguration config)
        {
            // The stored password is encrypted; a missing or malformed value makes Decrypt throw
            // before any dictionary is built.
            var password = EncryptionHelper.Decrypt(config.GetValue<string>("Connection:Password"));
            return new Dictionary<string, string>()
            {
                {"Username", config.GetValue<string>("Connection:Username")},
                {"Password", password}
            };         
        }
    }
}
