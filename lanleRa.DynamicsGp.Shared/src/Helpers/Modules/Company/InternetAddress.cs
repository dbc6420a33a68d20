/*
 * Both methods return fresh, empty results: a table list with no entries and a field response with
 * no fields.
 */
namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Company;

public static class InternetAddress
{
    //Tables

    public static List<TableMetadata> GetTables()
    {
        var tables = new List<TableMetadata>
        {
        };

        return tables;
    }

    //Fields

    public static FieldMetadataResponse GetFields()
    {
        var fields = new List<FieldMetadata>
        {
        };

        return new FieldMetadataResponse { Fields = fields };
    }
}
