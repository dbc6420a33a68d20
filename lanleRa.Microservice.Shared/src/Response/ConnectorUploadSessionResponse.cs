/*
 * An upload session reply with a multipart flag, a session URL and two integer multiples.
 */
namespace lanleRa.Microservice.Shared.Response;

public class ConnectorUploadSessionResponse : BaseResponse
{
    public bool MultipartValid { get; set; }
    public string UploadSessionUrl { get; set; }
    public int FragmentMultiple { get; set; }
    public int MaxMultiple { get; set; }
    
}
