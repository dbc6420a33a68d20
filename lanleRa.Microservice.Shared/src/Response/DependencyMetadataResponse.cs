
/*
 * A base reply listing dependencies, each with optional id, app id, name, publisher and version
 * strings.
 */
namespace lanleRa.Microservice.Shared.Response;

public class DependencyMetadata
{
    public string? ID { get; set; }
    public string? AppId { get; set; }
    public string? Name { get; set; }
    public string? Publisher { get; set; }
    public string? Version { get; set; }
}

public class DependencyMetadataResponse : BaseResponse
{
    public List<DependencyMetadata> Dependencies { get; set; }
}
