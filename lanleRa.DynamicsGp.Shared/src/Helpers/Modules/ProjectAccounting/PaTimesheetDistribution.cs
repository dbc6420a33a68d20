/*
 * Describes a project accounting timesheet distribution dataset for a query layer in three parts.
 * GetTables lists the joins: a union of work and history distribution rows, the GL00100 account
 * row, a union of work and history timesheet headers, and the UPR00100 row for the header's
 * employee. GetFields lists the columns shown to users. One of them is a SQL script that relies on
 * the paTimesheetDistribution alias set in GetTables. GetSplitQueryRestrictions splits the data
 * into monthly ranges of the header document date, so a large extract can be run in parts.
 */
using lanleRa.ConnectorLib.Filters;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;
using System.Data.Common;
using System.Text;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.ProjectAccounting
{
    public static class PaTimesheetDistribution
    {
        /// <summary>
        /// Each entry after the first joins to an alias already defined above it, so UPR00100 must
        /// stay after paTimesheet. The left joins keep distribution rows whose account or employee
        /// has no match. The inner join drops distribution rows whose PATSNO has no header in
        /// either timesheet table.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            List<TableMetadata> results = [];
            results.Add(new TableMetadata(GetTimesheetDistributionView(), "paTimesheetDistribution"));
            results.Add(new TableMetadata("GL00100", "paTimesheetDistribution", JoinMethod.Left, "ACTINDX", "DSTINDX"));
            results.Add(new TableMetadata(GetTimesheetView(), "paTimesheet", "paTimesheetDistribution", JoinMethod.Inner, "PATSNO", "PATSNO"));
            results.Add(new TableMetadata("UPR00100", "paTimesheet", JoinMethod.Left, "EMPLOYID", "EMPLOYID"));
            return results;
        }

        /// <summary>
        /// Union all keeps every row from both tables without a duplicate check. It works only
        /// while the work and history select lists match in column count and order.
        /// </summary>
        static string GetTimesheetDistributionView()
        {
            StringBuilder sql = new();
            sql.Append("select * from (" + GetTimesheetDistributionWorkView() + ") paTimesheetDistributionWork ");
            sql.Append("union all select * from (" + GetTimesheetDistributionHistoryView() + ") paTimesheetDistributionHistory");
            return sql.ToString();
        }

        static string GetTimesheetDistributionWorkView()
        {
            StringBuilder sql = new();
            // The literal Status 0 marks rows read from PA10003. GetFields maps 0 to "Work" in the
            // Status list field.
            sql.Append("select 0 as Status, PATSNO, TRXSORCE, DSTSQNUM, CNTRLTYP, CRDTAMNT, DEBITAMT, DSTINDX, DISTTYPE, DistRef, ");
            sql.Append("USERID, EMPLOYID, CURNCYID, CURRNIDX, ORCRDAMT, ORDBTAMT ");
            sql.Append("from PA10003");
            return sql.ToString();
        }

        static string GetTimesheetDistributionHistoryView()
        {
            StringBuilder sql = new();
            // Status 1 marks rows read from PA30103, shown as "History". Any column added here
            // must also be added at the same position in the work query, or the union fails.
            sql.Append("select 1 as Status, PATSNO, TRXSORCE, DSTSQNUM, CNTRLTYP, CRDTAMNT, DEBITAMT, DSTINDX, DISTTYPE, DistRef, ");
            sql.Append("USERID, EMPLOYID, CURNCYID, CURRNIDX, ORCRDAMT, ORDBTAMT ");
            sql.Append("from PA30103");
            return sql.ToString();
        }

        /// <summary>
        /// The headers are merged the same way as the distributions but get no Status column. A
        /// header row therefore does not record which table it came from.
        /// </summary>
        static string GetTimesheetView()
        {
            StringBuilder sql = new();
            sql.Append("select * from (" + GetTimesheetWorkView() + ") paTimesheetWork ");
            sql.Append("union all select * from (" + GetTimesheetHistoryView() + ") paTimesheetHistory");
            return sql.ToString();
        }

        static string GetTimesheetWorkView()
        {
            StringBuilder sql = new();
            // This explicit column list is repeated word for word in the history query. Both lists
            // must change together to keep the union valid.
            sql.Append("select PATSTYP, PATSNO, PADOCDT, EMPLOYID, PATQTY, PAtotcosts, PATACRV, PDK_TS_No, PAYR, USERID, BACHNUMB, BCHSOURC, ");
            sql.Append("TRXSORCE, PAREFNO, PAREPD, PAREPDT, PAPeriodEnddate, PACOMM, PAUD1, PAUD2, PAreptsuff, PAPD, CURNCYID, PAORIGTOTCOSTS, PAORIACCRREV, ");
            sql.Append("PA_Employed_By, NOTEINDX, RATETPID, EXGTBLID, XCHGRATE, EXCHDATE, TIME1, RTCLCMTD, DENXRATE, MCTRXSTT, CREATDDT, CRUSRID ");
            sql.Append("from PA10000");
            return sql.ToString();
        }

        static string GetTimesheetHistoryView()
        {
            StringBuilder sql = new();
            sql.Append("select PATSTYP, PATSNO, PADOCDT, EMPLOYID, PATQTY, PAtotcosts, PATACRV, PDK_TS_No, PAYR, USERID, BACHNUMB, BCHSOURC, ");
            sql.Append("TRXSORCE, PAREFNO, PAREPD, PAREPDT, PAPeriodEnddate, PACOMM, PAUD1, PAUD2, PAreptsuff, PAPD, CURNCYID, PAORIGTOTCOSTS, PAORIACCRREV, ");
            sql.Append("PA_Employed_By, NOTEINDX, RATETPID, EXGTBLID, XCHGRATE, EXCHDATE, TIME1, RTCLCMTD, DENXRATE, MCTRXSTT, CREATDDT, CRUSRID ");
            sql.Append("from PA30100");
            return sql.ToString();
        }

        public static FieldMetadataResponse GetFields()
        {
            // PATSNO is declared with keyNumber 1. Fields marked defaultField true are the
            // initially selected columns.
            List<FieldMetadata> results =
            [
                new FieldMetadata("paTimesheetDistribution", "PATSNO", "Timesheet number", FieldType.Text, keyNumber: 1, defaultField: true),
                new FieldMetadata("", "Account number", FieldType.Text, defaultField: true)
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paTimesheetDistribution.DSTINDX),'')",
                    ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.Sql)
                },
                new FieldMetadata("GL00100", "ACTDESCR", "Description", FieldType.Text, defaultField: true),
                new FieldMetadata("paTimesheetDistribution", "DISTTYPE", "Type", FieldType.List, defaultField: true)
                {
                    ListItems =
                    [
                        new FieldListItemMetadata(1, "Work in process"),
                        new FieldListItemMetadata(2, "Cost of goods sold/expense"),
                        new FieldListItemMetadata(3, "Contra account"),
                        new FieldListItemMetadata(4, "Unbilled accounts receivable"),
                        new FieldListItemMetadata(5, "Unbilled project revenue"),
                        new FieldListItemMetadata(6, "Overhead"),
                        new FieldListItemMetadata(7, "Other"),
                        new FieldListItemMetadata(8, "Rounding"),
                    ]
                },
                new FieldMetadata("paTimesheetDistribution", "DistRef", "Distribution reference", FieldType.Text, defaultField: true),
                new FieldMetadata("paTimesheetDistribution", "DEBITAMT", "Debit amount", FieldType.Money, defaultField: true),
                new FieldMetadata("paTimesheetDistribution", "CRDTAMNT", "Credit amount", FieldType.Money, defaultField: true),
                new FieldMetadata("paTimesheetDistribution", "DSTSQNUM", "Sequence number", FieldType.Number, 2, defaultField: false)
                {
                    DecimalPlaces = 0,
                    SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Count)
                },
                new FieldMetadata("paTimesheetDistribution", "DSTINDX", "Account index", FieldType.Number, defaultField: false)
                {
                    DecimalPlaces = 0,
                    SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Count)
                },
                new FieldMetadata("paTimesheetDistribution", "TRXSORCE", "Transaction source", FieldType.Text),
                new FieldMetadata("paTimesheetDistribution", "USERID", "User ID", FieldType.Text),
                new FieldMetadata("paTimesheetDistribution", "EMPLOYID", "Employee ID", FieldType.Text),
                new FieldMetadata("paTimesheetDistribution", "CURNCYID", "Currency ID", FieldType.Text),
                new FieldMetadata("paTimesheetDistribution", "CURRNIDX", "Currency index", FieldType.Integer, defaultField: false)
                {
                    SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Count)
                },
                new FieldMetadata("paTimesheetDistribution", "ORCRDAMT", "Originating credit amount", FieldType.Money),
                new FieldMetadata("paTimesheetDistribution", "ORDBTAMT", "Originating debit amount", FieldType.Money),
                new FieldMetadata("paTimesheetDistribution", "Status", "Status", FieldType.List, defaultField: false)
                {
                    ListItems =
                    [
                        new FieldListItemMetadata(0, "Work"),
                        new FieldListItemMetadata(1, "History")
                    ]
                },
                new FieldMetadata("GL00100", "ACTALIAS", "Account alias", FieldType.Text),
            ];

            return new FieldMetadataResponse()
            {
                Fields = results
            };
        }

        /// <summary>
        /// Finds the earliest and latest PADOCDT across the work and history header tables, then
        /// hands that span to the month splitter. Example: work dates run from March to May and
        /// history dates from the previous January to February. The start becomes that January and
        /// the end becomes May, so one restriction is made per month in between.
        /// </summary>
        public static async Task<List<QueryRestrictionModel>?> GetSplitQueryRestrictions(DbConnection db)
        {
            var workStartEnd = await QueryHelper.GetStartEndDates(db, "PA10000", "PADOCDT");
            var historyStartEnd = await QueryHelper.GetStartEndDates(db, "PA30100", "PADOCDT");
            DateTime? startDate = DateRangeHelper.GetMinDate(workStartEnd?.Item1, historyStartEnd?.Item1);
            DateTime? endDate = DateRangeHelper.GetMaxDate(workStartEnd?.Item2, historyStartEnd?.Item2);
            // A null here means the date helpers found no usable start or end. The caller then
            // gets null instead of an empty list.
            if (startDate == null || endDate == null)
                return null;

            // The restrictions target the paTimesheet alias rather than the distribution rows,
            // which have no date of their own. Every distribution row that survives the inner join
            // falls into the month of its header's document date.
            return SplitRestrictionHelper.GetMonthRestrictions(startDate.Value, endDate.Value, "PADOCDT", "paTimesheet");
        }
    }
}
