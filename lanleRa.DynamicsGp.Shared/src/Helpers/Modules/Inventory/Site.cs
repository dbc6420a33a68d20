/*
 * Describes inventory sites stored in IV40700, the only table GetTables returns, and lists their
 * columns for a metadata response. GetFields takes a product version string and builds a fixed
 * list of address, phone, tax, bin, picking and note fields. It then appends INACTIVE only when
 * the version check passes. The Note field is a SQL script: it takes TXTFIELD from the first
 * SY03900 row whose NOTEINDX matches the site's, or an empty string when none matches. Unlike the
 * other inventory helpers, this class has no GetFieldName method.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Inventory;

public static class Site
{
    public static List<TableMetadata> GetTables()
    {
        return
        [
                new TableMetadata(Tables.Inventory_Site_IV40700_TableName),
        ];
    }

    /// <summary>
    /// The version argument only decides whether INACTIVE is added; every other field is returned
    /// whatever its value.
    /// </summary>
    public static FieldMetadataResponse GetFields(string version)
    {
        // Only the first five fields, ending at PHONE1, pass true; the rest pass false.
        // PICKTICKETSITEOPT and BINBREAK both map 0 to an empty label, so a stored 0 displays
        // blank. BINBREAK labels are offset by one from their stored values: 1 shows "0", 5 shows
        // "4" and 15 shows "14", while 16 shows All. NOTEINDX is typed Decimal but forced to zero
        // decimal places and summarised by count, so totals report a count instead of a sum of
        // index values.
        var fields = new List<FieldMetadata>()
        {
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "LOCNCODE", "Site ID", FieldType.Text, 1, true),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "LOCNDSCR", "Description", FieldType.Text, true),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "CITY", "City", FieldType.Text, true),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "STATE", "State", FieldType.Text, true),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "PHONE1", "Phone 1", FieldType.Telephone, true),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "ADDRESS1", "Address 1", FieldType.Text, false),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "ADDRESS2", "Address 2", FieldType.Text, false),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "ADDRESS3", "Address 3", FieldType.Text, false),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "ZIPCODE", "ZIP code", FieldType.Text, false),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "COUNTRY", "Country", FieldType.Text, false),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "PHONE2", "Phone 2", FieldType.Telephone, false),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "PHONE3", "Phone 3", FieldType.Telephone, false),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "FAXNUMBR", "Fax number", FieldType.Text, false),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "Location_Segment", "Account segment", FieldType.Text, false),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "STAXSCHD", "Sales tax schedule ID", FieldType.Text, false),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "PCTAXSCH", "Purchases taz schedule ID", FieldType.Text, false),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "INCLDDINPLNNNG", "Included in planning", FieldType.Bool, false),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "PORECEIPTBIN", "Purchase receipt bin", FieldType.Text, false),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "PORETRNBIN", "Purchase returns bin", FieldType.Text, false),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "SOFULFILLMENTBIN", "SO fulfillment bin", FieldType.Text, false),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "SORETURNBIN", "SO return bin", FieldType.Text, false),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "BOMRCPTBIN", "BOM receipt bin", FieldType.Text, false),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "MATERIALISSUEBIN", "Material issues bin", FieldType.Text, false),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "MORECEIPTBIN", "MO receipt bin", FieldType.Text, false),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "REPAIRISSUESBIN", "Repair issues bin", FieldType.Text, false),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "PICKTICKETSITEOPT", "Picking ticket site option", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>(){
                        new FieldListItemMetadata((Int64)0, ""),
                        new FieldListItemMetadata((Int64)1, "Individual"),
                        new FieldListItemMetadata((Int64)2, "Bulk"),
                        new FieldListItemMetadata((Int64)3, "Both"),
                    }
                },
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "BINBREAK", "Bin break", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>(){
                        new FieldListItemMetadata((Int64)0, ""),
                        new FieldListItemMetadata((Int64)1, "0"),
                        new FieldListItemMetadata((Int64)2, "1"),
                        new FieldListItemMetadata((Int64)3, "2"),
                        new FieldListItemMetadata((Int64)4, "3"),
                        new FieldListItemMetadata((Int64)5, "4"),
                        new FieldListItemMetadata((Int64)6, "5"),
                        new FieldListItemMetadata((Int64)7, "6"),
                        new FieldListItemMetadata((Int64)8, "7"),
                        new FieldListItemMetadata((Int64)9, "8"),
                        new FieldListItemMetadata((Int64)10, "9"),
                        new FieldListItemMetadata((Int64)11, "10"),
                        new FieldListItemMetadata((Int64)12, "11"),
                        new FieldListItemMetadata((Int64)13, "12"),
                        new FieldListItemMetadata((Int64)14, "13"),
                        new FieldListItemMetadata((Int64)15, "14"),
                        new FieldListItemMetadata((Int64)16, "All")
                    }
                },
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "CCode", "Country code", FieldType.Text, false),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "DECLID", "Declarant ID", FieldType.Text, false),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "NOTEINDX", "Note index", FieldType.Decimal, false)
                {
                    DecimalPlaces = 0,
                    SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Count)
                },
                new FieldMetadata("", "Note", FieldType.Note, false)
                {
                    Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = IV40700.NOTEINDX),'')",
                    ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL)
                },
        };

        // INACTIVE is added only when VersionHelper.GreaterThan returns true for this version
        // against "11.0.2351". When it returns false the column is left out, so queries built from
        // this list never reference it.
        if (VersionHelper.GreaterThan(version, "11.0.2351"))
        {
            // The field is appended after the list is built, so when present INACTIVE is always
            // the last field in the response.
            fields.Add(new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "INACTIVE", "Inactive", FieldType.Bool, false));
        }

        // The response holds the same list built above, including INACTIVE when the version check
        // added it.
        var result = new FieldMetadataResponse()
        {
            Fields = fields,
        };

        return result;
    }
}
