/*
 * Describes a project accounting billing data source to a query layer: which tables to read, which
 * fields they expose, and how to split a large read by month. GetTables returns SQL that stacks
 * three billing tables (PA13100, PA23100, PA33100) into one derived table named paBilling, plus a
 * left join to RM00101 on CUSTNMBR. GetFields lists that table's columns and the joined customer
 * name, so its column names must stay in step with the three select builders.
 * GetSplitQueryRestrictions turns the PADOCDT span of the three tables into monthly restrictions
 * keyed to paBilling. The class holds no state; each call builds its result anew.
 */
using System.Text;
using lanleRa.ConnectorLib.Filters;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.ProjectAccounting;

/// <summary>
/// Project Accounting module
/// </summary>
public static class PaBilling
{
    /// <summary>
    /// Gets the name for a field or the EPP profile data string field
    /// </summary>
    /// <param name="fieldNumber"></param>
    /// <returns></returns>
    public static Tuple<string, string> GetFieldName(int fieldNumber)
    {
        // Every field number yields null here, including numbers that match a column in GetFields,
        // so a caller must check for null before reading Item1 or Item2 of the tuple.
        return null;
    }

    /// <summary>
    /// Gets a list of tables joined to the base table
    /// </summary>
    /// <returns></returns>
    public static List<TableMetadata> GetTables()
    {
        // The first entry supplies the whole billing SQL as a table source and gives it the alias
        // paBilling, which is the table name that every paBilling field in GetFields and the split
        // restriction keys refer to. The second entry left joins RM00101 to that alias on
        // CUSTNMBR, so a billing row whose customer number has no match in RM00101 is still
        // returned, with null customer columns such as CUSTNAME.
        List<TableMetadata> tables = new List<TableMetadata>();

        // Billing view
        tables.Add(new TableMetadata(GetBillingView(), "paBilling"));

        // Customer Master
        tables.Add(new TableMetadata("RM00101", "paBilling", JoinMethod.Left, "CUSTNMBR", "CUSTNMBR"));

        // The list always holds exactly two entries: the stacked billing view and the customer
        // join.
        return tables;
    }

    /// <summary>
    /// Gets the Billing view
    /// </summary>
    /// <returns></returns>
    private static string GetBillingView()
    {
        // The view is assembled from the three builders each time it is called; none of them take
        // input, so the resulting SQL text is the same on every call and carries no parameters.
        StringBuilder sb = new StringBuilder();

        // The three selects are stacked with UNION ALL, so each must return the same columns in
        // the same order, and a column added to one builder must be added to all three at the same
        // position. UNION ALL keeps every row and skips duplicate removal, so a document that
        // exists in more than one table appears once per table.
        sb.Append("select * from (" + GetBillingWorkView() + ") paBillingWork ");
        // Each branch wraps its select in parentheses and names it, because a derived table in a
        // FROM clause needs an alias. These inner aliases are local to their own branch and are
        // not visible outside the union; the name the rest of the code uses is paBilling, given in
        // GetTables.
        sb.Append("union all select * from (" + GetBillingOpenView() + ") paBillingHistory ");
        // This last branch has no trailing space, which is fine because nothing is appended after
        // it here; the caller embeds the finished string as a table source.
        sb.Append("union all select * from (" + GetBillingHistoryView() + ") paBillingHistory");

        // The string is returned whole; GetTables wraps it in TableMetadata rather than running
        // it, so it is never executed from this method.
        return sb.ToString();
    }

    /// <summary>
    /// Gets records from PA13100
    /// </summary>
    private static string GetBillingWorkView()
    {
        // The fragments below are appended with no separator between them, so the select list only
        // parses because each fragment ends in a comma and a space and the next begins with a
        // column name.
        StringBuilder sb = new StringBuilder();
        // The literal Status column marks which table a row came from. The values 0, 1 and 2 must
        // stay in step with the Status list items in GetFields (Work, Open, History).
        sb.Append("select 0 as Status, PABILLTRXT, PADocnumber20, PADOCDT, CUSTNMBR, CSTPONBR, DOCAMNT, PAPD, BACHNUMB, BCHSOURC, TRXSORCE, ");
        // Column order in this list sets the order of the union's result columns. UNION ALL
        // matches columns by position, not name, so swapping two columns in one builder only would
        // put one column's values under another column's name, or fail if their types clash.
        sb.Append("PAuserid, LSTEDTDT, LSTUSRED, PAREFNO, PRBTADCD, PYMTRMID, PABILLFORMAT, PACOMM, CURNCYID, PAUD1, PAUD2, ");
        sb.Append("CASHAMNT, CBKIDCSH, CASHdate, DCNUMCSH, CHEKAMNT, CBKIDCHK, CHEKNMBR, CHEKdate, DCNUMCHK, CRCRDAMT, CRCRDNAM, ");
        sb.Append("RCTNCCRD, CRCARDDT, DCNUMCRD, DISCAMNT, DISAVAMT, DISCdate, DISTKNAM, DISCRTND, PABillingAmount, TRDISAMT, ");
        sb.Append("PA_Freight_Amount, PA_Misc_Amount, FRTTXAMT, MSCTXAMT, PATOTTAX, PABACKBILL, BKTFRTAM, BKTMSCAM, DUEdate, ");
        // The missing space after the comma here is valid SQL; the comma alone separates the two
        // column names.
        sb.Append("APPLDAMT, PALastDateApplied,SLPRSNID, SALSTERR, TAXSCHID, COMDLRAM, CUTOFDAT, SHIPMTHD, MSCSCHID, FRTSCHID, ");
        sb.Append("PARetentionFeeAmount, PARetainer_Fee_Amount, PAtotbillings, PAlastprtby, PAlastprtdate, ORCASAMT, ORCHKAMT, ");
        // The OR columns listed here are labelled as Originating amounts in GetFields; each must
        // keep the same position in all three builders for the union to line up.
        sb.Append("ORCCDAMT, ORDDLRAT, ORDAVAMT, ORTDISAM, ORFRTTAX, ORMSCTAX, ORBKTFRT, ORBKTMSC, ORDOCAMT, ORAPPAMT, ORCOMAMT, ");
        sb.Append("PAOrigBillAmount, PAOrigFreightAmt, PAOrigMiscAmt, PAOrigTotalTaxAmt, PAOrigBackoutBillAmt, PAOrigRetentionFeeAmt, ");
        sb.Append("PAOrigRetainerFeeAmt, PAOrigTotalBilings, PAOrigDiscTakenAmt, PAOrigDiscRetAmt, RATETPID, EXGTBLID, XCHGRATE, ");
        // This fragment closes the select list and carries the FROM clause, so any new column must
        // be added before FROM, with a trailing comma on the column that precedes it.
        sb.Append("EXCHDATE, MISCTXBL, FRGTTXBL, DSCPCTAM from PA13100");
        // The result is a complete SELECT with no WHERE clause, so every row of PA13100 is
        // returned; filtering is left to whatever query wraps the view.
        return sb.ToString();
    }

    /// <summary>
    /// Gets records from PA23100
    /// </summary>
    private static string GetBillingOpenView()
    {
        // The text below is built the same way as in GetBillingWorkView, fragment by fragment with
        // no separator, so every fragment but the last must end in a comma and a space.
        StringBuilder sb = new StringBuilder();
        // Status 1 marks rows from PA23100. The column list must match the other two builders
        // exactly, because they are combined with UNION ALL.
        sb.Append("select 1 as Status, PABILLTRXT, PADocnumber20, PADOCDT, CUSTNMBR, CSTPONBR, DOCAMNT, PAPD, BACHNUMB, BCHSOURC, TRXSORCE, ");
        sb.Append("PAuserid, LSTEDTDT, LSTUSRED, PAREFNO, PRBTADCD, PYMTRMID, PABILLFORMAT, PACOMM, CURNCYID, PAUD1, PAUD2, ");
        sb.Append("CASHAMNT, CBKIDCSH, CASHdate, DCNUMCSH, CHEKAMNT, CBKIDCHK, CHEKNMBR, CHEKdate, DCNUMCHK, CRCRDAMT, CRCRDNAM, ");
        sb.Append("RCTNCCRD, CRCARDDT, DCNUMCRD, DISCAMNT, DISAVAMT, DISCdate, DISTKNAM, DISCRTND, PABillingAmount, TRDISAMT, ");
        sb.Append("PA_Freight_Amount, PA_Misc_Amount, FRTTXAMT, MSCTXAMT, PATOTTAX, PABACKBILL, BKTFRTAM, BKTMSCAM, DUEdate, ");
        sb.Append("APPLDAMT, PALastDateApplied,SLPRSNID, SALSTERR, TAXSCHID, COMDLRAM, CUTOFDAT, SHIPMTHD, MSCSCHID, FRTSCHID, ");
        sb.Append("PARetentionFeeAmount, PARetainer_Fee_Amount, PAtotbillings, PAlastprtby, PAlastprtdate, ORCASAMT, ORCHKAMT, ");
        sb.Append("ORCCDAMT, ORDDLRAT, ORDAVAMT, ORTDISAM, ORFRTTAX, ORMSCTAX, ORBKTFRT, ORBKTMSC, ORDOCAMT, ORAPPAMT, ORCOMAMT, ");
        sb.Append("PAOrigBillAmount, PAOrigFreightAmt, PAOrigMiscAmt, PAOrigTotalTaxAmt, PAOrigBackoutBillAmt, PAOrigRetentionFeeAmt, ");
        sb.Append("PAOrigRetainerFeeAmt, PAOrigTotalBilings, PAOrigDiscTakenAmt, PAOrigDiscRetAmt, RATETPID, EXGTBLID, XCHGRATE, ");
        // Besides the Status literal, this line is the only place the builder differs from the
        // other two: it names PA23100 as the source table.
        sb.Append("EXCHDATE, MISCTXBL, FRGTTXBL, DSCPCTAM from PA23100");
        // Like the other builders, the returned SELECT has no filter and returns every row of
        // PA23100.
        return sb.ToString();
    }

    /// <summary>
    /// Gets records from PA33100
    /// </summary>
    private static string GetBillingHistoryView()
    {
        // Built fragment by fragment like the two builders above; a column added there has to be
        // added here at the same position.
        StringBuilder sb = new StringBuilder();
        // Status 2 marks rows from PA33100. The column list must match the other two builders
        // exactly, because they are combined with UNION ALL.
        sb.Append("select 2 as Status, PABILLTRXT, PADocnumber20, PADOCDT, CUSTNMBR, CSTPONBR, DOCAMNT, PAPD, BACHNUMB, BCHSOURC, TRXSORCE, ");
        sb.Append("PAuserid, LSTEDTDT, LSTUSRED, PAREFNO, PRBTADCD, PYMTRMID, PABILLFORMAT, PACOMM, CURNCYID, PAUD1, PAUD2, ");
        sb.Append("CASHAMNT, CBKIDCSH, CASHdate, DCNUMCSH, CHEKAMNT, CBKIDCHK, CHEKNMBR, CHEKdate, DCNUMCHK, CRCRDAMT, CRCRDNAM, ");
        sb.Append("RCTNCCRD, CRCARDDT, DCNUMCRD, DISCAMNT, DISAVAMT, DISCdate, DISTKNAM, DISCRTND, PABillingAmount, TRDISAMT, ");
        sb.Append("PA_Freight_Amount, PA_Misc_Amount, FRTTXAMT, MSCTXAMT, PATOTTAX, PABACKBILL, BKTFRTAM, BKTMSCAM, DUEdate, ");
        sb.Append("APPLDAMT, PALastDateApplied,SLPRSNID, SALSTERR, TAXSCHID, COMDLRAM, CUTOFDAT, SHIPMTHD, MSCSCHID, FRTSCHID, ");
        sb.Append("PARetentionFeeAmount, PARetainer_Fee_Amount, PAtotbillings, PAlastprtby, PAlastprtdate, ORCASAMT, ORCHKAMT, ");
        sb.Append("ORCCDAMT, ORDDLRAT, ORDAVAMT, ORTDISAM, ORFRTTAX, ORMSCTAX, ORBKTFRT, ORBKTMSC, ORDOCAMT, ORAPPAMT, ORCOMAMT, ");
        sb.Append("PAOrigBillAmount, PAOrigFreightAmt, PAOrigMiscAmt, PAOrigTotalTaxAmt, PAOrigBackoutBillAmt, PAOrigRetentionFeeAmt, ");
        sb.Append("PAOrigRetainerFeeAmt, PAOrigTotalBilings, PAOrigDiscTakenAmt, PAOrigDiscRetAmt, RATETPID, EXGTBLID, XCHGRATE, ");
        // The only other difference from the sibling builders is the source table, PA33100, named
        // in the FROM clause here.
        sb.Append("EXCHDATE, MISCTXBL, FRGTTXBL, DSCPCTAM from PA33100");
        // The returned SELECT has no filter and returns every row of PA33100.
        return sb.ToString();
    }

    /// <summary>
    /// Gets a list of fields
    /// </summary>
    /// <returns></returns>
    public static FieldMetadataResponse GetFields()
    {
        // Each field's table and column must exist in the combined view or in RM00101. The column
        // names here must match the select lists in the three view builders.
        List<FieldMetadata> fields = new List<FieldMetadata>
        {
            new FieldMetadata("paBilling", "PABILLTRXT", "Biller transaction type", FieldType.List, 1, true)
            {
                // The list maps stored PABILLTRXT numbers to display labels; for example, a row
                // holding 2 is shown as TM Return.
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Invoice"),
                    new FieldListItemMetadata(2, "TM Return"),
                }
            },
            new FieldMetadata("paBilling", "PADocnumber20", "Document number", FieldType.Text, 2, true),
            new FieldMetadata("paBilling", "PADOCDT", "Document date", FieldType.DateTime, true),
            new FieldMetadata("paBilling", "CUSTNMBR", "Customer ID", FieldType.Text, true),
            new FieldMetadata("paBilling", "CSTPONBR", "Customer PO number", FieldType.Text, true),
            new FieldMetadata("paBilling", "DOCAMNT", "Document amount", FieldType.Number, true),
            new FieldMetadata("paBilling", "PAPD", "Post date", FieldType.DateTime, false),
            new FieldMetadata("paBilling", "BACHNUMB", "Batch number", FieldType.Text, false),
            new FieldMetadata("paBilling", "BCHSOURC", "Batch source", FieldType.Text, false),
            new FieldMetadata("paBilling", "TRXSORCE", "TRX source", FieldType.Text, false),
            new FieldMetadata("paBilling", "PAuserid", "User ID", FieldType.Text, false),
            new FieldMetadata("paBilling", "LSTEDTDT", "Last edit date", FieldType.DateTime, false),
            new FieldMetadata("paBilling", "LSTUSRED", "Last user to edit", FieldType.Text, false),
            new FieldMetadata("paBilling", "PAREFNO", "Reference document number", FieldType.Text, false),
            new FieldMetadata("paBilling", "PRBTADCD", "Primary bill to address code", FieldType.Text, false),
            new FieldMetadata("paBilling", "PYMTRMID", "Payment terms ID", FieldType.Text, false),
            new FieldMetadata("paBilling", "PABILLFORMAT", "Bill format", FieldType.Text, false),
            new FieldMetadata("paBilling", "PACOMM", "Comment", FieldType.Text, false),
            new FieldMetadata("paBilling", "CURNCYID", "Currency ID", FieldType.Text, false),
            new FieldMetadata("paBilling", "PAUD1", "User defined 1", FieldType.Text, false),
            new FieldMetadata("paBilling", "PAUD2", "User defined 2", FieldType.Text, false),
            new FieldMetadata("paBilling", "CASHAMNT", "Cash amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "CBKIDCSH", "Checkbook ID - cash", FieldType.Text, false),
            new FieldMetadata("paBilling", "CASHDATE", "Cash date", FieldType.DateTime, false),
            new FieldMetadata("paBilling", "DCNUMCSH", "Document number - cash", FieldType.Text, false),
            new FieldMetadata("paBilling", "CHEKAMNT", "Check amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "CBKIDCHK", "Checkbook ID - check", FieldType.Text, false),
            new FieldMetadata("paBilling", "CHEKNMBR", "Check number", FieldType.Text, false),
            new FieldMetadata("paBilling", "CHEKDATE", "Check date", FieldType.DateTime, false),
            new FieldMetadata("paBilling", "DCNUMCHK", "Document number - check", FieldType.Text, false),
            new FieldMetadata("paBilling", "CRCRDAMT", "Credit card amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "CRCRDNAM", "Credit card name", FieldType.Text, false),
            new FieldMetadata("paBilling", "RCTNCCRD", "Receipt number - credit card", FieldType.Text, false),
            new FieldMetadata("paBilling", "CRCARDDT", "Credit card date", FieldType.DateTime, false),
            new FieldMetadata("paBilling", "DCNUMCRD", "Document number - credit card", FieldType.Text, false),
            new FieldMetadata("paBilling", "DISCAMNT", "Discount amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "DISAVAMT", "Discount available amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "DISCDATE", "Discount date", FieldType.DateTime, false),
            new FieldMetadata("paBilling", "DISTKNAM", "Discount taken amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "DISCRTND", "Discount returned", FieldType.Number, false),
            new FieldMetadata("paBilling", "PABillingAmount", "Billing amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "TRDISAMT", "Trade discount amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "PA_Freight_Amount", "Freight amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "PA_Misc_Amount", "Misc amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "FRTTXAMT", "Freight tax amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "MSCTXAMT", "Misc tax amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "PATOTTAX", "Total tax", FieldType.Number, false),
            new FieldMetadata("paBilling", "PABACKBILL", "Backout bill amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "BKTFRTAM", "Backout freight amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "BKTMSCAM", "Backout misc amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "DUEDATE", "Due date", FieldType.DateTime, false),
            new FieldMetadata("paBilling", "APPLDAMT", "Applied amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "PALastDateApplied", "Last date applied", FieldType.DateTime, false),
            new FieldMetadata("paBilling", "SLPRSNID", "Salesperson ID", FieldType.Text, false),
            new FieldMetadata("paBilling", "SALSTERR", "Sales territory", FieldType.Text, false),
            new FieldMetadata("paBilling", "TAXSCHID", "Tax schedule ID", FieldType.Text, false),
            new FieldMetadata("paBilling", "COMDLRAM", "Commission amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "CUTOFDAT", "Cutoff date", FieldType.DateTime, false),
            new FieldMetadata("paBilling", "SHIPMTHD", "Shipping method", FieldType.Text, false),
            new FieldMetadata("paBilling", "MSCSCHID", "Misc schedule ID", FieldType.Text, false),
            new FieldMetadata("paBilling", "FRTSCHID", "Freight schedule ID", FieldType.Text, false),
            new FieldMetadata("paBilling", "PARetentionFeeAmount", "Retention fee amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "PARetainer_Fee_Amount", "Retainer fee amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "PAtotbillings", "Total billings", FieldType.Number, false),
            new FieldMetadata("paBilling", "PAlastprtby", "Last printed by", FieldType.Text, false),
            new FieldMetadata("paBilling", "PAlastprtdate", "Last printed date", FieldType.DateTime, false),
            new FieldMetadata("paBilling", "ORCASAMT", "Originating cash amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "ORCHKAMT", "Originating check amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "ORCCDAMT", "Originating credit card amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "ORDDLRAT", "Originating discount amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "ORDAVAMT", "Originating discount available amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "ORTDISAM", "Originating trade discount amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "ORFRTTAX", "Originating freight tax amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "ORMSCTAX", "Originating misc tax amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "ORBKTFRT", "Originating backout freight amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "ORBKTMSC", "Originating backout misc amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "ORDOCAMT", "Originating document amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "ORAPPAMT", "Originating applied amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "ORCOMAMT", "Originating commission amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "PAOrigBillAmount", "Originating billing amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "PAOrigFreightAmt", "Originating freight amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "PAOrigMiscAmt", "Originating misc amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "PAOrigTotalTaxAmt", "Originating total tax", FieldType.Number, false),
            new FieldMetadata("paBilling", "PAOrigBackoutBillAmt", "Originating backout bill amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "PAOrigRetentionFeeAmt", "Originating retention fee amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "PAOrigRetainerFeeAmt", "Originating retainer fee amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "PAOrigTotalBilings", "Originating total billings", FieldType.Number, false),
            new FieldMetadata("paBilling", "PAOrigDiscTakenAmt", "Originating discount taken amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "PAOrigDiscRetAmt", "Originating discount returned amount", FieldType.Number, false),
            new FieldMetadata("paBilling", "RATETPID", "Rate type ID", FieldType.Text, false),
            new FieldMetadata("paBilling", "EXGTBLID", "Exchange table ID", FieldType.Text, false),
            new FieldMetadata("paBilling", "XCHGRATE", "Exchange rate", FieldType.Rate, false)
            {
                DecimalPlaces = 5,
                SummaryMethod = SummaryMethod.None.ToString()
            },
            new FieldMetadata("paBilling", "EXCHDATE", "Exchange date", FieldType.DateTime, false),
            new FieldMetadata("RM00101", "CUSTNAME", "Customer name", FieldType.Text, false),
            new FieldMetadata("paBilling", "MISCTXBL", "Misc taxable", FieldType.List, false)
            {
                // PA_MiscTaxTable_1
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Taxable"),
                    new FieldListItemMetadata(2, "Nontaxable"),
                    new FieldListItemMetadata(3, "Base on customers"),
                }
            },
            new FieldMetadata("paBilling", "FRGTTXBL", "Freight taxable", FieldType.List, false)
            {
                // PA_TaxFreight_8
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Taxable"),
                    new FieldListItemMetadata(2, "Nontaxable"),
                    new FieldListItemMetadata(3, "Base on customers"),
                }
            },
            new FieldMetadata("", "Discount percent", FieldType.Calculated, false) { Script = "paBilling.DSCPCTAM / 10000.0", ScriptLanguage = ScriptLanguage.CSharp.ToString() },
            new FieldMetadata("paBilling", "Status", "Status", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, "Work"),
                    new FieldListItemMetadata(1, "Open"),
                    new FieldListItemMetadata(2, "History"),
                }
            },
        };

        // The Discount percent entry has an empty table name because its value comes from its
        // script, which divides paBilling.DSCPCTAM by 10000.0. The .0 makes the division
        // fractional, so a stored 250 yields 0.025 rather than the 0 that integer division would
        // give. XCHGRATE is shown with five decimal places and has no summary method, so its
        // values are not totalled in summaries. CUSTNAME is the only field read from RM00101, so
        // it depends on the left join from GetTables.
        return new FieldMetadataResponse { Fields = fields };
    }

    /// <summary>
    /// Returns monthly restrictions on PADOCDT that cover every billing date across all three
    /// tables, or null when no table yields a date range.
    /// </summary>
    public static async Task<List<QueryRestrictionModel>?> GetSplitQueryRestrictions(System.Data.Common.DbConnection db)
    {
        // Ignore empty tables
        var workStartEnd = await QueryHelper.GetStartEndDates(db, "PA13100", "PADOCDT");
        // Each call is awaited before the next starts, so the three date lookups run one after
        // another on the same connection.
        var openStartEnd = await QueryHelper.GetStartEndDates(db, "PA23100", "PADOCDT");
        // When a table yields no dates, its result is null; the ?.Item1 and ?.Item2 reads below
        // then pass null to GetMinDate and GetMaxDate instead of throwing.
        var historyStartEnd = await QueryHelper.GetStartEndDates(db, "PA33100", "PADOCDT");

        // The earliest start among the three tables becomes the lower bound. For example, if the
        // work table starts in month 3, the open table in month 1 and the history table is empty,
        // the split starts in month 1.
        DateTime? minest = DateRangeHelper.GetMinDate(workStartEnd?.Item1, openStartEnd?.Item1, historyStartEnd?.Item1);
        // The latest end among the three tables becomes the upper bound, so the monthly ranges
        // cover rows from every table in the union.
        DateTime? minend = DateRangeHelper.GetMaxDate(workStartEnd?.Item2, openStartEnd?.Item2, historyStartEnd?.Item2);

        // A missing bound means no date was found. Returning null tells the caller to run the
        // query unsplit.
        if (!minest.HasValue || !minend.HasValue)
            return null; // don't split, probably no records in the tables

        // The field name and table name must match the view alias and the date column so that the
        // generated parameters apply to the combined view rather than to a single table.
        return SplitRestrictionHelper.GetMonthRestrictions(minest.Value, minend.Value, fieldName: "PADOCDT", tableNameForParamKeys: "paBilling");
    }
}
