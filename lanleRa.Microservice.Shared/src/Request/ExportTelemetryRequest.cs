/*
 * Request carrying a telemetry payload string with its signal name, record count and compression
 * flag.
 */
namespace lanleRa.Microservice.Shared.Request;

public class ExportTelemetryRequest : BaseRequest
{
    public string Signal { get; set; }
    public string Payload { get; set; }
    public bool Compressed { get; set; }
    public int RecordCount { get; set; }
}
