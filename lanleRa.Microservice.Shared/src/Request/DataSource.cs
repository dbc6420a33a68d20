/*
 * Data source definition with connector and setup ids, a name, and string maps of service settings
 * and credentials.
 */
namespace lanleRa.Microservice.Shared.Request;

public class DataSource
{
    public Guid ConnectorId { get; set; }
    public Guid ConnectorSetupId { get; set; }
    public string Name { get; set; }
    public Dictionary<string, string> Service { get; set; }
    public Dictionary<string, string> Credentials { get; set; }
}
