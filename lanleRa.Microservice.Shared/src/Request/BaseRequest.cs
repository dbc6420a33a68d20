/*
 * Base class for the request types here. It holds the connector, user and account ids and names, a
 * connector auth id, a refresh-token URL, and string dictionaries for service settings and
 * credentials.
 */
namespace lanleRa.Microservice.Shared.Request;

public class BaseRequest
{
    public Guid? ConnectorId { get; set; }

    public Guid? UserId { get; set; }

    public Guid? AccountId { get; set; }

    public string? UserName { get; set; }

    public string? UserEmail { get; set; }

    public string? AccountName { get; set; }

    public Guid? ConnectorAuthId { get; set; }

    public string? RefreshTokenUrl { get; set; }

    public Dictionary<string, string>? Service { get; set; }

    public Dictionary<string, string>? Credentials { get; set; }
}
