/*
 * A tool use entry with a name, id, title, description, optional JSON parameters and a nullable
 * Approved flag, where null means the flag was never set.
 */
using Newtonsoft.Json.Linq;

namespace lanleRa.Microservice.Shared.Response;

public class ChatCompletionToolUse
{
    public string Name { get; set; }
    public string ToolId { get; set; }
    public JObject? Parameters { get; set; }
    public bool? Approved { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
}
