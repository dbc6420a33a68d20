/*
 * An app environment with a required name and optional display name, source table, embed location
 * and connector id, plus a response that lists such environments.
 */
namespace lanleRa.Microservice.Shared.Response;


public class ConnectorAppEnvironmentMetadata
{
    public string Name { get;set;}
    public string? DisplayName { get;set;}
    public string? SourceTable { get; set; }
    public string? EmbedLocation { get; set; }
    public Guid? ConnectorId { get; set; }

    public ConnectorAppEnvironmentMetadata()
    {
    }

    /// <summary>
    /// The display name falls back to the name itself; for example, new("prod") gives Name and
    /// DisplayName both "prod".
    /// </summary>
    public ConnectorAppEnvironmentMetadata(string name)
    {
        Name = name;
        DisplayName = name;
    }

    public ConnectorAppEnvironmentMetadata(string name, string displayName)
    {
        Name = name;
        DisplayName = displayName;
    }
}

public class ConnectorAppEnvironmentMetadataResponse : BaseResponse
{
    public ConnectorAppEnvironmentMetadataResponse() : base()
    {
        Status = "ok";
    }

    /// <summary>
    /// Stays null until it is set, since no default list is assigned.
    /// </summary>
    public List<ConnectorAppEnvironmentMetadata> Environments { get; set; }

    
}
