/*
 * Describes an output field by name and integer type code; an internal class holds a list of these
 * entries.
 */
using lanleRa.Microservice.Shared;

namespace lanleRa.Microservice.Shared.Response;

internal class AiModelOutputFieldMetadata : Request.BaseRequest
{
    public List<AiModelOutputFieldMetadataResponse> Fields { get; set; }
}

public class AiModelOutputFieldMetadataResponse
{
    public string Name { get; set; }
    public int Type { get; set; }
}
