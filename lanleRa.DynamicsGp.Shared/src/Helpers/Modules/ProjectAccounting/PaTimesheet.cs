/*
 * Describes the project accounting timesheet header entity as one SQL view that unions open
 * timesheets from PA10000 with posted ones from PA30100. The view tags each row with a Status
 * literal, 0 or 1. GetTables places that view under the alias paTimesheet and left-joins the
 * employee master. GetFields, the note script and GetSplitQueryRestrictions all refer to that
 * alias, so it must stay the same everywhere. GetRelationships links lines and distributions by
 * PATSNO, and GetForms supplies a note editing form. Every member is static and builds its result
 * per call, with no shared state.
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
    /// <summary>
    /// Metadata for timesheets. Open (PA10000) and posted (PA30100) headers are read together as
    /// one table under the alias "paTimesheet", the alias the line and distribution entities also
    /// give the header, with the employee record joined on.
    /// </summary>
    public static class PaTimesheet
    {
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            // No field numbers are held for timesheets, so every number returns null.
            return null;
        }

        /// <summary>
        /// The first entry is the base view. The second left-joins UPR00100 on EMPLOYID, so a
        /// timesheet whose employee has no record is still returned.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            var tables = new List<TableMetadata>();

            // The view text is rebuilt on every call and used as a derived table named
            // paTimesheet. This is the base entry, and the join below names paTimesheet as the
            // table it joins to.
            tables.Add(new TableMetadata(GetTimesheetView(), "paTimesheet"));
            // Both sides join on EMPLOYID. Because the left join keeps every view row, the
            // UPR00100 columns in GetFields come back null for a timesheet whose employee record
            // is missing.
            tables.Add(new TableMetadata("UPR00100", "paTimesheet", JoinMethod.Left, ["EMPLOYID", "EMPLOYID"]));

            return tables;
        }

        /// <summary>
        /// Work rows before history rows; union all pairs columns by position, so both selects
        /// list the same columns in the same order.
        /// </summary>
        private static string GetTimesheetView()
        {
            var sbView = new StringBuilder();

            // Each inner select is wrapped as a derived table with its own alias, which SQL Server
            // requires for a subquery in FROM.
            sbView.Append($"select * from ({GetTimesheetWorkView()}) paTimesheetWork ");
            // union all keeps every row and skips the duplicate removal that plain union would do.
            // A timesheet number found in both tables therefore yields two rows, told apart by
            // Status.
            sbView.Append($"union all select * from ({GetTimesheetHistoryView()}) paTimesheetHistory");

            return sbView.ToString();
        }

        /// <summary>
        /// Open (work) rows are tagged Status 0, matching the "Work" list item in GetFields.
        /// </summary>
        private static string GetTimesheetWorkView()
        {
            var sb = new StringBuilder();

            // Status is a literal, not a PA10000 column, so it exists only through this view. The
            // result columns of a union take their names from this first select. This list must
            // match GetTimesheetHistoryView column for column and in the same order. Otherwise the
            // union fails, or a value lands under the wrong name.
            sb.Append("select 0 as Status, PATSTYP, PATSNO, PADOCDT, EMPLOYID, PATQTY, PAtotcosts, PATACRV, PDK_TS_No, PAYR, USERID, BACHNUMB, BCHSOURC, ");
            sb.Append("TRXSORCE, PAREFNO, PAREPD, PAREPDT, PAPeriodEnddate, PACOMM, PAUD1, PAUD2, PAreptsuff, PAPD, CURNCYID, PAORIGTOTCOSTS, PAORIACCRREV, ");
            // TIME1, the exchange columns and NOTEINDX feed fields and the note script in
            // GetFields. A column dropped from either select must also leave GetFields, or its
            // field would refer to a column the view lacks.
            sb.Append("PA_Employed_By, NOTEINDX, RATETPID, EXGTBLID, XCHGRATE, EXCHDATE, TIME1, RTCLCMTD, DENXRATE, MCTRXSTT, CREATDDT, CRUSRID ");
            sb.Append("from PA10000");

            return sb.ToString();
        }

        /// <summary>
        /// Posted (history) rows are tagged Status 1, matching the "History" list item.
        /// </summary>
        private static string GetTimesheetHistoryView()
        {
            var sb = new StringBuilder();

            // The columns and their order match the work select; only the Status literal and the
            // source table differ. Names in this second select are not used by the union, so
            // renaming one here would not rename the result column.
            sb.Append("select 1 as Status, PATSTYP, PATSNO, PADOCDT, EMPLOYID, PATQTY, PAtotcosts, PATACRV, PDK_TS_No, PAYR, USERID, BACHNUMB, BCHSOURC, ");
            sb.Append("TRXSORCE, PAREFNO, PAREPD, PAREPDT, PAPeriodEnddate, PACOMM, PAUD1, PAUD2, PAreptsuff, PAPD, CURNCYID, PAORIGTOTCOSTS, PAORIACCRREV, ");
            sb.Append("PA_Employed_By, NOTEINDX, RATETPID, EXGTBLID, XCHGRATE, EXCHDATE, TIME1, RTCLCMTD, DENXRATE, MCTRXSTT, CREATDDT, CRUSRID ");
            sb.Append("from PA30100");

            return sb.ToString();
        }

        /// <summary>
        /// Lines and distributions both link to the timesheet one-to-many through PATSNO.
        /// </summary>
        public static RelationshipMetadataResponse GetRelationships()
        {
            // Each pair is PATSNO on both sides, with the header as the parent. Because the view
            // mixes work and history rows, the match is on PATSNO alone and does not look at
            // Status.
            return new RelationshipMetadataResponse
            {
                Relationships = new List<RelationshipMetadata>
                {
                    new RelationshipMetadata("Lines", "pa-timesheet-line", RelationshipType.OneToMany, true, ["PATSNO", "PATSNO"]),
                    new RelationshipMetadata("Distributions", "pa-timesheet-distribution", RelationshipType.OneToMany, true, ["PATSNO", "PATSNO"])
                }
            };
        }

        /// <summary>
        /// The table aliases used here must match those in GetTables: "paTimesheet" for the view and
        /// "UPR00100" for the employee. Entries with an empty table are computed by their SQL script.
        /// </summary>
        public static FieldMetadataResponse GetFields()
        {
            // Key positions 1 and 2 make PATSTYP and PATSNO together the key. Numeric codes and
            // rates such as PAYR, PAREPD, XCHGRATE, DENXRATE and NOTEINDX are summarised by Count
            // rather than by an arithmetic summary. The exchange rates show five decimal places.
            var fields = new List<FieldMetadata>
            {
                new FieldMetadata("paTimesheet", "PATSTYP", "Transaction type", FieldType.List, 1, true)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "Standard"),
                        new FieldListItemMetadata(2, "Referenced")
                    }
                },
                new FieldMetadata("paTimesheet", "PATSNO", "Timesheet number", FieldType.String, 2, true),
                new FieldMetadata("paTimesheet", "PADOCDT", "Document date", FieldType.Date, true),
                new FieldMetadata("paTimesheet", "EMPLOYID", "Employee ID", FieldType.String, true),
                new FieldMetadata("paTimesheet", "PATQTY", "Total quantity", FieldType.Decimal, true),
                new FieldMetadata("paTimesheet", "PAtotcosts", "Total costs", FieldType.Currency, true),
                new FieldMetadata("paTimesheet", "PATACRV", "Total accrued revenues", FieldType.Currency, true),
                new FieldMetadata("paTimesheet", "PDK_TS_No", "PDK timesheet number", FieldType.String, false),
                new FieldMetadata("paTimesheet", "PAYR", "Year", FieldType.Integer, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Count) },
                new FieldMetadata("paTimesheet", "USERID", "User ID", FieldType.String, false),
                new FieldMetadata("paTimesheet", "BACHNUMB", "Batch number", FieldType.String, false),
                new FieldMetadata("paTimesheet", "BCHSOURC", "Batch source", FieldType.String, false),
                new FieldMetadata("paTimesheet", "TRXSORCE", "Transaction source", FieldType.String, false),
                new FieldMetadata("paTimesheet", "PAREFNO", "Reference document number", FieldType.String, false),
                new FieldMetadata("paTimesheet", "PAREPD", "Reporting period", FieldType.Integer, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Count) },
                new FieldMetadata("paTimesheet", "PAREPDT", "Reporting date", FieldType.Date, false),
                new FieldMetadata("paTimesheet", "PAPeriodEndDate", "Period end date", FieldType.Date, false),
                new FieldMetadata("paTimesheet", "PACOMM", "Comment", FieldType.String, false),
                new FieldMetadata("paTimesheet", "PAUD1", "User defined 1", FieldType.String, false),
                new FieldMetadata("paTimesheet", "PAUD2", "User defined 2", FieldType.String, false),
                new FieldMetadata("paTimesheet", "PAreptsuff", "Reporting suffix", FieldType.String, false),
                new FieldMetadata("paTimesheet", "PAPD", "Post date", FieldType.Date, false),
                new FieldMetadata("paTimesheet", "CURNCYID", "Currency ID", FieldType.String, false),
                new FieldMetadata("paTimesheet", "PAORIGTOTCOSTS", "Originating total costs", FieldType.Currency, false),
                new FieldMetadata("paTimesheet", "PAORIACCRREV", "Originating accrued revenues", FieldType.Currency, false),
                new FieldMetadata("paTimesheet", "PA_Employed_By", "Employed by", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "Company"),
                        new FieldListItemMetadata(2, "Placement agency"),
                        new FieldListItemMetadata(3, "Subcontractor")
                    }
                },
                new FieldMetadata("paTimesheet", "RATETPID", "Rate type ID", FieldType.String, false),
                new FieldMetadata("paTimesheet", "EXGTBLID", "Exchange table ID", FieldType.String, false),
                new FieldMetadata("paTimesheet", "XCHGRATE", "Exchange rate", FieldType.Decimal, false) { DecimalPlaces = 5, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Count) },
                new FieldMetadata("paTimesheet", "EXCHDATE", "Exchange date", FieldType.Date, false),
                new FieldMetadata("paTimesheet", "TIME1", "Exchange time", FieldType.Time, false),
                new FieldMetadata("paTimesheet", "RTCLCMTD", "Rate calculation method", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(0, ""),
                        new FieldListItemMetadata(1, "Multiply"),
                        new FieldListItemMetadata(2, "Divide")
                    }
                },
                new FieldMetadata("paTimesheet", "DENXRATE", "Denomination exchange rate", FieldType.Decimal, false) { DecimalPlaces = 5, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Count) },
                new FieldMetadata("paTimesheet", "CREATDDT", "Created date", FieldType.Date, false),
                new FieldMetadata("paTimesheet", "CRUSRID", "Created user ID", FieldType.String, false),
                new FieldMetadata("paTimesheet", "Status", "Status", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(0, "Work"),
                        new FieldListItemMetadata(1, "History")
                    }
                },
                new FieldMetadata("paTimesheet", "NOTEINDX", "Note index", FieldType.Decimal, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Count) },
                new FieldMetadata("", "Note", FieldType.Note, false)
                {
                    Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = paTimesheet.NOTEINDX),'')",
                    ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL)
                },
                new FieldMetadata("UPR00100", "LASTNAME", "Employee last name", FieldType.String, false),
                new FieldMetadata("UPR00100", "FRSTNAME", "Employee first name", FieldType.String, false),
                new FieldMetadata("UPR00100", "USERDEF1", "Employee user defined 1", FieldType.String, false),
                new FieldMetadata("UPR00100", "USERDEF2", "Employee user defined 2", FieldType.String, false)
            };

            // The Note field has no table and is computed by a subquery reading TXTFIELD from the
            // first SY03900 row with the header's NOTEINDX. isnull turns a missing note into an
            // empty string. The script names paTimesheet.NOTEINDX, so it works only while
            // GetTables keeps that alias. The Status list labels 0 as Work and 1 as History,
            // matching the literals in the two selects.
            return new FieldMetadataResponse { Fields = fields };
        }

        /// <summary>
        /// A single form, built per call by ModuleHelper.GetEditNoteForm from a title and two
        /// entity identifiers, lets a timesheet's note be edited.
        /// </summary>
        public static List<FormMetadata> GetForms()
        {
            return new List<FormMetadata>
            {
                ModuleHelper.GetEditNoteForm("Edit timesheet note", "pa-timesheet", "pa-timesheet-note")
            };
        }

        /// <summary>
        /// Finds the earliest and latest PADOCDT across the work and history tables and splits
        /// queries into month ranges over that span on the "paTimesheet" alias. Returns null when
        /// neither table gives a date.
        /// </summary>
        public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
        {
            // The base tables are read directly rather than the union view, one awaited call after
            // the other. Either result may be null when its table gives no date.
            var workStartEnd = await QueryHelper.GetStartEndDates(db, "PA10000", "PADOCDT");
            var historyStartEnd = await QueryHelper.GetStartEndDates(db, "PA30100", "PADOCDT");

            // The ?. operator turns a missing range into a null element instead of throwing. Both
            // candidates are passed, so the start is the earliest document date across work and
            // history.
            var startDate = DateRangeHelper.GetMinDate([workStartEnd?.Item1, historyStartEnd?.Item1]);
            // The end is the latest date across both tables, so one set of month ranges covers
            // open and posted timesheets together.
            var endDate = DateRangeHelper.GetMaxDate([workStartEnd?.Item2, historyStartEnd?.Item2]);

            // Both bounds are checked, since the month ranges need a start and an end; null leaves
            // the query unsplit.
            if (!startDate.HasValue || !endDate.HasValue)
            {
                return null;
            }

            // The restrictions name PADOCDT on the paTimesheet alias, not on PA10000 or PA30100,
            // because the query reads the union view. Each month range therefore filters work and
            // history rows alike.
            return SplitRestrictionHelper.GetMonthRestrictions(startDate.Value, endDate.Value, "PADOCDT", "paTimesheet");
        }
    }
}
