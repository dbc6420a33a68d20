/*
 * Pairs a query request with a microservice URL and code.
 */
namespace lanleRa.Microservice.Shared.Request;

public class DataRequest
{
    public string MicroserviceUrl { get; set; }
    public string MicroserviceCode { get; set; }
    public QueryRequest QueryRequest { get; set; }
}
