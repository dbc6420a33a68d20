/*
 * Describes inventory purchase receipts stored in IV10200 and supplies restrictions for reading
 * them in parts. GetFieldName turns a numeric field code into a table and column pair. GetTables
 * names IV10200 as the only table, and GetFields lists the same fifteen columns with labels, types
 * and list values. GetSplitQueryRestrictions reads the DATERECD range through a database
 * connection and passes it to SplitRestrictionHelper. Apart from that query, every call builds new
 * objects and shares no state.
 */
using lanleRa.ConnectorLib.Filters;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Inventory;

public static class PurchaseReceipt
{
    /// <summary>
    /// Codes 31100 through 31114 each map to exactly one IV10200 column, and together they cover
    /// every column GetFields lists, so any code in that range resolves to a listed field. The
    /// cases are not in numeric order. Any other code, including zero or a negative number, returns
    /// null.
    /// </summary>
    public static Tuple<string, string> GetFieldName(int fieldNumber)
    {
        switch (fieldNumber)
        {
            case 31101:
                return new Tuple<string, string>(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "DATERECD");
            case 31100:
                return new Tuple<string, string>(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "ITEMNMBR");
            case 31114:
                return new Tuple<string, string>(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "Landed_Cost");
            case 31110:
                return new Tuple<string, string>(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "PORDNMBR");
            case 31107:
                return new Tuple<string, string>(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "PCHSRCTY");
            case 31102:
                return new Tuple<string, string>(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "QTYRECVD");
            case 31113:
                return new Tuple<string, string>(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "QTYRESERVED");
            case 31103:
                return new Tuple<string, string>(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "QTYSOLD");
            case 31105:
                return new Tuple<string, string>(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "QTYTYPE");
            case 31108:
                return new Tuple<string, string>(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "RCPTNMBR");
            case 31111:
                return new Tuple<string, string>(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "RCTSEQNM");
            case 31112:
                return new Tuple<string, string>(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "RCPTSOLD");
            case 31106:
                return new Tuple<string, string>(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "TRXLOCTN");
            case 31104:
                return new Tuple<string, string>(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "UNITCOST");
            case 31109:
                return new Tuple<string, string>(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "VENDORID");
            default:
                return null;
        }
    }

    public static List<TableMetadata> GetTables()
    {
        return
        [
                new TableMetadata(Tables.Inventory_Purchase_Receipt_IV10200_TableName),
            ];
    }

    public static FieldMetadataResponse GetFields()
    {
        // ITEMNMBR and TRXLOCTN are the only fields given the extra integer argument, 1 and 2
        // respectively. QTYTYPE and PCHSRCTY store integers that the list items translate, so a
        // PCHSRCTY of 5 displays as Receipt and a QTYTYPE of 5 as Damaged; values outside the
        // listed items have no label. RCPTSOLD and Landed_Cost are shown as booleans. RCTSEQNM is
        // summarised by count, so totals report a number of rows instead of adding sequence
        // numbers together.
        var fields = new List<FieldMetadata>()
        {
                new FieldMetadata(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "ITEMNMBR", "Item number", FieldType.Text, 1, true),
                new FieldMetadata(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "DATERECD", "Date received", FieldType.Date, true),
                new FieldMetadata(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "QTYRECVD", "Quantity received", FieldType.Decimal, true),
                new FieldMetadata(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "QTYSOLD", "Quantity sold", FieldType.Decimal, true),
                new FieldMetadata(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "UNITCOST", "Unit cost", FieldType.Currency, true),
                new FieldMetadata(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "QTYTYPE", "Quantity type", FieldType.List, true)
                {
                    ListItems = new List<FieldListItemMetadata>(){
                        new FieldListItemMetadata((Int64)1, "On hand"),
                        new FieldListItemMetadata((Int64)2, "Returned"),
                        new FieldListItemMetadata((Int64)3, "In use"),
                        new FieldListItemMetadata((Int64)4, "In service"),
                        new FieldListItemMetadata((Int64)5, "Damaged")
                    }
                },
                new FieldMetadata(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "TRXLOCTN", "Transaction location", FieldType.Text, 2, true),
                new FieldMetadata(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "PCHSRCTY", "Purchase receipt type", FieldType.List, true)
                {
                    ListItems = new List<FieldListItemMetadata>(){
                        new FieldListItemMetadata((Int64)1, "Adjustment"),
                        new FieldListItemMetadata((Int64)2, "Variance"),
                        new FieldListItemMetadata((Int64)3, "Transfer"),
                        new FieldListItemMetadata((Int64)4, "Override"),
                        new FieldListItemMetadata((Int64)5, "Receipt"),
                        new FieldListItemMetadata((Int64)6, "Return"),
                        new FieldListItemMetadata((Int64)7, "Assembly"),
                        new FieldListItemMetadata((Int64)8, "In-transit")
                    }
                },
                new FieldMetadata(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "RCPTNMBR", "Receipt number", FieldType.Text, true),
                new FieldMetadata(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "VENDORID", "Vendor ID", FieldType.Text, true),
                new FieldMetadata(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "PORDNMBR", "Purchase order number", FieldType.Text, true),
                new FieldMetadata(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "RCTSEQNM", "Receipt sequence number", FieldType.Number, false)
                {
                    SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Count)
                },
                new FieldMetadata(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "RCPTSOLD", "Receipt sold", FieldType.Bool, false),
                new FieldMetadata(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "QTYRESERVED", "Quantity reserved", FieldType.Decimal, false),
                new FieldMetadata(Tables.Inventory_Purchase_Receipt_IV10200_TableName, "Landed_Cost", "Landed cost", FieldType.Bool, false),
        };

        var result = new FieldMetadataResponse()
        {
            Fields = fields
        };

        return result;
    }

    /// <summary>
    /// Needs a connection to the database holding IV10200, because the date range is read from it
    /// before any restriction is built.
    /// </summary>
    public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
    {
        // Item1 and Item2 of the returned pair are passed on as the start and end of the range.
        var dates = await QueryHelper.GetStartEndDates(db, Tables.Inventory_Purchase_Receipt_IV10200_TableName, "DATERECD");
        // A null pair ends the method with null rather than an empty list, so callers must check
        // for null before iterating the restrictions.
        if (dates == null) { return null; }

        // The column and table here must match the ones queried above; otherwise the restrictions
        // would filter on a different date than the one the range was measured from.
        return SplitRestrictionHelper.GetMonthRestrictions(dates.Item1, dates.Item2, "DATERECD", Tables.Inventory_Purchase_Receipt_IV10200_TableName);
    }
}
