/*
 * Describes item quantities as a reportable entity. GetTables names IV00102 as the base table and
 * joins the item master and the site table onto it. GetFields lists the columns shown, drawn from
 * those three tables, plus one computed column. Neither method reads a database, and each call
 * builds new lists, so the methods share no state and can be called in any order. GetFieldName
 * maps nothing.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Inventory;

/// <summary>
/// Item quantities from IV00102: one overall row per item and one row per item and site, told
/// apart by RCRDTYPE. The item relationship links on ITEMNMBR.
/// </summary>
public static class ItemQuantity
{
    /// <summary>
    /// No field numbers are held for item quantities, so every number returns null.
    /// </summary>
    public static Tuple<string, string> GetFieldName(int fieldNumber)
    {
        // The switch has only a default branch, so any argument, zero and negative numbers
        // included, falls through to null; a case added above the default would give that one
        // number its own pair.
        switch (fieldNumber)
        {
            default:
                return null;
        }
    }

    /// <summary>
    /// Left joins keep quantity rows whose item or site has no master row. The overall row has a
    /// blank site, so its site description is null.
    /// </summary>
    public static List<TableMetadata> GetTables()
    {
        var result = new List<TableMetadata>();

        // IV00102 is added first with no join, and both later entries name it as the table they
        // join to.
        result.Add(new TableMetadata("IV00102"));
        // The join uses the single column pair ITEMNMBR to ITEMNMBR, and the item description in
        // GetFields comes from the row it matches.
        result.Add(new TableMetadata("IV00101", "IV00102", JoinMethod.Left, new string[] { "ITEMNMBR", "ITEMNMBR" }));
        // The site table is named through the Tables constant, and the site description field in
        // GetFields uses the same constant, so the join and the field always refer to one table
        // name.
        result.Add(new TableMetadata(Tables.Inventory_Site_IV40700_TableName, "IV00102", JoinMethod.Left, new string[] { "LOCNCODE", "LOCNCODE" }));

        return result;
    }

    public static FieldMetadataResponse GetFields()
    {
        // Only item number and site ID carry the extra numbers 1 and 2. Quantity available has no
        // column of its own: its script subtracts allocated from on hand on the same IV00102 row.
        // So 10 on hand and 3 allocated gives 7, and 2 on hand with 5 allocated gives -3, since
        // nothing clamps the result. Both columns in the script are qualified with IV00102, so the
        // expression names the quantity table directly even with two other tables joined.
        var fields = new List<FieldMetadata>()
        {
                new FieldMetadata("IV00102", "ITEMNMBR", "Item number", FieldType.Text, 1, true),
                new FieldMetadata("IV00101", "ITEMDESC", "Item description", FieldType.Text, true),
                new FieldMetadata("IV00102", "LOCNCODE", "Site ID", FieldType.Text, 2, true),
                new FieldMetadata(Tables.Inventory_Site_IV40700_TableName, "LOCNDSCR", "Site description", FieldType.Text, false),
                new FieldMetadata("IV00102", "RCRDTYPE", "Record type", FieldType.List, true)
                {
                    ListItems = new List<FieldListItemMetadata>(){
                        new FieldListItemMetadata((Int64)1, "Overall"),
                        new FieldListItemMetadata((Int64)2, "Site")
                    }
                },
                new FieldMetadata("IV00102", "QTYONHND", "Quantity on hand", FieldType.Decimal, true),
                new FieldMetadata("IV00102", "ATYALLOC", "Quantity allocated", FieldType.Decimal, true),
                new FieldMetadata("", "Quantity available", FieldType.Decimal, true)
                {
                    Script = "IV00102.QTYONHND - IV00102.ATYALLOC",
                    ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL)
                },
                new FieldMetadata("IV00102", "QTYONORD", "Quantity on order", FieldType.Decimal, true),
                new FieldMetadata("IV00102", "QTYBKORD", "Quantity back ordered", FieldType.Decimal, false),
                new FieldMetadata("IV00102", "QTYRQSTN", "Quantity requisitioned", FieldType.Decimal, false),
                new FieldMetadata("IV00102", "QTYINUSE", "Quantity in use", FieldType.Decimal, false),
                new FieldMetadata("IV00102", "QTYINSVC", "Quantity in service", FieldType.Decimal, false),
                new FieldMetadata("IV00102", "QTYRTRND", "Quantity returned", FieldType.Decimal, false),
                new FieldMetadata("IV00102", "QTYDMGED", "Quantity damaged", FieldType.Decimal, false),
                new FieldMetadata("IV00102", "PRIMVNDR", "Primary vendor ID", FieldType.Text, false),
                new FieldMetadata("IV00102", "BINNMBR", "Bin number", FieldType.Text, false),
                new FieldMetadata("IV00102", "ORDRPNTQTY", "Order point quantity", FieldType.Decimal, false),
                new FieldMetadata("IV00102", "ORDRUPTOLVL", "Order up to level", FieldType.Decimal, false),
                new FieldMetadata("IV00102", "LSORDQTY", "Last order quantity", FieldType.Decimal, false),
                new FieldMetadata("IV00102", "LSTORDDT", "Last order date", FieldType.Date, false),
                new FieldMetadata("IV00102", "LRCPTQTY", "Last receipt quantity", FieldType.Decimal, false),
                new FieldMetadata("IV00102", "LSRCPTDT", "Last receipt date", FieldType.Date, false),
                new FieldMetadata("IV00102", "LRCPTCST", "Last receipt cost", FieldType.Currency, false),
        };

        // The response carries the list just built, in the order declared, with nothing filtered
        // out.
        var result = new FieldMetadataResponse()
        {
            Fields = fields
        };

        return result;
    }
}
