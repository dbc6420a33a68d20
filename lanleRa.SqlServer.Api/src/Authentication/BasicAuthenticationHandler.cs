/*
 * Authenticates requests against one configured username and password read from an HTTP Basic
 * Authorization header. Endpoints marked for anonymous access are skipped. Any header that cannot
 * be parsed fails with the same message as wrong credentials. A match yields a principal carrying
 * only the username as its name identifier.
 */
using System;
using System.Net.Http.Headers;
using System.Security.Claims;
using System.Text;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authentication;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;

namespace lanleRa.SqlServer.Api.Authentication
{
    public class BasicAuthenticationHandler : AuthenticationHandler<BasicAuthenticationSchemeOptions>
    {
        public BasicAuthenticationHandler(
            IOptionsMonitor<BasicAuthenticationSchemeOptions> options,
            ILoggerFactory logger,
            UrlEncoder encoder,
            ISystemClock clock)
            : base(options, logger, encoder, clock)
        {
        }

        protected override async Task<AuthenticateResult> HandleAuthenticateAsync()
        {
            var endpoint = Context.GetEndpoint();
            // Anonymous endpoints get NoResult, so no header is demanded and no failure is
            // recorded for them.
            if (endpoint?.Metadata?.GetMetadata<IAllowAnonymous>() != null)
            {
                return AuthenticateResult.NoResult();
            }

            string username;
            string password;

            try
            {
                var authHeader = AuthenticationHeaderValue.Parse(Request.Headers["Authorization"]);
                var iso8859Encoding = Encoding.GetEncoding("iso-8859-1");
                // ISO-8859-1 turns each decoded byte into exactly one character.
                var credentials = iso8859Encoding.GetString(Convert.FromBase64String(authHeader.Parameter));

                // Splitting at the first colon lets the password contain colons: "ann:a:b" gives
                // username "ann" and password "a:b". With no colon, IndexOf returns -1, Substring
                // throws, and the catch below reports failure.
                var index = credentials.IndexOf(':');
                username = credentials.Substring(0, index);
                password = credentials.Substring(index + 1);
            }
            catch (Exception)
            {
                return AuthenticateResult.Fail("Invalid username or password");
            }

            var isUserAuthenticated = username == Options.Username && password == Options.Password;

            if (!isUserAuthenticated)
            {
                return AuthenticateResult.Fail("Invalid username or password");
            }


            var claims = new[] { new Claim(ClaimTypes.NameIdentifier, username) };
            var claimsIdentity = new ClaimsIdentity(claims, Scheme.Name);
            var claimsPrincipal = new ClaimsPrincipal(claimsIdentity);
            var ticket = new AuthenticationTicket(claimsPrincipal, Scheme.Name);
            return AuthenticateResult.Success(ticket);
        }
    }
}
