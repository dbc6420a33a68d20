/*
 * Describes receivables distribution rows for a query layer. GetTables builds the join chain: a
 * distribution source made from two unioned selects is the root, left-joined to GL00100 for the
 * account and to a document source made from three unioned selects, which in turn joins RM00101
 * for the customer. GetFields lists the columns exposed from those aliases, with labels, types,
 * list values and one SQL-scripted column. GetSplitQueryRestrictions reads the document-date span
 * of the three document tables and cuts it into monthly restrictions on RmTrx.DOCDATE. The aliases
 * "RmDist" and "RmTrx" set in GetTables are the names the fields, the script and the restrictions
 * refer to.
 */
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.ConnectorLib.Filters;
using System.Data.Common;
using System.Text;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Sales;

public static class ReceivablesDistribution
{
    /// <summary>
    /// Each entry after the first names the alias it joins to, and that alias is always added
    /// earlier in the list. RM00101 hangs off RmTrx, not RmDist.
    /// </summary>
    public static List<TableMetadata> GetTables()
    {
        var tables = new List<TableMetadata>();

        // The root source is raw SQL text rather than a table name, exposed under the alias
        // RmDist.
        tables.Add(new TableMetadata(GetDistributionView(), "RmDist"));
        // Key names come in pairs, with the joined table's column first: GL00100.ACTINDX is
        // matched to RmDist.DSTINDX, so a two-column join lists four names.
        tables.Add(new TableMetadata("GL00100", "RmDist", JoinMethod.Left, ["ACTINDX", "DSTINDX"]));
        // A distribution row matches a document only when both type and number agree. The left
        // join keeps distributions whose document is in none of the three tables.
        tables.Add(new TableMetadata(GetDocumentView(), "RmTrx", "RmDist", JoinMethod.Left, ["RMDTYPAL", "RMDTYPAL", "DOCNUMBR", "DOCNUMBR"]));
        // The customer is reached through the document, so a distribution with no matching
        // document also gets no customer name.
        tables.Add(new TableMetadata("RM00101", "RmTrx", JoinMethod.Left, ["CUSTNMBR", "CUSTNMBR"]));

        return tables;
    }

    private static string GetDistributionView()
    {
        StringBuilder sb = new StringBuilder();

        // UNION ALL keeps every row without removing duplicates. It needs both selects to return
        // the same columns in the same order, which is why their column lists mirror each other.
        sb.Append("select * from (" + GetDistributionWorkView() + ") RmDistWork ");
        sb.Append("union all select * from (" + GetDistributionHistoryView() + ") RmDistHist ");

        return sb.ToString();
    }

    private static string GetDistributionWorkView()
    {
        StringBuilder sb = new StringBuilder();

        sb.Append("select RMDTYPAL, DOCNUMBR, DISTTYPE, DEBITAMT, CRDTAMNT, TRXSORCE, ");
        // This column order must stay in step with the history select below. Adding or moving a
        // column here means doing the same there.
        sb.Append("CHANGED, SEQNUMBR, DSTINDX, CURNCYID, CURRNIDX, ORCRDAMT, ORDBTAMT, DistRef ");
        sb.Append("from RM10101");

        return sb.ToString();
    }

    private static string GetDistributionHistoryView()
    {
        StringBuilder sb = new StringBuilder();

        sb.Append("select RMDTYPAL, DOCNUMBR, DISTTYPE, DEBITAMT, CRDTAMNT, TRXSORCE, ");
        // The history table supplies no CHANGED value of its own, so a constant 0 fills that
        // position and keeps the union's columns aligned.
        sb.Append("0 as CHANGED, SEQNUMBR, DSTINDX, CURNCYID, CURRNIDX, ORCRDAMT, ORDBTAMT, DistRef ");
        sb.Append("from RM30301");

        return sb.ToString();
    }

    private static string GetDocumentView()
    {
        StringBuilder sb = new StringBuilder();

        // The DocumentStatus constants 1, 2 and 3 tag each row with the table it came from. They
        // are the values listed for "Document status" in GetFields.
        sb.Append("select * from (" + GetDocumentWorkView() + ") RmTrxWork ");
        sb.Append("union all select * from (" + GetDocumentOpenView() + ") RmTrxOpen ");
        sb.Append("union all select * from (" + GetDocumentHistoryView() + ") RmTrxHist");

        return sb.ToString();
    }

    private static string GetDocumentWorkView()
    {
        StringBuilder sb = new StringBuilder();

        sb.Append("select 1 as DocumentStatus, CUSTNMBR, DOCNUMBR, RMDTYPAL, DOCDATE, ");
        // Work rows carry no posting or void data, so fixed placeholder dates and a void
        // status of 0 fill the columns the open and history selects read from their tables.
        sb.Append("'1900-01-01' as POSTDATE, '1900-01-01' as GLPOSTDT, 0 as VOIDSTTS, '1900-01-01' as VOIDDATE ");
        sb.Append("from RM10301");

        return sb.ToString();
    }

    private static string GetDocumentOpenView()
    {
        StringBuilder sb = new StringBuilder();

        // Open rows read the real posting and void columns that the work select fills with
        // placeholders.
        sb.Append("select 2 as DocumentStatus, CUSTNMBR, DOCNUMBR, RMDTYPAL, DOCDATE, ");
        sb.Append("POSTDATE, GLPOSTDT, VOIDSTTS, VOIDDATE ");
        sb.Append("from RM20101");

        return sb.ToString();
    }

    private static string GetDocumentHistoryView()
    {
        StringBuilder sb = new StringBuilder();

        sb.Append("select 3 as DocumentStatus, CUSTNMBR, DOCNUMBR, RMDTYPAL, DOCDATE, ");
        sb.Append("POSTDATE, GLPOSTDT, VOIDSTTS, VOIDDATE ");
        sb.Append("from RM30101");

        return sb.ToString();
    }

    public static FieldMetadataResponse GetFields()
    {
        // The arguments are alias, column, label and type, plus an optional number and flag that
        // are passed through as given. "Account number" has no table. Its SQL script looks up the
        // first ACTNUMST in GL00105 whose ACTINDX equals RmDist.DSTINDX, trims it, and yields an
        // empty string when there is no match. The script therefore depends on the RmDist alias.
        // The "Not Voided" value 0 matches the VOIDSTTS placeholder of work documents.
        List<FieldMetadata> fields =
        [
            new("RmDist", "RMDTYPAL", "Document type", FieldType.LIST, 1)
            {
                // The stored integer document type is shown through this list. The same column is
                // also half of the join key to the document source.
                ListItems =
                [
                    new(1, "Sales/invoices"),
                    new(2, "Scheduled payments"),
                    new(3, "Debit memos"),
                    new(4, "Finance charges"),
                    new(5, "Service/repairs"),
                    new(6, "Warranty"),
                    new(7, "Credit memo"),
                    new(8, "Returns"),
                    new(9, "Payments")
                ]
            },
            new("RmDist", "DOCNUMBR", "Document number", FieldType.STRING, 2),
            new("", "Account number", FieldType.STRING)
            {
                Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RmDist.DSTINDX),'')",
                ScriptLanguage = nameof(ScriptLanguage.SQL)
            },
            new("GL00100", "ACTDESCR", "Description", FieldType.STRING),
            new("RmDist", "DISTTYPE", "Type", FieldType.LIST)
            {
                ListItems =
                [
                    new(1, "Cash"),
                    new(2, "Terms Taken"),
                    new(3, "Accounts Receivable"),
                    new(4, "Writeoffs"),
                    new(5, "Terms Available"),
                    new(6, "GST"),
                    new(7, "PPS"),
                    new(8, "Other"),
                    new(9, "Sales"),
                    new(10, "Trade"),
                    new(11, "Frieght"),
                    new(12, "Miscellaneous"),
                    new(13, "Taxes"),
                    new(14, "COGS"),
                    new(15, "Inventory"),
                    new(16, "Finance Charges"),
                    new(17, "Returns"),
                    new(18, "Debit Memo"),
                    new(19, "Credit Memo"),
                    new(20, "Service"),
                    new(21, "Warranty Expense"),
                    new(22, "Warranty Sales"),
                    new(23, "Commissions Expense"),
                    new(24, "Commissions Payable"),
                    new(25, "Unit Account"),
                    new(26, "Rounding"),
                    new(27, "Realized Gain"),
                    new(28, "Realized Loss"),
                    new(29, "Unrealized Gain"),
                    new(30, "Unrealized Loss")
                ]
            },
            new("RmDist", "DEBITAMT", "Debit amount", FieldType.MONEY),
            new("RmDist", "CRDTAMNT", "Credit amount", FieldType.MONEY),
            new("RmDist", "TRXSORCE", "Transaction source", FieldType.STRING, false),
            new("RmDist", "CHANGED", "Changed", FieldType.BOOLEAN, false),
            new("RmDist", "SEQNUMBR", "Sequence number", FieldType.INTEGER, 3, false),
            new("RmDist", "DSTINDX", "Account index", FieldType.INTEGER, false)
            {
                DecimalPlaces = 0,
                SummaryMethod = nameof(SummaryMethod.NONE)
            },
            new("RmDist", "CURNCYID", "Currency ID", FieldType.STRING, false),
            new("RmDist", "CURRNIDX", "Currency index", FieldType.DECIMAL, false)
            {
                SummaryMethod = nameof(SummaryMethod.NONE)
            },
            new("RmDist", "ORCRDAMT", "Originating credit amount", FieldType.MONEY, false),
            new("RmDist", "ORDBTAMT", "Originating debit amount", FieldType.MONEY, false),
            new("RmDist", "DistRef", "Distribution reference", FieldType.STRING, false),
            new("GL00100", "ACTALIAS", "Account alias", FieldType.STRING, false),
            new("RmTrx", "DocumentStatus", "Document status", FieldType.LIST, false)
            {
                ListItems =
                [
                    new(1, "Work"),
                    new(2, "Open"),
                    new(3, "History")
                ]
            },
            new("RmTrx", "CUSTNMBR", "Customer ID", FieldType.STRING, false),
            new("RmTrx", "DOCDATE", "Document date", FieldType.DATE, false),
            new("RmTrx", "POSTDATE", "Posted date", FieldType.DATE, false),
            new("RmTrx", "GLPOSTDT", "GL posting date", FieldType.DATE, false),
            new("RmTrx", "VOIDSTTS", "Void status", FieldType.LIST, false)
            {
                ListItems =
                [
                    new(0, "Not Voided"),
                    new(1, "Voided"),
                    new(2, "NSF check"),
                    new(3, "Waived finance charge")
                ]
            },
            new("RmTrx", "VOIDDATE", "Void date", FieldType.DATE, false),
            new("RM00101", "CUSTNAME", "Customer name", FieldType.STRING, false)
        ];

        return new() { Fields = fields };
    }

    /// <summary>
    /// All three document tables are queried in turn on the same connection, so the date span
    /// covers work, open and history documents together.
    /// </summary>
    public static async Task<List<QueryRestrictionModel>?> GetSplitQueryRestrictions(DbConnection db)
    {
        var workStartEnd = await QueryHelper.GetStartEndDates(db, "RM10301", "DOCDATE");
        var openStartEnd = await QueryHelper.GetStartEndDates(db, "RM20101", "DOCDATE");
        var historyStartEnd = await QueryHelper.GetStartEndDates(db, "RM30101", "DOCDATE");

        // Each helper result may be null, hence the null-conditional reads. The earliest start and
        // the latest end are taken across tables. For example, if open documents run March to June
        // and history runs January to April, the span is January to June.
        var startDate = DateRangeHelper.GetMinDate(workStartEnd?.Item1, openStartEnd?.Item1, historyStartEnd?.Item1);
        var endDate = DateRangeHelper.GetMaxDate(workStartEnd?.Item2, openStartEnd?.Item2, historyStartEnd?.Item2);

        // With no usable bound, null is returned instead of a list, so callers must handle null as
        // well as a list of restrictions.
        if (!startDate.HasValue || !endDate.HasValue)
        {
            return null;
        }

        // The restrictions name the document alias and its DOCDATE, because distribution rows
        // carry no date column of their own.
        return SplitRestrictionHelper.GetMonthRestrictions(startDate.Value, endDate.Value, "DOCDATE", "RmTrx");
    }
}
