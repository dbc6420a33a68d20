/*
 * Describes a payables distribution dataset for a query layer. GetTables makes the distribution
 * view the root alias PmDist and joins the document view PmTrx to it on voucher number and control
 * type. It also joins GL00100 to PmDist by account index and PM00200 to PmTrx by vendor. The SQL
 * for both views is built by private methods that stack work and history distributions, and work,
 * open and history documents, with union all. GetFields lists the columns exposed through those
 * aliases, including a computed account number. GetSplitQueryRestrictions reads the document date
 * range from the three document tables and turns it into monthly restrictions on PmTrx.DOCDATE, so
 * the query can be run in pieces.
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
    /// GP Payables Distribution helper.
    /// </summary>
    public static class PayablesDistribution
    {
        /// <summary>
        /// Returns the payables distribution tables and their join relationships.
        /// </summary>
        /// <returns>List of Table Metadata.</returns>
        public static List<TableMetadata> GetTables()
        {
            // Every join here is inner. A distribution row is returned only when all of these
            // exist: a document with the same VCHRNMBR and CNTRLTYP, a GL00100 account whose
            // ACTINDX equals its DSTINDX, and a PM00200 vendor for that document.
            List<TableMetadata> tables = new List<TableMetadata>();

            // DISTRIBUTION TABLES (Main Distribution Table)
            tables.Add(new TableMetadata(GetDistributionView(), "PmDist"));

            // DOCUMENT TABLES (Link Distribution to Document)
            tables.Add(new TableMetadata(GetDocumentView(), "PmTrx", "PmDist", JoinMethod.Inner, "VCHRNMBR", "VCHRNMBR", "CNTRLTYP", "CNTRLTYP"));

            // GL TABLES
            tables.Add(new TableMetadata("GL00100", "PmDist", JoinMethod.Inner, "ACTINDX", "DSTINDX"));

            // PURCHASING TABLES
            tables.Add(new TableMetadata("PM00200", "PmTrx", JoinMethod.Inner, "VENDORID", "VENDORID"));

            return tables;
        }

        /// <summary>
        /// Returns the view that joins all payables distribution tables.
        /// </summary>
        /// <returns>The view that joins all payables distribution tables.</returns>
        private static string GetDistributionView()
        {
            // Using select * on each subquery relies on the work and history builders returning
            // the same columns in the same order, because union all matches columns by position.
            StringBuilder sb = new StringBuilder();

            // WORK
            sb.Append("select * from (" + GetDistributionWorkView() + ") PmDistWork ");

            // Union all keeps every row, including identical ones, and skips the duplicate removal
            // that plain union performs. Each derived table carries its own alias because SQL
            // Server requires one.
            sb.Append("union all ");

            // HIST
            sb.Append("select * from (" + GetDistributionHistoryView() + ") PmDistHist ");

            return sb.ToString();
        }

        /// <summary>
        /// Returns the view that joins all payables distribution work tables.
        /// </summary>
        /// <returns>The view that joins all payables distribution work tables.</returns>
        private static string GetDistributionWorkView()
        {
            StringBuilder sb = new StringBuilder();

            // Work distributions come from PM10100. This column list must stay identical, in
            // content and order, to the one in GetDistributionHistoryView.
            sb.Append("select VCHRNMBR, DSTSQNUM, CNTRLTYP, CRDTAMNT, DEBITAMT, DSTINDX, DISTTYPE, CHANGED, USERID, VENDORID, ");
            sb.Append("TRXSORCE, CURNCYID, CURRNIDX, ORCRDAMT, ORDBTAMT, SPCLDIST, DistRef from PM10100");

            return sb.ToString();
        }

        /// <summary>
        /// Returns the view that joins all payables distribution history tables.
        /// </summary>
        /// <returns>The view that joins all payables distribution history tables.</returns>
        private static string GetDistributionHistoryView()
        {
            StringBuilder sb = new StringBuilder();

            // Same columns in the same order as the work list, read from PM30600.
            sb.Append("select VCHRNMBR, DSTSQNUM, CNTRLTYP, CRDTAMNT, DEBITAMT, DSTINDX, DISTTYPE, CHANGED, USERID, VENDORID, ");
            sb.Append("TRXSORCE, CURNCYID, CURRNIDX, ORCRDAMT, ORDBTAMT, SPCLDIST, DistRef from PM30600");

            return sb.ToString();
        }

        /// <summary>
        /// Returns the view that joins all payables document tables.
        /// </summary>
        /// <returns>The view that joins all payables document tables.</returns>
        private static string GetDocumentView()
        {
            // Stacks work, open and history documents. Each builder tags its rows with a
            // Document_Status constant of 0, 1 or 2, which GetFields lists as Work, Open and
            // History.
            StringBuilder sb = new StringBuilder();

            // The builders return their SQL typed as object, so ?.ToString() turns it back into
            // text before concatenation.
            sb.Append("select * from (" + GetPmWorkTrxView()?.ToString() + ") svPmTrxWork ");
            sb.Append("union all ");
            sb.Append("select * from (" + GetPmOpenTrxView()?.ToString() + ") svPmTrxOpen ");
            sb.Append("union all ");
            sb.Append("select * from (" + GetPmHistTrxView()?.ToString() + ") svPmTrxHist");

            return sb.ToString();
        }

        /// <summary>
        /// PM10000 has no VOIDED column in this select, so the constant 0 fills that position. This
        /// keeps the column count and order the same as the open and history selects.
        /// </summary>
        private static object? GetPmWorkTrxView()
        {
            return "select DOCNUMBR, DOCTYPE, DOCAMNT, DOCDATE, VENDORID, PSTGDATE, VCHRNMBR, 0 as VOIDED, 0 as Document_Status, CNTRLTYP from PM10000";
        }

        /// <summary>
        /// Open documents keep their stored VOIDED value and are tagged with status 1.
        /// </summary>
        private static object? GetPmOpenTrxView()
        {
            return "select DOCNUMBR, DOCTYPE, DOCAMNT, DOCDATE, VENDORID, PSTGDATE, VCHRNMBR, VOIDED, 1 as Document_Status, CNTRLTYP from PM20000";
        }

        /// <summary>
        /// History documents keep their stored VOIDED value and are tagged with status 2.
        /// </summary>
        private static object? GetPmHistTrxView()
        {
            return "select DOCNUMBR, DOCTYPE, DOCAMNT, DOCDATE, VENDORID, PSTGDATE, VCHRNMBR, VOIDED, 2 as Document_Status, CNTRLTYP from PM30200";
        }

        /// <summary>
        /// Returns the Payables Distribution Fields that will be returned by this microservice.
        /// </summary>
        /// <returns>Payables Transaction Distribution Field Metadata.</returns>
        public static FieldMetadataResponse GetFields()
        {
            // Each entry reads a column through the alias given in GetTables. The Account number
            // entry has no column; it is computed by a SQL subquery that returns the first trimmed
            // ACTNUMST in GL00105 whose ACTINDX equals PmDist.DSTINDX. isnull turns that into ''
            // when no row matches.
            List<FieldMetadata> fields = new List<FieldMetadata>
            {
                // Distribution Fields
                new FieldMetadata("PmDist", "VCHRNMBR", "Voucher number", FieldType.String, 1, true),
                new FieldMetadata("", "Account number", FieldType.String, true)
                {
                    Script="isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PmDist.DSTINDX),'')",
                    ScriptLanguage=ScriptLanguage.SQL.ToString()
                },
                new FieldMetadata("GL00100", "ACTDESCR", "Description", FieldType.String, true),
                new FieldMetadata("PmDist", "DISTTYPE", "Type", FieldType.List, true)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata(1, "Cash"),
                        new FieldListItemMetadata(2, "Payable"),
                        new FieldListItemMetadata(3, "Discount available"),
                        new FieldListItemMetadata(4, "Discount taken"),
                        new FieldListItemMetadata(5, "Finance charge"),
                        new FieldListItemMetadata(6, "Purchase"),
                        new FieldListItemMetadata(7, "Trade Discount"),
                        new FieldListItemMetadata(8, "Misc charge"),
                        new FieldListItemMetadata(9, "Freight"),
                        new FieldListItemMetadata(10, "Taxes"),
                        new FieldListItemMetadata(11, "Writeoffs"),
                        new FieldListItemMetadata(12, "Other"),
                        new FieldListItemMetadata(13, "GST discount"),
                        new FieldListItemMetadata(14, "PPS amount"),
                        new FieldListItemMetadata(16, "Round"),
                        new FieldListItemMetadata(17, "Realized gain"),
                        new FieldListItemMetadata(18, "Realized loss"),
                        new FieldListItemMetadata(19, "Due to"),
                        new FieldListItemMetadata(20, "Due from"),
                    }
                },
                new FieldMetadata("PmDist", "DEBITAMT", "Debit amount", FieldType.Currency, true),
                new FieldMetadata("PmDist", "CRDTAMNT", "Credit amount", FieldType.Currency, true),
                new FieldMetadata("PmDist", "DSTSQNUM", "Sequence number", FieldType.Integer, 2, false)
                {
                    DecimalPlaces = 0
                },
                 new FieldMetadata("PmDist", "CNTRLTYP", "Control type", FieldType.List, false)
                 {
                     ListItems = new List<FieldListItemMetadata>()
                     {
                        new FieldListItemMetadata(0, "Voucher types"),
                        new FieldListItemMetadata(1, "Payment types"),
                        new FieldListItemMetadata(2, "Printed alignment forms"),
                    }
                },
                 new FieldMetadata("PmDist", "DSTINDX", "Account index", FieldType.Integer, false)
                 {
                     DecimalPlaces = 0
                 },
                 new FieldMetadata("PmDist", "CHANGED", "Changed", FieldType.Bool, false),
                 new FieldMetadata("PmDist", "USERID", "User ID", FieldType.String, false),
                 new FieldMetadata("PmDist", "VENDORID", "Vendor ID", FieldType.String, false),
                 new FieldMetadata("PmDist", "TRXSORCE", "Transaction source", FieldType.String, false),
                 new FieldMetadata("PmDist", "CURNCYID", "Currency ID", FieldType.String, false),
                 new FieldMetadata("PmDist", "CURRNIDX", "Currency index", FieldType.Int, false)
                 {
                     SummaryMethod = SummaryMethod.None.ToString()
                 },
                 new FieldMetadata("PmDist", "ORCRDAMT", "Originating credit amount", FieldType.Currency, false),
                 new FieldMetadata("PmDist", "ORDBTAMT", "Originating debit amount", FieldType.Currency, false),
                 new FieldMetadata("PmDist", "SPCLDIST", "Specialized distribution", FieldType.Bool, false),
                 new FieldMetadata("PmDist", "DistRef", "Distribution reference", FieldType.String, false),

                 // Payables Transaction Document
                 new FieldMetadata("PmTrx", "DOCNUMBR", "Document number", FieldType.String, false),
                 new FieldMetadata("PmTrx", "DOCTYPE", "Document type", FieldType.List, false)
                 {
                     ListItems = new List<FieldListItemMetadata>()
                     {
                        new FieldListItemMetadata(1, "Invoice"),
                        new FieldListItemMetadata(2, "Finance charge"),
                        new FieldListItemMetadata(3, "Misc charge"),
                        new FieldListItemMetadata(4, "Return"),
                        new FieldListItemMetadata(5, "Credit memo"),
                        new FieldListItemMetadata(6, "Payment"),
                    }
                 },
                 new FieldMetadata("PmTrx", "DOCAMNT", "Document amount", FieldType.Currency, false),
                 new FieldMetadata("PmTrx", "DOCDATE", "Document date", FieldType.Date, false),
                 new FieldMetadata("PmTrx", "PSTGDATE", "Posting date", FieldType.Date, false),
                 new FieldMetadata("PmTrx", "VOIDED", "Voided", FieldType.Bool, false),
                 new FieldMetadata("PmTrx", "Document_Status", "Document status", FieldType.List, false)
                 {
                     ListItems = new List<FieldListItemMetadata>
                     {
                         new FieldListItemMetadata(0, "Work"),
                         new FieldListItemMetadata(1, "Open"),
                         new FieldListItemMetadata(2, "History"),
                     }
                 },

                 // Chart of Accounts
                 new FieldMetadata("GL00100", "ACTALIAS", "Account alias", FieldType.String, false),

                // Purchasing
                 new FieldMetadata("PM00200", "VENDNAME", "Vendor name", FieldType.String, false),
            };

            // The fields are returned in the order listed, with no filtering.
            FieldMetadataResponse response = new FieldMetadataResponse()
            {
                Fields = fields
            };

            return response;
        }

        /// <summary>
        /// Gets a list of split query restrictions to query data into smaller manageable chunks.
        /// </summary>
        /// <param name="db">The connection to the database to determine the min and max dates for our queries.</param>
        /// <returns>Query restrictions to use for splitting queries.</returns>
        public static async Task<List<QueryRestrictionModel>?> GetSplitQueryRestrictions(DbConnection db)
        {
            // Each call asks for the earliest and latest DOCDATE in one document table and may
            // return null. These are the three tables GetDocumentView stacks under PmTrx, so the
            // combined range spans every document the query can join.
            Tuple<DateTime, DateTime>? workStartEnd = await QueryHelper.GetStartEndDates(db, "PM10000", "DOCDATE");
            Tuple<DateTime, DateTime>? openStartEnd = await QueryHelper.GetStartEndDates(db, "PM20000", "DOCDATE");
            Tuple<DateTime, DateTime>? histStartEnd = await QueryHelper.GetStartEndDates(db, "PM30200", "DOCDATE");

            // Item1 of each tuple is a start and Item2 an end. A table whose call returned null
            // passes null for both.
            DateTime? minDate = DateRangeHelper.GetMinDate(workStartEnd?.Item1, openStartEnd?.Item1, histStartEnd?.Item1);
            DateTime? maxDate = DateRangeHelper.GetMaxDate(workStartEnd?.Item2, openStartEnd?.Item2, histStartEnd?.Item2);

            // When no start or no end is known, the method returns null rather than an empty list,
            // so callers have to check for null.
            if (!minDate.HasValue || !maxDate.HasValue)
            {
                return null;
            }

            // The restrictions filter on PmTrx.DOCDATE, the date from the document view, not on
            // any PmDist column. They are built by month between the two dates.
            return SplitRestrictionHelper.GetMonthRestrictions(minDate.Value, maxDate.Value, "DOCDATE", "PmTrx");
        }
    }
}
