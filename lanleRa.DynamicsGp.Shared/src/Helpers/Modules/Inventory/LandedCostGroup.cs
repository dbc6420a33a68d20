/*
 * Describes landed cost groups as IV41102 rows joined to the group master IV41101 and to the
 * landed cost setup IV41100, and lists fields drawn from all three tables. GetTables makes IV41102
 * the base table that both joins attach to. GetFields takes the group ID and description from
 * IV41101, the member landed cost ID from IV41102, and the remaining details and scripted values
 * from IV41100. GetFieldName maps no numbers and returns null for every input, and no method keeps
 * state between calls.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Inventory;

public static class LandedCostGroup
{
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
        // Order matters: IV41102 is added first, and both following entries name it as the table
        // they join to.
        var result = new List<TableMetadata>();

        result.Add(new TableMetadata(Tables.Inventory_Landed_Cost_Group_IV41102_TableName));
        // A left join keeps every IV41102 row even when IV41101 has no matching
        // Landed_Cost_Group_ID, and the group ID and description then come back empty. The join
        // pair names the same column on both tables.
        result.Add(new TableMetadata(Tables.Inventory_Landed_Cost_Group_Master_IV41101_TableName, Tables.Inventory_Landed_Cost_Group_IV41102_TableName, JoinMethod.Left, new string[] { "Landed_Cost_Group_ID", "Landed_Cost_Group_ID" }));
        // Also left-joined from IV41102, on Landed_Cost_ID. With no matching IV41100 row the
        // landed cost columns are null. The account scripts then fall back to an empty string
        // through isnull, and the decimal and tolerance arithmetic yields null.
        result.Add(new TableMetadata(Tables.Inventory_Landed_Cost_IV41100_TableName, Tables.Inventory_Landed_Cost_Group_IV41102_TableName, JoinMethod.Left, new string[] { "Landed_Cost_ID", "Landed_Cost_ID" }));

        return result;
    }

    public static FieldMetadataResponse GetFields()
    {
        // Long_Description appears twice, once from IV41101 and once from IV41100, with different
        // labels so group text and landed cost text stay apart. The scripts match those in
        // LandedCost: a stored ODECPLCU of 3 shows 2 decimals, and a Tolerance_Percentage of 250
        // shows 0.025. The originating amount and percentage-of-extended-cost fields that
        // LandedCost derives from CALCMTHD are not included here.
        var fields = new List<FieldMetadata>()
        {
                new FieldMetadata(Tables.Inventory_Landed_Cost_Group_Master_IV41101_TableName, "Landed_Cost_Group_ID", "Landed cost group ID", FieldType.Text, 1, true),
                new FieldMetadata(Tables.Inventory_Landed_Cost_Group_Master_IV41101_TableName, "Long_Description", "Description", FieldType.Text, true),
                new FieldMetadata(Tables.Inventory_Landed_Cost_Group_IV41102_TableName, "Landed_Cost_ID", "Landed cost ID", FieldType.Text, true),

                new FieldMetadata(Tables.Inventory_Landed_Cost_IV41100_TableName, "Long_Description", "Landed cost description", FieldType.Text, false),
                new FieldMetadata(Tables.Inventory_Landed_Cost_IV41100_TableName, "VENDORID", "Vendor ID", FieldType.Text, false),
                new FieldMetadata(Tables.Inventory_Landed_Cost_IV41100_TableName, "CALCMTHD", "Cost calculation method", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>(){
                        new FieldListItemMetadata((Int64)1, "Percent of extended cost"),
                        new FieldListItemMetadata((Int64)2, "Flat amount"),
                        new FieldListItemMetadata((Int64)3, "Flat amount per unit")
                    }
                },
                new FieldMetadata(Tables.Inventory_Landed_Cost_IV41100_TableName, "Invoice_Match", "Invoice match", FieldType.Bool, false),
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
                }
        };

        var result = new FieldMetadataResponse()
        {
            Fields = fields
        };

        return result;
    }
}
