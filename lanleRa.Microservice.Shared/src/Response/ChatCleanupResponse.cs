/*
 * A base reply extended with the FailedDeleteFileIds list, which stays null until it is set.
 */
namespace lanleRa.Microservice.Shared.Response;

public class ChatCleanupResponse : BaseResponse
{
    public List<string> FailedDeleteFileIds { get; set; }    
}
