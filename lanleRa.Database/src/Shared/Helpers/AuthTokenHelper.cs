/*
 * Returns the access token and its expiry from a request's credential dictionary. The async
 * overload first refreshes through RefreshTokenHelper when a non-empty refresh token exists and
 * the stored expiry is missing, unparseable, or within five minutes of now. The synchronous
 * overload then reads the values and throws a ConnectorException when "Token" is absent or empty.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib;
using lanleRa.ConnectorLib.Rest;
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.Database.Shared.Helpers;

public static class AuthTokenHelper
{
    public static async Task<(string token, DateTimeOffset expiration)> GetToken(BaseRequest serviceRequest)
    {
        // For example, an expiry of 10:04 UTC checked at 10:00 gives 10:04 minus 5 minutes = 9:59,
        // which is not later than now, so a refresh runs.
        if (serviceRequest.Credentials.TryGetValue("RefreshToken", out var refreshToken)
            && !string.IsNullOrEmpty(refreshToken)
            && (!serviceRequest.Credentials.TryGetValue("TokenExpiresOn", out var expiresOn)
                || !DateTimeOffset.TryParse(expiresOn, out var tokenExpiration)
                || tokenExpiration.ToUniversalTime().Subtract(TimeSpan.FromMinutes(5)) <= DateTime.UtcNow))
        {
            await RefreshTokenHelper.RefreshToken(serviceRequest);
        }

        return GetToken(serviceRequest.Credentials);
    }

    public static (string token, DateTimeOffset expiration) GetToken(IReadOnlyDictionary<string, string>? credentials)
    {
        if (!HasValue(credentials, "Token"))
        {
            throw new ConnectorException("Unauthorized",
                "No access token is available to connect to the database. Please reconnect.");
        }

        // When the expiry is missing or unparseable, the result is now plus UnknownTokenLifetime
        // (five minutes).
        return (credentials!["Token"], credentials.TryGetValue("TokenExpiresOn", out var v) && DateTimeOffset.TryParse(v, out var e)
            ? e
            : DateTimeOffset.UtcNow.Add(UnknownTokenLifetime));
    }

    private static readonly TimeSpan UnknownTokenLifetime = TimeSpan.FromMinutes(5);

    private static bool HasValue(IReadOnlyDictionary<string, string>? credentials, string key)
        => credentials != null && credentials.TryGetValue(key, out var v) && !string.IsNullOrEmpty(v);
}
