using Microsoft.AspNetCore.Authentication;

namespace lanleRa.SqlServer.Api.Authentication
{
    /// <summary>
    /// Filled in Startup from configuration. Token holds the decrypted plaintext that requests
    /// are compared against.
    /// </summary>
    public class TokenAuthenticationSchemeOptions: AuthenticationSchemeOptions
    {
        public string Token { get; set; }
    }
}
