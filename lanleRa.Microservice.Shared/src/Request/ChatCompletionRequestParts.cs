/*
 * Plain data shapes for the parts of a chat completion request: messages, reasoning settings,
 * structured response fields, code execution, web search, and MCP servers with their tools and
 * tool parameters. They hold no behavior. A server holds a list of tools, and each tool holds a
 * list of parameters, while the other shapes stand alone. Most optional members are nullable and
 * start as null, so an option a caller never sets stays null.
 */
using lanleRa.Microservice.Shared.Enums;

namespace lanleRa.Microservice.Shared.Request;

public class ChatCompletionRequestMessage
{
    public AiChatCompletionMessageRole Role { get; set; }
    public AiChatCompletionMessageType Type { get; set; }
    public string? Content { get; set; } = null;
    public string? FileType { get; set; } = null;
    public string? Name { get; set; } = null;
    public string? ToolId { get; set; } = null;
    /// <summary>
    /// Values are typed as object, so any code reading them has to cast or convert each one.
    /// </summary>
    public Dictionary<string, object>? Parameters { get; set; } = null;
}

public class ChatCompletionRequestReasoning
{
    public int? Effort { get; set; } = null;
    public int? Summary { get; set; } = null;    
}

public class ChatCompletionResponseProperty
{
    public string Name { get; set; }
    public FieldType Type { get; set; }
    public List<string>? EnumValues { get; set; } = null;
    public bool? Required { get; set; } = null;
    public bool? Nullable { get; set; } = null;
}

public class ChatCompletionRequestRunCode
{
    public string? Container { get; set; } = null;
}

public class ChatCompletionRequestWebSearch
{
    public int? MaxUses { get; set; } = null;
    public int? LocationType { get; set; } = null;
    public string? LocationCity { get; set; } = null;
    public string? LocationCountry { get; set; } = null;
    public string? LocationRegion { get; set; } = null;
    public string? LocationTimeZone { get; set; } = null;
    public List<string>? AllowedDomains { get; set; } = null;
    public List<string>? DisallowedDomains { get; set; } = null;
}

public class ChatCompletionRequestMcpServer
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string? Description { get; set; }
    public string Url { get; set; }
    public string? AuthToken { get; set; }
    /// <summary>
    /// Null when no tools are given, which is distinct from an empty list.
    /// </summary>
    public List<ChatCompletionRequestMcpTool>? Tools { get; set; } = null;
}

public class ChatCompletionRequestMcpTool
{
    public string Name { get; set; }
    public string? Title { get; set; } = null;
    public string? Description { get; set; } = null;
    public AiChatCompletionMcpToolPermissionType PermissionType { get; set; }
    /// <summary>
    /// Unlike most lists here, this one has no initializer, so it is null until a caller assigns
    /// it.
    /// </summary>
    public List<ChatCompletionRequestMcpToolParameter> Parameters { get; set; }
}

public class ChatCompletionRequestMcpToolParameter
{
    public string Name { get; set; }
    public string? Description { get; set; }
    public FieldType? Type { get; set; } = null;
    public bool? Required { get; set; } = null;
    public List<string>? Options { get; set; } = null;
}
