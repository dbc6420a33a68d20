/*
 * A base reply extended with one external id string.
 */
namespace lanleRa.Microservice.Shared.Response;

public class CreateWidgetResponse : BaseResponse
{
    public string ExternalId { get; set; } 
}
