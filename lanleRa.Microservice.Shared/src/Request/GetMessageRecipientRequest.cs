/*
 * Recipient lookup shapes: a request that filters by an integer type and optional search text, and
 * a recipient record holding a type, an id and a name.
 */
namespace lanleRa.Microservice.Shared.Request
{
    public class MessageRecipient
    {
        public int Type { get; set; }
        public string RecipientId { get; set; }
        public string Name { get; set; }
    }

    public class GetMessageRecipientRequest : BaseRequest
    {
        public int Type { get; set; }
        public string? Search { get; set; }
    }

}
