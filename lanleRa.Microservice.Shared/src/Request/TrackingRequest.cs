/*
 * Request to track one number, optionally across a list of providers, each with its own credential
 * map.
 */
namespace lanleRa.Microservice.Shared.Request;

public class TrackingRequest
{
    public string TrackingNumber { get; set; }

    public List<TrackingProvider>? Providers { get; set; }
}

public class TrackingProvider
{
    public string Provider { get; set; }

    public Dictionary<string, string>? Credentials { get; set; }
}
