/*
 * Settings for one chat completion: the model, the context given as preferences, prompts and prior
 * messages, and a token cap. It also sets the response format, with optional structured properties
 * and item-count bounds, the temperature and top-p sampling values, and optional tools such as a
 * data source, MCP servers, web search, code running and reasoning. Every field except
 * ResponseFormat is nullable.
 */
namespace lanleRa.Microservice.Shared.Request;

public class ChatCompletionRequest : BaseRequest
{
    // Model
    public string? Model { get; set; }

    // Context
    public string? UserPreferences { get; set; }
    public string? SystemPrompt { get; set; }
    public string? Prompt { get; set; }

    public List<ChatCompletionRequestMessage>? Messages { get; set; }

    public int? MaxTokens { get; set; }

    // Response
    public Enums.AiChatResponseFormat ResponseFormat { get; set; }

    public List<ChatCompletionResponseProperty>? ResponseProperties { get; set; }

    public int? MinItems { get; set; }

    public int? MaxItems { get; set; }

    // Advanced
    public decimal? Temperature { get; set; }

    public decimal? TopP { get; set; }

    // Tools
    public ChatCompletionRequestDataSource? DataSource { get; set; }

    public List<ChatCompletionRequestMcpServer>? McpServers { get; set; }

    public ChatCompletionRequestWebSearch? WebSearch { get; set; }

    public ChatCompletionRequestRunCode? RunCode { get; set; }

    public ChatCompletionRequestReasoning? Reasoning { get; set; }
}

/// <summary>
/// Points the completion at one data source, with an optional result cap and key/value filters.
/// </summary>
public class ChatCompletionRequestDataSource
{
    public string? DataSourceId { get; set; }
    public int? MaxResults { get; set; }
    public List<ChatCompletionRequestDataSourceFilter>? Filters { get; set; }
}

public class ChatCompletionRequestDataSourceFilter
{
    /// <summary>
    /// The filter type is a bare integer.
    /// </summary>
    public int Type { get; set; }
    public string? Key { get; set; }
    public string? Value { get; set; }
}
