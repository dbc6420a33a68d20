/*
 * Builds the query metadata for RTV lines, which live in two physical tables: SVC05601 holds the
 * work rows and SVC35601 holds the history rows. GetTables exposes both as one derived table
 * aliased srvRtvLine, built as a union of two column-identical selects that tag each row with a
 * constant Status (0 or 1). GetFields describes that table's columns under the same alias,
 * including two script fields that refer to srvRtvLine directly. GetSplitQueryRestrictions reads
 * the ENTDTE range from both physical tables and splits queries by month on srvRtvLine.ENTDTE. The
 * column names must stay in step across the two selects, GetFields and the restriction column.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Filters;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.FieldService
{
    /// <summary>
    /// Stateless holder of metadata builders; no method here depends on another having been called
    /// first.
    /// </summary>
    public static class FieldServiceRtvLine
    {
        /// <summary>
        /// Ignores fieldNumber and returns null for every input, so any caller has to accept a null
        /// tuple from this class.
        /// </summary>
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            return null;
        }

        /// <summary>
        /// The alias "srvRtvLine" given here is the table name used by every column entry in
        /// GetFields, by the Note and decimal-place scripts, and by the month restrictions, so
        /// renaming it means changing all of those.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            return new()
            {
                new TableMetadata(GetRtvLineView(), "srvRtvLine"),
            };
        }

        /// <summary>
        /// Produces "select * from (work) srvRtvLineWork union all select * from (history)
        /// srvRtvLineHistory"; SQL Server requires an alias on each derived table, and union all
        /// keeps every row without a duplicate-removing sort, so a line present in both tables
        /// appears twice, told apart only by Status.
        /// </summary>
        static string GetRtvLineView()
        {
            var sb = new StringBuilder();
            // The trailing space after the alias keeps "union" from being glued onto
            // "srvRtvLineWork" when the next string is appended.
            sb.Append("select * from (" + GetRtvLineWorkView() + ") srvRtvLineWork ");
            sb.Append("union all select * from (" + GetRtvLineHistoryView() + ") srvRtvLineHistory");
            return sb.ToString();
        }

        /// <summary>
        /// Union all pairs columns by position, not by name, so this list and the one in
        /// GetRtvLineHistoryView must keep the same columns in the same order; adding a column to
        /// one only will make the combined query fail.
        /// </summary>
        static string GetRtvLineWorkView()
        {
            var sb = new StringBuilder();
            // The constant 0 becomes the Status column for every work row and matches the "Work"
            // list item declared at the end of GetFields.
            sb.Append("select 0 as Status, RTV_Number, RTV_Line, RTV_Type, RTV_Status, RTV_Return_Status, DSCRIPTN, ITEMNMBR, ITEMDESC, ");
            sb.Append("QUANTITY, QTYSHPPD, QTYRECVD, UOFM, VENDORID, VNDITNUM, Return_Item_Number, LOCCODEB, LOCNCODE, ADRSCODE, ENTDTE, ");
            sb.Append("Shipped_Date, COMPDTE, VRMA_Document_ID, RETDOCID, LNSEQNBR, SVC_Process_SEQ_Number, REFRENCE, Reference2, ");
            sb.Append("QTY_To_Receive, QTYCANCE, OFFID, Ship_Address_Name, Ship_Address_1, Ship_Address_2, Ship_Address_3, Ship_City, ");
            sb.Append("Ship_State, ZIPCODE, Ship_Country, ENTTME, PRMDATE, Promised_Time, Shipped_Time, receiptdate, Receipt_Time, ");
            sb.Append("COMPTME, PONMBRSTR, POLNSEQ, POPRCTNM, RCPTLNNM, Transfer_Reference, TRANSLINESEQ, CALLNBR, EQPLINE, LINITMTYP, ");
            sb.Append("LNITMSEQ, Bill_of_Lading_Out, Shipping_Method_Out, Bill_of_Lading, SHIPMTHD, Tracking_Number, NOTEINDX, VCHNUMWK, ");
            sb.Append("Voucher_Number_Invoice, Voucher_Number_Reimburse, CUSTOWN, USERDEF1, USERDEF2, USRDEF03, USRDEF04, USRDEF05, ");
            sb.Append("Part_Price, Part_Cost, Labor_Price, Labor_Cost, Expense_Price, Expense_Cost, Travel_Price, Travel_Cost, ");
            sb.Append("Originating_Part_Price, Originating_Part_Cost, Originating_Labor_Price, Originating_Labor_Cost, Originating_ExpensePrice, ");
            // The space before "from" is required because the previous fragment ends with the
            // column name DECPLQTY.
            sb.Append("Originating_Expense_Cost, Originating_Travel_Price, Originating_Travel_Cost, ITMTRKOP, DECPLQTY ");
            sb.Append("from SVC05601");
            return sb.ToString();
        }

        /// <summary>
        /// Same column list as the work select, read from SVC35601; only the Status constant
        /// differs.
        /// </summary>
        static string GetRtvLineHistoryView()
        {
            var sb = new StringBuilder();
            // The constant 1 marks history rows and matches the "History" list item in GetFields,
            // so a filter on Status = 1 returns only SVC35601 rows.
            sb.Append("select 1 as Status, RTV_Number, RTV_Line, RTV_Type, RTV_Status, RTV_Return_Status, DSCRIPTN, ITEMNMBR, ITEMDESC, ");
            sb.Append("QUANTITY, QTYSHPPD, QTYRECVD, UOFM, VENDORID, VNDITNUM, Return_Item_Number, LOCCODEB, LOCNCODE, ADRSCODE, ENTDTE, ");
            sb.Append("Shipped_Date, COMPDTE, VRMA_Document_ID, RETDOCID, LNSEQNBR, SVC_Process_SEQ_Number, REFRENCE, Reference2, ");
            sb.Append("QTY_To_Receive, QTYCANCE, OFFID, Ship_Address_Name, Ship_Address_1, Ship_Address_2, Ship_Address_3, Ship_City, ");
            sb.Append("Ship_State, ZIPCODE, Ship_Country, ENTTME, PRMDATE, Promised_Time, Shipped_Time, receiptdate, Receipt_Time, ");
            sb.Append("COMPTME, PONMBRSTR, POLNSEQ, POPRCTNM, RCPTLNNM, Transfer_Reference, TRANSLINESEQ, CALLNBR, EQPLINE, LINITMTYP, ");
            sb.Append("LNITMSEQ, Bill_of_Lading_Out, Shipping_Method_Out, Bill_of_Lading, SHIPMTHD, Tracking_Number, NOTEINDX, VCHNUMWK, ");
            sb.Append("Voucher_Number_Invoice, Voucher_Number_Reimburse, CUSTOWN, USERDEF1, USERDEF2, USRDEF03, USRDEF04, USRDEF05, ");
            sb.Append("Part_Price, Part_Cost, Labor_Price, Labor_Cost, Expense_Price, Expense_Cost, Travel_Price, Travel_Cost, ");
            sb.Append("Originating_Part_Price, Originating_Part_Cost, Originating_Labor_Price, Originating_Labor_Cost, Originating_ExpensePrice, ");
            sb.Append("Originating_Expense_Cost, Originating_Travel_Price, Originating_Travel_Cost, ITMTRKOP, DECPLQTY ");
            sb.Append("from SVC35601");
            return sb.ToString();
        }

        /// <summary>
        /// Every entry that names "srvRtvLine" as its table must use a column name that the union
        /// view actually selects. RTV_Number with keyNumber 1 and RTV_Line with keyNumber 2 form
        /// the row key. Sequence and index fields set DecimalPlaces 0 and SummaryMethod None so
        /// they are shown as whole numbers and not totalled.
        /// </summary>
        public static FieldMetadataResponse GetFields()
        {
            // The two entries whose first argument is an empty string have no backing column and
            // are computed by their MsSql Script. Note fetches the top SY03900 text whose NOTEINDX
            // equals the row's NOTEINDX, and isnull turns a missing note into an empty string.
            // "Decimal places QTYs" returns DECPLQTY minus one, so a stored 3 is shown as 2. The
            // RTV_Status and ITMTRKOP list items map stored numbers to labels; for example, an
            // RTV_Status of 5 displays as "Back order".
            var FieldMetaData = new List<FieldMetadata>
            {
                new FieldMetadata("srvRtvLine", "RTV_Number", "RTV number", Microservice.Shared.Enums.FieldType.Text, keyNumber: 1, defaultField: true),
                new FieldMetadata("srvRtvLine", "RTV_Line", "RTV line", Microservice.Shared.Enums.FieldType.Integer, keyNumber: 2, defaultField: true) { DecimalPlaces = 0, SummaryMethod = Microservice.Shared.Enums.SummaryMethod.None.ToString() },

                new FieldMetadata("srvRtvLine", "RTV_Type", "RTV type", Microservice.Shared.Enums.FieldType.Text, defaultField: true),
                new FieldMetadata("srvRtvLine", "RTV_Status", "RTV status", Microservice.Shared.Enums.FieldType.List, defaultField: true) {
					ListItems = new List<FieldListItemMetadata>
						{
							new FieldListItemMetadata(1, "Quote"),
							new FieldListItemMetadata(2, "Order"),
							new FieldListItemMetadata(3, "Invoice"),
							new FieldListItemMetadata(4, "Return"),
							new FieldListItemMetadata(5, "Back order"),
							new FieldListItemMetadata(6, "Fulfillment order")
						}
				},
                new FieldMetadata("srvRtvLine", "RTV_Return_Status", "RTV return status", Microservice.Shared.Enums.FieldType.Text, defaultField: true),
                new FieldMetadata("srvRtvLine", "DSCRIPTN", "Description", Microservice.Shared.Enums.FieldType.Text, defaultField: true),
                new FieldMetadata("srvRtvLine", "ITEMNMBR", "Item number", Microservice.Shared.Enums.FieldType.Text, defaultField: true),
                new FieldMetadata("srvRtvLine", "ITEMDESC", "Item description", Microservice.Shared.Enums.FieldType.Text, defaultField: true),
                new FieldMetadata("srvRtvLine", "QUANTITY", "Quantity", Microservice.Shared.Enums.FieldType.Integer, defaultField: true),
                new FieldMetadata("srvRtvLine", "QTYSHPPD", "Quantity shipped", Microservice.Shared.Enums.FieldType.Integer, defaultField: true),
                new FieldMetadata("srvRtvLine", "QTYRECVD", "Quantity received", Microservice.Shared.Enums.FieldType.Integer, defaultField: true),
                new FieldMetadata("srvRtvLine", "UOFM", "U of M", Microservice.Shared.Enums.FieldType.Text, defaultField: true),
                new FieldMetadata("srvRtvLine", "VENDORID", "Vendor ID", Microservice.Shared.Enums.FieldType.Text, defaultField: true),
                new FieldMetadata("srvRtvLine", "VNDITNUM", "Vendor item number", Microservice.Shared.Enums.FieldType.Text, defaultField: true),
                new FieldMetadata("srvRtvLine", "Return_Item_Number", "Return item number", Microservice.Shared.Enums.FieldType.Text, defaultField: true),
                new FieldMetadata("srvRtvLine", "LOCCODEB", "Location code bad", Microservice.Shared.Enums.FieldType.Text, defaultField: true),
                new FieldMetadata("srvRtvLine", "LOCNCODE", "Location code", Microservice.Shared.Enums.FieldType.Text, defaultField: true),
                new FieldMetadata("srvRtvLine", "ADRSCODE", "Address code", Microservice.Shared.Enums.FieldType.Text, defaultField: true),
                new FieldMetadata("srvRtvLine", "ENTDTE", "Entry date", Microservice.Shared.Enums.FieldType.Date, defaultField: true),
                new FieldMetadata("srvRtvLine", "Shipped_Date", "Shipped date", Microservice.Shared.Enums.FieldType.Date, defaultField: true),
                new FieldMetadata("srvRtvLine", "COMPDTE", "Complete date", Microservice.Shared.Enums.FieldType.Date, defaultField: true),
                new FieldMetadata("srvRtvLine", "VRMA_Document_ID", "VRMA document ID", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "RETDOCID", "RMA number", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "LNSEQNBR", "Line sequence number", Microservice.Shared.Enums.FieldType.Integer) { DecimalPlaces = 0, SummaryMethod = Microservice.Shared.Enums.SummaryMethod.None.ToString() },
                new FieldMetadata("srvRtvLine", "SVC_Process_SEQ_Number", "Process sequence number", Microservice.Shared.Enums.FieldType.Integer) { DecimalPlaces = 0, SummaryMethod = Microservice.Shared.Enums.SummaryMethod.None.ToString() },
                new FieldMetadata("srvRtvLine", "REFRENCE", "Reference", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "Reference2", "Reference 2", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "QTY_To_Receive", "Quantity to receive", Microservice.Shared.Enums.FieldType.Integer),
                new FieldMetadata("srvRtvLine", "QTYCANCE", "Quantity canceled", Microservice.Shared.Enums.FieldType.Integer),
                new FieldMetadata("srvRtvLine", "OFFID", "Office ID", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "Ship_Address_Name", "Ship address name", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "Ship_Address_1", "Ship address 1", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "Ship_Address_2", "Ship address 2", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "Ship_Address_3", "Ship address 3", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "Ship_City", "Ship city", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "Ship_State", "Ship state", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "ZIPCODE", "Zip code", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "Ship_Country", "Ship country", Microservice.Shared.Enums.FieldType.Text),
				new FieldMetadata("srvRtvLine", "ENTTME", "Entry time", Microservice.Shared.Enums.FieldType.Time),
                new FieldMetadata("srvRtvLine", "PRMDATE", "Promised date", Microservice.Shared.Enums.FieldType.Date),
                new FieldMetadata("srvRtvLine", "Promised_Time", "Promised time", Microservice.Shared.Enums.FieldType.Time),
                new FieldMetadata("srvRtvLine", "Shipped_Time", "Shipped time", Microservice.Shared.Enums.FieldType.Time),
                new FieldMetadata("srvRtvLine", "receiptdate", "Receipt date", Microservice.Shared.Enums.FieldType.Date),
                new FieldMetadata("srvRtvLine", "Receipt_Time", "Receipt time", Microservice.Shared.Enums.FieldType.Time),
                new FieldMetadata("srvRtvLine", "COMPTME", "Complete time", Microservice.Shared.Enums.FieldType.Time),
                new FieldMetadata("srvRtvLine", "PONMBRSTR", "Purchase order number", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "POLNSEQ", "Purchase order line sequence", Microservice.Shared.Enums.FieldType.Integer) { DecimalPlaces = 0, SummaryMethod = Microservice.Shared.Enums.SummaryMethod.None.ToString() },
                new FieldMetadata("srvRtvLine", "POPRCTNM", "POP receipt number", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "RCPTLNNM", "Receipt line number", Microservice.Shared.Enums.FieldType.SmallInteger) { SummaryMethod = Microservice.Shared.Enums.SummaryMethod.None.ToString() },
                new FieldMetadata("srvRtvLine", "Transfer_Reference", "Transfer reference", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "TRANSLINESEQ", "Transfer line sequence", Microservice.Shared.Enums.FieldType.SmallInteger) { SummaryMethod = Microservice.Shared.Enums.SummaryMethod.None.ToString() },
                new FieldMetadata("srvRtvLine", "CALLNBR", "Service call number", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "EQPLINE", "Equipment line item sequence", Microservice.Shared.Enums.FieldType.SmallInteger) { SummaryMethod = Microservice.Shared.Enums.SummaryMethod.None.ToString() },
                new FieldMetadata("srvRtvLine", "LINITMTYP", "Line item type", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "LNITMSEQ", "Line item sequence", Microservice.Shared.Enums.FieldType.SmallInteger) { SummaryMethod = Microservice.Shared.Enums.SummaryMethod.None.ToString() },
                new FieldMetadata("srvRtvLine", "Bill_of_Lading_Out", "Bill of lading (out)", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "Shipping_Method_Out", "Shipping method (out)", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "Bill_of_Lading", "Bill of lading", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "SHIPMTHD", "Shipping method", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "Tracking_Number", "Tracking number", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "NOTEINDX", "Note index", Microservice.Shared.Enums.FieldType.Integer) { DecimalPlaces = 0, SummaryMethod = Microservice.Shared.Enums.SummaryMethod.None.ToString() },
                new FieldMetadata("", "Note", Microservice.Shared.Enums.FieldType.LongText, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = srvRtvLine.NOTEINDX),'')", ScriptLanguage = Microservice.Shared.Enums.ScriptLanguage.MsSql.ToString() },
				new FieldMetadata("srvRtvLine", "VCHNUMWK", "Voucher number (work)", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "Voucher_Number_Invoice", "Voucher number invoice", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "Voucher_Number_Reimburse", "Voucher number reimbursement", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "CUSTOWN", "Customer owned", Microservice.Shared.Enums.FieldType.Boolean),
                new FieldMetadata("srvRtvLine", "USERDEF1", "User defined 1", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "USERDEF2", "User defined 2", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "USRDEF03", "User defined 3", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "USRDEF04", "User defined 4", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "USRDEF05", "User defined 5", Microservice.Shared.Enums.FieldType.Text),
                new FieldMetadata("srvRtvLine", "Part_Price", "Part price", Microservice.Shared.Enums.FieldType.Double),
                new FieldMetadata("srvRtvLine", "Part_Cost", "Part cost", Microservice.Shared.Enums.FieldType.Double),
                new FieldMetadata("srvRtvLine", "Labor_Price", "Labor price", Microservice.Shared.Enums.FieldType.Double),
                new FieldMetadata("srvRtvLine", "Labor_Cost", "Labor cost", Microservice.Shared.Enums.FieldType.Double),
                new FieldMetadata("srvRtvLine", "Expense_Price", "Expense price", Microservice.Shared.Enums.FieldType.Double),
                new FieldMetadata("srvRtvLine", "Expense_Cost", "Expense cost", Microservice.Shared.Enums.FieldType.Double),
                new FieldMetadata("srvRtvLine", "Travel_Price", "Travel price", Microservice.Shared.Enums.FieldType.Double),
                new FieldMetadata("srvRtvLine", "Travel_Cost", "Travel cost", Microservice.Shared.Enums.FieldType.Double),
                new FieldMetadata("srvRtvLine", "Originating_Part_Price", "Originating part price", Microservice.Shared.Enums.FieldType.Double),
                new FieldMetadata("srvRtvLine", "Originating_Part_Cost", "Originating part cost", Microservice.Shared.Enums.FieldType.Double),
                new FieldMetadata("srvRtvLine", "Originating_Labor_Price", "Originating labor price", Microservice.Shared.Enums.FieldType.Double),
                new FieldMetadata("srvRtvLine", "Originating_Labor_Cost", "Originating labor cost", Microservice.Shared.Enums.FieldType.Double),
                new FieldMetadata("srvRtvLine", "Originating_ExpensePrice", "Originating expense price", Microservice.Shared.Enums.FieldType.Double),
                new FieldMetadata("srvRtvLine", "Originating_Expense_Cost", "Originating expense cost", Microservice.Shared.Enums.FieldType.Double),
                new FieldMetadata("srvRtvLine", "Originating_Travel_Price", "Originating travel price", Microservice.Shared.Enums.FieldType.Double),
                new FieldMetadata("srvRtvLine", "Originating_Travel_Cost", "Originating travel cost", Microservice.Shared.Enums.FieldType.Double),
                new FieldMetadata("srvRtvLine", "ITMTRKOP", "Item tracking option", Microservice.Shared.Enums.FieldType.List)
				{
					ListItems = new List<FieldListItemMetadata>
						{
							new FieldListItemMetadata(1, "None"),
							new FieldListItemMetadata(2, "Serial numbers"),
							new FieldListItemMetadata(3, "Lot numbers")
						}
				},
				new FieldMetadata("", "Decimal places QTYs", Microservice.Shared.Enums.FieldType.SmallInteger, false) { Script = "srvRtvLine.DECPLQTY - 1", ScriptLanguage = Microservice.Shared.Enums.ScriptLanguage.MsSql.ToString(), SummaryMethod = Microservice.Shared.Enums.SummaryMethod.None.ToString() },
				new FieldMetadata("srvRtvLine", "Status", "Status", Microservice.Shared.Enums.FieldType.List)
				{
					ListItems = new List<FieldListItemMetadata>
						{
							new FieldListItemMetadata(0, "Work"),
							new FieldListItemMetadata(1, "History")
						}
				},
			};

			// The response wraps the same list instance that was built above; the list is not
			// copied here.
			var result = new FieldMetadataResponse()
			{
				Fields = FieldMetaData,
			};

			// A new response and list are built on every call, so a caller can change the result
			// without affecting later calls.
			return result;
		}

        /// <summary>
        /// Looks up the ENTDTE range in each physical table, merges the two ranges and splits the
        /// merged range into month restrictions. For example, if work rows cover months 3 to 5 and
        /// history rows cover months 1 to 2, the merged range covers months 1 to 5. Returns null,
        /// not an empty list, when no start or end date can be found.
        /// </summary>
        public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
        {
            // The range is read from SVC05601 and SVC35601 directly rather than from the union
            // view; the two lookups are awaited one after the other on the same connection.
            var workStartEnd = await QueryHelper.GetStartEndDates(db, "SVC05601", "ENTDTE");
            var historyStartEnd = await QueryHelper.GetStartEndDates(db, "SVC35601", "ENTDTE");

            // The ?. operator gives a null entry for a table whose lookup returned null, so the
            // min and max helpers always receive two-element arrays that may contain nulls.
            var startDate = DateRangeHelper.GetMinDate(new DateTime?[] { workStartEnd?.Item1, historyStartEnd?.Item1 });
            var endDate = DateRangeHelper.GetMaxDate(new DateTime?[] { workStartEnd?.Item2, historyStartEnd?.Item2 });

            // Both bounds are needed to build month ranges; if either one is missing, no
            // restrictions are returned.
            if (!startDate.HasValue || !endDate.HasValue)
            {
                return null;
            }

            // ENTDTE and "srvRtvLine" must match the column and alias exposed by GetTables,
            // because the restrictions are applied to the derived table and not to SVC05601 or
            // SVC35601.
            return SplitRestrictionHelper.GetMonthRestrictions(startDate.Value, endDate.Value, "ENTDTE", "srvRtvLine");
        }
    }
}
