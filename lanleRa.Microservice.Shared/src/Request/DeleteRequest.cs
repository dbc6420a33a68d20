/*
 * Request naming a file to delete, with an optional company.
 */
namespace lanleRa.Microservice.Shared.Request;

public class DeleteRequest : BaseRequest
{
    public string? Company { get; set; }
    public string Filename { get; set; }
}
