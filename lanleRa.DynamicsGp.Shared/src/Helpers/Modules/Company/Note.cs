/*
 * Describes the note entity, which is backed by the single table SY03900 and exposes its index,
 * creation date, creation time and text.
 */
namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Company;

public static class Note
{
    //Tables

    public static List<TableMetadata> GetTables()
    {
        return [new TableMetadata("SY03900")];
    }

    //Fields

    public static FieldMetadataResponse GetFields()
    {
        var fields = new List<FieldMetadata>
        {
            //SY03900
            new FieldMetadata("SY03900", "NOTEINDX", "Note index", FieldType.Decimal, 1, true),
            new FieldMetadata("SY03900", "DATE1", "Created date", FieldType.DateTime, true),
            new FieldMetadata("SY03900", "TIME1", "Created time", FieldType.Time, true),
            new FieldMetadata("SY03900", "TXTFIELD", "Text", FieldType.NVarChar, true),
        };

        return new FieldMetadataResponse { Fields = fields };
    }
}
