/*
 * Describes Project Accounting timesheet lines as a queryable source: SQL sources and their joins,
 * labelled field descriptions, an edit-note form, and month-by-month query splits. GetTables
 * builds the root line source as SQL text that merges the work and history line tables. It joins
 * that source to a header source built the same way and to three lookup tables. GetFields labels
 * columns by the aliases GetTables registers, and its Script strings name those aliases directly,
 * so the alias strings must stay in step across both methods. GetSplitQueryRestrictions reads the
 * date span of both header tables and cuts it into months.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.ProjectAccounting;

using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Filters;
using lanleRa.Microservice.Shared.Query;

/// <summary>
/// Holds no state. Every member is static and builds new SQL strings and new metadata lists on each
/// call, so a caller may change what it gets back without affecting later calls.
/// </summary>
public static class PaTimesheetLine
{
    /// <summary>
    /// Returns the root line source first, then four sources that each name paTimesheetLine as the
    /// side they join to. Each of those also gives a join method and a column pair, and here the
    /// column name is the same on both sides. The header source is SQL text like the root, while
    /// the three lookups are plain table names used as their own aliases.
    /// </summary>
    public static List<TableMetadata> GetTables()
    {
        var tables = new List<TableMetadata>();
        // The alias paTimesheetLine is what the Script strings in GetFields use, as in
        // paTimesheetLine.PAbillnoteidx and paTimesheetLine.PACGBWIPIDX. Renaming it here breaks
        // every one of those computed fields.
        tables.Add(new TableMetadata(GetTimesheetLineView(), "paTimesheetLine"));
        // The inner join on PATSNO drops any line whose timesheet number has no row in either
        // header table. Both sides are unions of work and history rows, so the join matches on the
        // number alone, whichever table each side came from.
        tables.Add(new TableMetadata(GetTimesheetView(), "paTimesheet", "paTimesheetLine", JoinMethod.Inner,
            "PATSNO", "PATSNO"));
        // Left joins keep every line even when the employee, project or cost category lookup finds
        // no row; the lookup columns then come back null. These sources use the raw table names as
        // aliases, which the UPR00100.NOTEINDX script in GetFields relies on.
        tables.Add(new TableMetadata("UPR00100", "paTimesheetLine", JoinMethod.Left, "EMPLOYID", "EMPLOYID"));
        tables.Add(new TableMetadata("PA01201", "paTimesheetLine", JoinMethod.Left, "PAPROJNUMBER", "PAPROJNUMBER"));
        // PA01001 and the header source both expose PAUD1 and PAUD2. GetFields keeps them apart
        // only by prefixing each with its own alias.
        tables.Add(new TableMetadata("PA01001", "paTimesheetLine", JoinMethod.Left, "PACOSTCATID", "PACOSTCATID"));
        return tables;
    }

    /// <summary>
    /// Merges the work select and the history select with union all, which keeps every row from
    /// both branches and removes no duplicates. A row is told apart from its twin only by the
    /// constant Status column each branch adds.
    /// </summary>
    private static string GetTimesheetLineView()
    {
        var sb = new StringBuilder();
        // Each branch is wrapped as a derived table with its own alias, because T-SQL requires a
        // named derived table in a FROM clause. The outer select * then passes the branch's column
        // order through unchanged.
        sb.Append($"select * from ({GetTimesheetLineWorkView()}) paTimesheetLineWork ");
        // Union all pairs columns by position, not by name, so both branches must list the same
        // columns in the same order with compatible types. A column added to only one branch makes
        // the statement fail, and a reordered column silently lands under the wrong name.
        sb.Append($"union all select * from ({GetTimesheetLineHistoryView()}) paTimesheetLineHistory");
        return sb.ToString();
    }

    /// <summary>
    /// Reads the work line table PA10001 with an explicit column list rather than *. This keeps the
    /// result identical in shape to the history select, whatever other columns the table has.
    /// </summary>
    private static string GetTimesheetLineWorkView()
    {
        var sb = new StringBuilder();
        // Status is a literal: 0 in this branch and 1 in the history branch, so each row's source
        // survives the union. GetFields maps 0 to Work and 1 to History, and to add a column you
        // add it here and at the same position in GetTimesheetLineHistoryView.
        sb.Append("select 0 as Status, PATSTYP, PATSNO, PAREFNO, EMPLOYID, PADT, PAPROJNUMBER, PACOSTCATID, PATB, PATE, PAQtyQ, PABase_Qty, PAUnit_of_Measure, ");
        sb.Append("UOMSCHDL, PAROUNDAMT, PAUNITCOST, ORUNTCST, PABase_Unit_Cost, PAORGBSUNITCST, PAEXTCOST, OREXTCST, PATOTCST, PAORIGTOTCOST, ");
        sb.Append("PAOverhead_Amount, PABaseOvhdCost, PAORIGOVHDAMT, PAORIGBASEOVRHCST, PAOverheaPercentage, PATOTALOVERH, PAORIGTOTOVRHD, PABILRATE, ");
        sb.Append("PAORIGBILLRATE, PA_Base_Billing_Rate, PAORIGBSBILLRTE, PAMARKPERCENT, PAACREV, PAORIACCRREV, PASTD_Qty, PANC_Qty, PANB_Qty, LNITMSEQ, ");
        sb.Append("PAReference_Line_Seq_N, PAbillnoteidx, PAbllngtype, PACONTNUMBER, PAPayCode, PASalary_Posting_Type, PAJob_Title, PADepartment, ");
        sb.Append("PAProfitType, PAProfitPercent, PAProfitAmount, PAORIGPROFAMT, PATotalProfit, PAORIGTOTPROF, STATECD, LOCLCODE, SUTASTAT, WRKRCOMP, ");
        sb.Append("PAexptdate, PAApproved_Quantity, PAAPPROVBILLRATE, PAAPPROVMKUPPCT, PAApproved_Billing_Amou, ");
        sb.Append("PABilledProfitPercentage, PA_Billed_Profit_Amount_, PABilled_Amount, PABilledTax, PABilled_Misc, PABilled_Freight, PABilled_Discount, ");
        sb.Append("PAWrite_UpDown_Amount, PAWrite_UpDown_Percenta, PAApprover_ID, PABilled_QtyN, PAApprover_Type, PAPartial_Bill, PABilling_StatusN, ");
        sb.Append("PACGBWIPIDX, PAUnbilled_AR_Idx, PACogs_Idx, PAContra_Account_IDX, PAOverhead_IDX, PAUnbilled_Proj_Rev_Idx, RNDDIFF, PACHGORDNO, ");
        sb.Append("PACBADDFRMFLY, PAMCCURNCYID, PA_MC_Billing_Rate, PA_MC_Base_Billing_Rate, PA_MC_Accrued_Revenue, CURRNIDX, RATETPID, EXGTBLID, XCHGRATE, ");
        sb.Append("EXCHDATE, TIME1, RATECALC, DENXRATE, MCTRXSTT, Correcting_Trx_Type, PAORIGINLDOCNUM, PAORIGLINEIMSEQ ");
        // The column list ends in a trailing space before this FROM clause. The appended pieces
        // are joined without separators, so each piece must end in a space or comma.
        sb.Append("from PA10001");
        return sb.ToString();
    }

    /// <summary>
    /// Same column list as the work select but read from PA30101, the history line table, with
    /// Status fixed at 1. Any edit to one list must be copied to the other, or the union in
    /// GetTimesheetLineView breaks.
    /// </summary>
    private static string GetTimesheetLineHistoryView()
    {
        var sb = new StringBuilder();
        sb.Append("select 1 as Status, PATSTYP, PATSNO, PAREFNO, EMPLOYID, PADT, PAPROJNUMBER, PACOSTCATID, PATB, PATE, PAQtyQ, PABase_Qty, PAUnit_of_Measure, ");
        sb.Append("UOMSCHDL, PAROUNDAMT, PAUNITCOST, ORUNTCST, PABase_Unit_Cost, PAORGBSUNITCST, PAEXTCOST, OREXTCST, PATOTCST, PAORIGTOTCOST, ");
        sb.Append("PAOverhead_Amount, PABaseOvhdCost, PAORIGOVHDAMT, PAORIGBASEOVRHCST, PAOverheaPercentage, PATOTALOVERH, PAORIGTOTOVRHD, PABILRATE, ");
        sb.Append("PAORIGBILLRATE, PA_Base_Billing_Rate, PAORIGBSBILLRTE, PAMARKPERCENT, PAACREV, PAORIACCRREV, PASTD_Qty, PANC_Qty, PANB_Qty, LNITMSEQ, ");
        sb.Append("PAReference_Line_Seq_N, PAbillnoteidx, PAbllngtype, PACONTNUMBER, PAPayCode, PASalary_Posting_Type, PAJob_Title, PADepartment, ");
        sb.Append("PAProfitType, PAProfitPercent, PAProfitAmount, PAORIGPROFAMT, PATotalProfit, PAORIGTOTPROF, STATECD, LOCLCODE, SUTASTAT, WRKRCOMP, ");
        sb.Append("PAexptdate, PAApproved_Quantity, PAAPPROVBILLRATE, PAAPPROVMKUPPCT, PAApproved_Billing_Amou, ");
        sb.Append("PABilledProfitPercentage, PA_Billed_Profit_Amount_, PABilled_Amount, PABilledTax, PABilled_Misc, PABilled_Freight, PABilled_Discount, ");
        sb.Append("PAWrite_UpDown_Amount, PAWrite_UpDown_Percenta, PAApprover_ID, PABilled_QtyN, PAApprover_Type, PAPartial_Bill, PABilling_StatusN, ");
        sb.Append("PACGBWIPIDX, PAUnbilled_AR_Idx, PACogs_Idx, PAContra_Account_IDX, PAOverhead_IDX, PAUnbilled_Proj_Rev_Idx, RNDDIFF, PACHGORDNO, ");
        sb.Append("PACBADDFRMFLY, PAMCCURNCYID, PA_MC_Billing_Rate, PA_MC_Base_Billing_Rate, PA_MC_Accrued_Revenue, CURRNIDX, RATETPID, EXGTBLID, XCHGRATE, ");
        sb.Append("EXCHDATE, TIME1, RATECALC, DENXRATE, MCTRXSTT, Correcting_Trx_Type, PAORIGINLDOCNUM, PAORIGLINEIMSEQ ");
        sb.Append("from PA30101");
        return sb.ToString();
    }

    /// <summary>
    /// Builds the header source the same way as the line source: a work select and a history select
    /// joined by union all. There is no Status column here, so a header row carries nothing showing
    /// which table it came from.
    /// </summary>
    private static string GetTimesheetView()
    {
        var sb = new StringBuilder();
        // The derived tables are aliased paTimesheetWork and paTimesheetHistory, which is only
        // needed for T-SQL syntax. The alias that other code uses, paTimesheet, is given to this
        // whole statement in GetTables.
        sb.Append($"select * from ({GetTimesheetWorkView()}) paTimesheetWork ");
        sb.Append($"union all select * from ({GetTimesheetHistoryView()}) paTimesheetHistory");
        return sb.ToString();
    }

    /// <summary>
    /// Reads the work header table PA10000. Its PADOCDT column is also the one
    /// GetSplitQueryRestrictions measures and splits on, through the paTimesheet alias.
    /// </summary>
    private static string GetTimesheetWorkView()
    {
        var sb = new StringBuilder();
        // PATSNO is the join key GetTables uses to attach lines. EMPLOYID and PAREFNO also exist
        // in the line select, and GetFields lists PAREFNO under both aliases with different
        // labels.
        sb.Append("select PATSTYP, PATSNO, PADOCDT, EMPLOYID, PDK_TS_No, PAYR, USERID, BACHNUMB, BCHSOURC, ");
        sb.Append("TRXSORCE, PAREFNO, PAREPD, PAREPDT, PAPeriodEnddate, PACOMM, PAUD1, PAUD2, PAreptsuff, PAPD, CURNCYID, ");
        sb.Append("PA_Employed_By, NOTEINDX, CREATDDT, CRUSRID ");
        sb.Append("from PA10000");
        return sb.ToString();
    }

    /// <summary>
    /// Mirror of the work header select, read from PA30100. The two column lists must match in
    /// order and type for the union in GetTimesheetView, and PA30100 is also the second table read
    /// by GetSplitQueryRestrictions.
    /// </summary>
    private static string GetTimesheetHistoryView()
    {
        var sb = new StringBuilder();
        sb.Append("select PATSTYP, PATSNO, PADOCDT, EMPLOYID, PDK_TS_No, PAYR, USERID, BACHNUMB, BCHSOURC, ");
        sb.Append("TRXSORCE, PAREFNO, PAREPD, PAREPDT, PAPeriodEnddate, PACOMM, PAUD1, PAUD2, PAreptsuff, PAPD, CURNCYID, ");
        sb.Append("PA_Employed_By, NOTEINDX, CREATDDT, CRUSRID ");
        sb.Append("from PA30100");
        return sb.ToString();
    }
    
    /// <summary>
    /// Returns field descriptions grouped by source: line fields, then header, employee, project
    /// and cost category fields. The first argument of each ordinary entry must be an alias
    /// registered by GetTables. An entry with an empty alias is a value computed by its Script,
    /// which is T-SQL that refers to those aliases.
    /// </summary>
    public static FieldMetadataResponse GetFields()
    {
        // Entries come in several shapes. Most pass alias, column, label, type and a flag, and a
        // few, such as PATSNO and LNITMSEQ, add an integer before the flag. Computed entries pass
        // an empty alias, a label, a type and a flag, and keep their SQL in Script. Each lookup
        // script uses top 1 to take a single row and isnull with '' so that a missing note or
        // account gives an empty string instead of null. The account scripts also rtrim ACTNUMST
        // to drop trailing spaces.
        var fields = new List<FieldMetadata>
        {
            // PaTimesheetLine
            new("paTimesheetLine", "PATSTYP", "Transaction type", FieldType.List, true)
            {
                // ListItems map the integer stored in a List column to a display label; for
                // example, a stored 2 in PATSTYP shows as Referenced. Further down, SummaryMethod
                // is set to Count on index, year, period, sequence and rate columns. DecimalPlaces
                // is 0 on note indexes held as decimals and 5 on the two exchange rate columns.
                ListItems = new List<FieldListItemMetadata>
                {
                    new(1, "Standard"),
                    new(2, "Referenced"),
                }
            },
            new("paTimesheetLine", "PATSNO", "Timesheet number", FieldType.String, 1, true),
            new("paTimesheetLine", "PADT", "Date", FieldType.Date, true),
            new("paTimesheetLine", "PAPROJNUMBER", "Project number", FieldType.String, true),
            new("paTimesheetLine", "PACOSTCATID", "Cost category ID", FieldType.String, true),
            new("paTimesheetLine", "PATB", "Begin time", FieldType.Time, true),
            new("paTimesheetLine", "PATE", "End time", FieldType.Time, true),
            new("paTimesheetLine", "PAQtyQ", "Quantity", FieldType.Decimal, true),
            new("paTimesheetLine", "PAUnit_of_Measure", "U of M", FieldType.String, true),
            new("paTimesheetLine", "PAUNITCOST", "Unit cost", FieldType.Currency, true),
            new("paTimesheetLine", "PATOTCST", "Total cost", FieldType.Currency, true),
            new("paTimesheetLine", "PAREFNO", "Reference number", FieldType.String, false),
            new("paTimesheetLine", "EMPLOYID", "Employee ID", FieldType.String, false),
            new("paTimesheetLine", "PABase_Qty", "Quantity in base U of M", FieldType.Decimal, false),
            new("paTimesheetLine", "UOMSCHDL", "U of M schedule", FieldType.String, false),
            new("paTimesheetLine", "PAROUNDAMT", "Round amount", FieldType.Currency, false),
            new("paTimesheetLine", "ORUNTCST", "Originating unit cost", FieldType.Currency, false),
            new("paTimesheetLine", "PABase_Unit_Cost", "Base unit cost", FieldType.Currency, false),
            new("paTimesheetLine", "PAORGBSUNITCST", "Originating base unit cost", FieldType.Currency, false),
            new("paTimesheetLine", "PAEXTCOST", "Extended cost", FieldType.Currency, false),
            new("paTimesheetLine", "OREXTCST", "Originating extended cost", FieldType.Currency, false),
            new("paTimesheetLine", "PAORIGTOTCOST", "Originating total cost", FieldType.Currency, false),
            new("paTimesheetLine", "PAOverhead_Amount", "Overhead amount", FieldType.Currency, false),
            new("paTimesheetLine", "PABaseOvhdCost", "Base overhead cost", FieldType.Currency, false),
            new("paTimesheetLine", "PAORIGOVHDAMT", "Originating overhead amount", FieldType.Currency, false),
            new("paTimesheetLine", "PAORIGBASEOVRHCST", "Originating base overhead cost", FieldType.Currency, false),
            new("paTimesheetLine", "PAOverheaPercentage", "Overhead percentage", FieldType.Percent, false),
            new("paTimesheetLine", "PATOTALOVERH", "Total overhead", FieldType.Currency, false),
            new("paTimesheetLine", "PAORIGTOTOVRHD", "Originating total overhead", FieldType.Currency, false),
            new("paTimesheetLine", "PABILRATE", "Billing rate", FieldType.Currency, false),
            new("paTimesheetLine", "PAORIGBILLRATE", "Originating billing rate", FieldType.Currency, false),
            new("paTimesheetLine", "PA_Base_Billing_Rate", "Base billing rate", FieldType.Currency, false),
            new("paTimesheetLine", "PAORIGBSBILLRTE", "Originating base billing rate", FieldType.Currency, false),
            new("paTimesheetLine", "PAMARKPERCENT", "Markup percentage", FieldType.Percent, false),
            new("paTimesheetLine", "PAACREV", "Accrued revenues", FieldType.Currency, false),
            new("paTimesheetLine", "PAORIACCRREV", "Originating accrued revenues", FieldType.Currency, false),
            new("paTimesheetLine", "PASTD_Qty", "Standard quantity", FieldType.Decimal, false),
            new("paTimesheetLine", "PANC_Qty", "N/C quantity", FieldType.Decimal, false),
            new("paTimesheetLine", "PANB_Qty", "N/B quantity", FieldType.Decimal, false),
            new("paTimesheetLine", "LNITMSEQ", "Line item sequence", FieldType.Integer, 2, false)
            {
                SummaryMethod = SummaryMethod.Count.ToString()
            },
            new("paTimesheetLine", "PAbillnoteidx", "Billing note index", FieldType.Decimal, false)
            {
                DecimalPlaces = 0,
                SummaryMethod = SummaryMethod.Count.ToString()
            },
            new("", "Billing note", FieldType.ComputedField, false)
            {
                Script =
                    "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = paTimesheetLine.PAbillnoteidx),'')",
                ScriptLanguage = ScriptLanguage.DynamicsSql.ToString()
            },
            new("paTimesheetLine", "PAbllngtype", "Billing type", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new(1, "Standard"),
                    new(2, "N/C"),
                    new(3, "N/B")
                },
            },
            new("paTimesheetLine", "PACONTNUMBER", "Contract number", FieldType.String, false),
            new("paTimesheetLine", "PAPayCode", "Pay code", FieldType.String, false),
            new("paTimesheetLine", "PASalary_Posting_Type", "Salary posting type", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new(0, "No post"),
                    new(1, "Reallocate amount"),
                    new(2, "Reallocate hours"),
                    new(3, "Additional amount")
                },
            },
            new("paTimesheetLine", "PAJob_Title", "Job title", FieldType.String, false),
            new("paTimesheetLine", "PADepartment", "Department", FieldType.String, false),
            new("paTimesheetLine", "PAProfitType", "Profit type", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new(1, "Billing rate"),
                    new(2, "Markup percentage"),
                    new(3, "Profit/unit - fixed"),
                    new(4, "Profit/unit - variable"),
                    new(5, "Total profit"),
                    new(6, "Percentage of baseline"),
                    new(7, "Percentage of actual"),
                    new(8, "None"),
                    new(9, "Price level")
                },
            },
            new("paTimesheetLine", "PAProfitPercent", "Profit percentage", FieldType.Percent, false),
            new("paTimesheetLine", "PAProfitAmount", "Profit amount", FieldType.Currency, false),
            new("paTimesheetLine", "PAORIGPROFAMT", "Originating profit amount", FieldType.Currency, false),
            new("paTimesheetLine", "PATotalProfit", "Total profit amount", FieldType.Currency, false),
            new("paTimesheetLine", "PAORIGTOTPROF", "Originating total profit amount", FieldType.Currency, false),
            new("paTimesheetLine", "STATECD", "State code", FieldType.String, false),
            new("paTimesheetLine", "LOCLCODE", "Local code", FieldType.String, false),
            new("paTimesheetLine", "SUTASTAT", "SUTA state", FieldType.String, false),
            new("paTimesheetLine", "WRKRCOMP", "Workers comp", FieldType.String, false),
            new("paTimesheetLine", "PAexptdate", "Export date", FieldType.Date, false),
            new("paTimesheetLine", "PAApproved_Quantity", "Approved quantity", FieldType.Decimal, false),
            new("paTimesheetLine", "PAAPPROVBILLRATE", "Approved bill rate", FieldType.Currency, false),
            new("paTimesheetLine", "PAAPPROVMKUPPCT", "Approved markup percentage", FieldType.Percent, false),
            new("paTimesheetLine", "PAApproved_Billing_Amou", "Approved billing amount", FieldType.Currency, false),
            new("paTimesheetLine", "PABilledProfitPercentage", "Billed profit percentage", FieldType.Percent, false),
            new("paTimesheetLine", "PA_Billed_Profit_Amount_", "Billed profit amount", FieldType.Currency, false),
            new("paTimesheetLine", "PABilled_Amount", "Billed amount", FieldType.Currency, false),
            new("paTimesheetLine", "PABilledTax", "Billed tax", FieldType.Currency, false),
            new("paTimesheetLine", "PABilled_Misc", "Billed miscellaneous", FieldType.Currency, false),
            new("paTimesheetLine", "PABilled_Freight", "Billed freight", FieldType.Currency, false),
            new("paTimesheetLine", "PABilled_Discount", "Billed discount", FieldType.Currency, false),
            new("paTimesheetLine", "PAWrite_UpDown_Amount", "Write up/down amount", FieldType.Currency, false),
            new("paTimesheetLine", "PAWrite_UpDown_Percenta", "Write up/down percentage", FieldType.Percent, false),
            new("paTimesheetLine", "PAApprover_ID", "Approver ID", FieldType.String, false),
            new("paTimesheetLine", "PABilled_QtyN", "Billed quantity", FieldType.Decimal, false),
            new("paTimesheetLine", "PAApprover_Type", "Approver type", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new(1, "Employee"),
                    new(2, "User")
                },
            },
            new("paTimesheetLine", "PAPartial_Bill", "Partial bill", FieldType.Bool, false),
            new("paTimesheetLine", "PABilling_StatusN", "Billing status", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new(1, "Billable"),
                    new(2, "In process"),
                    new(3, "Closed"),
                    new(4, "Non-billable"),
                    new(5, "Fixed fee transaction")
                },
            },
            new("paTimesheetLine", "PACGBWIPIDX", "WIP account index", FieldType.Integer, false)
            {
                SummaryMethod = SummaryMethod.Count.ToString()
            },
            new("", "WIP account number", FieldType.String, false)
            {
                Script =
                    "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paTimesheetLine.PACGBWIPIDX),'')",
                ScriptLanguage = ScriptLanguage.DynamicsSql.ToString()
            },
            new("paTimesheetLine", "PAUnbilled_AR_Idx", "Unbilled AR account index", FieldType.Integer, false)
            {
                SummaryMethod = SummaryMethod.Count.ToString()
            },
            new("", "Unbilled AR account number", FieldType.String, false)
            {
                Script =
                    "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paTimesheetLine.PAUnbilled_AR_Idx),'')",
                ScriptLanguage = ScriptLanguage.DynamicsSql.ToString()
            },
            new("paTimesheetLine", "PACogs_Idx", "COGS account index", FieldType.Integer, false)
            {
                SummaryMethod = SummaryMethod.Count.ToString()
            },
            new("", "COGS account number", FieldType.String, false)
            {
                Script =
                    "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paTimesheetLine.PACogs_Idx),'')",
                ScriptLanguage = ScriptLanguage.DynamicsSql.ToString()
            },
            new("paTimesheetLine", "PAContra_Account_IDX", "Contra account index", FieldType.Integer, false)
            {
                SummaryMethod = SummaryMethod.Count.ToString()
            },
            new("", "Contra account number", FieldType.String, false)
            {
                Script =
                    "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paTimesheetLine.PAContra_Account_IDX),'')",
                ScriptLanguage = ScriptLanguage.DynamicsSql.ToString()
            },
            new("paTimesheetLine", "PAOverhead_IDX", "Overhead account index", FieldType.Integer, false)
            {
                SummaryMethod = SummaryMethod.Count.ToString()
            },
            new("", "Overhead account number", FieldType.String, false)
            {
                Script =
                    "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paTimesheetLine.PAOverhead_IDX),'')",
                ScriptLanguage = ScriptLanguage.DynamicsSql.ToString()
            },
            new("paTimesheetLine", "PAUnbilled_Proj_Rev_Idx", "Unbilled project revenue account index",
                FieldType.Integer, false)
            {
                SummaryMethod = SummaryMethod.Count.ToString()
            },
            new("", "Unbilled project revenue account number", FieldType.String, false)
            {
                Script =
                    "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paTimesheetLine.PAUnbilled_Proj_Rev_Idx),'')",
                ScriptLanguage = ScriptLanguage.DynamicsSql.ToString()
            },
            new("paTimesheetLine", "RNDDIFF", "Rounding difference", FieldType.Integer, false),
            new("paTimesheetLine", "PACHGORDNO", "Change order number", FieldType.String, false),
            new("paTimesheetLine", "PACBADDFRMFLY", "Change order from add on the fly", FieldType.Bool, false),
            new("paTimesheetLine", "PAMCCURNCYID", "Currency ID", FieldType.String, false),
            new("paTimesheetLine", "PA_MC_Billing_Rate", "Multicurrency billing rate", FieldType.Currency, false),
            new("paTimesheetLine", "PA_MC_Base_Billing_Rate", "Multicurrency base billing rate", FieldType.Currency,
                false),
            new("paTimesheetLine", "PA_MC_Accrued_Revenue", "Multicurrency accrued revenue", FieldType.Currency, false),
            new("paTimesheetLine", "CURRNIDX", "Currency index", FieldType.Integer, false)
            {
                SummaryMethod = SummaryMethod.Count.ToString()
            },
            new("paTimesheetLine", "Correcting_Trx_Type", "Correcting transaction type", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new(1, "Standard"),
                    new(2, "Referenced"),
                },
            },
            new("paTimesheetLine", "PAORIGINLDOCNUM", "Original document number", FieldType.String, false),
            new("paTimesheetLine", "PAORIGLINEIMSEQ", "Original line sequence number", FieldType.Integer, false)
            {
                SummaryMethod = SummaryMethod.Count.ToString()
            },
            new("paTimesheetLine", "RATETPID", "Rate type ID", FieldType.String, false),
            new("paTimesheetLine", "EXGTBLID", "Exchange table ID", FieldType.String, false),
            new("paTimesheetLine", "XCHGRATE", "Exchange rate", FieldType.Decimal, false)
            {
                DecimalPlaces = 5,
                SummaryMethod = SummaryMethod.Count.ToString()
            },
            new("paTimesheetLine", "EXCHDATE", "Exchange date", FieldType.Date, false),
            new("paTimesheetLine", "TIME1", "Exchange time", FieldType.Time, false),
            new("paTimesheetLine", "RATECALC", "Rate calculation method", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new(0, "(None)"),
                    new(1, "Multiply"),
                    new(2, "Divide")
                },
            },
            new("paTimesheetLine", "DENXRATE", "Denomination exchange rate", FieldType.Decimal, false)
            {
                DecimalPlaces = 5,
                SummaryMethod = SummaryMethod.Count.ToString()
            },
            new("paTimesheetLine", "MCTRXSTT", "Multicurrency transaction state", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new(0, ""),
                    new(1, "No Euro"),
                    new(2, "Non-Denomination to non-denomination"),
                    new(3, "Non-denomination to Euro"),
                    new(4, "Non-Denomination to denomination"),
                    new(5, "Denomination to non-denomination"),
                    new(6, "Denomination to denomination"),
                    new(7, "Denomination to Euro"),
                    new(8, "Euro to denomination"),
                    new(9, "Euro to non-denomination")
                },
            },
            new("paTimesheetLine", "Status", "Status", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new(0, "Work"),
                    new(1, "History"),
                },
            },

            // PaTimesheet
            new("paTimesheet", "PADOCDT", "Document date", FieldType.Date, false),
            new("paTimesheet", "PDK_TS_No", "PDK timesheet number", FieldType.String, false),
            new("paTimesheet", "PAYR", "Year", FieldType.Integer, false)
            {
                SummaryMethod = SummaryMethod.Count.ToString()
            },
            new("paTimesheet", "USERID", "User ID", FieldType.String, false),
            new("paTimesheet", "BACHNUMB", "Batch number", FieldType.String, false),
            new("paTimesheet", "BCHSOURC", "Batch source", FieldType.String, false),
            new("paTimesheet", "TRXSORCE", "Transaction source", FieldType.String, false),
            new("paTimesheet", "PAREFNO", "Reference document number", FieldType.String, false),
            new("paTimesheet", "PAREPD", "Reporting period", FieldType.Integer, false)
            {
                SummaryMethod = SummaryMethod.Count.ToString()
            },
            new("paTimesheet", "PAREPDT", "Reporting date", FieldType.Date, false),
            new("paTimesheet", "PAPeriodEndDate", "Period end date", FieldType.Date, false),
            new("paTimesheet", "PACOMM", "Comment", FieldType.String, false),
            new("paTimesheet", "PAUD1", "User defined 1", FieldType.String, false),
            new("paTimesheet", "PAUD2", "User defined 2", FieldType.String, false),
            new("paTimesheet", "PAreptsuff", "Reporting suffix", FieldType.String, false),
            new("paTimesheet", "PAPD", "Post date", FieldType.Date, false),
            new("paTimesheet", "PA_Employed_By", "Employed by", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new(1, "Company"),
                    new(2, "Placement agency"),
                    new(3, "Subcontractor")
                },
            },
            new("paTimesheet", "NOTEINDX", "Note index", FieldType.Decimal, false)
            {
                DecimalPlaces = 0,
                SummaryMethod = SummaryMethod.Count.ToString()
            },
            new("", "Note", FieldType.ComputedField, false)
            {
                Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = paTimesheet.NOTEINDX),'')",
                ScriptLanguage = ScriptLanguage.DynamicsSql.ToString()
            },
            new("paTimesheet", "CREATDDT", "Created date", FieldType.Date, false),
            new("paTimesheet", "CRUSRID", "Created user ID", FieldType.String, false),

            //Upr00100
            new("UPR00100", "LASTNAME", "Employee last name", FieldType.String, false),
            new("UPR00100", "FRSTNAME", "Employee first name", FieldType.String, false),
            new("UPR00100", "USERDEF1", "Employee user defined 1", FieldType.String, false),
            new("UPR00100", "USERDEF2", "Employee user defined 2", FieldType.String, false),
            new("UPR00100", "NOTEINDX", "Employee note index", FieldType.Decimal, false)
            {
                DecimalPlaces = 0,
                SummaryMethod = SummaryMethod.Count.ToString()
            },
            new("", "Employee note", FieldType.ComputedField, false)
            {
                Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = UPR00100.NOTEINDX),'')",
                ScriptLanguage = ScriptLanguage.DynamicsSql.ToString()
            },

            //PA01201
            new("PA01201", "CUSTNMBR", "Customer ID", FieldType.String, false),
            new("PA01201", "PAprojname", "Project name", FieldType.String, false),
            new("PA01201", "PAProjectType", "Project type", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new(1, "Time and materials"),
                    new(2, "Cost plus"),
                    new(3, "Fixed price")
                },
            },
            new("PA01201", "PASTAT", "Project status", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new(1, "Open"),
                    new(2, "On hold"),
                    new(3, "Closed"),
                    new(4, "Estimate"),
                    new(5, "Completed"),
                },
            },
            new("PA01201", "PAUD1Proj", "Project user defined 1", FieldType.String, false),
            new("PA01201", "PAUD2_Proj", "Project user defined 2", FieldType.String, false),

            //PA01001
            new("PA01001", "PACOSTCATNME", "Cost category name", FieldType.String, false),
            new("PA01001", "PAUD1", "Cost category user defined 1", FieldType.String, false),
            new("PA01001", "PAUD2", "Cost category user defined 2", FieldType.String, false),
        };

        // Wraps the list in the response type. Fields holds the same list instance built above, so
        // the response reflects that list's contents.
        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }

    /// <summary>
    /// Returns the forms for this source: one note-editing form built by ModuleHelper from a title
    /// and two key strings.
    /// </summary>
    public static List<FormMetadata> GetForms()
    {
        // The collection expression creates a new list on each call, so callers can add to or
        // change the result freely.
        return
        [
            ModuleHelper.GetEditNoteForm("Edit project timesheet line note", "pa-timesheet-line",
                "pa-timesheet-line-note"),
        ];
    }
    
    /// <summary>
    /// Produces one query restriction per month across the range of header document dates found in
    /// the work and history header tables. It returns null when no range can be formed.
    /// </summary>
    public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
    {
        // The two date lookups are awaited one after the other, so only one command runs on db at
        // a time. Each call passes a table name and the date column to measure.
        var workStartEnd = await QueryHelper.GetStartEndDates(db, "PA10000", "PADOCDT");
        var historyStartEnd = await QueryHelper.GetStartEndDates(db, "PA30100", "PADOCDT");
        // The null-conditional access lets either lookup come back null. The earliest start and
        // latest end are taken across both: work dates running from month 4 to month 9 and history
        // from month 1 to month 6 give a range from month 1 to month 9.
        var start = DateRangeHelper.GetMinDate(workStartEnd?.Item1, historyStartEnd?.Item1);
        var end = DateRangeHelper.GetMaxDate(workStartEnd?.Item2, historyStartEnd?.Item2);

        // When no start or no end can be found, the method returns null rather than an empty list,
        // so callers must check for null before iterating.
        if (start == null || end == null)
            return null;

        // Restrictions target PADOCDT on the paTimesheet alias, the inner-joined header source.
        // Lines are therefore split by their timesheet's document date, not by the line date PADT,
        // and both tables measured above are header tables for the same reason.
        return SplitRestrictionHelper.GetMonthRestrictions(start.Value, end.Value, "PADOCDT", "paTimesheet");
    }
}
