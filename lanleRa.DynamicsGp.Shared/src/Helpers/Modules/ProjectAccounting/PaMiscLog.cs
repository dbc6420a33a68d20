/*
 * Describes a project accounting miscellaneous log source to the query layer: the tables to read,
 * the fields to show, links to child line and distribution sources, a note edit form, and date
 * slices for splitting large queries. GetTables builds a derived table aliased paMiscLog by
 * stacking rows of PA10200 and PA30300 under one Status column, then left-joins PA00801 on
 * PSMISCID. GetFields reads from the aliases paMiscLog and PA00801, and its SQL scripts name those
 * aliases directly, so the names in GetTables and GetFields must stay in step. Every member is
 * static and keeps no state.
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
    public static class PaMiscLog
    {
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            return null;
        }

        /// <summary>
        /// The first entry is the view SQL under alias paMiscLog with no parent, and the second
        /// names paMiscLog as the source it joins to. Renaming the alias therefore means renaming
        /// it in that join, in every field of GetFields, and inside the Note script.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            var tables = new List<TableMetadata>();

            tables.Add(new TableMetadata(GetMiscLogView(), "paMiscLog"));
            // A left join keeps log rows whose PSMISCID has no match in PA00801; their PA00801
            // fields come back null instead of the row being dropped.
            tables.Add(new TableMetadata("PA00801", "paMiscLog", JoinMethod.Left, ["PSMISCID", "PSMISCID"]));

            return tables;
        }

        private static string GetMiscLogView()
        {
            var sbView = new StringBuilder();

            // Union all keeps every row of both halves, duplicates included, and pairs columns by
            // position, so both selects must list the same columns in the same order; the literal
            // Status is the only column that tells a row's source apart.
            sbView.Append($"select * from ({GetMiscLogWorkView()}) paMiscLogWork ");
            sbView.Append($"union all select * from ({GetMiscLogHistoryView()}) paMiscLogHistory");

            return sbView.ToString();
        }

        private static string GetMiscLogWorkView()
        {
            var sb = new StringBuilder();

            // Status 0 marks rows read from PA10200, which GetFields labels Work; this column list
            // must match GetMiscLogHistoryView one for one.
            sb.Append("select 0 as Status, PSMISCLTRXTYPE, PAMISCLDOCNO, PADOCDT, PATQTY, PAtotcosts, PATACRV, PAYR, USERID, BACHNUMB, BCHSOURC, ");
            sb.Append("TRXSORCE, PAREFNO, PSMISCID, PAREPD, PAREPDT, PAPeriodEnddate, PACOMM, PAUD1, PAUD2, PAreptsuff, PAPD, CURNCYID, ");
            sb.Append("PAORIGTOTCOSTS, PAORIACCRREV, NOTEINDX from PA10200");

            return sb.ToString();
        }

        private static string GetMiscLogHistoryView()
        {
            var sb = new StringBuilder();

            // Status 1 marks PA30300 rows, labelled History; a column added here must be added at
            // the same position in the work select.
            sb.Append("select 1 as Status, PSMISCLTRXTYPE, PAMISCLDOCNO, PADOCDT, PATQTY, PAtotcosts, PATACRV, PAYR, USERID, BACHNUMB, BCHSOURC, ");
            sb.Append("TRXSORCE, PAREFNO, PSMISCID, PAREPD, PAREPDT, PAPeriodEnddate, PACOMM, PAUD1, PAUD2, PAreptsuff, PAPD, CURNCYID, ");
            sb.Append("PAORIGTOTCOSTS, PAORIACCRREV, NOTEINDX from PA30300");

            return sb.ToString();
        }

        /// <summary>
        /// Both links match PAMISCLDOCNO on each side, so a log whose number is shared by three
        /// distribution rows gets three Distributions entries.
        /// </summary>
        public static RelationshipMetadataResponse GetRelationships()
        {
            return new RelationshipMetadataResponse
            {
                Relationships = new List<RelationshipMetadata>
                {
                    new RelationshipMetadata("Lines", "pa-misc-log-line", RelationshipType.OneToMany, true, ["PAMISCLDOCNO", "PAMISCLDOCNO"]),
                    new RelationshipMetadata("Distributions", "pa-misc-log-distribution", RelationshipType.OneToMany, true, ["PAMISCLDOCNO", "PAMISCLDOCNO"])
                }
            };
        }

        /// <summary>
        /// The Note field runs a subquery per row that takes one TXTFIELD from SY03900 whose
        /// NOTEINDX equals paMiscLog.NOTEINDX, and isnull turns a missing note into an empty
        /// string. Miscellaneous note does the same with PA00801.PANOTEINDEX, which is null when
        /// the left join found no PA00801 row, so it also yields an empty string.
        /// </summary>
        public static FieldMetadataResponse GetFields()
        {
            // Each entry names the alias it reads from, which must be one built in GetTables;
            // entries with an empty alias are computed by their Script. SummaryMethod NONE on
            // year, period and note index keeps those numbers from being totalled, and
            // DecimalPlaces 0 shows index values as whole numbers.
            var fields = new List<FieldMetadata>
            {
                new FieldMetadata("paMiscLog", "PSMISCLTRXTYPE", "Transaction type", FieldType.VALUE, 1, true)
                {
                    // Maps the stored transaction type to a label: 1 shows as Standard and 2 as
                    // Referenced.
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "Standard"),
                        new FieldListItemMetadata(2, "Referenced")
                    }
                },
                new FieldMetadata("paMiscLog", "PAMISCLDOCNO", "Miscellaneous log number", FieldType.TEXT, 2, true),
                new FieldMetadata("paMiscLog", "PADOCDT", "Document date", FieldType.DATE, true),
                new FieldMetadata("paMiscLog", "PATQTY", "Total quantity", FieldType.QUANTITY, true),
                new FieldMetadata("paMiscLog", "PAtotcosts", "Total costs", FieldType.CURRENCY, true),
                new FieldMetadata("paMiscLog", "PATACRV", "Total accrued revenues", FieldType.CURRENCY, true),
                new FieldMetadata("paMiscLog", "PAYR", "Year", FieldType.INTEGER, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.NONE) },
                new FieldMetadata("paMiscLog", "USERID", "User ID", FieldType.TEXT, false),
                new FieldMetadata("paMiscLog", "BACHNUMB", "Batch number", FieldType.TEXT, false),
                new FieldMetadata("paMiscLog", "BCHSOURC", "Batch source", FieldType.TEXT, false),
                new FieldMetadata("paMiscLog", "TRXSORCE", "TRX source", FieldType.TEXT, false),
                new FieldMetadata("paMiscLog", "PAREFNO", "Reference document number", FieldType.TEXT, false),
                new FieldMetadata("paMiscLog", "PSMISCID", "Miscellaneous ID", FieldType.TEXT, false),
                new FieldMetadata("paMiscLog", "PAREPD", "Reporting period", FieldType.INTEGER, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.NONE) },
                new FieldMetadata("paMiscLog", "PAREPDT", "Reporting date", FieldType.DATE, false),
                new FieldMetadata("paMiscLog", "PAPeriodEndDate", "Period end date", FieldType.DATE, false),
                new FieldMetadata("paMiscLog", "PACOMM", "Comment", FieldType.TEXT, false),
                new FieldMetadata("paMiscLog", "PAUD1", "User defined 1", FieldType.TEXT, false),
                new FieldMetadata("paMiscLog", "PAUD2", "User defined 2", FieldType.TEXT, false),
                new FieldMetadata("paMiscLog", "PAreptsuff", "Reporting suffix", FieldType.TEXT, false),
                new FieldMetadata("paMiscLog", "PAPD", "Post date", FieldType.DATE, false),
                new FieldMetadata("paMiscLog", "CURNCYID", "Currency ID", FieldType.TEXT, false),
                new FieldMetadata("paMiscLog", "PAORIGTOTCOSTS", "Originating total costs", FieldType.CURRENCY, false),
                new FieldMetadata("paMiscLog", "PAORIACCRREV", "Originating accrued revenues", FieldType.CURRENCY, false),
                new FieldMetadata("paMiscLog", "Status", "Status", FieldType.VALUE, false) {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(0, "Work"),
                        new FieldListItemMetadata(1, "History")
                    }
                },
                new FieldMetadata("paMiscLog", "NOTEINDX", "Note index", FieldType.QUANTITY, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.NONE) },
                new FieldMetadata("", "Note", FieldType.NOTE, false)
                {
                    Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = paMiscLog.NOTEINDX),'')",
                    ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL)
                },
                new FieldMetadata("PA00801", "PAMISCEN", "Miscellaneous name", FieldType.TEXT, true),
                new FieldMetadata("PA00801", "PAinactive", "Miscellaneous inactive", FieldType.FLAG, false),
                new FieldMetadata("PA00801", "PAUD1", "Miscellaneous user defined 1", FieldType.TEXT, false),
                new FieldMetadata("PA00801", "PAUD2", "Miscellaneous user defined 2", FieldType.TEXT, false),
                new FieldMetadata("PA00801", "PANOTEINDEX", "Miscellaneous note index", FieldType.QUANTITY, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.NONE) },
                new FieldMetadata("", "Miscellaneous note", FieldType.NOTE, false)
                {
                    Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = PA00801.PANOTEINDEX),'')",
                    ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL)
                }
            };

            return new FieldMetadataResponse { Fields = fields };
        }

        public static List<FormMetadata> GetForms()
        {
            return new List<FormMetadata>
            {
                ModuleHelper.GetEditNoteForm("Edit miscellaneous log note", "pa-misc-log", "pa-misc-log-note")
            };
        }

        /// <summary>
        /// Finds the PADOCDT range over both the work and the history tables, so that one query
        /// over the unioned view can be split into slices covering that range. The ?. operators
        /// pass null for a table whose lookup returned null instead of throwing.
        /// </summary>
        public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
        {
            var workStartEnd = await QueryHelper.GetStartEndDates(db, "PA10200", "PADOCDT");
            var historyStartEnd = await QueryHelper.GetStartEndDates(db, "PA30300", "PADOCDT");

            // The start is the earlier of the two starts and the end the later of the two ends, so
            // if history runs earlier and work runs later, the start comes from history and the
            // end from work.
            var startDate = DateRangeHelper.GetMinDate([workStartEnd?.Item1, historyStartEnd?.Item1]);
            var endDate = DateRangeHelper.GetMaxDate([workStartEnd?.Item2, historyStartEnd?.Item2]);

            // With no start or no end there is nothing to split, and the method returns null
            // rather than an empty list, so callers must test for null.
            if (!startDate.HasValue || !endDate.HasValue)
            {
                return null;
            }

            // Slices filter PADOCDT on alias paMiscLog, the unioned view, so each slice restricts
            // work and history rows alike.
            return SplitRestrictionHelper.GetMonthRestrictions(startDate.Value, endDate.Value, "PADOCDT", "paMiscLog");
        }
    }
}
