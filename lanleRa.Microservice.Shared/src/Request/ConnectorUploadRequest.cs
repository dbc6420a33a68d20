/*
 * Shapes for a connector upload: a request that can describe one chunk of a multipart upload, and
 * a file with a content stream, name, type and length.
 */
using System.IO;

namespace lanleRa.Microservice.Shared.Request;

public class ConnectorUploadRequest : BaseRequest
{
    public string Type { get; set; }
    public string Path { get; set; }
    public Dictionary<string, object>? Data { get; set; }
    public string? UploadSessionUrl { get; set; }
    public bool IsMultipart { get; set; } = false;
    public bool IsLast { get; set; } = false;
    public int ChunkNumber { get; set; } = 0;
    public string? ContentLength { get; set; }
    public string? ContentRange { get; set; }
    public int? FileNameConflictBehavior { get; set; } = null;
    public string? Company { get; set; }
}

public class ConnectorFile
{
    /// <summary>
    /// Nothing in this class opens or disposes the stream, so whoever creates it owns it.
    /// </summary>
    public Stream Content { get; set; }
    public string FileName { get; set; }
    public string ContentType { get; set; }
    public long Length { get; set; }
}
