/*
 * Builds the metadata for querying project-accounting change orders, which are kept in three
 * tables by stage: work (PA12000), open (PA23400) and history (PA33701). GetView joins three
 * per-stage selects into one union and adds a literal Status column recording which table each row
 * came from. GetTables registers that union under the alias paChangeOrder and left-joins contract
 * and customer tables to it. GetFields describes the view's columns and the joined ones, and
 * GetActions lists a create action and a note action. GetSplitQueryRestrictions reads the PADOCDT
 * range across all three tables to cut queries into monthly pieces.
 */
using lanleRa.ConnectorLib.Filters;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.ProjectAccounting
{
    public static class PaChangeOrder
    {
        public static List<TableMetadata> GetTables()
        {
            var tables = new List<TableMetadata>();

            // The union SQL from GetView becomes a derived table named paChangeOrder. Every join,
            // field and script below refers to that alias, as does GetSplitQueryRestrictions, so
            // renaming it here means renaming it in all of them.
            tables.Add(new TableMetadata(GetView(), "paChangeOrder"));

            // Contract details come from PA01101, matched on PACONTNUMBER on both sides. The left
            // join keeps change orders whose contract row is absent, leaving PAcontid, PAcontname
            // and PAProject_Amount empty.
            tables.Add(
                new TableMetadata(
                    table: "PA01101",
                    joinToTable: "paChangeOrder",
                    joinMethod: JoinMethod.Left,
                    joinFields: new string[] { "PACONTNUMBER", "PACONTNUMBER" }
                )
            );

            // Left like the contract join, so a change order with no matching customer row still
            // appears, with empty customer fields.
            tables.Add(
                new TableMetadata(
                    table: "RM00101",
                    joinToTable: "paChangeOrder",
                    joinMethod: JoinMethod.Left,
                    joinFields: new string[] { "CUSTNMBR", "CUSTNMBR" }
                )
            );

            return tables;
        }

        /// <summary>
        /// Combines the three stage selects with union all, which appends rows without removing
        /// duplicates. Union all matches columns by position, so GetWorkView, GetOpenView and
        /// GetHistoryView must list the same columns in the same order, ending in Status. Each
        /// sub-select gets its own alias because SQL requires one for a derived table.
        /// </summary>
        private static string GetView()
        {
            var script = new StringBuilder();

            script.Append("select * from (" + GetWorkView() + ") paChangeOrderWork ");
            script.Append("union all select * from (" + GetOpenView() + ") paChangeOrderOpen ");
            script.Append("union all select * from (" + GetHistoryView() + ") paChangeOrderHist");

            return script.ToString();
        }

        /// <summary>
        /// Reads the work table PA12000 and tags each row with Status 0. This literal matches the
        /// Work item of the Status list in GetFields.
        /// </summary>
        private static string GetWorkView()
        {
            var script = new StringBuilder();

            script.Append("select PACHGORDNO, PACONTNUMBER, CUSTNMBR, PADOCDT, PACODESC, PACOCUSTNO, PACOTYPE, PACOSTATUS, REQSTDBY, PAESTBY, ");
            script.Append("PAREVBY, PAREVPOSITION, PALSTREVSEDATE, LSTUSRED, PAbegindate, PAEnDate, PAAPPROVBY, APPRVLDT, ");
            script.Append("PAGBTRKCHG, PAREVSBUDGMT, PACOREVSFEEAMT, PATOTCHGORDAMT, PAREVREASON, PADOCSTATUS, NOTEINDX, ");
            script.Append("PACOTOTCOST, PACOTOTBILL, PACOTOTQTY, PAVARTOTBILLINGS, PAVARTOTCOST, PAVARTOTQTY, 0 as Status ");
            script.Append("from PA12000");

            return script.ToString();
        }

        /// <summary>
        /// Uses the same column list as GetWorkView, read from PA23400 and tagged Status 1 (Open).
        /// </summary>
        private static string GetOpenView()
        {
            var script = new StringBuilder();

            script.Append("select PACHGORDNO, PACONTNUMBER, CUSTNMBR, PADOCDT, PACODESC, PACOCUSTNO, PACOTYPE, PACOSTATUS, REQSTDBY, PAESTBY, ");
            script.Append("PAREVBY, PAREVPOSITION, PALSTREVSEDATE, LSTUSRED, PAbegindate, PAEnDate, PAAPPROVBY, APPRVLDT, ");
            script.Append("PAGBTRKCHG, PAREVSBUDGMT, PACOREVSFEEAMT, PATOTCHGORDAMT, PAREVREASON, PADOCSTATUS, NOTEINDX, ");
            script.Append("PACOTOTCOST, PACOTOTBILL, PACOTOTQTY, PAVARTOTBILLINGS, PAVARTOTCOST, PAVARTOTQTY, 1 as Status ");
            script.Append("from PA23400");

            return script.ToString();
        }

        /// <summary>
        /// Uses the same column list again, read from PA33701 and tagged Status 2 (History).
        /// </summary>
        private static string GetHistoryView()
        {
            var script = new StringBuilder();

            script.Append("select PACHGORDNO, PACONTNUMBER, CUSTNMBR, PADOCDT, PACODESC, PACOCUSTNO, PACOTYPE, PACOSTATUS, REQSTDBY, PAESTBY, ");
            script.Append("PAREVBY, PAREVPOSITION, PALSTREVSEDATE, LSTUSRED, PAbegindate, PAEnDate, PAAPPROVBY, APPRVLDT, ");
            script.Append("PAGBTRKCHG, PAREVSBUDGMT, PACOREVSFEEAMT, PATOTCHGORDAMT, PAREVREASON, PADOCSTATUS, NOTEINDX, ");
            script.Append("PACOTOTCOST, PACOTOTBILL, PACOTOTQTY, PAVARTOTBILLINGS, PAVARTOTCOST, PAVARTOTQTY, 2 as Status ");
            script.Append("from PA33701");

            return script.ToString();
        }

        public static FieldMetadataResponse GetFields()
        {
            var fields = new List<FieldMetadata>();

            // Change order number is the only field built with the overload that takes an extra
            // integer, 1. The trailing boolean is true for the first six fields and false for the
            // rest.
            fields.Add(new FieldMetadata("paChangeOrder", "PACHGORDNO", "Change order number", FieldType.Text, 1, true));
            fields.Add(new FieldMetadata("paChangeOrder", "PACONTNUMBER", "Contract number", FieldType.Text, true));
            fields.Add(new FieldMetadata("paChangeOrder", "CUSTNMBR", "Customer ID", FieldType.Text, true));
            fields.Add(new FieldMetadata("paChangeOrder", "PADOCDT", "Change order date", FieldType.Date, true));
            fields.Add(new FieldMetadata("paChangeOrder", "PACODESC", "Description", FieldType.Text, true));
            fields.Add(new FieldMetadata("paChangeOrder", "PATOTCHGORDAMT", "Total amount", FieldType.Money, true));
            fields.Add(new FieldMetadata("paChangeOrder", "PACOCUSTNO", "Customer CO number", FieldType.Text,false));
            // List fields store integer codes and these items supply the captions: a PACOTYPE of 3
            // shows as Customer, and a PACOSTATUS of 4 shows as Cancelled. A code with no item
            // here has no caption.
            fields.Add(new FieldMetadata("paChangeOrder", "PACOTYPE", "Change order type", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata(1, "Internal"),
                    new FieldListItemMetadata(2, "Company"),
                    new FieldListItemMetadata(3, "Customer"),
                }
            });
            fields.Add(new FieldMetadata("paChangeOrder", "PACOSTATUS", "Change order status", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata(1, "Pending"),
                    new FieldListItemMetadata(2, "Unapproved"),
                    new FieldListItemMetadata(3, "Approved"),
                    new FieldListItemMetadata(4, "Cancelled"),
                    new FieldListItemMetadata(5, "Completed"),
                }
            });
            fields.Add(new FieldMetadata("paChangeOrder", "REQSTDBY", "Requested by", FieldType.Text, false));
            fields.Add(new FieldMetadata("paChangeOrder", "PAESTBY", "Estimated by", FieldType.Text, false));
            fields.Add(new FieldMetadata("paChangeOrder", "PAREVBY", "Revised by", FieldType.Text, false));
            fields.Add(new FieldMetadata("paChangeOrder", "PAREVPOSITION", "Revised by position", FieldType.Text, false));
            fields.Add(new FieldMetadata("paChangeOrder", "PALSTREVSEDATE", "Last revised date", FieldType.Date, false));
            fields.Add(new FieldMetadata("paChangeOrder", "PAbegindate", "Begin date", FieldType.Date, false));
            fields.Add(new FieldMetadata("paChangeOrder", "PAEnDate", "End date", FieldType.Date, false));
            fields.Add(new FieldMetadata("paChangeOrder", "PAAPPROVBY", "Approved by", FieldType.Text, false));
            fields.Add(new FieldMetadata("paChangeOrder", "APPRVLDT", "Approval date", FieldType.Date, false));
            fields.Add(new FieldMetadata("paChangeOrder", "PAGBTRKCHG", "Track changes to", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata(0, "Baseline"),
                    new FieldListItemMetadata(1, "Forecast"),
                }
            });
            fields.Add(new FieldMetadata("paChangeOrder", "PAREVSBUDGMT", "Revied budget total amount", FieldType.Money, false));
            fields.Add(new FieldMetadata("paChangeOrder", "PACOREVSFEEAMT", "Revised fee total amount", FieldType.Money, false));
            fields.Add(new FieldMetadata("paChangeOrder", "PAREVREASON", "Reason for revision", FieldType.Text, false));
            fields.Add(new FieldMetadata("paChangeOrder", "NOTEINDX", "Note index", FieldType.Note, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) });
            // The note text is fetched per row from SY03900 by matching NOTEINDX against
            // paChangeOrder.NOTEINDX. top 1 keeps the subquery to a single value, and isnull
            // returns an empty string when no note exists.
            fields.Add(new FieldMetadata("", "Note", FieldType.CalculatedField, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = paChangeOrder.NOTEINDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.TSql) }); ;
            fields.Add(new FieldMetadata("paChangeOrder", "PACOTOTCOST", "Total cost", FieldType.Money, false));
            fields.Add(new FieldMetadata("paChangeOrder", "PACOTOTBILL", "Total billings", FieldType.Money, false));
            fields.Add(new FieldMetadata("paChangeOrder", "PACOTOTQTY", "Total quantity", FieldType.Note, false));
            fields.Add(new FieldMetadata("paChangeOrder", "PAVARTOTBILLINGS", "Total variance billings", FieldType.Money, false));
            fields.Add(new FieldMetadata("paChangeOrder", "PAVARTOTCOST", "Total variance cost", FieldType.Money, false));
            fields.Add(new FieldMetadata("paChangeOrder", "PAVARTOTQTY", "Total variance quantity", FieldType.Note, false));
            // Status is not a stored column but the literal added in each stage select. Its items
            // 0, 1 and 2 must stay aligned with those literals.
            fields.Add(new FieldMetadata("paChangeOrder", "Status", "Status", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata(0, "Work"),
                    new FieldListItemMetadata(1, "Open"),
                    new FieldListItemMetadata(2, "History"),
                }
            });
            // These fields name the joined tables directly rather than the view alias, so they
            // depend on the PA01101 and RM00101 joins in GetTables.
            fields.Add(new FieldMetadata("PA01101", "PAcontid", "Contract ID", FieldType.Text, false));
            fields.Add(new FieldMetadata("PA01101", "PAcontname", "Contract name", FieldType.Text, false));
            fields.Add(new FieldMetadata("PA01101", "PAProject_Amount", "Contract amount", FieldType.Money, false));
            fields.Add(new FieldMetadata("RM00101", "CUSTNAME", "Customer name", FieldType.Text, false));
            // Margin is computed in SQL as total change order amount minus total cost. An amount
            // of 1500 with a cost of 1200 gives 300, and a cost above the amount gives a negative
            // margin.
            fields.Add(new FieldMetadata("", "Margin", FieldType.Money, false)
            {
                Script = "paChangeOrder.PATOTCHGORDAMT - paChangeOrder.PACOTOTCOST",
                ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.TSql)
            });
            return new FieldMetadataResponse { Fields = fields };
        }

        public static ActionMetadataResponse GetActions()
        {
            // Declares two actions, one of type Create and one of type Update, both passing
            // pa-change-order as the final argument.
            var actions = new List<ActionMetadata>()
            {
                new ActionMetadata("pa-change-order-add", "Add change order", ActionType.Create, "pa-change-order"),
                new ActionMetadata("pa-change-order-note", "Add/update change order note", ActionType.Update, "pa-change-order"),
            };

            return new ActionMetadataResponse() { Actions = actions };
        }

        /// <summary>
        /// Reads the earliest and latest PADOCDT from each of the three stage tables, then takes
        /// the overall minimum and maximum through DateRangeHelper. The ?. operators pass null
        /// dates for any table whose date pair is null. The month restrictions target the
        /// paChangeOrder alias, so they apply to the union as a whole.
        /// </summary>
        public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
        {
            var workStartEnd = await QueryHelper.GetStartEndDates(db, "PA12000", "PADOCDT");
            var openStartEnd = await QueryHelper.GetStartEndDates(db, "PA23400", "PADOCDT");
            var historyStartEnd = await QueryHelper.GetStartEndDates(db, "PA33701", "PADOCDT");

            var minDate = Helpers.DateRangeHelper.GetMinDate(workStartEnd?.Item1, openStartEnd?.Item1, historyStartEnd?.Item1);
            var maxDate = Helpers.DateRangeHelper.GetMaxDate(workStartEnd?.Item2, openStartEnd?.Item2, historyStartEnd?.Item2);

            // Without both bounds there is no range to split. The method then returns null rather
            // than an empty list, so callers must handle null.
            if (minDate == null || maxDate == null) return null;

            // The casts from nullable DateTime rely on the check above: reaching this line means
            // both bounds have values.
            return SplitRestrictionHelper.GetMonthRestrictions((DateTime)minDate, (DateTime)maxDate, "PADOCDT", "paChangeOrder");
        }
    }
}
