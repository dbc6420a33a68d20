/*
 * Upload request carrying its data as a string, with an optional model name.
 */
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.Microservice.Shared.Request;

public class ChatUploadRequest : BaseRequest
{
    public string? Data { get; set; }
    public string? Model { get; set; }
}
