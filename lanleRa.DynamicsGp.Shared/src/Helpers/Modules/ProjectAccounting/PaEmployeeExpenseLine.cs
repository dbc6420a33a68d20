/*
 * Builds the metadata that describes expense lines to the query layer: the tables to read and
 * join, the fields users can pick, one note-editing form, and date ranges for splitting large
 * queries. GetTables sets two aliases, paEmployeeExpenseLine and paEmployeeExpense. Each alias
 * stands for a UNION ALL of a work select and a history select, built by the private view methods.
 * GetFields and the lookup scripts refer to columns by those aliases, and
 * GetSplitQueryRestrictions filters on the paEmployeeExpense alias. The alias strings therefore
 * have to stay the same in every method. All members are static and keep no state, so they can be
 * called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Filters;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.ProjectAccounting;

/// <summary>
/// Holds only static methods that return fresh lists and strings on each call, so callers may
/// change the results without affecting later calls.
/// </summary>
public static class PaEmployeeExpenseLine
{
    #region Database
    /// <summary>
    /// Returns the line view as the base entry and attaches every other source to it by the alias
    /// paEmployeeExpenseLine. If the first entry's alias is renamed, the join targets below must be
    /// renamed too, and so must the lookup scripts in GetFields.
    /// </summary>
    public static List<TableMetadata> GetTables()
    {
        // The first entry has no join arguments, which makes it the base. The header view is
        // joined with JoinMethod.Inner on PAerdocnumber, both sides using the same column name.
        // The three lookup tables are joined with JoinMethod.Left on EMPLOYID, PAPROJNUMBER and
        // PACOSTCATID. They carry no alias of their own, so GetFields refers to PA01201 and
        // PA01001 by table name.
        List<TableMetadata> tables = new List<TableMetadata>
        {
            new(GetEmployeeExpenseLineView(), "paEmployeeExpenseLine"),
            new(GetEmployeeExpenseView(), "paEmployeeExpense", "paEmployeeExpenseLine", JoinMethod.Inner,
                "PAerdocnumber", "PAerdocnumber"),

            new("UPR00100", "paEmployeeExpenseLine", JoinMethod.Left, "EMPLOYID", "EMPLOYID"),
            new("PA01201", "paEmployeeExpenseLine", JoinMethod.Left, "PAPROJNUMBER", "PAPROJNUMBER"),
            new("PA01001", "paEmployeeExpenseLine", JoinMethod.Left, "PACOSTCATID", "PACOSTCATID")
        };

        // The list is built new on each call, so the caller owns it.
        return tables;
    }

    /// <summary>
    /// Combines the work and history line selects into one derived table. Each branch is wrapped as
    /// its own aliased subquery, because T-SQL requires an alias on a derived table in a FROM
    /// clause.
    /// </summary>
    private static string GetEmployeeExpenseLineView()
    {
        // The SQL is assembled by plain string concatenation of fixed text; no values from outside
        // this class are inserted.
        StringBuilder SQL = new StringBuilder();

        // The trailing space after the alias separates it from the following "union all" once the
        // two fragments are joined.
        SQL.Append("select * from (" + GetEmployeeExpenseLineWorkView() + ") paEmployeeExpenseLineWork ");
        // UNION ALL keeps every row from both branches and removes no duplicates. A line found in
        // both the work and history selects would therefore appear twice. The two column lists
        // must match in count and order, because the union pairs columns by position, not by name.
        SQL.Append("union all select * from (" + GetEmployeeExpenseLineHistoryView() + ") paEmployeeExpenseLineHistory");

        // The result is used as the table text of the paEmployeeExpenseLine entry in GetTables.
        return SQL.ToString();
    }

    /// <summary>
    /// Selects the work-side line rows from PA10501. Its column list mirrors
    /// GetEmployeeExpenseLineHistoryView position by position, so any column added, removed or
    /// reordered here must be changed there in the same place.
    /// </summary>
    private static string GetEmployeeExpenseLineWorkView()
    {
        // Each Append fragment ends with a space, so the fragments join into valid SQL without
        // separators being added elsewhere.
        StringBuilder SQL = new StringBuilder();

        // The literal 0 fills the Status column. GetFields lists 0 as "Work", so every row from
        // this branch shows as Work.
        SQL.Append("select 0 as Status, PAertrxtype, PAerdocnumber, PAREFNO, EMPLOYID, PADT, PACONTNUMBER, PAPROJNUMBER, PACOSTCATID, PAitemnumber, ");
        SQL.Append("PAbillnoteidx, PAQtyQ, PABase_Qty, PAUnit_of_Measure, UOMSCHDL, PAUNITCOST, ORUNTCST, PABase_Unit_Cost, PAORGBSUNITCST, PAEXTCOST, ");
        SQL.Append("OREXTCST, PAtotcosts, PAORIGTOTCOSTS, PABILRATE, PAORIGBILLRATE, PA_Base_Billing_Rate, PAORIGBSBILLRTE, PAMARKPERCENT, PAOverhead_Amount, ");
        SQL.Append("PAORIGOVHDAMT, PABaseOvhdCost, PAORIGBASEOVRHCST, PAOverheaPercentage, PATOTALOVERH, PAORIGTOTOVRHD, PAACREV, PAORIACCRREV, PASTD_Qty, ");
        SQL.Append("PANC_Qty, PANB_Qty, PAProfitType, PAProfitAmount, PAORIGPROFAMT, PAProfitPercent, PATotalProfit, PAORIGTOTPROF, PAPurchase_Tax_Options, ");
        SQL.Append("ITMTSHID, TAXAMNT, ORTAXAMT, BCKTXAMT, OBTAXAMT, PAPaymentMethod, PAExpenseType, PAReimbursableAmount, PAOrigReimbursableAmt, PACGBWIPIDX, ");
        SQL.Append("PAUnbilled_AR_Idx, PACogs_Idx, PAContra_Account_IDX, PAOverhead_IDX, PAUnbilled_Proj_Rev_Idx, LNITMSEQ, PAReference_Line_Seq_N, PAbllngtype, ");
        // PABilled_Misc, PABilled_QtyN and PABilled_Discount are constant 0 in this branch, while
        // the history branch reads stored values at the same positions. Filters or totals on these
        // fields therefore see 0 for every work row.
        SQL.Append("PABilling_StatusN, PAexptdate, 0 as PABilled_Misc, 0 as PABilled_QtyN, PABilledTax, 0 as PABilled_Discount, PAApproved_Quantity, PAAPPROVBILLRATE, ");
        SQL.Append("PAAPPROVMKUPPCT, PAApproved_Billing_Amou, PARemaining_Quantity, PARemaining_Total_Cost, PARemaining_Accrued_Rev, PA_Billed_Profit_Amount_, ");
        SQL.Append("PABilledProfitPercentage, PABilled_Amount, PAWrite_UpDown_Amount, PAWrite_UpDown_Percenta, PAApprover_ID, PAApprover_Type, PAPartial_Bill, ");
        SQL.Append("PAROUNDAMT, RNDDIFF, PACHGORDNO, PACBADDFRMFLY, PAMCCURNCYID, PA_MC_Billing_Rate, PA_MC_Base_Billing_Rate, ");
        SQL.Append("PA_MC_Accrued_Revenue, CURRNIDX, RATETPID, EXGTBLID, XCHGRATE, EXCHDATE, TIME1, RATECALC, DENXRATE, MCTRXSTT, Correcting_Trx_Type, ");
        SQL.Append("PAORIGINLDOCNUM, PAORIGLINEIMSEQ ");
        // This select has no WHERE clause, so every row of the table is returned and any filtering
        // is left to the query that wraps the view.
        SQL.Append("from PA10501");

        // The string is embedded as the first branch of the union in GetEmployeeExpenseLineView.
        return SQL.ToString();
    }

    /// <summary>
    /// Selects the history-side line rows from PA30501. It must list the same columns, in the same
    /// order, as GetEmployeeExpenseLineWorkView so that UNION ALL pairs them correctly.
    /// </summary>
    private static string GetEmployeeExpenseLineHistoryView()
    {
        // Built the same way as the work select: fixed fragments, each ending in a space.
        StringBuilder SQL = new StringBuilder();

        // The literal 1 fills the Status column, which GetFields labels "History". This value is
        // the only column that tells a caller which branch a row came from.
        SQL.Append("select 1 as Status, PAertrxtype, PAerdocnumber, PAREFNO, EMPLOYID, PADT, PACONTNUMBER, PAPROJNUMBER, PACOSTCATID, PAitemnumber, ");
        SQL.Append("PAbillnoteidx, PAQtyQ, PABase_Qty, PAUnit_of_Measure, UOMSCHDL, PAUNITCOST, ORUNTCST, PABase_Unit_Cost, PAORGBSUNITCST, PAEXTCOST, ");
        SQL.Append("OREXTCST, PAtotcosts, PAORIGTOTCOSTS, PABILRATE, PAORIGBILLRATE, PA_Base_Billing_Rate, PAORIGBSBILLRTE, PAMARKPERCENT, PAOverhead_Amount, ");
        SQL.Append("PAORIGOVHDAMT, PABaseOvhdCost, PAORIGBASEOVRHCST, PAOverheaPercentage, PATOTALOVERH, PAORIGTOTOVRHD, PAACREV, PAORIACCRREV, PASTD_Qty, ");
        SQL.Append("PANC_Qty, PANB_Qty, PAProfitType, PAProfitAmount, PAORIGPROFAMT, PAProfitPercent, PATotalProfit, PAORIGTOTPROF, PAPurchase_Tax_Options, ");
        SQL.Append("ITMTSHID, TAXAMNT, ORTAXAMT, BCKTXAMT, OBTAXAMT, PAPaymentMethod, PAExpenseType, PAReimbursableAmount, PAOrigReimbursableAmt, PACGBWIPIDX, ");
        SQL.Append("PAUnbilled_AR_Idx, PACogs_Idx, PAContra_Account_IDX, PAOverhead_IDX, PAUnbilled_Proj_Rev_Idx, LNITMSEQ, PAReference_Line_Seq_N, PAbllngtype, ");
        // Here PABilled_Misc, PABilled_QtyN and PABilled_Discount are read from the table. In the
        // work branch the same positions hold constant zeros.
        SQL.Append("PABilling_StatusN, PAexptdate, PABilled_Misc, PABilled_QtyN, PABilledTax, PABilled_Discount, PAApproved_Quantity, PAAPPROVBILLRATE, ");
        SQL.Append("PAAPPROVMKUPPCT, PAApproved_Billing_Amou, PARemaining_Quantity, PARemaining_Total_Cost, PARemaining_Accrued_Rev, PA_Billed_Profit_Amount_, ");
        SQL.Append("PABilledProfitPercentage, PABilled_Amount, PAWrite_UpDown_Amount, PAWrite_UpDown_Percenta, PAApprover_ID, PAApprover_Type, PAPartial_Bill, ");
        SQL.Append("PAROUNDAMT, RNDDIFF, PACHGORDNO, PACBADDFRMFLY, PAMCCURNCYID, PA_MC_Billing_Rate, PA_MC_Base_Billing_Rate, ");
        SQL.Append("PA_MC_Accrued_Revenue, CURRNIDX, RATETPID, EXGTBLID, XCHGRATE, EXCHDATE, TIME1, RATECALC, DENXRATE, MCTRXSTT, Correcting_Trx_Type, ");
        SQL.Append("PAORIGINLDOCNUM, PAORIGLINEIMSEQ ");
        // Also unfiltered, so the whole table feeds the union.
        SQL.Append("from PA30501");

        // The string is embedded as the second branch of the union in GetEmployeeExpenseLineView.
        return SQL.ToString();
    }

    /// <summary>
    /// Builds the header view joined to the lines in GetTables. It is the same
    /// union-of-two-derived-tables pattern as the line view, with each branch aliased as T-SQL
    /// requires.
    /// </summary>
    private static string GetEmployeeExpenseView()
    {
        // The SQL is assembled from fixed text only.
        StringBuilder SQL = new StringBuilder();

        // The trailing space keeps the alias apart from the "union all" that follows.
        SQL.Append("select * from (" + GetEmployeeExpenseWorkView() + ") paEmployeeExpenseWork ");
        // Unlike the line view, neither header branch adds a Status column. Work and history
        // headers can therefore only be told apart by the document itself. The same document
        // number in both branches would give two header rows, and each matching line would then
        // repeat once per header under the PAerdocnumber join.
        SQL.Append("union all select * from (" + GetEmployeeExpenseHistoryView() + ") paEmployeeExpenseHistory");

        // Used as the table text of the paEmployeeExpense entry in GetTables.
        // GetSplitQueryRestrictions also filters on that alias.
        return SQL.ToString();
    }

    /// <summary>
    /// Selects the work-side header rows from PA10500. Its column list must stay aligned position
    /// by position with GetEmployeeExpenseHistoryView for the union.
    /// </summary>
    private static string GetEmployeeExpenseWorkView()
    {
        // Each fragment ends in a space so the joined SQL stays valid.
        StringBuilder SQL = new StringBuilder();

        // PAerdocnumber here is the join key matched against the line view's PAerdocnumber.
        // PADOCDT is the date that GetSplitQueryRestrictions reads from this table's source.
        SQL.Append("select PAertrxtype, PAerdocnumber, PDK_EE_No, PADOCDT, USERID, EMPLOYID, PAStartdate, PAEndate, PATQTY, PAtotcosts, DOCAMNT, ");
        SQL.Append("BACHNUMB, BCHSOURC, TRXSORCE, PAREFNO, SHIPMTHD, PAUD1, PAUD2, PAVENADDRESSID, PAreptsuff, PAYR, PYMTRMID, DUEdate, DSCDLRAM, ORDDLRAT, ");
        SQL.Append("DISCdate, DISAMTAV, ODISAMTAV, PACOMM, CURNCYID, CURRNIDX, PAEXTCOST, OREXTCST, PAORIGTOTCOSTS, PAREIMBURSTAXAMT, PAORIGREIMTAXAMT, ");
        SQL.Append("BKTPURAM, PATACRV, PAORIACCRREV, TRDISAMT, ORTDISAM, FRTSCHID, FRTAMNT, ORFRTAMT, FRTTXAMT, ORFRTTAX, MSCSCHID, MSCCHAMT, OMISCAMT, ");
        SQL.Append("MSCTXAMT, ORMSCTAX, ORDOCAMT, TEN99AMNT, OR1099AM, UN1099AM, CASHAMNT, ORCASAMT, CAMCBKID, CDOCNMBR, CAMTdate, CAMPMTNM, CHRGAMNT, OCHGAMT, ");
        SQL.Append("CHEKAMNT, ORCHKAMT, CHEKNMBR, CHEKdate, CAMPYNBR, CHAMCBID, CARDNAME, CRCRDAMT, ORCCDAMT, CRCARDDT, CCAMPYNM, CCRCTNUM, DISTKNAM, ORDISTKN, ");
        SQL.Append("ORDAVFRT, ODAVPUR, ORDAVMSC, TAXSCHID, TAXAMNT, ORTAXAMT, BCKTXAMT, OBTAXAMT, PAReimbursableAmount, PAOrigReimbursableAmt, PAPD, RATETPID, ");
        SQL.Append("EXGTBLID, XCHGRATE, EXCHDATE, PAFreight_Taxable_P, PAMisc_Taxable_P, PRCTDISC, NOTEINDX ");
        // PA10500 is also the work table that GetSplitQueryRestrictions scans for its date range,
        // so both methods describe the same rows.
        SQL.Append("from PA10500");

        // Embedded as the first branch of the union in GetEmployeeExpenseView.
        return SQL.ToString();
    }

    /// <summary>
    /// Selects the history-side header rows from PA30500, with a column list that must match
    /// GetEmployeeExpenseWorkView one to one.
    /// </summary>
    private static string GetEmployeeExpenseHistoryView()
    {
        // Assembled from fixed fragments, like the other selects.
        StringBuilder SQL = new StringBuilder();

        // The column order must match the work header select, because UNION ALL pairs columns by
        // position.
        SQL.Append("select PAertrxtype, PAerdocnumber, PDK_EE_No, PADOCDT, USERID, EMPLOYID, PAStartdate, PAEndate, PATQTY, PAtotcosts, DOCAMNT, ");
        SQL.Append("BACHNUMB, BCHSOURC, TRXSORCE, PAREFNO, SHIPMTHD, PAUD1, PAUD2, PAVENADDRESSID, PAreptsuff, PAYR, PYMTRMID, DUEdate, DSCDLRAM, ORDDLRAT, ");
        SQL.Append("DISCdate, DISAMTAV, ODISAMTAV, PACOMM, CURNCYID, CURRNIDX, PAEXTCOST, OREXTCST, PAORIGTOTCOSTS, PAREIMBURSTAXAMT, PAORIGREIMTAXAMT, ");
        SQL.Append("BKTPURAM, PATACRV, PAORIACCRREV, TRDISAMT, ORTDISAM, FRTSCHID, FRTAMNT, ORFRTAMT, FRTTXAMT, ORFRTTAX, MSCSCHID, MSCCHAMT, OMISCAMT, ");
        SQL.Append("MSCTXAMT, ORMSCTAX, ORDOCAMT, TEN99AMNT, OR1099AM, UN1099AM, CASHAMNT, ORCASAMT, CAMCBKID, CDOCNMBR, CAMTdate, CAMPMTNM, CHRGAMNT, OCHGAMT, ");
        SQL.Append("CHEKAMNT, ORCHKAMT, CHEKNMBR, CHEKdate, CAMPYNBR, CHAMCBID, CARDNAME, CRCRDAMT, ORCCDAMT, CRCARDDT, CCAMPYNM, CCRCTNUM, DISTKNAM, ORDISTKN, ");
        SQL.Append("ORDAVFRT, ODAVPUR, ORDAVMSC, TAXSCHID, TAXAMNT, ORTAXAMT, BCKTXAMT, OBTAXAMT, PAReimbursableAmount, PAOrigReimbursableAmt, PAPD, RATETPID, ");
        SQL.Append("EXGTBLID, XCHGRATE, EXCHDATE, PAFreight_Taxable_P, PAMisc_Taxable_P, PRCTDISC, NOTEINDX ");
        // PA30500 is the history table that GetSplitQueryRestrictions scans for its date range.
        SQL.Append("from PA30500");

        // Embedded as the second branch of the union in GetEmployeeExpenseView.
        return SQL.ToString();
    }
    #endregion

    #region Fields
    /// <summary>
    /// Describes each selectable field. A field gives the alias or table it comes from, its column,
    /// a display label and an optional type, plus settings such as enum labels, decimal places,
    /// summary method or a T-SQL script. The aliases used here must match those set in GetTables,
    /// or the fields will point at sources the query does not contain.
    /// </summary>
    public static FieldMetadataResponse GetFields()
    {
        // Most entries map a column straight to a label. Entries with an empty table name and a
        // Script are computed columns. Each is a correlated T-SQL subquery that refers to the
        // outer row through the alias paEmployeeExpenseLine. It uses top 1 to return at most one
        // value and isnull(...,'') so that a missing match yields an empty string. Account index
        // fields sit next to these entries: each stores an ACTINDX, and the script after it looks
        // up GL00105 and returns the trimmed ACTNUMST. For example, when PACogs_Idx holds an index
        // with no GL00105 row, "COGS account number" reads ''. Index, sequence, rate and
        // percentage fields are marked SummaryMethod.None. Exchange rates carry DecimalPlaces = 5.
        List<FieldMetadata> fields = new()
        {
            new FieldMetadata("paEmployeeExpenseLine", "PAertrxtype", "Transaction type", FieldType.Enum, 1, true)
            {
                // ListItems pairs each stored integer with a label. Most enums here start at 1.
                // RATECALC, MCTRXSTT and Status also list 0, and Status uses 0 and 1 to match the
                // literals the two line selects put in that column. The lists near the end name
                // PA01201 and PA01001 directly, which works only while GetTables joins those
                // tables.
                ListItems =
                [
                    new FieldListItemMetadata(1, "Standard"),
                    new FieldListItemMetadata(2, "Referenced")
                ]
            },
            new FieldMetadata("paEmployeeExpenseLine", "PAerdocnumber", "Employee expense document number", FieldType.String, 2, true),
            new FieldMetadata("paEmployeeExpenseLine", "PAREFNO", "Reference number"),
            new FieldMetadata("paEmployeeExpenseLine", "EMPLOYID", "Employee ID"),
            new FieldMetadata("paEmployeeExpenseLine", "PADT", "Date", FieldType.Date),
            new FieldMetadata("paEmployeeExpenseLine", "PACONTNUMBER", "Contract number"),
            new FieldMetadata("paEmployeeExpenseLine", "PAPROJNUMBER", "Project number"),
            new FieldMetadata("paEmployeeExpenseLine", "PACOSTCATID", "Cost category ID"),
            new FieldMetadata("paEmployeeExpenseLine", "PAitemnumber", "Item number"),
            new FieldMetadata("paEmployeeExpenseLine", "PAbillnoteidx", "Billing note index", FieldType.Number)
            {
                DecimalPlaces = 0,
                SummaryMethod = nameof(SummaryMethod.None)
            },
            new FieldMetadata("", "Billing note", FieldType.DynamicFieldLookup)
            {
                Script = "isnull((select top 1 PAtx500 from PA01601 where PAbillnoteidx = paEmployeeExpenseLine.PAbillnoteidx),'')",
                ScriptLanguage = nameof(ScriptLanguage.TSQL)
            },
            new FieldMetadata("paEmployeeExpenseLine", "PAQtyQ", "Quantity", FieldType.Number),
            new FieldMetadata("paEmployeeExpenseLine", "PABase_Qty", "Base quantity", FieldType.Number),
            new FieldMetadata("paEmployeeExpenseLine", "PAUnit_of_Measure", "U of M"),
            new FieldMetadata("paEmployeeExpenseLine", "UOMSCHDL", "U of M schedule"),
            new FieldMetadata("paEmployeeExpenseLine", "PAUNITCOST", "Unit cost", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "ORUNTCST", "Originating unit cost", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PABase_Unit_Cost", "Base unit cost", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PAORGBSUNITCST", "Originating base unit cost", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PAEXTCOST", "Extended cost", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "OREXTCST", "Originating extended cost", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PAtotcosts", "Total costs", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PAORIGTOTCOSTS", "Originating total costs", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PABILRATE", "Billing rate", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PAORIGBILLRATE", "Originating billing rate", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PA_Base_Billing_Rate", "Base billing rate", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PAORIGBSBILLRTE", "Originating base billing rate", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PAMARKPERCENT", "Markup percentage", FieldType.Percentage)
            {
                SummaryMethod = nameof(SummaryMethod.None)
            },
            new FieldMetadata("paEmployeeExpenseLine", "PAOverhead_Amount", "Overhead amount", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PAORIGOVHDAMT", "Originating overhead amount", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PABaseOvhdCost", "Base overhead cost", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PAORIGBASEOVRHCST", "Originating base overhead cost", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PAOverheaPercentage", "Overhead percentage", FieldType.Percentage),
            new FieldMetadata("paEmployeeExpenseLine", "PATOTALOVERH", "Total overhead amount", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PAORIGTOTOVRHD", "Originating total overhead amount", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PAACREV", "Accrued revenues", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PAORIACCRREV", "Originating accrued revenues", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PASTD_Qty", "Standard quantity", FieldType.Number),
            new FieldMetadata("paEmployeeExpenseLine", "PANC_Qty", "N/C quantity", FieldType.Number),
            new FieldMetadata("paEmployeeExpenseLine", "PANB_Qty", "N/B quantity", FieldType.Number),
            new FieldMetadata("paEmployeeExpenseLine", "PAProfitType", "Profit type", FieldType.Enum)
            {
                ListItems =
                [
                    new FieldListItemMetadata(1, "Billing rate"),
                    new FieldListItemMetadata(2, "Markup percentage"),
                    new FieldListItemMetadata(3, "Profit/unit - fixed"),
                    new FieldListItemMetadata(4, "Profit/unit - variable"),
                    new FieldListItemMetadata(5, "Total profit"),
                    new FieldListItemMetadata(6, "Percentage of baseline"),
                    new FieldListItemMetadata(7, "Percentage of actual"),
                    new FieldListItemMetadata(8, "None"),
                    new FieldListItemMetadata(9, "Price level")
                ]
            },
            new FieldMetadata("paEmployeeExpenseLine", "PAProfitAmount", "Profit amount", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PAORIGPROFAMT", "Originating profit amount", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PAProfitPercent", "Profit percentage", FieldType.Percentage),
            new FieldMetadata("paEmployeeExpenseLine", "PATotalProfit", "Total profit amount", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PAORIGTOTPROF", "Originating total profit amount", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PAPurchase_Tax_Options", "Purchase tax option", FieldType.Enum)
            {
                ListItems =
                [
                    new FieldListItemMetadata(1, "Taxable"),
                    new FieldListItemMetadata(2, "Nontaxable"),
                    new FieldListItemMetadata(3, "Base on vendor")
                ]
            },
            new FieldMetadata("paEmployeeExpenseLine", "ITMTSHID", "Item tax schedule ID"),
            new FieldMetadata("paEmployeeExpenseLine", "TAXAMNT", "Tax amount", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "ORTAXAMT", "Originating tax amount", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "BCKTXAMT", "Backout tax amount", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "OBTAXAMT", "Originating backout tax amount", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PAPaymentMethod", "Payment method", FieldType.Enum)
            {
                ListItems =
                [
                    new FieldListItemMetadata(1, "Cash"),
                    new FieldListItemMetadata(2, "Company credit card"),
                    new FieldListItemMetadata(3, "Personal credit card")
                ]
            },
            new FieldMetadata("paEmployeeExpenseLine", "PAExpenseType", "Expense type", FieldType.Enum)
            {
                ListItems =
                [
                    new FieldListItemMetadata(1, "Reimbursable"),
                    new FieldListItemMetadata(2, "Personal expense")
                ]
            },
            new FieldMetadata("paEmployeeExpenseLine", "PAReimbursableAmount", "Reimbursable amount", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PAOrigReimbursableAmt", "Originating reimbursable amount", FieldType.Decimal),

            new FieldMetadata("paEmployeeExpenseLine", "PACGBWIPIDX", "WIP account index", FieldType.Integer)
            {
                SummaryMethod = nameof(SummaryMethod.None)
            },
            new FieldMetadata("", "WIP account number", FieldType.String)
            {
                Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paEmployeeExpenseLine.PACGBWIPIDX),'')",
                ScriptLanguage = nameof(ScriptLanguage.TSQL)
            },

            new FieldMetadata("paEmployeeExpenseLine", "PAUnbilled_AR_Idx", "Unbilled AR account index", FieldType.Integer)
            {
                SummaryMethod = nameof(SummaryMethod.None)
            },
            new FieldMetadata("", "Unbilled AR account number", FieldType.String)
            {
                Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paEmployeeExpenseLine.PAUnbilled_AR_Idx),'')",
                ScriptLanguage = nameof(ScriptLanguage.TSQL)
            },

            new FieldMetadata("paEmployeeExpenseLine", "PACogs_Idx", "COGS account index", FieldType.Integer)
            {
                SummaryMethod = nameof(SummaryMethod.None)
            },
            new FieldMetadata("", "COGS account number", FieldType.String)
            {
                Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paEmployeeExpenseLine.PACogs_Idx),'')",
                ScriptLanguage = nameof(ScriptLanguage.TSQL)
            },

            new FieldMetadata("paEmployeeExpenseLine", "PAContra_Account_IDX", "Contra account index", FieldType.Integer)
            {
                SummaryMethod = nameof(SummaryMethod.None)
            },
            new FieldMetadata("", "Contra account number", FieldType.String)
            {
                Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paEmployeeExpenseLine.PAContra_Account_IDX),'')",
                ScriptLanguage = nameof(ScriptLanguage.TSQL)
            },

            new FieldMetadata("paEmployeeExpenseLine", "PAOverhead_IDX", "Overhead account index", FieldType.Integer)
            {
                SummaryMethod = nameof(SummaryMethod.None)
            },
            new FieldMetadata("", "Overhead account number", FieldType.String)
            {
                Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paEmployeeExpenseLine.PAOverhead_IDX),'')",
                ScriptLanguage = nameof(ScriptLanguage.TSQL)
            },

            new FieldMetadata("paEmployeeExpenseLine", "PAUnbilled_Proj_Rev_Idx", "Unbilled project revenue account index", FieldType.Integer)
            {
                SummaryMethod = nameof(SummaryMethod.None)
            },
            new FieldMetadata("", "Unbilled project revenue account number", FieldType.String)
            {
                Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paEmployeeExpenseLine.PAUnbilled_Proj_Rev_Idx),'')",
                ScriptLanguage = nameof(ScriptLanguage.TSQL)
            },

            new FieldMetadata("paEmployeeExpenseLine", "LNITMSEQ", "Line item sequence", FieldType.Integer, 3, false)
            {
                SummaryMethod = nameof(SummaryMethod.None)
            },
            new FieldMetadata("paEmployeeExpenseLine", "PAbllngtype", "Biling type", FieldType.Enum)
            {
                ListItems =
                [
                    new FieldListItemMetadata(1, "Standard"),
                    new FieldListItemMetadata(2, "N/C"),
                    new FieldListItemMetadata(3, "N/B")
                ]
            },
            new FieldMetadata("paEmployeeExpenseLine", "PABilling_StatusN", "Billing status", FieldType.Enum)
            {
                ListItems =
                [
                    new FieldListItemMetadata(1, "Billable"),
                    new FieldListItemMetadata(2, "In process"),
                    new FieldListItemMetadata(3, "Closed"),
                    new FieldListItemMetadata(4, "Non-billable"),
                    new FieldListItemMetadata(5, "Fixed fee transaction")
                ]
            },
            new FieldMetadata("paEmployeeExpenseLine", "PAexptdate", "Export date", FieldType.Date),
            new FieldMetadata("paEmployeeExpenseLine", "PABilled_Misc", "Billed miscellaneous", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PABilled_QtyN", "Billed quantity", FieldType.Number),
            new FieldMetadata("paEmployeeExpenseLine", "PABilledTax", "Billed tax", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PABilled_Discount", "Billed discount", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PAApproved_Quantity", "Approved quantity", FieldType.Number),
            new FieldMetadata("paEmployeeExpenseLine", "PAAPPROVBILLRATE", "Approved bill rate", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PAAPPROVMKUPPCT", "Approved markup percentage", FieldType.Percentage),
            new FieldMetadata("paEmployeeExpenseLine", "PAApproved_Billing_Amou", "Approved billing amount", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PARemaining_Quantity", "Remaining quantity", FieldType.Number),
            new FieldMetadata("paEmployeeExpenseLine", "PARemaining_Total_Cost", "Remaining total cost", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PARemaining_Accrued_Rev", "Remaining accrued revenue", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PA_Billed_Profit_Amount_", "Billed profit amount", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PABilledProfitPercentage", "Billed profit percentage", FieldType.Percentage),
            new FieldMetadata("paEmployeeExpenseLine", "PABilled_Amount", "Billed amount", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PAWrite_UpDown_Amount", "Write up/down amount", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PAWrite_UpDown_Percenta", "Write up/down percentage", FieldType.Percentage),
            new FieldMetadata("paEmployeeExpenseLine", "PAApprover_ID", "Approver ID"),
            new FieldMetadata("paEmployeeExpenseLine", "PAApprover_Type", "Approver type", FieldType.Enum)
            {
                ListItems =
                [
                    new FieldListItemMetadata(1, "Employee"),
                    new FieldListItemMetadata(2, "User")
                ]
            },
            new FieldMetadata("paEmployeeExpenseLine", "PAPartial_Bill", "Partial bill", FieldType.Boolean),

            new FieldMetadata("paEmployeeExpenseLine", "PAROUNDAMT", "Round amount", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "RNDDIFF", "Rounding difference", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PACHGORDNO", "Change order number"),
            new FieldMetadata("paEmployeeExpenseLine", "PACBADDFRMFLY", "Change order from add on the fly", FieldType.Boolean),
            new FieldMetadata("paEmployeeExpenseLine", "PAMCCURNCYID", "Currency ID"),
            new FieldMetadata("paEmployeeExpenseLine", "PA_MC_Billing_Rate", "Multicurrency billing rate", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PA_MC_Base_Billing_Rate", "Multicurrency base billing rate", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "PA_MC_Accrued_Revenue", "Multicurrency accrued revenue", FieldType.Decimal),
            new FieldMetadata("paEmployeeExpenseLine", "CURRNIDX", "Currency index", FieldType.Integer)
            {
                SummaryMethod = nameof(SummaryMethod.None)
            },
            new FieldMetadata("paEmployeeExpenseLine", "RATETPID", "Rate type ID"),
            new FieldMetadata("paEmployeeExpenseLine", "EXGTBLID", "Exchange table ID"),
            new FieldMetadata("paEmployeeExpenseLine", "XCHGRATE", "Exchange rate", FieldType.Number)
            {
                DecimalPlaces = 5,
                SummaryMethod = nameof(SummaryMethod.None)
            },
            new FieldMetadata("paEmployeeExpenseLine", "EXCHDATE", "Exchange date", FieldType.Date),
            new FieldMetadata("paEmployeeExpenseLine", "TIME1", "Exchange time", FieldType.Time),
            new FieldMetadata("paEmployeeExpenseLine", "RATECALC", "Rate calculation method", FieldType.Enum)
            {
                ListItems =
                [
                    new FieldListItemMetadata(0, "(None)"),
                    new FieldListItemMetadata(1, "Multiply"),
                    new FieldListItemMetadata(2, "Divide")
                ]
            },
            new FieldMetadata("paEmployeeExpenseLine", "DENXRATE", "Denomination exchange rate", FieldType.Number)
            {
                DecimalPlaces = 5,
                SummaryMethod = nameof(SummaryMethod.None)
            },
            new FieldMetadata("paEmployeeExpenseLine", "MCTRXSTT", "Multicurrency transaction state", FieldType.Enum)
            {
                ListItems =
                [
                    new FieldListItemMetadata(0, ""),
                    new FieldListItemMetadata(1, "No Euro"),
                    new FieldListItemMetadata(2, "Non-Denomination to non-denomination"),
                    new FieldListItemMetadata(3, "Non-denomination to Euro"),
                    new FieldListItemMetadata(4, "Non-Denomination to denomination"),
                    new FieldListItemMetadata(5, "Denomination to non-denomination"),
                    new FieldListItemMetadata(6, "Denomination to denomination"),
                    new FieldListItemMetadata(7, "Denomination to Euro"),
                    new FieldListItemMetadata(8, "Euro to denomination"),
                    new FieldListItemMetadata(9, "Euro to non-denomination")
                ]
            },
            new FieldMetadata("paEmployeeExpenseLine", "Correcting_Trx_Type", "Correcting transaction type", FieldType.Enum)
            {
                ListItems =
                [
                    new FieldListItemMetadata(1, "Standard"),
                    new FieldListItemMetadata(2, "Referenced")
                ]
            },
            new FieldMetadata("paEmployeeExpenseLine", "PAORIGINLDOCNUM", "Original document number"),
            new FieldMetadata("paEmployeeExpenseLine", "PAORIGLINEIMSEQ", "Original line item sequence", FieldType.Number)
            {
                SummaryMethod = nameof(SummaryMethod.None)
            },
            new FieldMetadata("paEmployeeExpenseLine", "Status", "Status", FieldType.Enum)
            {
                ListItems =
                [
                    new FieldListItemMetadata(0, "Work"),
                    new FieldListItemMetadata(1, "History")
                ]
            },
            new FieldMetadata("PA01201", "CUSTNMBR", "Customer ID"),
            new FieldMetadata("PA01201", "PAprojname", "Project name"),
            new FieldMetadata("PA01201", "PAProjectType", "Project type", FieldType.Enum)
            {
                ListItems =
                [
                    new FieldListItemMetadata(1, "Time and materials"),
                    new FieldListItemMetadata(2, "Cost plus"),
                    new FieldListItemMetadata(3, "Fixed price")
                ]
            },
            new FieldMetadata("PA01201", "PASTAT", "Project status", FieldType.Enum)
            {
                ListItems =
                [
                    new FieldListItemMetadata(1, "Open"),
                    new FieldListItemMetadata(2, "On hold"),
                    new FieldListItemMetadata(3, "Closed"),
                    new FieldListItemMetadata(4, "Estimate"),
                    new FieldListItemMetadata(5, "Completed")
                ]
            },
            new FieldMetadata("PA01201", "PAUD1Proj", "Project user defined 1"),
            new FieldMetadata("PA01201", "PAUD2_Proj", "Project user defined 2"),
            new FieldMetadata("PA01001", "PACOSTCATNME", "Cost category name"),
            new FieldMetadata("PA01001", "PAUD1", "Cost category user defined 1"),
            new FieldMetadata("PA01001", "PAUD2", "Cost category user defined 2")
        };

        // The field list is wrapped in a response object rather than returned bare, because that
        // object is the type this method returns.
        FieldMetadataResponse toReturn = new()
        {
            Fields = fields
        };

        // A new response and list are built on each call, so the caller may change them freely.
        return toReturn;
    }
    #endregion

    #region Forms
    /// <summary>
    /// Exposes a single form, built by ModuleHelper.GetEditNoteForm from a title and two identifier
    /// strings.
    /// </summary>
    public static List<FormMetadata> GetForms()
    {
        // The list is built new on each call and holds exactly one form.
        return new List<FormMetadata>
        {
            ModuleHelper.GetEditNoteForm("Edit employee expense line note", "pa-employee-expense-line", "pa-employee-expense-line-note")
        };
    }
    #endregion

    #region Query Restrictions
    /// <summary>
    /// Computes date ranges for splitting a query into smaller pieces keyed on PADOCDT. The dates
    /// come from the header tables behind the work and history header selects, so the split follows
    /// header document dates rather than line dates. It returns null when no overall start or end
    /// can be found.
    /// </summary>
    public static async Task<List<QueryRestrictionModel>?> GetSplitQueryRestrictions(DbConnection db)
    {
        // Get the min and max date ranges
        Tuple<DateTime, DateTime>? workStartEnd = await QueryHelper.GetStartEndDates(db, "PA10500", "PADOCDT");
        // The history lookup is awaited only after the work lookup finishes, so the two queries
        // never run at the same time on the one DbConnection. Either result may be null, and the
        // ?. operators below pass that null on instead of throwing.
        Tuple<DateTime, DateTime>? historyStartEnd = await QueryHelper.GetStartEndDates(db, "PA30500", "PADOCDT");

        // Takes the earlier of the two earliest dates. For example, if history starts at H1 and
        // work starts later at W1, start becomes H1.
        DateTime? start = DateRangeHelper.GetMinDate(workStartEnd?.Item1, historyStartEnd?.Item1);
        // Takes the later of the two latest dates. If work ends at W2 after history ends at H2,
        // end becomes W2, so the whole range from H1 to W2 is covered.
        DateTime? end = DateRangeHelper.GetMaxDate(workStartEnd?.Item2, historyStartEnd?.Item2);

        // Both bounds are needed to build a range. Whenever either is missing, no restrictions are
        // built.
        if (!start.HasValue || !end.HasValue)
        {
            // Null, rather than an empty list, is what callers receive when no range is available.
            // They must check for it before using the result.
            return null;
        }

        // Return the query restrictions
        return SplitRestrictionHelper.GetMonthRestrictions(start.Value, end.Value, "PADOCDT", "paEmployeeExpense");
    }
    #endregion
}
