/*
 * Request to run an integration by id, with optional key/value records.
 */
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.Microservice.Shared.Request;

public class RunIntegrationRequest : BaseRequest
{
    public string IntegrationId { get; set; }
    public List<Dictionary<string, object>>? Data { get; set; }
}
