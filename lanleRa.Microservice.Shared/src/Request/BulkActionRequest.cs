/*
 * Runs one action over many ActionData records, with an optional throttle value.
 */
namespace lanleRa.Microservice.Shared.Request;

public class BulkActionRequest : BaseRequest
{
    public string? Action { get; set; }

    public string? Company { get; set; }

    public List<ActionData>? Data { get; set; }

    public int? Throttle { get; set; }
}
