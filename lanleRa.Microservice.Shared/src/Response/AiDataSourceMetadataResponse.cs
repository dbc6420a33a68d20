/*
 * Lists data sources, each with an id, a name and an integer type code.
 */
using lanleRa.Microservice.Shared;

namespace lanleRa.Microservice.Shared.Response;

public class AiDataSourceMetadata
{
    public string Id { get; set; }
    public string Name { get; set; }
    public int Type { get; set; }
}

public class AiDataSourceMetadataResponse : BaseResponse
{
    public List<AiDataSourceMetadata> DataSources { get; set; }
}
