/*
 * A company entry that can nest child companies in Children, forming a tree. The JsonObject
 * attribute leaves null properties out of Newtonsoft output, so a company without CompanyId,
 * DefaultCompany or Children is written with just Name and Database.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace lanleRa.Microservice.Shared.Response;

[JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
public class CompanyMetadata
{
    public CompanyMetadata(string? name, string database)
    {
        Name = name;
        Database = database;
    }

    public CompanyMetadata()
    {
    }

    public string Name { get; set; }
    public string Database { get; set; }
    public string? CompanyId { get; set; }
    public bool? DefaultCompany { get; set; }
    public List<CompanyMetadata>? Children { get; set; } 
}

public class CompanyMetadataResponse : BaseResponse
{
    /// <summary>
    /// Starts empty, so Count reads 0 on a new response.
    /// </summary>
    public List<CompanyMetadata> Companies { get; set; } = new List<CompanyMetadata>();

    public CompanyMetadataResponse()
        : base()
    {
        Status = "ok";
    }

    public int? Count => Companies?.Count;
}
