using System.Data.Common;
using System.Text;
using lanleRa.ConnectorLib.Filters;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Purchasing
{
    /// <summary>
    /// GP Payables Transaction helper: unposted documents in PM10000, open documents in PM20000 and
    /// history documents in PM30200, read as one view under the alias PmTrx.
    /// </summary>
    public static class PayablesTransaction
    {
        /// <summary>
        /// No SmartList field numbers are held for payables transactions, so every number is
        /// unknown and gives null, as unknown numbers do in the other modules.
        /// </summary>
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            return null;
        }

        /// <summary>
        /// Returns the payables document view and the vendor master joined to it. No column read
        /// here differs between versions, so the version is not read.
        /// </summary>
        /// <param name="version">The GP version.</param>
        /// <returns>List of Table Metadata.</returns>
        public static List<TableMetadata> GetTables(string version)
        {
            List<TableMetadata> tables = new List<TableMetadata>();

            tables.Add(new TableMetadata(GetDocumentView(), "PmTrx"));
            tables.Add(new TableMetadata("PM00200", "PmTrx", JoinMethod.Left, "VENDORID", "VENDORID"));

            return tables;
        }

        /// <summary>
        /// Returns the view that joins the work, open and history payables documents.
        /// </summary>
        private static string GetDocumentView()
        {
            StringBuilder sb = new StringBuilder();

            // Union all matches columns by position, so the three selects keep the same columns in
            // the same order. Document_Status 0, 1 and 2 mark work, open and history, as in the
            // payables distribution view.
            sb.Append("select * from (" + GetWorkView() + ") PmTrxWork ");
            sb.Append("union all ");
            sb.Append("select * from (" + GetPostedView("PM20000", 1) + ") PmTrxOpen ");
            sb.Append("union all ");
            sb.Append("select * from (" + GetPostedView("PM30200", 2) + ") PmTrxHist");

            return sb.ToString();
        }

        private static string GetWorkView()
        {
            StringBuilder sb = new StringBuilder();

            // The work voucher number is VCHNUMWK. Unposted documents are vouchers (control type
            // 0), have no source yet and cannot be voided.
            sb.Append("select VCHNUMWK as VCHRNMBR, VENDORID, DOCTYPE, DOCNUMBR, DOCDATE, DOCAMNT, CURTRXAM, PSTGDATE, DUEDATE, DISCDATE, ");
            sb.Append("BACHNUMB, BCHSOURC, '' as TRXSORCE, TRXDSCRN, PORDNMBR, CHEKBKID, CURNCYID, PYMTRMID, SHIPMTHD, TAXSCHID, ");
            sb.Append("PRCHAMNT, TRDISAMT, MSCCHAMT, FRTAMNT, TAXAMNT, TEN99AMNT, DISTKNAM, DISAMTAV, NOTEINDX, PTDUSRID, POSTEDDT, ");
            sb.Append("0 as VOIDED, 0 as CNTRLTYP, 0 as Document_Status from PM10000");

            return sb.ToString();
        }

        private static string GetPostedView(string table, int documentStatus)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("select VCHRNMBR, VENDORID, DOCTYPE, DOCNUMBR, DOCDATE, DOCAMNT, CURTRXAM, PSTGDATE, DUEDATE, DISCDATE, ");
            sb.Append("BACHNUMB, BCHSOURC, TRXSORCE, TRXDSCRN, PORDNMBR, CHEKBKID, CURNCYID, PYMTRMID, SHIPMTHD, TAXSCHID, ");
            sb.Append("PRCHAMNT, TRDISAMT, MSCCHAMT, FRTAMNT, TAXAMNT, TEN99AMNT, DISTKNAM, DISAMTAV, NOTEINDX, PTDUSRID, POSTEDDT, ");
            sb.Append($"VOIDED, CNTRLTYP, {documentStatus} as Document_Status from {table}");

            return sb.ToString();
        }

        /// <summary>
        /// Gets a list of split query restrictions on DOCDATE over the three document tables.
        /// </summary>
        /// <param name="db">The connection to the database to determine the min and max dates for our queries.</param>
        /// <returns>Query restrictions to use for splitting queries, or null.</returns>
        public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
        {
            var workStartEnd = await QueryHelper.GetStartEndDates(db, "PM10000", "DOCDATE");
            var openStartEnd = await QueryHelper.GetStartEndDates(db, "PM20000", "DOCDATE");
            var histStartEnd = await QueryHelper.GetStartEndDates(db, "PM30200", "DOCDATE");

            DateTime? minDate = DateRangeHelper.GetMinDate(workStartEnd?.Item1, openStartEnd?.Item1, histStartEnd?.Item1);
            DateTime? maxDate = DateRangeHelper.GetMaxDate(workStartEnd?.Item2, openStartEnd?.Item2, histStartEnd?.Item2);

            // Null means none of the tables gave a date range, so the query is not split.
            if (!minDate.HasValue || !maxDate.HasValue)
            {
                return null;
            }

            return SplitRestrictionHelper.GetMonthRestrictions(minDate.Value, maxDate.Value, "DOCDATE", "PmTrx");
        }

        /// <summary>
        /// Each document is the parent of its distributions, joined on voucher number and control
        /// type, and of its note and attachments, joined on NOTEINDX.
        /// </summary>
        public static RelationshipMetadataResponse GetRelationships()
        {
            return new RelationshipMetadataResponse
            {
                Relationships = new List<RelationshipMetadata>
                {
                    new RelationshipMetadata("Distributions", "pm-payables-dist", RelationshipType.OneToMany, true, "VCHRNMBR", "VCHRNMBR", "CNTRLTYP", "CNTRLTYP"),
                    new RelationshipMetadata("Notes", "cmp-note", RelationshipType.OneToMany, true, "NOTEINDX", "NOTEINDX"),
                    new RelationshipMetadata("Attachments", "cmp-attachment", RelationshipType.OneToMany, true, "NOTEINDX", "NOTEINDX")
                }
            };
        }

        /// <summary>
        /// Returns the payables transaction fields. VCHRNMBR and DOCTYPE are the key fields.
        /// No field here differs between versions, so the version is not read.
        /// </summary>
        /// <param name="version">The GP version.</param>
        /// <returns>Payables Transaction Field Metadata.</returns>
        public static FieldMetadataResponse GetFields(string version)
        {
            List<FieldMetadata> fields = new List<FieldMetadata>
            {
                new FieldMetadata("PmTrx", "VCHRNMBR", "Voucher number", FieldType.String, 1, true),
                new FieldMetadata("PmTrx", "DOCTYPE", "Document type", FieldType.List, 2, true)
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
                new FieldMetadata("PmTrx", "VENDORID", "Vendor ID", FieldType.String, true),
                new FieldMetadata("PM00200", "VENDNAME", "Vendor name", FieldType.String, true),
                new FieldMetadata("PmTrx", "DOCNUMBR", "Document number", FieldType.String, true),
                new FieldMetadata("PmTrx", "DOCDATE", "Document date", FieldType.Date, true),
                new FieldMetadata("PmTrx", "DOCAMNT", "Document amount", FieldType.Currency, true),
                new FieldMetadata("PmTrx", "CURTRXAM", "Current transaction amount", FieldType.Currency, true),
                new FieldMetadata("PmTrx", "Document_Status", "Document status", FieldType.List, true)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(0, "Work"),
                        new FieldListItemMetadata(1, "Open"),
                        new FieldListItemMetadata(2, "History"),
                    }
                },
                new FieldMetadata("PmTrx", "PSTGDATE", "Posting date", FieldType.Date, false),
                new FieldMetadata("PmTrx", "DUEDATE", "Due date", FieldType.Date, false),
                new FieldMetadata("PmTrx", "DISCDATE", "Discount date", FieldType.Date, false),
                new FieldMetadata("PmTrx", "BACHNUMB", "Batch number", FieldType.String, false),
                new FieldMetadata("PmTrx", "BCHSOURC", "Batch source", FieldType.String, false),
                new FieldMetadata("PmTrx", "TRXSORCE", "Transaction source", FieldType.String, false),
                new FieldMetadata("PmTrx", "TRXDSCRN", "Transaction description", FieldType.String, false),
                new FieldMetadata("PmTrx", "PORDNMBR", "Purchase order number", FieldType.String, false),
                new FieldMetadata("PmTrx", "CHEKBKID", "Checkbook ID", FieldType.String, false),
                new FieldMetadata("PmTrx", "CURNCYID", "Currency ID", FieldType.String, false),
                new FieldMetadata("PmTrx", "PYMTRMID", "Payment terms ID", FieldType.String, false),
                new FieldMetadata("PmTrx", "SHIPMTHD", "Shipping method", FieldType.String, false),
                new FieldMetadata("PmTrx", "TAXSCHID", "Tax schedule ID", FieldType.String, false),
                new FieldMetadata("PmTrx", "PRCHAMNT", "Purchases amount", FieldType.Currency, false),
                new FieldMetadata("PmTrx", "TRDISAMT", "Trade discount amount", FieldType.Currency, false),
                new FieldMetadata("PmTrx", "MSCCHAMT", "Misc charges amount", FieldType.Currency, false),
                new FieldMetadata("PmTrx", "FRTAMNT", "Freight amount", FieldType.Currency, false),
                new FieldMetadata("PmTrx", "TAXAMNT", "Tax amount", FieldType.Currency, false),
                new FieldMetadata("PmTrx", "TEN99AMNT", "1099 amount", FieldType.Currency, false),
                new FieldMetadata("PmTrx", "DISTKNAM", "Discount taken amount", FieldType.Currency, false),
                new FieldMetadata("PmTrx", "DISAMTAV", "Discount amount available", FieldType.Currency, false),
                new FieldMetadata("PmTrx", "PTDUSRID", "Posted user ID", FieldType.String, false),
                new FieldMetadata("PmTrx", "POSTEDDT", "Posted date", FieldType.Date, false),
                new FieldMetadata("PmTrx", "VOIDED", "Voided", FieldType.Bool, false),
                new FieldMetadata("PmTrx", "CNTRLTYP", "Control type", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata(0, "Voucher types"),
                        new FieldListItemMetadata(1, "Payment types"),
                        new FieldListItemMetadata(2, "Printed alignment forms"),
                    }
                },
                new FieldMetadata("PmTrx", "NOTEINDX", "Note index", FieldType.Integer, false)
                {
                    DecimalPlaces = 0,
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new FieldMetadata("", "Note", FieldType.Note, false)
                {
                    Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = PmTrx.NOTEINDX),'')",
                    ScriptLanguage = ScriptLanguage.SQL.ToString()
                },
            };

            FieldMetadataResponse response = new FieldMetadataResponse()
            {
                Fields = fields
            };

            return response;
        }

        public static List<FormMetadata> GetForms()
        {
            return new List<FormMetadata>
            {
                ModuleHelper.GetEditNoteForm("Edit payables transaction note", "pm-payables-trx", "pm-payables-trx-note")
            };
        }
    }
}
