/*
 * A request that lists the file ids to clean up after a chat.
 */
namespace lanleRa.Microservice.Shared.Request;

public class ChatCleanupRequest : BaseRequest
{
    public List<string>? FileIds { get; set; }
}
