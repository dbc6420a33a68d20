using System.Data.Common;
using System.Text;
using lanleRa.ConnectorLib.Filters;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Sales;

/// <summary>
/// Metadata for receivables transactions: unposted documents in RM10301, open documents in RM20101
/// and history documents in RM30101, read as one view under the alias RmTrx.
/// </summary>
public static class ReceivablesTransaction
{
    /// <summary>
    /// No SmartList field numbers are held for receivables transactions, so every number is unknown
    /// and gives null, as unknown numbers do in the other modules.
    /// </summary>
    public static Tuple<string, string> GetFieldName(int fieldNumber)
    {
        return null;
    }

    /// <summary>
    /// The document view comes first and the customer master joins to it. No table here differs
    /// between versions, so the version is not read.
    /// </summary>
    public static List<TableMetadata> GetTables(string version)
    {
        return new List<TableMetadata>
        {
            new TableMetadata(GetDocumentView(), "RmTrx"),
            new TableMetadata("RM00101", "RmTrx", JoinMethod.Left, "CUSTNMBR", "CUSTNMBR")
        };
    }

    private static string GetDocumentView()
    {
        var sb = new StringBuilder();

        // The three selects keep the same columns in the same order, since union all matches
        // columns by position. DocumentStatus 1, 2 and 3 mark work, open and history rows, as in
        // the receivables distribution view.
        sb.Append("select * from (" + GetDocumentWorkView() + ") RmTrxWork ");
        sb.Append("union all select * from (" + GetDocumentPostedView("RM20101", 2) + ") RmTrxOpen ");
        sb.Append("union all select * from (" + GetDocumentPostedView("RM30101", 3) + ") RmTrxHist");

        return sb.ToString();
    }

    private static string GetDocumentWorkView()
    {
        var sb = new StringBuilder();

        // Unposted documents hold the document amount only, so it stands for both the original and
        // the current amount; the work columns named differently from the posted ones are renamed,
        // and the posting and void columns a work document lacks are filled with blanks.
        sb.Append("select 1 as DocumentStatus, CUSTNMBR, DOCNUMBR, RMDTYPAL, DOCDATE, DUEDATE, DISCDATE, GLPOSTDT, ");
        sb.Append("'1900-01-01' as POSTDATE, BACHNUMB, BCHSOURC, '' as TRXSORCE, DOCDESCR as TRXDSCRN, CSTPONBR as CSPORNBR, ");
        sb.Append("SLPRSNID, SALSTERR as SLSTERCD, SHIPMTHD, TAXSCHID, PYMTRMID, CURNCYID, DOCAMNT as ORTRXAMT, DOCAMNT as CURTRXAM, ");
        sb.Append("SLSAMNT, COSTAMNT, TRDISAMT, FRTAMNT, MISCAMNT, TAXAMNT, CASHAMNT, DISTKNAM, WROFAMNT, CHEKNMBR, ");
        sb.Append("'1900-01-01' as DINVPDOF, 0 as VOIDSTTS, '1900-01-01' as VOIDDATE, LSTUSRED, NOTEINDX ");
        sb.Append("from RM10301");

        return sb.ToString();
    }

    private static string GetDocumentPostedView(string table, int documentStatus)
    {
        var sb = new StringBuilder();

        sb.Append($"select {documentStatus} as DocumentStatus, CUSTNMBR, DOCNUMBR, RMDTYPAL, DOCDATE, DUEDATE, DISCDATE, GLPOSTDT, ");
        sb.Append("POSTDATE, BACHNUMB, BCHSOURC, TRXSORCE, TRXDSCRN, CSPORNBR, ");
        sb.Append("SLPRSNID, SLSTERCD, SHIPMTHD, TAXSCHID, PYMTRMID, CURNCYID, ORTRXAMT, CURTRXAM, ");
        sb.Append("SLSAMNT, COSTAMNT, TRDISAMT, FRTAMNT, MISCAMNT, TAXAMNT, CASHAMNT, DISTKNAM, WROFAMNT, CHEKNMBR, ");
        sb.Append("DINVPDOF, VOIDSTTS, VOIDDATE, LSTUSRED, NOTEINDX ");
        sb.Append($"from {table}");

        return sb.ToString();
    }

    /// <summary>
    /// Splits by DOCDATE on RmTrx over the range of all three document tables.
    /// </summary>
    public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
    {
        var workStartEnd = await QueryHelper.GetStartEndDates(db, "RM10301", "DOCDATE");
        var openStartEnd = await QueryHelper.GetStartEndDates(db, "RM20101", "DOCDATE");
        var historyStartEnd = await QueryHelper.GetStartEndDates(db, "RM30101", "DOCDATE");

        var startDate = DateRangeHelper.GetMinDate(workStartEnd?.Item1, openStartEnd?.Item1, historyStartEnd?.Item1);
        var endDate = DateRangeHelper.GetMaxDate(workStartEnd?.Item2, openStartEnd?.Item2, historyStartEnd?.Item2);

        // Null means none of the tables gave a date range, so the query is not split.
        if (!startDate.HasValue || !endDate.HasValue)
        {
            return null;
        }

        return SplitRestrictionHelper.GetMonthRestrictions(startDate.Value, endDate.Value, "DOCDATE", "RmTrx");
    }

    /// <summary>
    /// Each document is the parent of its distributions, joined on type and number, and of its note
    /// and attachments, joined on NOTEINDX.
    /// </summary>
    public static RelationshipMetadataResponse GetRelationships()
    {
        return new RelationshipMetadataResponse
        {
            Relationships = new List<RelationshipMetadata>
            {
                new RelationshipMetadata("Distributions", "rm-trx-dist", RelationshipType.OneToMany, true, "RMDTYPAL", "RMDTYPAL", "DOCNUMBR", "DOCNUMBR"),
                new RelationshipMetadata("Notes", "cmp-note", RelationshipType.OneToMany, true, "NOTEINDX", "NOTEINDX"),
                new RelationshipMetadata("Attachments", "cmp-attachment", RelationshipType.OneToMany, true, "NOTEINDX", "NOTEINDX")
            }
        };
    }

    /// <summary>
    /// RMDTYPAL and DOCNUMBR are the key fields. No field here differs between versions, so the
    /// version is not read.
    /// </summary>
    public static FieldMetadataResponse GetFields(string version)
    {
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("RmTrx", "RMDTYPAL", "Document type", FieldType.List, 1, true)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Sales/invoices"),
                    new FieldListItemMetadata(2, "Scheduled payments"),
                    new FieldListItemMetadata(3, "Debit memos"),
                    new FieldListItemMetadata(4, "Finance charges"),
                    new FieldListItemMetadata(5, "Service/repairs"),
                    new FieldListItemMetadata(6, "Warranty"),
                    new FieldListItemMetadata(7, "Credit memo"),
                    new FieldListItemMetadata(8, "Returns"),
                    new FieldListItemMetadata(9, "Payments")
                }
            },
            new FieldMetadata("RmTrx", "DOCNUMBR", "Document number", FieldType.String, 2, true),
            new FieldMetadata("RmTrx", "CUSTNMBR", "Customer ID", FieldType.String, true),
            new FieldMetadata("RM00101", "CUSTNAME", "Customer name", FieldType.String, true),
            new FieldMetadata("RmTrx", "DOCDATE", "Document date", FieldType.Date, true),
            new FieldMetadata("RmTrx", "ORTRXAMT", "Original transaction amount", FieldType.Currency, true),
            new FieldMetadata("RmTrx", "CURTRXAM", "Current transaction amount", FieldType.Currency, true),
            new FieldMetadata("RmTrx", "DocumentStatus", "Document status", FieldType.List, true)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Work"),
                    new FieldListItemMetadata(2, "Open"),
                    new FieldListItemMetadata(3, "History")
                }
            },
            new FieldMetadata("RmTrx", "DUEDATE", "Due date", FieldType.Date, false),
            new FieldMetadata("RmTrx", "DISCDATE", "Discount date", FieldType.Date, false),
            new FieldMetadata("RmTrx", "GLPOSTDT", "GL posting date", FieldType.Date, false),
            new FieldMetadata("RmTrx", "POSTDATE", "Posted date", FieldType.Date, false),
            new FieldMetadata("RmTrx", "BACHNUMB", "Batch number", FieldType.String, false),
            new FieldMetadata("RmTrx", "BCHSOURC", "Batch source", FieldType.String, false),
            new FieldMetadata("RmTrx", "TRXSORCE", "Transaction source", FieldType.String, false),
            new FieldMetadata("RmTrx", "TRXDSCRN", "Description", FieldType.String, false),
            new FieldMetadata("RmTrx", "CSPORNBR", "Customer PO number", FieldType.String, false),
            new FieldMetadata("RmTrx", "SLPRSNID", "Salesperson ID", FieldType.String, false),
            new FieldMetadata("RmTrx", "SLSTERCD", "Sales territory ID", FieldType.String, false),
            new FieldMetadata("RmTrx", "SHIPMTHD", "Shipping method", FieldType.String, false),
            new FieldMetadata("RmTrx", "TAXSCHID", "Tax schedule ID", FieldType.String, false),
            new FieldMetadata("RmTrx", "PYMTRMID", "Payment terms ID", FieldType.String, false),
            new FieldMetadata("RmTrx", "CURNCYID", "Currency ID", FieldType.String, false),
            new FieldMetadata("RmTrx", "SLSAMNT", "Sales amount", FieldType.Currency, false),
            new FieldMetadata("RmTrx", "COSTAMNT", "Cost amount", FieldType.Currency, false),
            new FieldMetadata("RmTrx", "TRDISAMT", "Trade discount amount", FieldType.Currency, false),
            new FieldMetadata("RmTrx", "FRTAMNT", "Freight amount", FieldType.Currency, false),
            new FieldMetadata("RmTrx", "MISCAMNT", "Miscellaneous amount", FieldType.Currency, false),
            new FieldMetadata("RmTrx", "TAXAMNT", "Tax amount", FieldType.Currency, false),
            new FieldMetadata("RmTrx", "CASHAMNT", "Cash amount", FieldType.Currency, false),
            new FieldMetadata("RmTrx", "DISTKNAM", "Discount taken amount", FieldType.Currency, false),
            new FieldMetadata("RmTrx", "WROFAMNT", "Write off amount", FieldType.Currency, false),
            new FieldMetadata("RmTrx", "CHEKNMBR", "Check number", FieldType.String, false),
            new FieldMetadata("RmTrx", "DINVPDOF", "Date paid off", FieldType.Date, false),
            new FieldMetadata("RmTrx", "VOIDSTTS", "Void status", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, "Not voided"),
                    new FieldListItemMetadata(1, "Voided"),
                    new FieldListItemMetadata(2, "NSF check"),
                    new FieldListItemMetadata(3, "Waived finance charge")
                }
            },
            new FieldMetadata("RmTrx", "VOIDDATE", "Void date", FieldType.Date, false),
            new FieldMetadata("RmTrx", "LSTUSRED", "Last user to edit", FieldType.String, false),
            new FieldMetadata("RmTrx", "NOTEINDX", "Note index", FieldType.Number, false)
            {
                DecimalPlaces = 0,
                SummaryMethod = nameof(SummaryMethod.None)
            },
            new FieldMetadata("", "Note", FieldType.Note, false)
            {
                Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = RmTrx.NOTEINDX),'')",
                ScriptLanguage = nameof(ScriptLanguage.SQL)
            }
        };

        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }
}
