namespace lanleRa.DynamicsGp.Shared.Models;

/// <summary>
/// A downloaded attachment: its file name, content and content type.
/// </summary>
public class Attachment
{
    public string Name { get; set; }

    public byte[] File { get; set; }

    public string ContentType { get; set; }
}
