using System;
using System.Net.Http.Headers;
using System.Security.Claims;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authentication;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;

namespace lanleRa.SqlServer.Api.Authentication
{
    /// <summary>
    /// Checks the Authorization header's parameter (for example "Bearer &lt;token&gt;") against
    /// the single decrypted token set in Startup.
    /// </summary>
    public class TokenAuthenticationHandler : AuthenticationHandler<TokenAuthenticationSchemeOptions>
    {
        public TokenAuthenticationHandler(
            IOptionsMonitor<TokenAuthenticationSchemeOptions> options,
            ILoggerFactory logger,
            UrlEncoder encoder)
            : base(options, logger, encoder)
        {
        }

        protected override async Task<AuthenticateResult> HandleAuthenticateAsync()
        {
            var endpoint = Context.GetEndpoint();
            // Endpoints marked [AllowAnonymous] skip the check, as with Basic authentication.
            if (endpoint?.Metadata?.GetMetadata<IAllowAnonymous>() != null)
            {
                return AuthenticateResult.NoResult();
            }

            string token;

            // A missing or unparsable header gets the same message as a wrong token.
            try
            {
                token = AuthenticationHeaderValue.Parse(Request.Headers["Authorization"]).Parameter;
            }
            catch (Exception)
            {
                return AuthenticateResult.Fail("Invalid token");
            }

            if (string.IsNullOrEmpty(token) || token != Options.Token)
            {
                return AuthenticateResult.Fail("Invalid token");
            }

            var claims = new[] { new Claim(ClaimTypes.NameIdentifier, "token") };
            var claimsIdentity = new ClaimsIdentity(claims, Scheme.Name);
            var claimsPrincipal = new ClaimsPrincipal(claimsIdentity);
            var ticket = new AuthenticationTicket(claimsPrincipal, Scheme.Name);
            return AuthenticateResult.Success(ticket);
        }
    }
}
