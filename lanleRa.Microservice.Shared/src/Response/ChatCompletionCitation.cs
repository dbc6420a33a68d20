/*
 * A citation entry with an enum type, a title and a URL string.
 */
using lanleRa.Microservice.Shared.Enums;

namespace lanleRa.Microservice.Shared.Response;

public class ChatCompletionCitation
{
    public AiChatCompletionCitationType Type { get; set; }
    public string Title { get; set; }
    public string Url { get; set; }
}
