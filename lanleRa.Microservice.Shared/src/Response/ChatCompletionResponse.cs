/*
 * A chat reply with text, citations, tool uses and optional object or array data; nothing here
 * limits which of the two data forms is set.
 */
using Newtonsoft.Json.Linq;

namespace lanleRa.Microservice.Shared.Response;

public class ChatCompletionResponse : BaseResponse
{
    public Dictionary<string,object>? ObjectData { get; set; }

    public List<Dictionary<string, object>>? ArrayData { get; set; }

    public string ChatResponse { get; set; }

    public List<ChatCompletionCitation> Citations { get; set; }    

    public List<ChatCompletionToolUse> ToolUse { get; set; }


}
