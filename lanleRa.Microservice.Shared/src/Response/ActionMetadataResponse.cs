/*
 * A response listing action metadata. Actions starts as an empty list, so Count reads 0 rather
 * than null unless Actions is set to null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace lanleRa.Microservice.Shared.Response;

public class ActionMetadataResponse : BaseResponse
{
    public List<ActionMetadata> Actions { get; set; } = new List<ActionMetadata>();

    public ActionMetadataResponse()
        : base()
    {
        Status = "ok";
    }

    public int? Count => Actions?.Count;

    /// <summary>
    /// Builds an error reply whose Actions list stays empty and whose ErrorNumber stays 0.
    /// </summary>
    public static ActionMetadataResponse ErrorResponse(string error, string? description = null)
    {
        return new ActionMetadataResponse { Status = "error", Error = error, ErrorDescription = description };
    }
}
