/*
 * Request wrapping one data source definition to be created.
 */
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.Microservice.Shared.Request;

public class CreateDataSourceRequest : BaseRequest
{
    public DataSource DataSource { get; set; }
}
