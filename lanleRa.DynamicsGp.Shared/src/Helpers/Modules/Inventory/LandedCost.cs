/*
 * Describes the landed cost setup table IV41100 for a metadata response, with no shared state:
 * each call builds new lists. GetTables names IV41100 as the only source table, with no joins.
 * GetFields lists its plain columns and adds SQL-script fields that look up account numbers,
 * adjust decimal counts, scale the tolerance and split the stored amount by calculation method.
 * Script fields pass an empty table name and refer to IV41100 by that exact name, so the query
 * must expose the table under it. GetFieldName maps no numbers.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Inventory;

public static class LandedCost
{
    /// <summary>
    /// Every input falls through to the default case, so any field number, including zero or a
    /// negative one, returns null, and callers must handle that.
    /// </summary>
    public static Tuple<string, string> GetFieldName(int fieldNumber)
    {
        switch (fieldNumber)
        {
            default:
                return null;
        }
    }

    public static List<TableMetadata> GetTables()
    {
        return
        [
            new TableMetadata(Tables.Inventory_Landed_Cost_IV41100_TableName),
        ];
    }

    public static FieldMetadataResponse GetFields()
    {
        // Account scripts take the first GL00105 row whose ACTINDX equals the stored index, trim
        // it, and let isnull turn a missing match into an empty string. Decimal scripts subtract
        // one from the stored count, so a stored 3 shows 2, and the tolerance divides by 10000.0,
        // so 250 becomes 0.025. CALCMTHD drives the last two scripts: with method 1 and an
        // Orig_Landed_Cost_Amount of 500, the originating amount shows 0 and the percentage shows
        // 5; with method 2 or 3 the amount shows 500 and the percentage 0.
        var fields = new List<FieldMetadata>()
        {
                new FieldMetadata(Tables.Inventory_Landed_Cost_IV41100_TableName, "Landed_Cost_ID", "Landed cost ID", FieldType.Text, 1, true),
                new FieldMetadata(Tables.Inventory_Landed_Cost_IV41100_TableName, "Long_Description", "Description", FieldType.Text, true),
                new FieldMetadata(Tables.Inventory_Landed_Cost_IV41100_TableName, "VENDORID", "Vendor ID", FieldType.Text, true),
                new FieldMetadata(Tables.Inventory_Landed_Cost_IV41100_TableName, "CALCMTHD", "Cost calculation method", FieldType.List, true)
                {
                    ListItems = new List<FieldListItemMetadata>(){
                        new FieldListItemMetadata((Int64)1, "Percent of extended cost"),
                        new FieldListItemMetadata((Int64)2, "Flat amount"),
                        new FieldListItemMetadata((Int64)3, "Flat amount per unit")
                    }
                },
                new FieldMetadata(Tables.Inventory_Landed_Cost_IV41100_TableName, "Invoice_Match", "Invoice match", FieldType.Bool, true),
                new FieldMetadata("", "Accrued purchases account", FieldType.Text, false)
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV41100.ACPURIDX),'')",
                    ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL)
                },
                new FieldMetadata(Tables.Inventory_Landed_Cost_IV41100_TableName, "CURNCYID", "Currency ID", FieldType.Text, false),
                new FieldMetadata(Tables.Inventory_Landed_Cost_IV41100_TableName, "RATETPID", "Rate type ID", FieldType.Text, false),
                new FieldMetadata(Tables.Inventory_Landed_Cost_IV41100_TableName, "Revalue_Inventory", "Revalue inventory for cost variance", FieldType.Bool, false),
                new FieldMetadata("", "Purchase price variance account", FieldType.Text, false)
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV41100.PURPVIDX),'')",
                    ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL)
                },
                new FieldMetadata("", "Currency decimals", FieldType.Number, false)
                {
                    Script = "IV41100.ODECPLCU - 1",
                    ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL)
                },
                new FieldMetadata("", "Functional currency decimals", FieldType.Number, false)
                {
                    Script = "IV41100.DECPLCUR - 1",
                    ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL)
                },
                new FieldMetadata("", "Tolerance percentage", FieldType.Percent, false)
                {
                    Script = "IV41100.Tolerance_Percentage / 10000.0",
                    ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL)
                },
                new FieldMetadata("", "Originating amount", FieldType.Currency, false)
                {
                    Script = "CASE IV41100.CALCMTHD when 1 THEN 0 else IV41100.Orig_Landed_Cost_Amount end",
                    ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL)
                },
                new FieldMetadata("", "Percentage of extended cost", FieldType.Percent, false)
                {
                    Script = "CASE IV41100.CALCMTHD when 1 THEN IV41100.Orig_Landed_Cost_Amount / 100 else 0 end",
                    ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL)
            }
        };

        // The response wraps the list as built, so callers receive the fields in the order written
        // above.
        var result = new FieldMetadataResponse()
        {
            Fields = fields
        };

        return result;
    }
}
