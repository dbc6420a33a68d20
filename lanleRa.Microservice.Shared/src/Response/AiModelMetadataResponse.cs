/*
 * Lists models, each with a display name, an API name, a description and a list of capability enum
 * values.
 */
using lanleRa.Microservice.Shared.Enums;
using Newtonsoft.Json;

namespace lanleRa.Microservice.Shared.Response;

public class AiModelMetadata
{
    public string Name { get; set; }
    public List<AiModelCapability> Capabilities { get; set; }
    public string ApiName { get; set; }
    public string Description { get; set; }
}

public class AiModelMetadataResponse : BaseResponse
{
    public List<AiModelMetadata> Models { get; set; }
}
