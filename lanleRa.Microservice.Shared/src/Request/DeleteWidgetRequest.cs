/*
 * Request identifying a widget to delete by an optional external id.
 */
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.Microservice.Shared.Request;

public class DeleteWidgetRequest : BaseRequest
{
    public string? ExternalId { get; set; }
}
