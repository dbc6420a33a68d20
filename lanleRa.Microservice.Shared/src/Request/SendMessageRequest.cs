/*
 * Shapes for sending a message: sender, recipients, subject, template, body, merge data,
 * attachment fields and a draft flag. A body holds a message, text blocks and action maps.
 * MessageTemplateMerger uses the first Data record to fill tokens in Subject, Body.Message and the
 * Text of each block.
 */
namespace lanleRa.Microservice.Shared.Request;

public class SendMessageRequest : BaseRequest
{
    public string? Sender { get; set; }
    public List<SendMessageRequestRecipient> Recipients { get; set; }
    public string? Subject { get; set; }
    public string? Template { get; set; }
    public SendMessageRequestBody? Body { get; set; }
    public List<Dictionary<string, object>>? Data { get; set; }
    public string? Password { get; set; }
    public string? File { get; set; }
    public string? ContentType { get; set; }
    public bool SaveAsDraft { get; set; }
}

public class SendMessageRequestRecipient
{
    public int Type { get; set; }
    public string? Recipient { get; set; }
}

public class SendMessageRequestBody
{
    public int Type { get; set; }
    public string? Message { get; set; }
    public List<SendMessageRequestBodyBlock>? Blocks { get; set; }
    /// <summary>
    /// Actions are stored as raw maps, not as SendMessageRequestBodyAction objects.
    /// </summary>
    public List<Dictionary<string, object>>? Actions { get; set; }
}

public class SendMessageRequestBodyBlock
{
    public int Type { get; set; }
    public string? Text { get; set; }
    public List<Dictionary<string, object>>? Data { get; set; }
}

public class SendMessageRequestBodyAction
{
    public int Type { get; set; }
    public List<Dictionary<string, object>>? Data { get; set; }
}
