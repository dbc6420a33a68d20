/*
 * Reads receipt headers for the Purchasing receivings screen as one SQL view, svReceiving, built
 * from the unposted table POP10300 and the posted table POP30300. GetTables wraps the union text
 * from GetReceivingView, which calls GetReceivingSelect once per table with a constant posting
 * status. GetFields describes the columns that view exposes. GetSplitQueryRestrictions reads
 * CREATDDT ranges from both physical tables and turns them into restrictions on the view.
 * GetRelationships ties each header to its lines by POPRCTNM. The class holds no state, so its
 * methods can be called in any order.
 */
using System.Data.Common;
using System.Text;
using lanleRa.ConnectorLib.Filters;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Purchasing
{
    /// <summary>
    /// Helper for DynamicsGp (Purchasing) Receivings Transaction screen: the unposted receipt
    /// headers in POP10300 and the posted ones in POP30300, read as one view named svReceiving.
    /// </summary>
    public static class ReceivingsTransaction
    {
        /// <summary>
        /// No SmartList field numbers are held for receipt headers, so every number is unknown and
        /// gives null, as unknown numbers do in the other modules.
        /// </summary>
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            // The fieldNumber argument is never read.
            return null;
        }

        /// <summary>
        /// Gets the receipt header view.
        /// </summary>
        /// <returns>List of TableMetadata.</returns>
        public static List<TableMetadata> GetTables()
        {
            // A single entry with no join parent is enough, because every header column already
            // comes from the one union view; the field metadata below names svReceiving for all
            // fields except the scripted discount percent.
            return new List<TableMetadata>()
            {
                new TableMetadata(GetReceivingView(), "svReceiving")
            };
        }

        /// <summary>
        /// The result has the form "select * from (select … from POP10300 with (NOLOCK))
        /// svReceivingWork union all select * from (select … from POP30300 with (NOLOCK))
        /// svReceivingHist". The aliases are there because SQL Server requires every derived table
        /// in a from clause to be named.
        /// </summary>
        private static string GetReceivingView()
        {
            var sb = new StringBuilder();

            // Union all matches columns by position, so both selects read the same column list;
            // PSTGSTUS is 0 for unposted and 2 for posted receipts, as in the receipt line view.
            sb.Append("select * from (" + GetReceivingSelect("POP10300", 0) + ") svReceivingWork union all ");
            // The history half comes second, so in an unordered read unposted rows are not
            // guaranteed to appear first; union all keeps duplicates from the two tables rather
            // than removing them.
            sb.Append("select * from (" + GetReceivingSelect("POP30300", 2) + ") svReceivingHist");

            return sb.ToString();
        }

        /// <summary>
        /// Both halves of the union come from this one method, so the two column lists cannot drift
        /// apart. Adding a column here adds it to both selects in the same position.
        /// </summary>
        private static string GetReceivingSelect(string table, int postingStatus)
        {
            var sb = new StringBuilder();

            // This column order fixes each column's position in both halves of the union. Every
            // column named here must exist in both POP10300 and POP30300, or the whole view fails.
            sb.Append("select POPRCTNM, POPTYPE, VNDDOCNM, receiptdate, ACTLSHIP, BACHNUMB, BCHSOURC, VENDORID, VENDNAME, ");
            sb.Append("SUBTOTAL, TRDISAMT, FRTAMNT, MISCAMNT, TAXAMNT, Total_Landed_Cost_Amount, PYMTRMID, DSCPCTAM, DSCDLRAM, ");
            sb.Append("DISAVAMT, DUEDATE, DISCDATE, VCHRNMBR, SHIPMTHD, TAXSCHID, Tax_Date, CURNCYID, XCHGRATE, DENXRATE, RATECALC, ");
            // postingStatus is written into the SQL as a literal, so a call with 2 produces "2 as
            // PSTGSTUS". Every row from that table then carries that value, whatever the table
            // itself stores.
            sb.Append($"GLPOSTDT, POSTEDDT, PTDUSRID, USER2ENT, CREATDDT, MODIFDT, {postingStatus} as PSTGSTUS ");
            // The NOLOCK hint reads without taking shared locks, so rows from transactions that
            // have not yet committed can be returned.
            sb.Append($"from {table} with (NOLOCK)");

            return sb.ToString();
        }

        /// <summary>
        /// Gets the split query restrictions on CREATDDT over both header tables, the same field the
        /// receipt lines split on.
        /// </summary>
        /// <param name="db">Open database connection.</param>
        /// <returns>A list of SplitRestrictionModels, or null.</returns>
        public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
        {
            // The date range is read from each physical table separately, because svReceiving
            // exists only as SQL text and not as a database object.
            var workStartEnd = await QueryHelper.GetStartEndDates(db, "POP10300", "CREATDDT");
            var histStartEnd = await QueryHelper.GetStartEndDates(db, "POP30300", "CREATDDT");

            // The null-conditional operator gives a null Item1 or Item2 when a call returns no
            // tuple. That missing side is passed on to the min and max helpers as null.
            var startDate = DateRangeHelper.GetMinDate(workStartEnd?.Item1, histStartEnd?.Item1);
            var endDate = DateRangeHelper.GetMaxDate(workStartEnd?.Item2, histStartEnd?.Item2);

            // Null means neither table gave a date range, so the query is not split.
            if (!startDate.HasValue || !endDate.HasValue)
            {
                return null;
            }

            // The restrictions name the view alias svReceiving and the column CREATDDT, which both
            // selects expose under the same name. They therefore filter rows from either table
            // alike.
            return SplitRestrictionHelper.GetMonthRestrictions(startDate.Value, endDate.Value, "CREATDDT", "svReceiving");
        }

        /// <summary>
        /// Each receipt is the parent of its lines, joined on the receipt number.
        /// </summary>
        public static RelationshipMetadataResponse GetRelationships()
        {
            // A single relationship, named "Lines", points to the module "pm-receivings-trx-line".
            // It matches the parent's POPRCTNM to the child's POPRCTNM.
            return new RelationshipMetadataResponse
            {
                Relationships = new List<RelationshipMetadata>
                {
                    new RelationshipMetadata("Lines", "pm-receivings-trx-line", RelationshipType.OneToMany, true, "POPRCTNM", "POPRCTNM")
                }
            };
        }

        /// <summary>
        /// Gets the field metadata. POPRCTNM is the key field.
        /// </summary>
        /// <returns>Field metadata response.</returns>
        public static FieldMetadataResponse GetFields()
        {
            // The PSTGSTUS list has only 0 and 2 because those are the only constants
            // GetReceivingView passes in. Discount percent uses a different constructor with an
            // empty table name, and it is computed by its SQL script. Dividing by 10000.0 rather
            // than 10000 keeps SQL from doing integer division, so a stored DSCPCTAM of 250
            // becomes 0.025 instead of 0.
            var fields = new List<FieldMetadata>()
            {
                new FieldMetadata("svReceiving", "POPRCTNM", "POP receipt number", FieldType.String, keyNumber: 1, defaultField: true),
                new FieldMetadata("svReceiving", "POPTYPE", "POP type", FieldType.List, defaultField: true)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata(1, "Shipment"),
                        new FieldListItemMetadata(2, "Invoice"),
                        new FieldListItemMetadata(3, "Shipment/invoice")
                    }
                },
                new FieldMetadata("svReceiving", "receiptdate", "Receipt date", FieldType.Date, defaultField: true),
                new FieldMetadata("svReceiving", "VENDORID", "Vendor ID", FieldType.String, defaultField: true),
                new FieldMetadata("svReceiving", "VENDNAME", "Vendor name", FieldType.String, defaultField: true),
                new FieldMetadata("svReceiving", "VNDDOCNM", "Vendor document number", FieldType.String, defaultField: true),
                new FieldMetadata("svReceiving", "SUBTOTAL", "Subtotal", FieldType.Currency, defaultField: true),
                new FieldMetadata("svReceiving", "PSTGSTUS", "Posting status", FieldType.List, defaultField: true)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata(0, "Unposted"),
                        new FieldListItemMetadata(2, "Posted")
                    }
                },
                new FieldMetadata("svReceiving", "ACTLSHIP", "Actual ship date", FieldType.Date),
                new FieldMetadata("svReceiving", "BACHNUMB", "Batch number", FieldType.String),
                new FieldMetadata("svReceiving", "BCHSOURC", "Batch source", FieldType.String),
                new FieldMetadata("svReceiving", "TRDISAMT", "Trade discount amount", FieldType.Currency),
                new FieldMetadata("svReceiving", "FRTAMNT", "Freight amount", FieldType.Currency),
                new FieldMetadata("svReceiving", "MISCAMNT", "Miscellaneous amount", FieldType.Currency),
                new FieldMetadata("svReceiving", "TAXAMNT", "Tax amount", FieldType.Currency),
                new FieldMetadata("svReceiving", "Total_Landed_Cost_Amount", "Total landed cost", FieldType.Currency),
                new FieldMetadata("svReceiving", "PYMTRMID", "Payment terms ID", FieldType.String),
                new FieldMetadata("", "Discount percent", FieldType.Percent)
                {
                    Script = "svReceiving.DSCPCTAM / 10000.0",
                    ScriptLanguage = ScriptLanguage.SQL.ToString()
                },
                new FieldMetadata("svReceiving", "DSCDLRAM", "Discount amount", FieldType.Currency),
                new FieldMetadata("svReceiving", "DISAVAMT", "Discount available amount", FieldType.Currency),
                new FieldMetadata("svReceiving", "DUEDATE", "Due date", FieldType.Date),
                new FieldMetadata("svReceiving", "DISCDATE", "Discount date", FieldType.Date),
                new FieldMetadata("svReceiving", "VCHRNMBR", "Voucher number", FieldType.String),
                new FieldMetadata("svReceiving", "SHIPMTHD", "Shipping method", FieldType.String),
                new FieldMetadata("svReceiving", "TAXSCHID", "Tax schedule ID", FieldType.String),
                new FieldMetadata("svReceiving", "Tax_Date", "Tax date", FieldType.Date),
                new FieldMetadata("svReceiving", "CURNCYID", "Currency ID", FieldType.String),
                new FieldMetadata("svReceiving", "XCHGRATE", "Exchange rate", FieldType.Decimal)
                {
                    DecimalPlaces = 5,
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new FieldMetadata("svReceiving", "DENXRATE", "Denomination exchange rate", FieldType.Decimal)
                {
                    DecimalPlaces = 5,
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new FieldMetadata("svReceiving", "RATECALC", "Rate calculation method", FieldType.List)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata(0, "(None)"),
                        new FieldListItemMetadata(1, "Multiply"),
                        new FieldListItemMetadata(2, "Divide")
                    }
                },
                new FieldMetadata("svReceiving", "GLPOSTDT", "GL posting date", FieldType.Date),
                new FieldMetadata("svReceiving", "POSTEDDT", "Posted date", FieldType.Date),
                new FieldMetadata("svReceiving", "PTDUSRID", "Posted user ID", FieldType.String),
                new FieldMetadata("svReceiving", "USER2ENT", "User to enter", FieldType.String),
                new FieldMetadata("svReceiving", "CREATDDT", "Created date", FieldType.Date),
                new FieldMetadata("svReceiving", "MODIFDT", "Modified date", FieldType.Date)
            };

            // The list is returned as built, and fields appear in this order.
            return new FieldMetadataResponse()
            {
                Fields = fields
            };
        }

        /// <summary>
        /// Only a note-editing form is offered. It pairs the module "pm-receivings-trx" with
        /// "pm-receivings-trx-note", following the same naming as the line module in
        /// GetRelationships.
        /// </summary>
        public static List<FormMetadata> GetForms()
        {
            return new List<FormMetadata>
            {
                ModuleHelper.GetEditNoteForm("Edit receivings transaction note", "pm-receivings-trx", "pm-receivings-trx-note")
            };
        }
    }
}
