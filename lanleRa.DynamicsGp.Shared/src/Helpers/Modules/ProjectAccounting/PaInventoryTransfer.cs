/*
 * Builds the metadata for a project inventory transfer table that joins unposted and posted
 * transfers into a single query source named paInventoryTransfer. GetTables wraps a SQL union of
 * the PA10900 rows (Status 0) and the PA30900 rows (Status 1). GetFields describes that union's
 * columns, including labelled list values and a computed Note column. GetForms supplies a
 * note-editing form. GetSplitQueryRestrictions scans the document dates in both tables so that
 * large queries can be cut into monthly pieces. GetFieldName returns null for every field number.
 */
using System.Text;
using lanleRa.ConnectorLib.Filters;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;
namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.ProjectAccounting
{
    public static class PaInventoryTransfer
    {
        /// <summary>
        /// Returns null whatever the number, so no field-number lookup is offered for this table.
        /// </summary>
        public static Tuple<string, string>? GetFieldName(int fieldNumber)
        {
            return null;
        }
        public static List<TableMetadata> GetTables()
        {
            // The name paInventoryTransfer must match the table name in each FieldMetadata, the
            // Note script's paInventoryTransfer.NOTEINDX reference and the split restrictions;
            // renaming one without the others breaks those references.
            List<TableMetadata> metaDataItems = new List<TableMetadata>()
            {
                new TableMetadata(GetInventoryTransferView(), "paInventoryTransfer")
            };
            return metaDataItems;
        }
        private static string GetInventoryTransferView()
        {
            StringBuilder sb = new StringBuilder();
            // Union all matches columns by position, not by name, so the work and history selects
            // must list the same columns in the same order. Rows are not de-duplicated.
            sb.Append("select * from (" + GetInventoryTransferWorkView() + ") paInventoryTransferWork ");
            sb.Append("union all select * from (" + GetInventoryTransferHistoryView() + ") paInventoryTransferHistory");
            return sb.ToString();
        }
        private static string GetInventoryTransferWorkView()
        {
            StringBuilder sb = new StringBuilder();
            // The constant Status 0 tags work rows so they stay distinguishable after the union;
            // GetFields labels 0 as Work.
            sb.Append("select 0 as Status, PAIV_Document_No, PAIV_Transfer_Type, IVDOCNBR, PADOCDT, LOCNCODE, PATQTY, PAtotcosts, PATACRV, PAPD, ");
            sb.Append("USERID, BACHNUMB, BCHSOURC, TRXSORCE, PACOMM, REQSTDBY, PAUD1, PAUD2, NOTEINDX, TAXSCHID, PAVENADDRESSID, SHIPMTHD, TAXAMNT, ");
            sb.Append("BKTPURAM, Tax_Date, TaxInvRecvd, TaxInvReqd ");
            sb.Append("from PA10900");
            return sb.ToString();
        }
        private static string GetInventoryTransferHistoryView()
        {
            StringBuilder sb = new StringBuilder();
            // Status 1 tags history rows, labelled History in GetFields; this column list must
            // stay identical in order to the work select.
            sb.Append("select 1 as Status, PAIV_Document_No, PAIV_Transfer_Type, IVDOCNBR, PADOCDT, LOCNCODE, PATQTY, PAtotcosts, PATACRV, PAPD, ");
            sb.Append("USERID, BACHNUMB, BCHSOURC, TRXSORCE, PACOMM, REQSTDBY, PAUD1, PAUD2, NOTEINDX, TAXSCHID, PAVENADDRESSID, SHIPMTHD, TAXAMNT, ");
            sb.Append("BKTPURAM, Tax_Date, TaxInvRecvd, TaxInvReqd ");
            sb.Append("from PA30900");
            return sb.ToString();
        }
        public static FieldMetadataResponse GetFields()
        {
            // Only the document number has keyNumber 1. The Note field has an empty table name and
            // is computed by a T-SQL subquery that takes the first TXTFIELD in SY03900 whose
            // NOTEINDX matches the row; isnull turns a missing note into an empty string. NOTEINDX
            // summarises by count rather than sum.
            List<FieldMetadata> fields = new List<FieldMetadata>()
            {
                new FieldMetadata("paInventoryTransfer", "PAIV_Document_No", "IV document number", FieldType.text, keyNumber: 1, defaultField: true),
                new FieldMetadata("paInventoryTransfer", "PAIV_Transfer_Type", "IV transfer type", FieldType.listItem, defaultField: true) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(1, "Standard"), new FieldListItemMetadata(2, "Return"), new FieldListItemMetadata(3, "Return from project") } },
                new FieldMetadata("paInventoryTransfer", "PADOCDT", "Document date", FieldType.datetime, defaultField: true),
                new FieldMetadata("paInventoryTransfer", "LOCNCODE", "Location code", FieldType.text, defaultField: true),
                new FieldMetadata("paInventoryTransfer", "PATQTY", "Total quantity", FieldType.integer, defaultField: true),
                new FieldMetadata("paInventoryTransfer", "PAtotcosts", "Total costs", FieldType.currency, defaultField: true),
                new FieldMetadata("paInventoryTransfer", "PATACRV", "Total accrued revenues", FieldType.currency, defaultField: true),
                new FieldMetadata("paInventoryTransfer", "PAPD", "Post date", FieldType.datetime),
                new FieldMetadata("paInventoryTransfer", "USERID", "User ID", FieldType.text),
                new FieldMetadata("paInventoryTransfer", "BACHNUMB", "Batch number", FieldType.text),
                new FieldMetadata("paInventoryTransfer", "BCHSOURC", "Batch source", FieldType.text),
                new FieldMetadata("paInventoryTransfer", "TRXSORCE", "TRX source", FieldType.text),
                new FieldMetadata("paInventoryTransfer", "PACOMM", "Comment", FieldType.text),
                new FieldMetadata("paInventoryTransfer", "REQSTDBY", "Requested by", FieldType.text),
                new FieldMetadata("paInventoryTransfer", "PAUD1", "User defined 1", FieldType.text),
                new FieldMetadata("paInventoryTransfer", "PAUD2", "User defined 2", FieldType.text),
                new FieldMetadata("paInventoryTransfer", "Status", "Status", FieldType.listItem) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(0, "Work"), new FieldListItemMetadata(1, "History") } },
                new FieldMetadata("paInventoryTransfer", "NOTEINDX", "Note index", FieldType.integer) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Count) },
                new FieldMetadata("", "Note", FieldType.memo, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = paInventoryTransfer.NOTEINDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.TSql) },
                new FieldMetadata("paInventoryTransfer", "TAXSCHID", "Tax schedule ID", FieldType.text),
                new FieldMetadata("paInventoryTransfer", "PAVENADDRESSID", "Vendor address ID", FieldType.text),
                new FieldMetadata("paInventoryTransfer", "SHIPMTHD", "Shipping method", FieldType.text),
                new FieldMetadata("paInventoryTransfer", "TAXAMNT", "Tax amount", FieldType.currency),
                new FieldMetadata("paInventoryTransfer", "BKTPURAM", "Backout purchases amount", FieldType.currency),
                new FieldMetadata("paInventoryTransfer", "Tax_Date", "Tax date", FieldType.datetime),
                new FieldMetadata("paInventoryTransfer", "TaxInvRecvd", "Tax invoice received", FieldType.boolean),
                new FieldMetadata("paInventoryTransfer", "TaxInvReqd", "Tax invoice required", FieldType.boolean)
            };
            // The field list is returned inside a response object rather than as a bare list.
            FieldMetadataResponse response = new FieldMetadataResponse()
            {
                Fields = fields
            };
            return response;
        }
        public static List<FormMetadata> GetForms()
        {
            // The two identifier strings passed to ModuleHelper name the form and its note target.
            List<FormMetadata> forms = new List<FormMetadata>()
            {
                ModuleHelper.GetEditNoteForm("Edit project inventory transfer note", "pa-iv-transfer", "pa-iv-transfer-note")
            };
            return forms;
        }
        public static async Task<List<QueryRestrictionModel>?> GetSplitQueryRestrictions(System.Data.Common.DbConnection db)
        {
            // Each call looks up a PADOCDT range for one table; either result may be null, and ?.
            // below passes null rather than throwing.
            Tuple<DateTime, DateTime>? workStartEnd = await QueryHelper.GetStartEndDates(db, "PA10900", "PADOCDT");

            Tuple<DateTime, DateTime>? historyStartEnd = await QueryHelper.GetStartEndDates(db, "PA30900", "PADOCDT");

            // The earliest start and latest end across both tables form one span. For example, if
            // work dates run from month 3 to month 6 and history dates from month 1 to month 4,
            // the span is month 1 to month 6.
            DateTime? overallStart = DateRangeHelper.GetMinDate(workStartEnd?.Item1, historyStartEnd?.Item1);
            DateTime? overallEnd = DateRangeHelper.GetMaxDate(workStartEnd?.Item2, historyStartEnd?.Item2);

            List<QueryRestrictionModel>? restrictions = null;
            // When either bound is missing, restrictions stays null and the caller gets no split.
            if (overallStart.HasValue && overallEnd.HasValue)
            {
                // Monthly restrictions on PADOCDT, qualified with the union's name, so each piece
                // filters work and history rows alike.
                restrictions = SplitRestrictionHelper.GetMonthRestrictions(overallStart.Value, overallEnd.Value, "PADOCDT", "paInventoryTransfer");
            }
            return restrictions;
        }
    }
}
