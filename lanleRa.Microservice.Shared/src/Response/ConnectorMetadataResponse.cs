/*
 * Describes a connector: its name, base URL, feature flags, company prompts, currency, time zone
 * and other settings. The JsonObject attribute leaves null properties out of Newtonsoft output.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace lanleRa.Microservice.Shared.Response;

[JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
public class ConnectorMetadataResponse : BaseResponse
{
    public string Name { get; set; }
    public string BaseUrl { get; set; }
    public bool HasCompanies { get; set; }
    public bool HasTableEntities { get; set; }
    public bool HasViewEntities { get; set; }
    public bool HasChildCompanies { get; set; }
    public bool HasCache { get; set; }
    /// <summary>
    /// This is the only flag that defaults to true; the other Has flags start false, and Throttle
    /// stays null until it is set.
    /// </summary>
    public bool HasDefaultEntities { get; set; } = true;
    public string? CompanyPrompt { get; set; }
    public string? CompanyPlural { get; set; }
    public string? ChildCompanyPrompt { get; set; }
    public string? ChildCompanyPlural { get; set; }
    public string? Currency { get; set; }
    public string? TimeZone { get; set; }
    public string? ExternalId { get; set; }
    public int? Throttle { get; set; }
    public string? AccountSeparator { get; set; }
}
