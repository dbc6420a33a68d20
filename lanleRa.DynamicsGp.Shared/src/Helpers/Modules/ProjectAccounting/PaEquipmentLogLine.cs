/*
 * Describes equipment log lines. GetTables supplies the SQL sources and joins, GetFields the
 * columns with their labels and types, GetForms a note-editing form, and GetSplitQueryRestrictions
 * restrictions on the header document date. Line data and header data each merge a work table and
 * a history table with union all, and each line row carries a Status of 0 or 1 that names its
 * source. The aliases paEquipmentLogLine and paEquipmentLog bind the parts together: joins, field
 * entries, SQL scripts and restrictions all refer to them by name. All members are static and
 * share no state, so calls may come in any order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;
using System.Data.Common;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.ProjectAccounting
{
    /// <summary>
    /// The class has no fields. Each call builds new lists and new SQL strings, so a caller may
    /// change what it gets back without affecting later calls or other callers.
    /// </summary>
    public static class PaEquipmentLogLine
    {
        /// <summary>
        /// Returns five entries. The first is the line view, the root, under the name
        /// paEquipmentLogLine. Each of the other four names paEquipmentLogLine as the table it
        /// joins to. Each key array holds two column names. Because both names are the same in
        /// every entry here, it does not matter which name belongs to which side.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            // The root is added first. It is the only entry built without a join method or key
            // columns, and every later entry refers to it by its alias.
            var tables = new List<TableMetadata>();

            // The SQL from GetEquipmentLogLineView is wrapped as the root source. The alias
            // paEquipmentLogLine is the table name that most entries in GetFields use, and the SQL
            // scripts there refer to it directly. Renaming it here means renaming it in all those
            // places too.
            tables.Add(new TableMetadata(
                GetEquipmentLogLineView(),
                "paEquipmentLogLine"
            ));

            // Headers join on the log number with an inner join. A line whose PAEQLOGNO has no
            // header row in PA10100 or PA30200 is therefore left out of the result. The match
            // compares PAEQLOGNO only, because the header view has no Status column to compare on.
            tables.Add(new TableMetadata(
                GetEquipmentLogView(),
                "paEquipmentLog",
                "paEquipmentLogLine",
                JoinMethod.Inner,
                [
                    "PAEQLOGNO",
                    "PAEQLOGNO"
                ]
            ));

            // PA00701 joins on equipment ID with a left join. Every line stays in the result even
            // when no equipment row matches, and the PA00701 columns are then null for that line.
            tables.Add(new TableMetadata(
                "PA00701",
                "paEquipmentLogLine",
                JoinMethod.Left,
                [
                    "PAEQUIPTID",
                    "PAEQUIPTID"
                ]
            ));

            // PA01201 joins on project number, also as a left join. GetFields reads customer,
            // project name, project type, project status and the two project user-defined fields
            // under the table name PA01201. That name must therefore stay exactly as written here.
            tables.Add(new TableMetadata(
                "PA01201",
                "paEquipmentLogLine",
                JoinMethod.Left,
                [
                    "PAPROJNUMBER",
                    "PAPROJNUMBER"
                ]
            ));

            // PA01001 joins on cost category ID as a left join and supplies the cost category name
            // and two user-defined fields. Both PA01001 and the header view have columns PAUD1 and
            // PAUD2, and the field entries tell them apart only by the table name they give.
            tables.Add(new TableMetadata(
                "PA01001",
                "paEquipmentLogLine",
                JoinMethod.Left,
                [
                    "PACOSTCATID",
                    "PACOSTCATID"
                ]
            ));

            // The list is built anew on every call and is never cached.
            return tables;
        }

        /// <summary>
        /// Produces one SQL text containing every line from PA10101 and every line from PA30201.
        /// union all keeps all rows and does not sort or remove duplicates, so a line with
        /// identical values in both tables appears twice. It also avoids the extra work plain union
        /// does to remove duplicates. union all matches columns by position, so the work select and
        /// the history select must list the same columns in the same order. Adding a column to one
        /// and not the other makes the statement fail or puts values under the wrong names.
        /// </summary>
        private static string GetEquipmentLogLineView()
        {
            var builder = new StringBuilder();

            // Each subquery sits in parentheses with its own alias, because SQL Server requires a
            // name on every derived table in a from clause. The trailing space keeps that alias
            // from running into the word union. The outer select * passes through exactly the
            // columns of the inner select, including Status.
            builder.Append($"select * from ({GetEquipmentLogLineWorkView()}) paEquipmentLogLineWork ");
            // A union takes its output column names from its first branch, so the combined view
            // exposes the names from the work select.
            builder.Append($"union all select * from ({GetEquipmentLogLineHistoryView()}) paEquipmentLogLineHistory");

            // The result is plain text with no parameters. Nothing from a caller is put into it.
            return builder.ToString();
        }

        /// <summary>
        /// Selects line columns from PA10101 and puts a constant Status of 0 in front of them; the
        /// Status list field in GetFields labels 0 as Work. The columns are named one by one rather
        /// than with *, which fixes their count and order, and the history select must repeat that
        /// count and order exactly.
        /// </summary>
        private static string GetEquipmentLogLineWorkView()
        {
            var builder = new StringBuilder();

            // Status is a literal, not a stored column, so every row from this branch gets the
            // integer 0. Because it comes first, it is also the first column of the merged view.
            builder.Append("select 0 as Status, PAEQLTRX, PAEQLOGNO, PAREFNO, PAEQUIPTID, PADT, PAPROJNUMBER, PACOSTCATID, PATB, PATE, PAQtyQ, PABase_Qty, ");
            // Each piece ends with a comma and a space so the next append continues the list. If a
            // comma goes missing, SQL reads the next name as an alias for the column before it.
            // The statement still runs, but one column is lost and one is renamed, and the union
            // with the history list is then out of step.
            builder.Append("PAUnit_of_Measure, UOMSCHDL, PAROUNDAMT, PAUNITCOST, ORUNTCST, PABase_Unit_Cost, PAORGBSUNITCST, PAEXTCOST, OREXTCST, ");
            builder.Append("PATOTCST, PAORIGTOTCOST, PAOverhead_Amount, PABaseOvhdCost, PAORIGOVHDAMT, PAORIGBASEOVRHCST, PAOverheaPercentage, ");
            builder.Append("PATOTALOVERH, PAORIGTOTOVRHD, PABILRATE, PAORIGBILLRATE, PA_Base_Billing_Rate, PAORIGBSBILLRTE, PAMARKPERCENT, PAACREV, ");
            builder.Append("PAORIACCRREV, PASTD_Qty, PANC_Qty, PANB_Qty, LNITMSEQ, PAReference_Line_Seq_N, PAbillnoteidx, PAbllngtype, PACONTNUMBER, ");
            builder.Append("PAProfitType, PAProfitPercent, PAProfitAmount, PAORIGPROFAMT, PATotalProfit, PAORIGTOTPROF, PAexptdate, PAApproved_Quantity, ");
            builder.Append("PAAPPROVBILLRATE, PAAPPROVMKUPPCT, PAApproved_Billing_Amou, PABilledProfitPercentage, PA_Billed_Profit_Amount_, ");
            builder.Append("PABilled_Amount, PABilledTax, PABilled_Misc, PABilled_Freight, PABilled_Discount, PAWrite_UpDown_Amount, PAWrite_UpDown_Percenta, ");
            builder.Append("PAApprover_ID, PABilled_QtyN, PAApprover_Type, PAPartial_Bill, PABilling_StatusN, PACGBWIPIDX, PAUnbilled_AR_Idx, PACogs_Idx, ");
            builder.Append("PAContra_Account_IDX, PAOverhead_IDX, PAUnbilled_Proj_Rev_Idx, RNDDIFF, PACHGORDNO, PACBADDFRMFLY, PAMCCURNCYID, PA_MC_Billing_Rate, ");
            builder.Append("PA_MC_Base_Billing_Rate, PA_MC_Accrued_Revenue, CURRNIDX, RATETPID, EXGTBLID, XCHGRATE, EXCHDATE, TIME1, RATECALC, DENXRATE, ");
            // The last column has no comma but keeps a trailing space, so the word from does not
            // attach to PAORIGLINEIMSEQ.
            builder.Append("MCTRXSTT, Correcting_Trx_Type, PAORIGINLDOCNUM, PAORIGLINEIMSEQ ");
            // Work lines are read from PA10101.
            builder.Append("from PA10101");

            return builder.ToString();
        }

        /// <summary>
        /// Uses the same column list as the work select, in the same order, but reads from PA30201
        /// and fixes Status at 1, which GetFields labels History. Any change to one list has to be
        /// made to the other at the same position.
        /// </summary>
        private static string GetEquipmentLogLineHistoryView()
        {
            var builder = new StringBuilder();

            // The literal 1 here, against 0 in the work select, is the only way to tell the two
            // sources apart once union all has merged them. For example, a line stored in PA30201
            // reaches the view with Status 1 and shows as History.
            builder.Append("select 1 as Status, PAEQLTRX, PAEQLOGNO, PAREFNO, PAEQUIPTID, PADT, PAPROJNUMBER, PACOSTCATID, PATB, PATE, PAQtyQ, PABase_Qty, ");
            builder.Append("PAUnit_of_Measure, UOMSCHDL, PAROUNDAMT, PAUNITCOST, ORUNTCST, PABase_Unit_Cost, PAORGBSUNITCST, PAEXTCOST, OREXTCST, ");
            builder.Append("PATOTCST, PAORIGTOTCOST, PAOverhead_Amount, PABaseOvhdCost, PAORIGOVHDAMT, PAORIGBASEOVRHCST, PAOverheaPercentage, ");
            builder.Append("PATOTALOVERH, PAORIGTOTOVRHD, PABILRATE, PAORIGBILLRATE, PA_Base_Billing_Rate, PAORIGBSBILLRTE, PAMARKPERCENT, PAACREV, ");
            builder.Append("PAORIACCRREV, PASTD_Qty, PANC_Qty, PANB_Qty, LNITMSEQ, PAReference_Line_Seq_N, PAbillnoteidx, PAbllngtype, PACONTNUMBER, ");
            builder.Append("PAProfitType, PAProfitPercent, PAProfitAmount, PAORIGPROFAMT, PATotalProfit, PAORIGTOTPROF, PAexptdate, PAApproved_Quantity, ");
            builder.Append("PAAPPROVBILLRATE, PAAPPROVMKUPPCT, PAApproved_Billing_Amou, PABilledProfitPercentage, PA_Billed_Profit_Amount_, ");
            builder.Append("PABilled_Amount, PABilledTax, PABilled_Misc, PABilled_Freight, PABilled_Discount, PAWrite_UpDown_Amount, PAWrite_UpDown_Percenta, ");
            builder.Append("PAApprover_ID, PABilled_QtyN, PAApprover_Type, PAPartial_Bill, PABilling_StatusN, PACGBWIPIDX, PAUnbilled_AR_Idx, PACogs_Idx, ");
            builder.Append("PAContra_Account_IDX, PAOverhead_IDX, PAUnbilled_Proj_Rev_Idx, RNDDIFF, PACHGORDNO, PACBADDFRMFLY, PAMCCURNCYID, PA_MC_Billing_Rate, ");
            builder.Append("PA_MC_Base_Billing_Rate, PA_MC_Accrued_Revenue, CURRNIDX, RATETPID, EXGTBLID, XCHGRATE, EXCHDATE, TIME1, RATECALC, DENXRATE, ");
            builder.Append("MCTRXSTT, Correcting_Trx_Type, PAORIGINLDOCNUM, PAORIGLINEIMSEQ ");
            // History lines are read from PA30201.
            builder.Append("from PA30201");

            return builder.ToString();
        }

        /// <summary>
        /// Builds the header source the same way as the line view: PA10100 and PA30200 merged with
        /// union all, each under its own derived-table alias. Unlike the line view it adds no
        /// Status column, so nothing in a header row shows which table it came from.
        /// </summary>
        private static string GetEquipmentLogView()
        {
            var builder = new StringBuilder();

            // These alias names are local to this SQL text. Everything outside refers to the
            // merged result as paEquipmentLog, the name given in GetTables.
            builder.Append($"select * from ({GetEquipmentLogWorkView()}) paEquipmentLogWork ");
            builder.Append($"union all select * from ({GetEquipmentLogHistoryView()}) paEquipmentLogHistory");

            return builder.ToString();
        }

        /// <summary>
        /// Selects the header columns from PA10100: log number, dates, totals, user and batch
        /// details, period data, currency and comments. PAEQLOGNO is the column the inner join in
        /// GetTables matches on, and PADOCDT is the column GetSplitQueryRestrictions reads.
        /// </summary>
        private static string GetEquipmentLogWorkView()
        {
            var builder = new StringBuilder();

            // These pieces also depend on a trailing comma and space, and the column list must
            // stay identical to the one in GetEquipmentLogHistoryView so the union lines up by
            // position.
            builder.Append("select PAEQLTRX, PAEQLOGNO, PADOCDT, PATQTY, PAtotcosts, PATACRV, PAYR, USERID, BACHNUMB, BCHSOURC, TRXSORCE, PAREFNO, ");
            builder.Append("PAREPD, PAREPDT, PAPeriodEnddate, PACOMM, PAUD1, PAUD2, PAreptsuff, PAPD, CURNCYID, PAORIGTOTCOSTS, PAORIACCRREV ");
            // Work headers are read from PA10100, the same table GetSplitQueryRestrictions reads
            // for the work date range.
            builder.Append("from PA10100");

            return builder.ToString();
        }

        /// <summary>
        /// Repeats the work header select over PA30200. It must keep the same columns in the same
        /// order, because union all pairs columns by position.
        /// </summary>
        private static string GetEquipmentLogHistoryView()
        {
            var builder = new StringBuilder();

            builder.Append("select PAEQLTRX, PAEQLOGNO, PADOCDT, PATQTY, PAtotcosts, PATACRV, PAYR, USERID, BACHNUMB, BCHSOURC, TRXSORCE, PAREFNO, ");
            builder.Append("PAREPD, PAREPDT, PAPeriodEnddate, PACOMM, PAUD1, PAUD2, PAreptsuff, PAPD, CURNCYID, PAORIGTOTCOSTS, PAORIACCRREV ");
            // PA30200 is also the history table whose PADOCDT range GetSplitQueryRestrictions
            // reads.
            builder.Append("from PA30200");

            return builder.ToString();
        }

        /// <summary>
        /// Lists the selectable columns. The first argument of each entry names its source:
        /// paEquipmentLogLine and paEquipmentLog for the two views, PA01201 and PA01001 for the
        /// joined tables. The first ten entries, PAEQLTRX through PATOTCST, pass true as the last
        /// argument; all later entries pass false. Only PAEQLTRX, PAEQLOGNO and LNITMSEQ pass an
        /// extra number, 1, 2 and 3 in that order. Account indexes, sequence numbers, year and
        /// period fields set SummaryMethod to the name None. Sequence numbers use 0 decimal places,
        /// and the two exchange rates use 5.
        /// </summary>
        public static FieldMetadataResponse GetFields()
        {
            // An entry with an empty table name and a Script is computed by SQL rather than read
            // from a column. Each script is a correlated subquery on the paEquipmentLogLine alias,
            // so it only works while GetTables keeps that alias. The account-number scripts look
            // up GL00105 by ACTINDX and rtrim the trailing blanks from ACTNUMST. The billing-note
            // script reads PAtx500 from PA01601. top 1 keeps each subquery to a single value even
            // if several rows match, and isnull turns no match into an empty string.
            var fields = new List<FieldMetadata>
            {
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAEQLTRX",
                    "Transaction type",
                    FieldType.List,
                    1,
                    true
                )
                {
                    // List items pair a stored integer with a label. For example, PAEQLTRX 2 shows
                    // as Referenced and PAbllngtype 2 shows as N/C. RATECALC and MCTRXSTT also
                    // list the value 0, the first with the label (None) and the second with an
                    // empty label. The Status list at the end, 0 Work and 1 History, matches the
                    // literals in the two line selects.
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "Standard"),
                        new FieldListItemMetadata(2, "Referenced")
                    }
                },
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAEQLOGNO",
                    "Equipment log number",
                    FieldType.Text,
                    2,
                    true
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PADT",
                    "Date",
                    FieldType.Date,
                    true
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAEQUIPTID",
                    "Equipment ID",
                    FieldType.Text,
                    true
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAPROJNUMBER",
                    "Project number",
                    FieldType.Text,
                    true
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PACOSTCATID",
                    "Cost category ID",
                    FieldType.Text,
                    true
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAQtyQ",
                    "Quantity",
                    FieldType.Decimal,
                    true
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAUnit_of_Measure",
                    "Unit of measure",
                    FieldType.Text,
                    true
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAUNITCOST",
                    "Unit cost",
                    FieldType.Currency,
                    true
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PATOTCST",
                    "Total cost",
                    FieldType.Currency,
                    true
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PATB",
                    "Begin time",
                    FieldType.Time,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PATE",
                    "End time",
                    FieldType.Time,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAREFNO",
                    "Reference number",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PABase_Qty",
                    "Base quantity",
                    FieldType.Decimal,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "UOMSCHDL",
                    "U of M schedule",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAROUNDAMT",
                    "Round amount",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "ORUNTCST",
                    "Originating unit cost",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PABase_Unit_Cost",
                    "Base unit cost",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAORGBSUNITCST",
                    "Originating base unit cost",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAEXTCOST",
                    "Extended cost",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "OREXTCST",
                    "Originating extended cost",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAORIGTOTCOST",
                    "Originating total cost",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAOverhead_Amount",
                    "Overhead amount",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PABaseOvhdCost",
                    "Base overhead cost",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAORIGOVHDAMT",
                    "Originating overhead amount",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAORIGBASEOVRHCST",
                    "Originating base overhead cost",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAOverheaPercentage",
                    "Overhead percentage",
                    FieldType.Percent,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PATOTALOVERH",
                    "Total overhead amount",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAORIGTOTOVRHD",
                    "Originating total overhead amount",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PABILRATE",
                    "Billing rate",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAORIGBILLRATE",
                    "Originating billing rate",
                    FieldType.Currency,
                    false
                ),
                 new FieldMetadata(
                    "paEquipmentLogLine",
                    "PA_Base_Billing_Rate",
                    "Base billing rate",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAORIGBSBILLRTE",
                    "Originating base billing rate",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAMARKPERCENT",
                    "Markup percentage",
                    FieldType.Percent,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAACREV",
                    "Accrued revenues",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAORIACCRREV",
                    "Originating accrued revenues",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PASTD_Qty",
                    "Standard quantity",
                    FieldType.Decimal,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PANC_Qty",
                    "N/C quantity",
                    FieldType.Decimal,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PANB_Qty",
                    "N/B quantity",
                    FieldType.Decimal,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "LNITMSEQ",
                    "Line item sequence",
                    FieldType.Decimal,
                    3,
                    false
                )
                {
                    DecimalPlaces = 0,
                    SummaryMethod = Enum.GetName(SummaryMethod.None)
                },
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAbillnoteidx",
                    "Billing note index",
                    FieldType.Decimal,
                    false
                )
                {
                    DecimalPlaces = 0,
                    SummaryMethod = Enum.GetName(SummaryMethod.None)
                },
                new FieldMetadata(
                    "",
                    "Billing note",
                    FieldType.Calculated,
                    false
                )
                {
                    Script = "isnull((select top 1 PAtx500 from PA01601 where PAbillnoteidx = paEquipmentLogLine.PAbillnoteidx),'')",
                    ScriptLanguage = Enum.GetName(ScriptLanguage.SQL)
                },
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAbllngtype",
                    "Billing type",
                    FieldType.List,
                    false
                )
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "Standard"),
                        new FieldListItemMetadata(2, "N/C"),
                        new FieldListItemMetadata(3, "N/B")
                    }
                },
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PACONTNUMBER",
                    "Contract number",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAProfitType",
                    "Profit type",
                    FieldType.List,
                    false
                )
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "Billing rate"),
                        new FieldListItemMetadata(2, "Markup percentage"),
                        new FieldListItemMetadata(3, "Profit/unit - fixed"),
                        new FieldListItemMetadata(4, "Profit/unit - variable"),
                        new FieldListItemMetadata(5, "Total profit"),
                        new FieldListItemMetadata(6, "Percentage of baseline"),
                        new FieldListItemMetadata(7, "Percentage of actual"),
                        new FieldListItemMetadata(8, "None"),
                        new FieldListItemMetadata(9, "Price level"),
                    }
                },
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAProfitPercent",
                    "Profit percentage",
                    FieldType.Percent,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAProfitAmount",
                    "Profit amount",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAORIGPROFAMT",
                    "Originating profit amount",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PATotalProfit",
                    "Total profit amount",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAORIGTOTPROF",
                    "Originating total profit amount",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAexptdate",
                    "Export date",
                    FieldType.Date,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAApproved_Quantity",
                    "Approved quantity",
                    FieldType.Decimal,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAAPPROVBILLRATE",
                    "Approved bill rate",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAAPPROVMKUPPCT",
                    "Approved markup percentage",
                    FieldType.Percent,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAApproved_Billing_Amou",
                    "Approved billing amount",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PABilledProfitPercentage",
                    "Billed profit percentage",
                    FieldType.Percent,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PA_Billed_Profit_Amount_",
                    "Billed profit amount",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PABilled_Amount",
                    "Billed amount",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PABilledTax",
                    "Billed tax",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PABilled_Misc",
                    "Billed miscellaneous",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PABilled_Freight",
                    "Billed freight",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PABilled_Discount",
                    "Billed discount",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAWrite_UpDown_Amount",
                    "Write up/down amount",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAWrite_UpDown_Percenta",
                    "Write up/down percentage",
                    FieldType.Percent,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAApprover_ID",
                    "Approver ID",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PABilled_QtyN",
                    "Billed quantity",
                    FieldType.Decimal,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAApprover_Type",
                    "Approver type",
                    FieldType.List,
                    false
                )
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "Employee"),
                        new FieldListItemMetadata(2, "User")
                    }
                },
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAPartial_Bill",
                    "Partial bill",
                    FieldType.CheckBox,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PABilling_StatusN",
                    "Billing status",
                    FieldType.List,
                    false
                )
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "Billable"),
                        new FieldListItemMetadata(2, "In process"),
                        new FieldListItemMetadata(3, "Closed"),
                        new FieldListItemMetadata(4, "Non-billable"),
                        new FieldListItemMetadata(5, "Fixed fee transaction")
                    }
                },
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PACGBWIPIDX",
                    "WIP account index",
                    FieldType.Index,
                    false
                )
                {
                    SummaryMethod = Enum.GetName(SummaryMethod.None)
                },
                new FieldMetadata(
                    "",
                    "WIP account number",
                    FieldType.Text,
                    false
                )
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paEquipmentLogLine.PACGBWIPIDX),'')",
                    ScriptLanguage = Enum.GetName(ScriptLanguage.SQL)
                },
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAUnbilled_AR_Idx",
                    "Unbilled AR account index",
                    FieldType.Index,
                    false
                )
                {
                    SummaryMethod = Enum.GetName(SummaryMethod.None)
                },
                new FieldMetadata(
                    "",
                    "Unbilled AR account number",
                    FieldType.Text,
                    false
                )
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paEquipmentLogLine.PAUnbilled_AR_Idx),'')",
                    ScriptLanguage = Enum.GetName(ScriptLanguage.SQL)
                },
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PACogs_Idx",
                    "COGS account index",
                    FieldType.Index,
                    false
                )
                {
                    SummaryMethod = Enum.GetName(SummaryMethod.None)
                },
                new FieldMetadata(
                    "",
                    "COGS account number",
                    FieldType.Text,
                    false
                )
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paEquipmentLogLine.PACogs_Idx),'')",
                    ScriptLanguage = Enum.GetName(ScriptLanguage.SQL)
                },
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAContra_Account_IDX",
                    "Contra account index",
                    FieldType.Index,
                    false
                )
                {
                    SummaryMethod = Enum.GetName(SummaryMethod.None)
                },
                new FieldMetadata(
                    "",
                    "Contra account number",
                    FieldType.Text,
                    false
                )
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paEquipmentLogLine.PAContra_Account_IDX),'')",
                    ScriptLanguage = Enum.GetName(ScriptLanguage.SQL)
                },
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAOverhead_IDX",
                    "Overhead account index",
                    FieldType.Index,
                    false
                )
                {
                    SummaryMethod = Enum.GetName(SummaryMethod.None)
                },
                new FieldMetadata(
                    "",
                    "Overhead account number",
                    FieldType.Text,
                    false
                )
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paEquipmentLogLine.PAOverhead_IDX),'')",
                    ScriptLanguage = Enum.GetName(ScriptLanguage.SQL)
                },
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAUnbilled_Proj_Rev_Idx",
                    "Unbilled project revenue account index",
                    FieldType.Index,
                    false
                )
                {
                    SummaryMethod = Enum.GetName(SummaryMethod.None)
                },
                new FieldMetadata(
                    "",
                    "Unbilled project revenue account number",
                    FieldType.Text,
                    false
                )
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paEquipmentLogLine.PAUnbilled_Proj_Rev_Idx),'')",
                    ScriptLanguage = Enum.GetName(ScriptLanguage.SQL)
                },
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "RNDDIFF",
                    "Rouding difference",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PACHGORDNO",
                    "Change order number",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PACBADDFRMFLY",
                    "Change order from add on the fly",
                    FieldType.CheckBox,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAMCCURNCYID",
                    "Currency ID",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PA_MC_Billing_Rate",
                    "Multicurrency billing rate",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PA_MC_Base_Billing_Rate",
                    "Multicurrency base billing rate",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PA_MC_Accrued_Revenue",
                    "Multicurrency accrued revenue",
                    FieldType.Currency,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "CURRNIDX",
                    "Currency index",
                    FieldType.Index,
                    false
                )
                {
                    SummaryMethod = Enum.GetName(SummaryMethod.None)
                },
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "RATETPID",
                    "Rate type ID",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "EXGTBLID",
                    "Exchange table ID",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "XCHGRATE",
                    "Exchange rate",
                    FieldType.Decimal,
                    false
                )
                {
                    DecimalPlaces = 5
                },
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "EXCHDATE",
                    "Exchange date",
                    FieldType.Date,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "TIME1",
                    "Exchange time",
                    FieldType.Time,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "RATECALC",
                    "Rate calculation method",
                    FieldType.List,
                    false
                )
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(0, "(None)"),
                        new FieldListItemMetadata(1, "Multiply"),
                        new FieldListItemMetadata(2, "Divide"),
                    }
                },
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "DENXRATE",
                    "Denomination exchange rate",
                    FieldType.Decimal,
                    false
                )
                {
                    DecimalPlaces = 5,
                    SummaryMethod = Enum.GetName(SummaryMethod.None)
                },
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "MCTRXSTT",
                    "Multicurrency transaction state",
                    FieldType.List,
                    false
                )
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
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
                    }
                },
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "Correcting_Trx_Type",
                    "Correcting transaction type",
                    FieldType.List,
                    false
                )
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "Standard"),
                        new FieldListItemMetadata(2, "Referenced"),
                    }
                },
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAORIGINLDOCNUM",
                    "Original document number",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "PAORIGLINEIMSEQ",
                    "Original line item sequence",
                    FieldType.Decimal,
                    false
                )
                {
                    DecimalPlaces = 0,
                    SummaryMethod = Enum.GetName(SummaryMethod.None)
                },
                new FieldMetadata(
                    "paEquipmentLog",
                    "PADOCDT",
                    "Document date",
                    FieldType.Date,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLog",
                    "PAYR",
                    "Year",
                    FieldType.Index,
                    false
                )
                {
                    SummaryMethod = Enum.GetName(SummaryMethod.None)
                },
                new FieldMetadata(
                    "paEquipmentLog",
                    "USERID",
                    "User ID",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLog",
                    "BACHNUMB",
                    "Batch number",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLog",
                    "BCHSOURC",
                    "Batch source",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLog",
                    "TRXSORCE",
                    "TRX source",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLog",
                    "PAREFNO",
                    "Reference document number",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLog",
                    "PAREPD",
                    "Reporting period",
                    FieldType.Index,
                    false
                )
                {
                    SummaryMethod = Enum.GetName(SummaryMethod.None)
                },
                new FieldMetadata(
                    "paEquipmentLog",
                    "PAREPDT",
                    "Reporting date",
                    FieldType.Date,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLog",
                    "PAPeriodEndDate",
                    "Period end date",
                    FieldType.Date,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLog",
                    "PACOMM",
                    "Comment",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLog",
                    "PAUD1",
                    "User defined 1",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLog",
                    "PAUD2",
                    "User defined 2",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLog",
                    "PAreptsuff",
                    "Reporting suffix",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLog",
                    "PAPD",
                    "Post date",
                    FieldType.Date,
                    false
                ),
                new FieldMetadata(
                    "PA01201",
                    "CUSTNMBR",
                    "Customer ID",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "PA01201",
                    "PAprojname",
                    "Project name",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "PA01201",
                    "PAProjectType",
                    "Project type",
                    FieldType.List,
                    false
                )
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "Time and materials"),
                        new FieldListItemMetadata(2, "Cost plus"),
                        new FieldListItemMetadata(3, "Fixed price"),
                    }
                },
                new FieldMetadata(
                    "PA01201",
                    "PASTAT",
                    "Project status",
                    FieldType.List,
                    false
                )
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "Open"),
                        new FieldListItemMetadata(2, "On hold"),
                        new FieldListItemMetadata(3, "Closed"),
                        new FieldListItemMetadata(4, "Estimate"),
                        new FieldListItemMetadata(5, "Completed"),
                    }
                },
                new FieldMetadata(
                    "PA01201",
                    "PAUD1Proj",
                    "Project user defined 1",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "PA01201",
                    "PAUD2_Proj",
                    "Project user defined 2",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "PA01001",
                    "PACOSTCATNME",
                    "Cost category name",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "PA01001",
                    "PAUD1",
                    "Cost category user defined 1",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "PA01001",
                    "PAUD2",
                    "Cost category user defined 2",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "paEquipmentLogLine",
                    "Status",
                    "Status",
                    FieldType.List,
                    false
                )
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(0, "Work"),
                        new FieldListItemMetadata(1, "History")
                    }
                }
            };

            // Wraps the field list in a response object. The list is built on each call, so the
            // caller owns it.
            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }

        /// <summary>
        /// Returns a single form created by ModuleHelper.GetEditNoteForm from a title and two
        /// identifier strings. Nothing else in this class adjusts that form.
        /// </summary>
        public static List<FormMetadata> GetForms()
        {
            var forms = new List<FormMetadata>
            {
                ModuleHelper.GetEditNoteForm("Edit equipment log line note", "pa-equipment-log-line", "pa-equipment-log-line-note"),
            };

            return forms;
        }

        /// <summary>
        /// Finds the earliest and latest header document dates in PA10100 and PA30200, then turns
        /// that span into restrictions on paEquipmentLog.PADOCDT. It returns null, not an empty
        /// list, when the combined start or end is missing, so callers must check for null before
        /// using the result. The dates come from the header tables because PADOCDT is a header
        /// column, and every line in the joined result has a header through the inner join in
        /// GetTables.
        /// </summary>
        public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
        {
            // The two lookups are awaited one after the other on the same connection. Many ADO.NET
            // providers allow only one active command per connection, so starting both at once
            // could fail depending on the provider.
            var workStartEnd = await QueryHelper.GetStartEndDates(db, "PA10100", "PADOCDT");
            var historyStartEnd = await QueryHelper.GetStartEndDates(db, "PA30200", "PADOCDT");

            // ?. passes null for a table whose lookup returned no tuple instead of throwing.
            // GetMinDate receives the two start values and GetMaxDate receives the two end values.
            var start = DateRangeHelper.GetMinDate(workStartEnd?.Item1, historyStartEnd?.Item1);
            var end = DateRangeHelper.GetMaxDate(workStartEnd?.Item2, historyStartEnd?.Item2);

            // If either value is missing, the method ends here. GetMonthRestrictions is only
            // reached with both dates present, so the .Value reads below cannot throw.
            if (!start.HasValue || !end.HasValue)
            {
                return null;
            }

            // PADOCDT and paEquipmentLog must match the header field in GetFields and the alias in
            // GetTables. Otherwise the restrictions would name a column the assembled query does
            // not expose. The helper is called through its full namespace because this file has no
            // using directive for it.
            return lanleRa.ConnectorLib.Filters.SplitRestrictionHelper.GetMonthRestrictions(start.Value, end.Value, "PADOCDT", "paEquipmentLog");
        }
    }
}
