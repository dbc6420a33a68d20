/*
 * Describes a reporting endpoint over miscellaneous log lines, with no state held between calls.
 * GetTables returns a base view that unions the work and history line tables with a 0/1 Status
 * column. It inner-joins a header view built the same way on PAMISCLDOCNO and left-joins three
 * lookup tables by their raw table names. GetFields labels and types columns of those same table
 * names and adds SQL script fields that look up note text and account numbers. GetForms adds a
 * note-editing form, and GetSplitQueryRestrictions reads the header date bounds from the database
 * to cut queries into monthly PADOCDT ranges.
 */
using lanleRa.ConnectorLib.Filters;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;
using System.Text;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.ProjectAccounting;

/// <summary>
/// Provides table metadata, view definitions, field metadata, forms, and query
/// restrictions for the Project Accounting Miscellaneous Log Line endpoint.
/// </summary>
public static class PaMiscLogLine
{
    /// <summary>
    /// Returns the list of tables (base tables and joined tables) exposed by this endpoint.
    /// </summary>
    /// <returns>Ordered list of <see cref="TableMetadata"/> entries defining the data source for this endpoint.</returns>
    public static List<TableMetadata> GetTables()
    {
        // The base entry is added first, and every later entry names TableNames.paMiscLogLine as
        // the table it joins to. Each call builds a new list, so a caller that changes the result
        // doesn't affect other callers.
        var items = new List<TableMetadata>();

        // Only this entry has no parent or join arguments. Its SQL is the union of the work and
        // history line queries. The script fields in GetFields refer to line columns as
        // paMiscLogLine.<column>, so they resolve against this entry only if
        // TableNames.paMiscLogLine holds that text.
        items.Add(new TableMetadata(GetMiscLogLineView(), TableNames.paMiscLogLine));
        // The header is itself a union view and is joined inner on PAMISCLDOCNO, which has the
        // same column name on both sides. A line whose document number has no header row in either
        // header table is dropped from results. A number present in both header tables would match
        // each line twice.
        items.Add(new TableMetadata(GetMiscLogView(), TableNames.paMiscLog, TableNames.paMiscLogLine, JoinMethod.Inner, new string[] { "PAMISCLDOCNO", "PAMISCLDOCNO" }));
        // Lookup tables are joined left, so line rows stay even when no matching record exists,
        // and the joined columns then come back null. The literal "PA00801" is also the table name
        // that GetFields uses for its miscellaneous name and user-defined fields, so both places
        // must change together.
        items.Add(new TableMetadata("PA00801", TableNames.paMiscLogLine, JoinMethod.Left, new string[] { "PSMISCID", "PSMISCID" }));
        // "PA01201" supplies the project fields in GetFields (customer, name, type, status,
        // user-defined), keyed on the line's PAPROJNUMBER.
        items.Add(new TableMetadata("PA01201", TableNames.paMiscLogLine, JoinMethod.Left, new string[] { "PAPROJNUMBER", "PAPROJNUMBER" }));
        // "PA01001" supplies the cost category name and user-defined fields in GetFields, keyed on
        // the line's PACOSTCATID.
        items.Add(new TableMetadata("PA01001", TableNames.paMiscLogLine, JoinMethod.Left, new string[] { "PACOSTCATID", "PACOSTCATID" }));

        // The list holds five entries: the base view, the header view and three lookups.
        return items;
    }

    /// <summary>
    /// Builds the combined work and history SQL view for miscellaneous log line data.
    /// </summary>
    /// <returns>SQL view definition combining open (work) and closed (history) misc log line rows.</returns>
    private static string GetMiscLogLineView()
    {
        // The two sub-queries come from GetMiscLogLineWorkView and GetMiscLogLineHistoryView and
        // are only wrapped here, so any column change belongs in those two methods.
        StringBuilder sb = new();

        // SQL Server requires an alias on a derived table, hence paMiscLogLineWork. The trailing
        // space keeps the alias apart from the "union all" that the next append adds.
        sb.Append("select * from (" + GetMiscLogLineWorkView() + ") paMiscLogLineWork ");
        // Union all matches columns by position and keeps every row, with no duplicate removal.
        // Both inner selects must therefore list the same number of columns in the same order. The
        // result reads "select * from (select 0 as Status, … from PA10201) paMiscLogLineWork union
        // all select * from (select 1 as Status, … from PA30301) paMiscLogLineHistory".
        sb.Append("union all select * from (" + GetMiscLogLineHistoryView() + ") paMiscLogLineHistory");

        // The returned text is a complete select statement that TableMetadata receives in place of
        // a table name.
        return sb.ToString();
    }

    /// <summary>
    /// Builds the SQL query for the working misc log line table (PA10201).
    /// </summary>
    /// <returns>SQL query string for miscellaneous log line work rows.</returns>
    private static string GetMiscLogLineWorkView()
    {
        // The select list here must stay identical, column for column, to
        // GetMiscLogLineHistoryView. Only the Status literal and the source table differ.
        StringBuilder sb = new();

        // Status is a literal 0 placed first so that it lines up with the literal 1 in the history
        // select. GetFields maps 0 to "Work" and 1 to "History", which lets callers filter or
        // group by where a line is stored.
        sb.Append("select 0 as Status, PSMISCLTRXTYPE, PAMISCLDOCNO, PAREFNO, PSMISCID, PADT, PAPROJNUMBER, PACOSTCATID, PAQtyQ, PABase_Qty, ");
        sb.Append("PAUnit_of_Measure, UOMSCHDL, PAROUNDAMT, PAUNITCOST, ORUNTCST, PABase_Unit_Cost, PAORGBSUNITCST, PAEXTCOST, OREXTCST, PATOTCST, ");
        sb.Append("PAORIGTOTCOST, PAOverhead_Amount, PABaseOvhdCost, PAORIGOVHDAMT, PAORIGBASEOVRHCST, PAOverheaPercentage, PATOTALOVERH, PAORIGTOTOVRHD, ");
        sb.Append("PABILRATE, PAORIGBILLRATE, PA_Base_Billing_Rate, PAORIGBSBILLRTE, PAMARKPERCENT, PAACREV, PAORIACCRREV, PASTD_Qty, PANC_Qty, ");
        sb.Append("PANB_Qty, LNITMSEQ, PAReference_Line_Seq_N, PAbillnoteidx, PAbllngtype, PACONTNUMBER, PAProfitType, PAProfitPercent, ");
        sb.Append("PAProfitAmount, PAORIGPROFAMT, PATotalProfit, PAORIGTOTPROF, PAexptdate, PAApproved_Quantity, PAAPPROVBILLRATE, PAAPPROVMKUPPCT, ");
        sb.Append("PAApproved_Billing_Amou, PABilledProfitPercentage, PA_Billed_Profit_Amount_, PABilled_Amount, PABilledTax, PABilled_Misc, ");
        sb.Append("PABilled_Freight, PABilled_Discount, PAWrite_UpDown_Amount, PAWrite_UpDown_Percenta, PAApprover_ID, PABilled_QtyN, PAApprover_Type, ");
        sb.Append("PAPartial_Bill, PABilling_StatusN, PACGBWIPIDX, PAUnbilled_AR_Idx, PACogs_Idx, PAContra_Account_IDX, PAOverhead_IDX, ");
        sb.Append("PAUnbilled_Proj_Rev_Idx, RNDDIFF, PACHGORDNO, PACBADDFRMFLY, PAMCCURNCYID, PA_MC_Billing_Rate, PA_MC_Base_Billing_Rate, ");
        sb.Append("PA_MC_Accrued_Revenue, CURRNIDX, RATETPID, EXGTBLID, XCHGRATE, EXCHDATE, TIME1, RATECALC, DENXRATE, MCTRXSTT, Correcting_Trx_Type, ");
        // The trailing space after the last column keeps it from running into "from" on the next
        // append.
        sb.Append("PAORIGINLDOCNUM, PAORIGLINEIMSEQ ");
        // Open (work) line rows come from PA10201.
        sb.Append("from PA10201");

        return sb.ToString();
    }

    /// <summary>
    /// Builds the SQL query for the misc log line history table (PA30301).
    /// </summary>
    /// <returns>SQL query string for miscellaneous log line history rows.</returns>
    private static string GetMiscLogLineHistoryView()
    {
        // Adding or reordering a column here without the same change in GetMiscLogLineWorkView
        // breaks the union, because the two selects would no longer align by position.
        StringBuilder sb = new();

        // Status is the literal 1, the "History" entry in GetFields, and it stays first to match
        // the work select.
        sb.Append("select 1 as Status, PSMISCLTRXTYPE, PAMISCLDOCNO, PAREFNO, PSMISCID, PADT, PAPROJNUMBER, PACOSTCATID, PAQtyQ, PABase_Qty, ");
        sb.Append("PAUnit_of_Measure, UOMSCHDL, PAROUNDAMT, PAUNITCOST, ORUNTCST, PABase_Unit_Cost, PAORGBSUNITCST, PAEXTCOST, OREXTCST, PATOTCST, ");
        sb.Append("PAORIGTOTCOST, PAOverhead_Amount, PABaseOvhdCost, PAORIGOVHDAMT, PAORIGBASEOVRHCST, PAOverheaPercentage, PATOTALOVERH, PAORIGTOTOVRHD, ");
        sb.Append("PABILRATE, PAORIGBILLRATE, PA_Base_Billing_Rate, PAORIGBSBILLRTE, PAMARKPERCENT, PAACREV, PAORIACCRREV, PASTD_Qty, PANC_Qty, ");
        sb.Append("PANB_Qty, LNITMSEQ, PAReference_Line_Seq_N, PAbillnoteidx, PAbllngtype, PACONTNUMBER, PAProfitType, PAProfitPercent, ");
        sb.Append("PAProfitAmount, PAORIGPROFAMT, PATotalProfit, PAORIGTOTPROF, PAexptdate, PAApproved_Quantity, PAAPPROVBILLRATE, PAAPPROVMKUPPCT, ");
        sb.Append("PAApproved_Billing_Amou, PABilledProfitPercentage, PA_Billed_Profit_Amount_, PABilled_Amount, PABilledTax, PABilled_Misc, ");
        sb.Append("PABilled_Freight, PABilled_Discount, PAWrite_UpDown_Amount, PAWrite_UpDown_Percenta, PAApprover_ID, PABilled_QtyN, PAApprover_Type, ");
        sb.Append("PAPartial_Bill, PABilling_StatusN, PACGBWIPIDX, PAUnbilled_AR_Idx, PACogs_Idx, PAContra_Account_IDX, PAOverhead_IDX, ");
        sb.Append("PAUnbilled_Proj_Rev_Idx, RNDDIFF, PACHGORDNO, PACBADDFRMFLY, PAMCCURNCYID, PA_MC_Billing_Rate, PA_MC_Base_Billing_Rate, ");
        sb.Append("PA_MC_Accrued_Revenue, CURRNIDX, RATETPID, EXGTBLID, XCHGRATE, EXCHDATE, TIME1, RATECALC, DENXRATE, MCTRXSTT, Correcting_Trx_Type, ");
        // The trailing space separates the column list from the following "from".
        sb.Append("PAORIGINLDOCNUM, PAORIGLINEIMSEQ ");
        // Posted (history) line rows come from PA30301.
        sb.Append("from PA30301");

        return sb.ToString();
    }

    /// <summary>
    /// Builds the combined work and history SQL view for the misc log header.
    /// </summary>
    /// <returns>SQL view definition combining open (work) and closed (history) misc log header rows.</returns>
    private static string GetMiscLogView()
    {
        // The header follows the same work-plus-history pattern as the line view, but with no
        // Status column.
        StringBuilder sb = new();

        // The alias paMiscLogWork is required for the derived table, and the trailing space
        // separates it from "union all".
        sb.Append("select * from (" + GetMiscLogWorkView() + ") paMiscLogWork ");
        // As in the line view, union all keeps every header row from both tables, and the two
        // selects below must keep the same column order.
        sb.Append("union all select * from (" + GetMiscLogHistoryView() + ") paMiscLogHistory");

        return sb.ToString();
    }

    /// <summary>
    /// Builds the SQL query for the working misc log header table (PA10200).
    /// </summary>
    /// <returns>SQL query string for miscellaneous log header work rows.</returns>
    private static string GetMiscLogWorkView()
    {
        // The column list here must match GetMiscLogHistoryView exactly, because the union aligns
        // the two selects by position.
        StringBuilder sb = new();

        // PAREFNO and PSMISCID also appear in the line view. Field metadata tells them apart by
        // table name, so GetFields lists PAREFNO under TableNames.paMiscLog as "Reference document
        // number" and under the line table as "Reference number".
        sb.Append("select PSMISCLTRXTYPE, PAMISCLDOCNO, PADOCDT, PATQTY, PAtotcosts, PATACRV, PAYR, USERID, BACHNUMB, BCHSOURC, ");
        sb.Append("TRXSORCE, PAREFNO, PSMISCID, PAREPD, PAREPDT, PAPeriodEnddate, PACOMM, PAUD1, PAUD2, PAreptsuff, PAPD, CURNCYID, ");
        // PAORIACCRREV also appears in the line select. The "from" clause sits inside this same
        // string, so no trailing-space rule applies between appends here.
        sb.Append("PAORIGTOTCOSTS, PAORIACCRREV, NOTEINDX from PA10200");

        return sb.ToString();
    }

    /// <summary>
    /// Builds the SQL query for the misc log header history table (PA30300).
    /// </summary>
    /// <returns>SQL query string for miscellaneous log header history rows.</returns>
    private static string GetMiscLogHistoryView()
    {
        // The header history select must stay aligned column by column with GetMiscLogWorkView.
        StringBuilder sb = new();

        // Same column list as the work header select, in the same order, read from PA30300 instead
        // of PA10200.
        sb.Append("select PSMISCLTRXTYPE, PAMISCLDOCNO, PADOCDT, PATQTY, PAtotcosts, PATACRV, PAYR, USERID, BACHNUMB, BCHSOURC, ");
        sb.Append("TRXSORCE, PAREFNO, PSMISCID, PAREPD, PAREPDT, PAPeriodEnddate, PACOMM, PAUD1, PAUD2, PAreptsuff, PAPD, CURNCYID, ");
        sb.Append("PAORIGTOTCOSTS, PAORIACCRREV, NOTEINDX from PA30300");

        return sb.ToString();
    }

    /// <summary>
    /// Returns the field metadata for all columns exposed by this endpoint.
    /// </summary>
    /// <returns>Full <see cref="FieldMetadataResponse"/> including all fields for the miscellaneous log line, log, misc, project, and cost category tables.</returns>
    public static FieldMetadataResponse GetFields()
    {
        // Each entry names the table it comes from, using the same names that GetTables registers.
        // List fields map stored integers to labels, for example PABilling_StatusN 3 shows as
        // "Closed". Index columns and exchange rates set SummaryMethod.None, so totals aren't
        // computed for them. Script fields run SQL against the current line through
        // paMiscLogLine.<column>; top 1 takes a single match, and isnull turns "no match" into an
        // empty string. The account scripts also rtrim ACTNUMST to drop trailing padding.
        List<FieldMetadata> fields = new(){
            new FieldMetadata(TableNames.paMiscLogLine, "PSMISCLTRXTYPE", "Transaction type", FieldType.List, 1, true){ListItems = new List<FieldListItemMetadata>(){
                new FieldListItemMetadata(1, "Standard"),
                new FieldListItemMetadata(2, "Referenced"),
            }},
            new FieldMetadata(TableNames.paMiscLogLine, "PAMISCLDOCNO", "Miscellaneous log number", FieldType.Text, 2, true),
            new FieldMetadata(TableNames.paMiscLogLine, "PADT", "Date", FieldType.DateTime, true),
            new FieldMetadata(TableNames.paMiscLogLine, "PSMISCID", "Miscellaneous ID", FieldType.Text, true),
            new FieldMetadata(TableNames.paMiscLogLine, "PAPROJNUMBER", "Project number", FieldType.Text, true),
            new FieldMetadata(TableNames.paMiscLogLine, "PACOSTCATID", "Cost category ID", FieldType.Text, true),
            new FieldMetadata(TableNames.paMiscLogLine, "PAQtyQ", "Quantity", FieldType.Number, true),
            new FieldMetadata(TableNames.paMiscLogLine, "PAUnit_of_Measure", "U of M", FieldType.Text, true),
            new FieldMetadata(TableNames.paMiscLogLine, "PAUNITCOST", "Unit cost", FieldType.Decimal, true),
            new FieldMetadata(TableNames.paMiscLogLine, "PATOTCST", "Total cost", FieldType.Decimal, true),
            new FieldMetadata(TableNames.paMiscLogLine, "UOMSCHDL", "U of M schedule ID", FieldType.Text, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAROUNDAMT", "Round amount", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PABase_Qty", "Base quantiy", FieldType.Number, false),
            new FieldMetadata(TableNames.paMiscLogLine, "ORUNTCST", "Origination unit cost", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAREFNO", "Reference number", FieldType.Text, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PABase_Unit_Cost", "Base unit cost", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAORGBSUNITCST", "Originating base unit cost", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAEXTCOST", "Extended cost", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "OREXTCST", "Originating extended cost", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAORIGTOTCOST", "Originating total cost", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAOverhead_Amount", "Overhead amount", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PABaseOvhdCost", "Base overhead cost", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAORIGOVHDAMT", "Originating overhead amount", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAORIGBASEOVRHCST", "Originating base overhead cost", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAOverheaPercentage", "Overhead percentage", FieldType.Percent, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PATOTALOVERH", "Total overhead", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAORIGTOTOVRHD", "Originating total overhead", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PABILRATE", "Billing rate", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAORIGBILLRATE", "Originating billing rate", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PA_Base_Billing_Rate", "Base billing rate", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAORIGBSBILLRTE", "Originating base billing rate", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAMARKPERCENT", "Markup percentage", FieldType.Percent, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAACREV", "Accrued revenues", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAORIACCRREV", "Originating accrued revenues", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PASTD_Qty", "Standard quantity", FieldType.Number, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PANC_Qty", "N/C quantity", FieldType.Number, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PANB_Qty", "N/B quantity", FieldType.Number, false),
            new FieldMetadata(TableNames.paMiscLogLine, "LNITMSEQ", "Line item sequence", FieldType.Integer, 3, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAbillnoteidx", "Billing note index", FieldType.Number, false){
                DecimalPlaces = 0,
                SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None),
            },
            new FieldMetadata("", "Billing note", FieldType.Script, false){
                Script = "isnull((select top 1 PAtx500 from PA01601 where PAbillnoteidx = paMiscLogLine.PAbillnoteidx),'')",
                ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.Sql),
            },
            new FieldMetadata(TableNames.paMiscLogLine, "PAbllngtype", "Billing type", FieldType.List, false){ListItems = new List<FieldListItemMetadata>(){
                new FieldListItemMetadata(1, "Standard"),
                new FieldListItemMetadata(2, "N/C"),
                new FieldListItemMetadata(3, "N/B"),
            }},
            new FieldMetadata(TableNames.paMiscLogLine, "PACONTNUMBER", "Contract numbr", FieldType.Text, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAProfitType", "Profit type", FieldType.List, false){ListItems = new List<FieldListItemMetadata>(){
                new FieldListItemMetadata(1, "Billing rate"),
                new FieldListItemMetadata(2, "Markup percentage"),
                new FieldListItemMetadata(3, "Profit/unit - fixed"),
                new FieldListItemMetadata(4, "Profit/unit - variable"),
                new FieldListItemMetadata(5, "Total profit"),
                new FieldListItemMetadata(6, "Percentage of baseline"),
                new FieldListItemMetadata(7, "Percentage of actual"),
                new FieldListItemMetadata(8, "None"),
                new FieldListItemMetadata(9, "Price level"),
            }},
            new FieldMetadata(TableNames.paMiscLogLine, "PAProfitPercent", "Profit percentage", FieldType.Percent, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAProfitAmount", "Profit amount", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAORIGPROFAMT", "Originating profit amount", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PATotalProfit", "Total profit", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAORIGTOTPROF", "Originating total profit", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAEXPTDATE", "Export date", FieldType.DateTime, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAApproved_Quantity", "Approved quantity", FieldType.Number, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAAPPROVBILLRATE", "Approved bill rate", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAAPPROVMKUPPCT", "Approved markup percentage", FieldType.Percent, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAApproved_Billing_Amou", "Approved billing amount", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PABilledProfitPercentage", "Billed profit percentage", FieldType.Percent, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PA_Billed_Profit_Amount_", "Billed profit amount", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PABilled_Amount", "Billed amount", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PABilledTax", "Billed tax", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PABilled_Misc", "Billed miscellaneous", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PABilled_Freight", "Billed freight", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PABilled_Discount", "Billed discount", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAWrite_UpDown_Amount", "Write up/down amount", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAWrite_UpDown_Percenta", "Write up/down percentage", FieldType.Percent, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAApprover_ID", "Approver ID", FieldType.Text, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PABilled_QtyN", "Billed quantity", FieldType.Number, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAApprover_Type", "Approver type", FieldType.List, false){ListItems = new List<FieldListItemMetadata>(){
                new FieldListItemMetadata(1, "Employee"),
                new FieldListItemMetadata(2, "User"),
            }},
            new FieldMetadata(TableNames.paMiscLogLine, "PAPartial_Bill", "Partial bill", FieldType.Boolean, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PABilling_StatusN", "Billing status", FieldType.List, false){ListItems = new List<FieldListItemMetadata>(){
                new FieldListItemMetadata(1, "Billable"),
                new FieldListItemMetadata(2, "In process"),
                new FieldListItemMetadata(3, "Closed"),
                new FieldListItemMetadata(4, "Non-billable"),
                new FieldListItemMetadata(5, "Fixed fee transaction"),
            }},
            new FieldMetadata(TableNames.paMiscLogLine, "PACGBWIPIDX", "WIP account index", FieldType.Integer, false){
                SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None),
            },
            new FieldMetadata("", "WIP account number", FieldType.Text, false){
                Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paMiscLogLine.PACGBWIPIDX),'')",
                ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.Sql),
            },
            new FieldMetadata(TableNames.paMiscLogLine, "PAUnbilled_AR_Idx", "Unbilled AR account index", FieldType.Number, false){
                SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None),
            },
            new FieldMetadata("", "Unbilled AR account number", FieldType.Text, false){
                Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paMiscLogLine.PAUnbilled_AR_Idx),'')",
                ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.Sql),
            },
            new FieldMetadata(TableNames.paMiscLogLine, "PACogs_Idx", "COGS account index", FieldType.Number, false){
                SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None),
            },
            new FieldMetadata("", "COGS account number", FieldType.Text, false){
                Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paMiscLogLine.PACogs_Idx),'')",
                ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.Sql),
            },
            new FieldMetadata(TableNames.paMiscLogLine, "PAContra_Account_IDX", "Contra account index", FieldType.Number, false){
                SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None),
            },
            new FieldMetadata("", "Contra account number", FieldType.Text, false){
                Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paMiscLogLine.PAContra_Account_IDX),'')",
                ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.Sql),
            },
            new FieldMetadata(TableNames.paMiscLogLine, "PAOverhead_IDX", "Overhead account index", FieldType.Number, false){
                SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None),
            },
            new FieldMetadata("", "Overhead account number", FieldType.Text, false){
                Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paMiscLogLine.PAOverhead_IDX),'')",
                ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.Sql),
            },
            new FieldMetadata(TableNames.paMiscLogLine, "PAUnbilled_Proj_Rev_Idx", "Unbilled project revenue account index", FieldType.Number, false){
                SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None),
            },
            new FieldMetadata("", "Unbilled project revenue account number", FieldType.Text, false){
                Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paMiscLogLine.PAUnbilled_Proj_Rev_Idx),'')",
                ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.Sql),
            },
            new FieldMetadata(TableNames.paMiscLogLine, "RNDDIFF", "Rounding difference", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PACHGORDNO", "Change order number", FieldType.Text, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PACBADDFRMFLY", "Change order from add on the fly", FieldType.Boolean, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAMCCURNCYID", "Currency ID", FieldType.Text, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PA_MC_Billing_Rate", "Multicurrency billing rate", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PA_MC_Base_Billing_Rate", "Multicurrency base billing rate", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PA_MC_Accrued_Revenue", "Multicurrency accrued revenue", FieldType.Decimal, false),
            new FieldMetadata(TableNames.paMiscLogLine, "CURRNIDX", "Currency index", FieldType.Integer, false),
            new FieldMetadata(TableNames.paMiscLogLine, "RATETPID", "Rate type ID", FieldType.Text, false),
            new FieldMetadata(TableNames.paMiscLogLine, "EXGTBLID", "Exchange table ID", FieldType.Text, false),
            new FieldMetadata(TableNames.paMiscLogLine, "XCHGRATE", "Exchange rate", FieldType.Number, false){
                DecimalPlaces = 5,
                SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None),
            },
            new FieldMetadata(TableNames.paMiscLogLine, "EXCHDATE", "Exchange date", FieldType.DateTime, false),
            new FieldMetadata(TableNames.paMiscLogLine, "TIME1", "Exchange time", FieldType.Time, false),
            new FieldMetadata(TableNames.paMiscLogLine, "RATECALC", "Rate calculation method", FieldType.List, false){ListItems = new List<FieldListItemMetadata>(){
                new FieldListItemMetadata(0, "(None)"),
                new FieldListItemMetadata(1, "Multiply"),
                new FieldListItemMetadata(2, "Divide"),
            }},
            new FieldMetadata(TableNames.paMiscLogLine, "DENXRATE", "Denomination exchange rate", FieldType.Number, false){
                DecimalPlaces = 5,
                SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None),
            },
            new FieldMetadata(TableNames.paMiscLogLine, "MCTRXSTT", "Multicurrency transaction state", FieldType.List, false){ListItems = new List<FieldListItemMetadata>(){
                new FieldListItemMetadata(0, ""),
                new FieldListItemMetadata(1, "No Euro"),
                new FieldListItemMetadata(2, "Non-Denomination to non-denomination"),
                new FieldListItemMetadata(3, "Non-denomination to Euro"),
                new FieldListItemMetadata(4, "Non-Denomination to denomination"),
                new FieldListItemMetadata(5, "Denomination to non-denomination"),
                new FieldListItemMetadata(6, "Denomination to denomination"),
                new FieldListItemMetadata(7, "Denomination to Euro"),
                new FieldListItemMetadata(8, "Euro to denomination"),
                new FieldListItemMetadata(9, "Euro to non-denomination"),
            }},
            new FieldMetadata(TableNames.paMiscLogLine, "Correcting_Trx_Type", "Correcting transaction type", FieldType.List, false){ListItems = new List<FieldListItemMetadata>(){
                new FieldListItemMetadata(1, "Standard"),
                new FieldListItemMetadata(2, "Referenced"),
            }},
            new FieldMetadata(TableNames.paMiscLogLine, "PAORIGINLDOCNUM", "Original document number", FieldType.Text, false),
            new FieldMetadata(TableNames.paMiscLogLine, "PAORIGLINEIMSEQ", "Original line sequence number", FieldType.Integer, false){
                SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None),
            },
            new FieldMetadata(TableNames.paMiscLogLine, "Status", "Status", FieldType.List, false){ListItems = new List<FieldListItemMetadata>(){
                new FieldListItemMetadata(0, "Work"),
                new FieldListItemMetadata(1, "History"),
            }},
            new FieldMetadata("PA01201", "CUSTNMBR", "Customer ID", FieldType.Text, false),
            new FieldMetadata("PA01201", "PAprojname", "Project name", FieldType.Text, false),
            new FieldMetadata("PA01201", "PAProjectType", "Project type", FieldType.List, false){ListItems = new List<FieldListItemMetadata>(){
                new FieldListItemMetadata(1, "Time and materials"),
                new FieldListItemMetadata(2, "Cost plus"),
                new FieldListItemMetadata(3, "Fixed price"),
            }},
            new FieldMetadata("PA01201", "PASTAT", "Project status", FieldType.List, false){ListItems = new List<FieldListItemMetadata>(){
                new FieldListItemMetadata(1, "Open"),
                new FieldListItemMetadata(2, "On hold"),
                new FieldListItemMetadata(3, "Closed"),
                new FieldListItemMetadata(4, "Estimate"),
                new FieldListItemMetadata(5, "Completed"),
            }},
            new FieldMetadata("PA01201", "PAUD1Proj", "Project user defined 1", FieldType.Text, false),
            new FieldMetadata("PA01201", "PAUD2_Proj", "Project user defined 2", FieldType.Text, false),
            new FieldMetadata("PA01001", "PACOSTCATNME", "Cost category name", FieldType.Text, false),
            new FieldMetadata("PA01001", "PAUD1", "Cost category user defined 1", FieldType.Text, false),
            new FieldMetadata("PA01001", "PAUD2", "Cost category user defined 2", FieldType.Text, false),
            new FieldMetadata("PA00801", "PAMISCEN", "Miscellaneous name", FieldType.Text, true),
            new FieldMetadata("PA00801", "PAUD1", "Miscellaneous user defined 1", FieldType.Text, false),
            new FieldMetadata("PA00801", "PAUD2", "Miscellaneous user defined 2", FieldType.Text, false),
            new FieldMetadata(TableNames.paMiscLog, "PADOCDT", "Document date", FieldType.DateTime, false),
            new FieldMetadata(TableNames.paMiscLog, "PAYR", "Year", FieldType.Integer, false){
                SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None),
            },
            new FieldMetadata(TableNames.paMiscLog, "USERID", "User ID", FieldType.Text, false),
            new FieldMetadata(TableNames.paMiscLog, "BACHNUMB", "Batch number", FieldType.Text, false),
            new FieldMetadata(TableNames.paMiscLog, "BCHSOURC", "Batch source", FieldType.Text, false),
            new FieldMetadata(TableNames.paMiscLog, "TRXSORCE", "TRX source", FieldType.Text, false),
            new FieldMetadata(TableNames.paMiscLog, "PAREFNO", "Reference document number", FieldType.Text, false),
            new FieldMetadata(TableNames.paMiscLog, "PAREPD", "Reporting period", FieldType.Integer, false){
                SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None),
            },
            new FieldMetadata(TableNames.paMiscLog, "PAREPDT", "Reporting date", FieldType.DateTime, false),
            new FieldMetadata(TableNames.paMiscLog, "PAPeriodEndDate", "Period end date", FieldType.DateTime, false),
            new FieldMetadata(TableNames.paMiscLog, "PACOMM", "Comment", FieldType.Text, false),
        };

        // A new response and list are built on every call, so callers may modify them freely.
        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }

    /// <summary>
    /// Returns the form definitions exposed by this endpoint.
    /// </summary>
    /// <returns>List of <see cref="FormMetadata"/> entries defining the endpoint's forms.</returns>
    public static List<FormMetadata> GetForms()
    {
        // The only form edits a line note. Its entity and action strings are passed as named
        // arguments to ModuleHelper.GetEditNoteForm, which builds the form definition.
        return new List<FormMetadata>()
        {
            ModuleHelper.GetEditNoteForm("Edit miscellaneous log line note", entity: "pa-misc-log-line", action: "pa-misc-log-line-note"),
        };
    }

    /// <summary>
    /// Computes monthly split restrictions for the PADOCDT date range across both work and history tables.
    /// </summary>
    /// <param name="db">Open database connection used to query date bounds.</param>
    /// <returns>List of monthly date-range <see cref="QueryRestrictionModel"/> entries, or null if no data exists.</returns>
    public static async Task<List<QueryRestrictionModel>?> GetSplitQueryRestrictions(System.Data.Common.DbConnection db)
    {
        // Bounds are read from the header work table on PADOCDT, the same column that the
        // restrictions below filter on. The "?." on the results lets a null result become a null
        // array entry instead of throwing.
        var workStartEnd = await QueryHelper.GetStartEndDates(db, "PA10200", "PADOCDT");
        // The header history table is queried second. The sequential awaits keep the two queries
        // from overlapping on the single connection.
        var historyStartEnd = await QueryHelper.GetStartEndDates(db, "PA30300", "PADOCDT");

        // The earliest date across both tables becomes the start. For example, if work rows span
        // day 10 to day 40 and history rows span day 1 to day 30, the start comes from history
        // (day 1).
        var start = DateRangeHelper.GetMinDate(new DateTime?[] { workStartEnd?.Item1, historyStartEnd?.Item1 });
        // The latest date across both tables becomes the end. In the example above, the end comes
        // from work (day 40), so the range covers both tables.
        var end = DateRangeHelper.GetMaxDate(new DateTime?[] { workStartEnd?.Item2, historyStartEnd?.Item2 });
        // A missing start or end means no combined range could be formed, so no split is made.
        if (start is null || end is null)
        {
            // The caller receives null rather than an empty list when there are no bounds.
            return null;
        }

        // The restrictions target PADOCDT on TableNames.paMiscLog, the joined header view, not on
        // the raw tables that supplied the bounds. Each line is therefore filtered by its header's
        // document date, and the helper divides the start-to-end range into monthly pieces.
        return SplitRestrictionHelper.GetMonthRestrictions(start.Value, end.Value, "PADOCDT", TableNames.paMiscLog);
    }
}
