/*
 * A base reply listing default actions; the list starts empty.
 */
namespace lanleRa.Microservice.Shared.Response;


public class DefaultActionMetadataResponse : BaseResponse
{
    public List<DefaultActionMetadata> Actions { get; set; } = new List<DefaultActionMetadata>();
}
