/*
 * A base reply extended with one file id string.
 */
namespace lanleRa.Microservice.Shared.Response;

public class ChatUploadResponse : BaseResponse
{
    public string FileId { get; set; }
}
