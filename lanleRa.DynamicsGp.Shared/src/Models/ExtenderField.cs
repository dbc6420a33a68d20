namespace lanleRa.DynamicsGp.Shared.Models;

/// <summary>
/// A field of an Extender window or form; key fields carry a KeyNumber.
/// </summary>
public class ExtenderField
{
    public int? KeyNumber { get; set; }

    public string Name { get; set; }

    public int FieldId { get; set; }

    public string TableName { get; set; }
}
