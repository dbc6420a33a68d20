/*
 * Request carrying a widget's id, base URL, title, environment, token and optional key/value
 * parameters.
 */
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.Microservice.Shared.Request;

public class CreateWidgetRequest : BaseRequest
{
    public Guid WidgetId { get; set; }
    public string WidgetBaseUrl { get; set; }
    public string? ExternalId { get; set; }
    public string Title { get; set; }
    public string Environment { get; set; }
    /// <summary>
    /// This is a list of pairs rather than a dictionary, so the same key may appear more than once.
    /// </summary>
    public List<KeyValuePair<string, string>>? Parameters { get; set; }
    public string EnvironmentName { get; set; }
    public string Token { get; set; }
}
