using lanleRa.Microservice.Shared.Request;

namespace lanleRa.ConnectorLib.Rest;

/// <summary>
/// Stand-in for the sign-in service's token refresh, which this project cannot reach: it leaves
/// the request's credentials as they are, so the token they hold is used.
/// </summary>
public static class RefreshTokenHelper
{
    public static Task RefreshToken(BaseRequest request)
    {
        return Task.CompletedTask;
    }
}
