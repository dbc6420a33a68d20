/*
 * Holds the single username and password, set in Startup, that the basic handler matches each
 * request against.
 */
using Microsoft.AspNetCore.Authentication;

namespace lanleRa.SqlServer.Api.Authentication
{
    public class BasicAuthenticationSchemeOptions: AuthenticationSchemeOptions
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
