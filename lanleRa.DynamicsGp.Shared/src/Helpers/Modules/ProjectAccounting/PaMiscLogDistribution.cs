/*
 * Describes the distribution rows of project accounting miscellaneous logs to the query layer.
 * GetTables stacks PA10203 and PA30303 into a derived table aliased paMiscLogDistribution,
 * left-joins GL00100 for account data and PA00801 for the miscellaneous record, and inner-joins a
 * header view aliased paMiscLog built the same way from PA10200 and PA30300. GetFields reads from
 * all four aliases. GetSplitQueryRestrictions slices by the header's PADOCDT because the
 * distribution view carries no date column of its own.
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

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.ProjectAccounting
{
    public static class PaMiscLogDistribution
    {
        public static List<TableMetadata> GetTables()
        {
            var tables = new List<TableMetadata>();

            tables.Add(new TableMetadata(GetMiscLogDistributionView(), "paMiscLogDistribution"));
            // Matches ACTINDX to the distribution's DSTINDX; the left join keeps distribution rows
            // whose account index finds no GL00100 row, leaving ACTDESCR and ACTALIAS null.
            tables.Add(new TableMetadata("GL00100", "paMiscLogDistribution", JoinMethod.Left, ["ACTINDX", "DSTINDX"]));
            // The header view takes alias paMiscLog and joins to paMiscLogDistribution on
            // PAMISCLDOCNO. Being an inner join, it drops a distribution row whose document number
            // matches no header row, and a number present in both work and history headers returns
            // that distribution row once per match.
            tables.Add(new TableMetadata(GetMiscLogView(), "paMiscLog", "paMiscLogDistribution", JoinMethod.Inner, ["PAMISCLDOCNO", "PAMISCLDOCNO"]));
            tables.Add(new TableMetadata("PA00801", "paMiscLogDistribution", JoinMethod.Left, ["PSMISCID", "PSMISCID"]));

            return tables;
        }

        private static string GetMiscLogDistributionView()
        {
            var sbView = new StringBuilder();

            // Union all pairs columns by position and keeps duplicates, so the two selects must
            // list the same columns in the same order; the literal Status is what tells their rows
            // apart.
            sbView.Append($"select * from ({GetMiscLogDistributionWorkView()}) paMiscLogDistributionWork ");
            sbView.Append($"union all select * from ({GetMiscLogDistributionHistoryView()}) paMiscLogDistributionHistory");

            return sbView.ToString();
        }

        private static string GetMiscLogDistributionWorkView()
        {
            var sb = new StringBuilder();

            // Status 0 marks PA10203 rows, labelled Work in GetFields; this list must match the
            // history select column for column.
            sb.Append("select 0 as Status, CURNCYID, CURRNIDX, ORCRDAMT, ORDBTAMT, PAMISCLDOCNO, TRXSORCE, DSTSQNUM, CNTRLTYP, CRDTAMNT, DEBITAMT, ");
            sb.Append("DSTINDX, DISTTYPE, DistRef, USERID, PSMISCID ");
            sb.Append("from PA10203");

            return sb.ToString();
        }

        private static string GetMiscLogDistributionHistoryView()
        {
            var sb = new StringBuilder();

            // Status 1 marks PA30303 rows, labelled History; a column added here needs the same
            // position in the work select.
            sb.Append("select 1 as Status, CURNCYID, CURRNIDX, ORCRDAMT, ORDBTAMT, PAMISCLDOCNO, TRXSORCE, DSTSQNUM, CNTRLTYP, CRDTAMNT, DEBITAMT, ");
            sb.Append("DSTINDX, DISTTYPE, DistRef, USERID, PSMISCID ");
            sb.Append("from PA30303");

            return sb.ToString();
        }

        /// <summary>
        /// Builds the same SQL as the private header view in PaMiscLog, held here as a separate
        /// copy, so a header column change made there must be repeated here for the paMiscLog
        /// fields below to resolve.
        /// </summary>
        private static string GetMiscLogView()
        {
            var sbView = new StringBuilder();

            sbView.Append($"select * from ({GetMiscLogWorkView()}) paMiscLogWork ");
            sbView.Append($"union all select * from ({GetMiscLogHistoryView()}) paMiscLogHistory");

            return sbView.ToString();
        }

        private static string GetMiscLogWorkView()
        {
            var sb = new StringBuilder();

            // PADOCDT in this select is the column GetSplitQueryRestrictions filters on; the
            // history select must keep the same column order for the union all.
            sb.Append("select 0 as Status, PSMISCLTRXTYPE, PAMISCLDOCNO, PADOCDT, PATQTY, PAtotcosts, PATACRV, PAYR, USERID, BACHNUMB, BCHSOURC, ");
            sb.Append("TRXSORCE, PAREFNO, PSMISCID, PAREPD, PAREPDT, PAPeriodEnddate, PACOMM, PAUD1, PAUD2, PAreptsuff, PAPD, CURNCYID, ");
            sb.Append("PAORIGTOTCOSTS, PAORIACCRREV, NOTEINDX from PA10200");

            return sb.ToString();
        }

        private static string GetMiscLogHistoryView()
        {
            var sb = new StringBuilder();

            sb.Append("select 1 as Status, PSMISCLTRXTYPE, PAMISCLDOCNO, PADOCDT, PATQTY, PAtotcosts, PATACRV, PAYR, USERID, BACHNUMB, BCHSOURC, ");
            sb.Append("TRXSORCE, PAREFNO, PSMISCID, PAREPD, PAREPDT, PAPeriodEnddate, PACOMM, PAUD1, PAUD2, PAreptsuff, PAPD, CURNCYID, ");
            sb.Append("PAORIGTOTCOSTS, PAORIACCRREV, NOTEINDX from PA30300");

            return sb.ToString();
        }

        /// <summary>
        /// The Account number field has no alias and runs a per-row subquery taking rtrim(ACTNUMST)
        /// from GL00105 where ACTINDX equals paMiscLogDistribution.DSTINDX; isnull returns an empty
        /// string when no account row matches, and the script breaks if the distribution alias in
        /// GetTables is renamed.
        /// </summary>
        public static FieldMetadataResponse GetFields()
        {
            // Fields mix four aliases, paMiscLogDistribution, GL00100, paMiscLog and PA00801, and
            // each must match an alias from GetTables. DISTTYPE labels stored values 1 to 8, and
            // SummaryMethod NONE with DecimalPlaces 0 keeps sequence numbers, currency indexes and
            // account indexes from being totalled or shown with decimals.
            var fields = new List<FieldMetadata>
            {
                new FieldMetadata("paMiscLogDistribution", "PAMISCLDOCNO", "Miscellaneous log number", FieldType.TEXT, 1, true),
                new FieldMetadata("", "Account number", FieldType.TEXT, true)
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paMiscLogDistribution.DSTINDX),'')",
                    ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL)
                },
                new FieldMetadata("GL00100", "ACTDESCR", "Description", FieldType.TEXT, true),
                new FieldMetadata("paMiscLogDistribution", "DISTTYPE", "Type", FieldType.VALUE, true)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "Work in process"),
                        new FieldListItemMetadata(2, "Cost of goods sold/expense"),
                        new FieldListItemMetadata(3, "Contra account"),
                        new FieldListItemMetadata(4, "Unbilled accounts receivable"),
                        new FieldListItemMetadata(5, "Unbilled project revenue"),
                        new FieldListItemMetadata(6, "Overhead"),
                        new FieldListItemMetadata(7, "Other"),
                        new FieldListItemMetadata(8, "Rounding")
                    }
                },
                new FieldMetadata("paMiscLogDistribution", "DistRef", "Distribution reference", FieldType.TEXT, true),
                new FieldMetadata("paMiscLogDistribution", "DEBITAMT", "Debit amount", FieldType.CURRENCY, true),
                new FieldMetadata("paMiscLogDistribution", "CRDTAMNT", "Credit amount", FieldType.CURRENCY, true),
                new FieldMetadata("paMiscLogDistribution", "DSTSQNUM", "Sequence number", FieldType.QUANTITY, 2, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.NONE) },
                new FieldMetadata("paMiscLogDistribution", "TRXSORCE", "Transaction source", FieldType.TEXT, false),
                new FieldMetadata("paMiscLogDistribution", "CURNCYID", "Currency ID", FieldType.TEXT, false),
                new FieldMetadata("paMiscLogDistribution", "CURRNIDX", "Currency index", FieldType.INTEGER, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.NONE) },
                new FieldMetadata("paMiscLogDistribution", "ORCRDAMT", "Originating credit amount", FieldType.CURRENCY, false),
                new FieldMetadata("paMiscLogDistribution", "ORDBTAMT", "Originating debit amount", FieldType.CURRENCY, false),
                new FieldMetadata("paMiscLogDistribution", "DSTINDX", "Account index", FieldType.QUANTITY, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.NONE) },
                new FieldMetadata("paMiscLogDistribution", "USERID", "User ID", FieldType.TEXT, false),
                new FieldMetadata("paMiscLogDistribution", "PSMISCID", "Miscellaneous ID", FieldType.TEXT, false),
                new FieldMetadata("paMiscLog", "PADOCDT", "Document date", FieldType.DATE, true),
                new FieldMetadata("paMiscLog", "PAYR", "Year", FieldType.INTEGER, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.NONE) },
                new FieldMetadata("paMiscLog", "PAREFNO", "Reference document number", FieldType.TEXT, false),
                new FieldMetadata("paMiscLog", "PAREPD", "Reporting period", FieldType.INTEGER, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.NONE) },
                new FieldMetadata("paMiscLog", "PAREPDT", "Reporting date", FieldType.DATE, false),
                new FieldMetadata("paMiscLog", "PAPeriodEndDate", "Period end date", FieldType.DATE, false),
                new FieldMetadata("paMiscLog", "PACOMM", "Comment", FieldType.TEXT, false),
                new FieldMetadata("paMiscLog", "PAUD1", "User defined 1", FieldType.TEXT, false),
                new FieldMetadata("paMiscLog", "PAUD2", "User defined 2", FieldType.TEXT, false),
                new FieldMetadata("paMiscLog", "PAreptsuff", "Reporting suffix", FieldType.TEXT, false),
                new FieldMetadata("paMiscLog", "PAPD", "Post date", FieldType.DATE, false),
                new FieldMetadata("PA00801", "PAMISCEN", "Miscellaneous name", FieldType.TEXT, false),
                new FieldMetadata("PA00801", "PAUD1", "Miscellaneous user defined 1", FieldType.TEXT, false),
                new FieldMetadata("PA00801", "PAUD2", "Miscellaneous user defined 2", FieldType.TEXT, false),
                new FieldMetadata("GL00100", "ACTALIAS", "Account alias", FieldType.TEXT, false),
                new FieldMetadata("paMiscLogDistribution", "Status", "Status", FieldType.VALUE, false) {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(0, "Work"),
                        new FieldListItemMetadata(1, "History")
                    }
                }
            };

            return new FieldMetadataResponse { Fields = fields };
        }
        /// <summary>
        /// Splits on the header's document date because the distribution selects carry no date
        /// column; each slice reaches distribution rows through the inner join to paMiscLog.
        /// </summary>
        public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
        {
            // Dates come from the header tables PA10200 and PA30300, not from PA10203 or PA30303,
            // since only the headers hold PADOCDT.
            var workStartEnd = await QueryHelper.GetStartEndDates(db, "PA10200", "PADOCDT");
            var historyStartEnd = await QueryHelper.GetStartEndDates(db, "PA30300", "PADOCDT");

            // Takes the earlier of the two starts and the later of the two ends, so the span
            // covers headers in both work and history.
            var startDate = DateRangeHelper.GetMinDate([workStartEnd?.Item1, historyStartEnd?.Item1]);
            var endDate = DateRangeHelper.GetMaxDate([workStartEnd?.Item2, historyStartEnd?.Item2]);

            // Without both bounds there is no range to slice, and null is returned instead of an
            // empty list, so callers must check for null.
            if (!startDate.HasValue || !endDate.HasValue)
            {
                return null;
            }

            // The alias is paMiscLog, not paMiscLogDistribution, because PADOCDT exists only in
            // the joined header view.
            return SplitRestrictionHelper.GetMonthRestrictions(startDate.Value, endDate.Value, "PADOCDT", "paMiscLog");
        }
    }
}
