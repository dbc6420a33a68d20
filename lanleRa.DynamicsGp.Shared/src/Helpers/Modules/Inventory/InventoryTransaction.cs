using lanleRa.ConnectorLib.Filters;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Inventory;

/// <summary>
/// Inventory adjustment, variance and transfer lines, open (IV10000 headers with IV10001 lines) and
/// posted (IV30200 headers with IV30300 lines) read together under the alias
/// "ivInventoryTransaction". A document is keyed by DOCNUMBR and IVDOCTYP, the names the line
/// actions' keys use; the item relationship links on ITEMNMBR.
/// </summary>
public static class InventoryTransaction
{
    /// <summary>
    /// No field numbers are held for inventory transactions, so every number returns null.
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
            new TableMetadata(GetInventoryTransactionView(), "ivInventoryTransaction"),
            // A left join keeps lines whose item has no IV00101 row; the item description is then
            // null.
            new TableMetadata("IV00101", "ivInventoryTransaction", JoinMethod.Left, "ITEMNMBR", "ITEMNMBR"),
        ];
    }

    /// <summary>
    /// Open lines first, then posted lines. Union all pairs columns by position, so both selects
    /// list the same columns in the same order; the open document number IVDOCNBR is renamed
    /// DOCNUMBR to match history.
    /// </summary>
    private static string GetInventoryTransactionView()
    {
        var sb = new StringBuilder();

        sb.Append("select * from (select 0 as Status, h.IVDOCTYP, h.IVDOCNBR as DOCNUMBR, h.DOCDATE, h.BACHNUMB, h.NOTEINDX, ");
        sb.Append("l.ITEMNMBR, l.LNSEQNBR, l.UOFM, l.TRXQTY, l.UNITCOST, l.EXTDCOST, l.TRXLOCTN, l.TRNSTLOC ");
        sb.Append("from IV10000 h inner join IV10001 l on l.IVDOCNBR = h.IVDOCNBR and l.IVDOCTYP = h.IVDOCTYP) ivInventoryTransactionWork ");
        sb.Append("union all select * from (select 1 as Status, h.IVDOCTYP, h.DOCNUMBR, h.DOCDATE, h.BACHNUMB, h.NOTEINDX, ");
        sb.Append("l.ITEMNMBR, l.LNSEQNBR, l.UOFM, l.TRXQTY, l.UNITCOST, l.EXTDCOST, l.TRXLOCTN, l.TRNSTLOC ");
        sb.Append("from IV30200 h inner join IV30300 l on l.DOCNUMBR = h.DOCNUMBR and l.DOCTYPE = h.IVDOCTYP) ivInventoryTransactionHistory");

        return sb.ToString();
    }

    public static FieldMetadataResponse GetFields()
    {
        var fields = new List<FieldMetadata>()
        {
                new FieldMetadata("ivInventoryTransaction", "DOCNUMBR", "Document number", FieldType.Text, 1, true),
                new FieldMetadata("ivInventoryTransaction", "IVDOCTYP", "Document type", FieldType.List, 2, true)
                {
                    ListItems = new List<FieldListItemMetadata>(){
                        new FieldListItemMetadata((Int64)1, "Adjustment"),
                        new FieldListItemMetadata((Int64)2, "Variance"),
                        new FieldListItemMetadata((Int64)3, "Transfer")
                    }
                },
                new FieldMetadata("ivInventoryTransaction", "DOCDATE", "Document date", FieldType.Date, true),
                new FieldMetadata("ivInventoryTransaction", "ITEMNMBR", "Item number", FieldType.Text, true),
                new FieldMetadata("IV00101", "ITEMDESC", "Item description", FieldType.Text, true),
                new FieldMetadata("ivInventoryTransaction", "TRXQTY", "Quantity", FieldType.Decimal, true),
                new FieldMetadata("ivInventoryTransaction", "UOFM", "U of M", FieldType.Text, true),
                new FieldMetadata("ivInventoryTransaction", "UNITCOST", "Unit cost", FieldType.Currency, true),
                new FieldMetadata("ivInventoryTransaction", "EXTDCOST", "Extended cost", FieldType.Currency, true),
                new FieldMetadata("ivInventoryTransaction", "TRXLOCTN", "Site ID", FieldType.Text, true),
                new FieldMetadata("ivInventoryTransaction", "TRNSTLOC", "Transfer to site ID", FieldType.Text, false),
                new FieldMetadata("ivInventoryTransaction", "BACHNUMB", "Batch number", FieldType.Text, false),
                new FieldMetadata("ivInventoryTransaction", "LNSEQNBR", "Line sequence number", FieldType.Number, false)
                {
                    SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Count)
                },
                new FieldMetadata("ivInventoryTransaction", "Status", "Status", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>(){
                        new FieldListItemMetadata((Int64)0, "Work"),
                        new FieldListItemMetadata((Int64)1, "History")
                    }
                },
                new FieldMetadata("ivInventoryTransaction", "NOTEINDX", "Note index", FieldType.Decimal, false)
                {
                    DecimalPlaces = 0,
                    SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Count)
                },
                new FieldMetadata("", "Note", FieldType.Note, false)
                {
                    Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = ivInventoryTransaction.NOTEINDX),'')",
                    ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL)
                },
        };

        var result = new FieldMetadataResponse()
        {
            Fields = fields
        };

        return result;
    }

    public static List<FormMetadata> GetForms()
    {
        return
        [
            ModuleHelper.GetEditNoteForm("Edit inventory transaction note", "iv-inventory-transaction", "iv-inventory-transaction-note")
        ];
    }

    /// <summary>
    /// One restriction per calendar month from the earliest to the latest DOCDATE of the open and
    /// posted headers, on the combined alias. Null when neither table gives a date.
    /// </summary>
    public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
    {
        var workStartEnd = await QueryHelper.GetStartEndDates(db, "IV10000", "DOCDATE");
        var historyStartEnd = await QueryHelper.GetStartEndDates(db, "IV30200", "DOCDATE");
        var start = DateRangeHelper.GetMinDate(workStartEnd?.Item1, historyStartEnd?.Item1);
        var end = DateRangeHelper.GetMaxDate(workStartEnd?.Item2, historyStartEnd?.Item2);

        if (start == null || end == null) { return null; }

        return SplitRestrictionHelper.GetMonthRestrictions(start.Value, end.Value, "DOCDATE", "ivInventoryTransaction");
    }
}
