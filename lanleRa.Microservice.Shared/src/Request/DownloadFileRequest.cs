/*
 * Request for one file, located by optional folder, company and optional parent company.
 */
namespace lanleRa.Microservice.Shared.Request;

public class DownloadFileRequest: BaseRequest
{
    public string File { get; set; }
    public string? Folder { get; set; }
    public string Company { get; set; }
    public string? ParentCompany { get; set; }
}
