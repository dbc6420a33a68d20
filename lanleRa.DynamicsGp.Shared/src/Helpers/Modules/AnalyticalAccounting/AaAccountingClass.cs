/*
 * Describes the table AAG00201 in three ways: a lookup from field number to table and column name,
 * a list of tables, and metadata for each column. The lookup and the metadata use the same four
 * column names, so renaming a column means changing both.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.AnalyticalAccounting;

public static class AaAccountingClass
{
    public static Tuple<string, string> GetFieldName(int fieldNumber)
    {
        const string az = "AAG00201";
        // Any number other than these four returns null, so callers must check the result before
        // reading it; for example, 22170 gives (AAG00201, aaAcctClassID).
        return fieldNumber switch
        {
            22158 => new Tuple<string, string>(az, "aaAccountClass"),
            22160 => new Tuple<string, string>(az, "aaAcctClassDescr2"),
            22162 => new Tuple<string, string>(az, "aaAcctClassDescr"),
            22170 => new Tuple<string, string>(az, "aaAcctClassID"),
            _ => null
        };
    }

    public static List<TableMetadata> GetTables()
    {
        return
        [
            new TableMetadata("AAG00201")
        ];
    }

    public static FieldMetadataResponse GetFields() // metadata
    {
        const string az = "AAG00201";

        // aaAcctClassID is the only entry with a key number (1) and the only Int column; the other
        // three columns are strings.
        var fieldMetaDataList = new List<FieldMetadata>
        {
            new FieldMetadata(az, "aaAcctClassID", "Account class ID", FieldType.Int, keyNumber: 1, true),
            new FieldMetadata(az, "aaAccountClass", "Class ID", FieldType.String, true),
            new FieldMetadata(az, "aaAcctClassDescr", "Description 1", FieldType.String, true),
            new FieldMetadata(az, "aaAcctClassDescr2", "Description 2", FieldType.String, true),
        };

        return new FieldMetadataResponse { Fields = fieldMetaDataList};
    }
}
