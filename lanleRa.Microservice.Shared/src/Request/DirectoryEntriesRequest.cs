/*
 * Request for directory entries under an optional path, optionally folders only.
 */
namespace lanleRa.Microservice.Shared.Request;

public class DirectoryEntriesRequest : BaseRequest
{
    public bool Initialize { get; set; }
    public string? Path { get; set; }
    public bool FoldersOnly { get; set; }
}
