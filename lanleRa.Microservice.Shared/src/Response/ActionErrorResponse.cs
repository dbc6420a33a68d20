/*
 * A per-record failure entry carrying a status, a record id, the error text and an optional
 * description and JSON data.
 */
using Newtonsoft.Json.Linq;

namespace lanleRa.Microservice.Shared.Response;

public class ActionErrorResponse
{
    public string Status { get; set; }
    public string RecordId { get; set; }
    public string Error { get; set; }
    public string? ErrorDescription { get; set; }
    public JObject? Data { get; set; } 
}
