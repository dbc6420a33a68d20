/*
 * Describes a service call line data source for a query layer: which tables to read and join,
 * which fields to expose, and how to split a large read into monthly pieces. GetTables makes its
 * base table from SQL text that stacks open and history lines. It inner joins that to a matching
 * stack of call headers and left joins the technician table. GetFields lists fields that refer to
 * those same aliases, so GetTables and GetFields should get the same version string, because the
 * voucher columns and their fields appear only above 9.0.281. GetSplitQueryRestrictions reads the
 * entry-date range from the database and returns month restrictions on the call alias.
 */
using lanleRa.ConnectorLib.Filters;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.FieldService
{
    /// <summary>
    /// The class holds no fields, so each call builds new lists and strings and calls share no
    /// state.
    /// </summary>
    public static class FieldServiceCallLine
    {
        /// <summary>
        /// The first entry is the base table. The others join to it by alias, so the aliases here
        /// must match the table names used in GetFields and in its SQL scripts.
        /// </summary>
        public static List<TableMetadata> GetTables(string version)
        {
            // The call view joins on two column pairs, CALLNBR and SRVRECTYPE, because of the
            // inner join: a line whose call number and record type match no row in either call
            // table drops out of the result. The technician join is left, so lines with no
            // matching TECHID are kept and their technician fields come back null. The technician
            // table has no separate alias here, and GetFields refers to it by the name SVC00100.
            return new List<TableMetadata>()
            {
                new TableMetadata(GetServiceCallLineView(version), "srvServiceCallLine"),
                new TableMetadata(GetFieldServiceCallView(), "srvServiceCall", "srvServiceCallLine", JoinMethod.Inner, new[] { "CALLNBR", "CALLNBR", "SRVRECTYPE", "SRVRECTYPE" }),
                new TableMetadata("SVC00100", "srvServiceCallLine", JoinMethod.Left, new[] { "TECHID", "TECHID" }),
            };
        }

        /// <summary>
        /// Open lines (SVC00203) and history lines (SVC30203) are stacked into one row set under
        /// the alias srvServiceCallLine. UNION ALL matches columns by position, so both inner
        /// selects must list the same columns in the same order.
        /// </summary>
        private static string GetServiceCallLineView(string version)
        {
            // A line that exists in both the open and the history table comes through twice,
            // because UNION ALL keeps duplicates. The Status column is the only thing that tells
            // the two rows apart.
            var builder = new StringBuilder();

            // Status marks where each row came from: 0 for the open table and 1 for the history
            // table. It is a literal column, so it has no entry in GetFields.
            builder.Append($"select * from ({GetServiceCallLineWorkView(version)}) srvServiceCallLineWork ");
            builder.Append($"union all select * from ({GetServiceCallLineHistoryView(version)}) srvServiceCallLineHistory");

            // The result is a bare select with no outer alias, and GetTables supplies
            // srvServiceCallLine as the alias.
            return builder.ToString();
        }

        /// <summary>
        /// Builds the open-line half of the union from SVC00203, with Status fixed at 0 on every
        /// row.
        /// </summary>
        private static string GetServiceCallLineWorkView(string version)
        {
            var builder = new StringBuilder();

            // The order of the column list is significant: it must match
            // GetServiceCallLineHistoryView column for column, because the union pairs columns by
            // position, not by name.
            builder.Append("select 0 as Status, SRVRECTYPE, CALLNBR, EQPLINE, LNITMSEQ, LINITMTYP, SRVSTAT, TECHID, ITEMNMBR, ITEMUSETYPE, ITEMDESC, LOCNCODE, ");
            builder.Append("UOFM, QTYORDER, ATYALLOC, QTYBACKO, QTYSOLD, UNITCOST, UNITPRCE, EXTDCOST, XTNDPRCE, NOTEINDX, STRTDATE, STRTTIME, ENDDATE, ");
            builder.Append("ENDTME, TRANSTME, BILLABLTIM, TRNSFLOC, TRNSFQTY, TRNFLAG, ORDDOCID, TRANSLINESEQ, LABPCT, PARTPCT, MISCPCT, FUFILDAT, ");
            builder.Append("PONMBRSTR, POLNSEQ, On_Return, RETDOCID, LNSEQNBR, Miles_Start, Miles_End, Miles_Used, PRICELVL, SVC_Address_Option, ");
            builder.Append("SVC_Misc_Address_Code, SVC_Disable_XFR_Grouping, Work_Type, ORUNTCST, ORUNTPRC, OREXTCST, OXTNDPRC, TAXAMNT, ORTAXAMT, ");
            // SVC_FO_ID carries no trailing comma, which is why the optional block below starts
            // with ", ".
            builder.Append("SVC_FO_ID");

            // GreaterThan is a strict comparison, so version 9.0.281 itself gets the shorter
            // column list. The same check and the same four columns must also appear in
            // GetServiceCallLineHistoryView. If only one side gains the columns, the UNION ALL has
            // unequal column counts and the query fails.
            if (VersionHelper.GreaterThan(version, "9.0.281"))
            {
                // The trailing space here and the leading space in " from" keep the FROM keyword
                // apart from the last column whichever branch runs.
                builder.Append(", svcCreateVoucher, VCHRNMBR, CMPNTSEQ, CMPITQTY ");
            }

            // With version 9.0.281 the text ends "SVC_FO_ID from SVC00203". With a later version
            // it ends "CMPITQTY  from SVC00203", and the doubled space does no harm.
            builder.Append(" from SVC00203");

            return builder.ToString();
        }

        /// <summary>
        /// Builds the history-line half of the union from SVC30203, with Status fixed at 1. Apart
        /// from the Status value and the source table, its text matches GetServiceCallLineWorkView.
        /// </summary>
        private static string GetServiceCallLineHistoryView(string version)
        {
            var builder = new StringBuilder();

            builder.Append("select 1 as Status, SRVRECTYPE, CALLNBR, EQPLINE, LNITMSEQ, LINITMTYP, SRVSTAT, TECHID, ITEMNMBR, ITEMUSETYPE, ITEMDESC, LOCNCODE, ");
            builder.Append("UOFM, QTYORDER, ATYALLOC, QTYBACKO, QTYSOLD, UNITCOST, UNITPRCE, EXTDCOST, XTNDPRCE, NOTEINDX, STRTDATE, STRTTIME, ENDDATE, ");
            builder.Append("ENDTME, TRANSTME, BILLABLTIM, TRNSFLOC, TRNSFQTY, TRNFLAG, ORDDOCID, TRANSLINESEQ, LABPCT, PARTPCT, MISCPCT, FUFILDAT, ");
            builder.Append("PONMBRSTR, POLNSEQ, On_Return, RETDOCID, LNSEQNBR, Miles_Start, Miles_End, Miles_Used, PRICELVL, SVC_Address_Option, ");
            builder.Append("SVC_Misc_Address_Code, SVC_Disable_XFR_Grouping, Work_Type, ORUNTCST, ORUNTPRC, OREXTCST, OXTNDPRC, TAXAMNT, ORTAXAMT, ");
            builder.Append("SVC_FO_ID");

            // This must stay in step with the check in GetServiceCallLineWorkView, so that both
            // halves of the union return the same columns.
            if (VersionHelper.GreaterThan(version, "9.0.281"))
            {
                // These four columns are appended after SVC_FO_ID here and in the open-line view,
                // in the same order, so the positions line up across the union.
                builder.Append(", svcCreateVoucher, VCHRNMBR, CMPNTSEQ, CMPITQTY ");
            }

            // The leading space keeps "from" apart from SVC_FO_ID when the version branch is
            // skipped.
            builder.Append(" from SVC30203");

            return builder.ToString();
        }

        /// <summary>
        /// Like the line view, this stacks open calls (SVC00200) and history calls (SVC30200). The
        /// two column lists must stay identical and in the same order for UNION ALL.
        /// </summary>
        private static string GetFieldServiceCallView()
        {
            // This view takes no version argument, and neither of its halves adds columns by
            // version, so the call header columns are the same for every version.
            var builder = new StringBuilder();

            // GetTables joins this text under the alias srvServiceCall. Its columns must therefore
            // include CALLNBR and SRVRECTYPE for the join and ENTDTE for the monthly restrictions.
            builder.Append($"select * from ({GetFieldServiceCallWorkView()}) srvServiceCallWork ");
            builder.Append($"union all select * from ({GetFieldServiceCallHistoryView()}) srvServiceCallHistory");

            return builder.ToString();
        }

        /// <summary>
        /// Builds the open-call half from SVC00200. It has no Status column, so nothing in the call
        /// view says which table a header row came from.
        /// </summary>
        private static string GetFieldServiceCallWorkView()
        {
            var builder = new StringBuilder();

            // This list must stay identical in content and order to the one in
            // GetFieldServiceCallHistoryView. Any column added here also needs a srvServiceCall
            // entry in GetFields if it is to be exposed.
            builder.Append("select CALLNBR, SRVRECTYPE, SRVSTAT, SRVTYPE, SVCDESCR, priorityLevel, CUSTNMBR, Customer_Reference, ADRSCODE, CUSTNAME, OFFID, ");
            builder.Append("SVCAREA, ADDRESS1, ADDRESS2, CITY, STATE, ZIP, CNTCPRSN, PHONE1, PRICELVL, PYMTRMID, SLPRSNID, ENTDTE from SVC00200");

            return builder.ToString();
        }

        /// <summary>
        /// Builds the history-call half from SVC30200, with the same column list as the open-call
        /// view.
        /// </summary>
        private static string GetFieldServiceCallHistoryView()
        {
            var builder = new StringBuilder();

            // PRICELVL also exists in the line views. GetFields exposes only the line's PRICELVL,
            // under srvServiceCallLine.
            builder.Append("select CALLNBR, SRVRECTYPE, SRVSTAT, SRVTYPE, SVCDESCR, priorityLevel, CUSTNMBR, Customer_Reference, ADRSCODE, CUSTNAME, OFFID, ");
            builder.Append("SVCAREA, ADDRESS1, ADDRESS2, CITY, STATE, ZIP, CNTCPRSN, PHONE1, PRICELVL, PYMTRMID, SLPRSNID, ENTDTE from SVC30200");

            return builder.ToString();
        }

        /// <summary>
        /// Each entry names the table alias, the column, the label and the type. Entries with an
        /// empty table name are computed by their Script in SQL, which refers to the
        /// srvServiceCallLine alias.
        /// </summary>
        public static FieldMetadataResponse GetFields(string version)
        {
            // Choice fields map stored codes to labels: SRVRECTYPE uses whole numbers 1 to 3 and
            // LINITMTYP uses letters. The time scripts turn text into minutes. SQL Server's
            // substring starting at 0 with length 4 returns the first three characters, so "01230"
            // gives 12 * 60 + 30 = 750 minutes, which is shown in hours. Billable percentage takes
            // LABPCT for type L and PARTPCT for type P, and MISCPCT for every other type, A and E
            // included. The Note script returns an empty string when no note row matches.
            var fields = new List<FieldMetadata>()
            {
                new FieldMetadata ("srvServiceCallLine", "CALLNBR", "Service call number", FieldType.String, 2, true),
                new FieldMetadata ("srvServiceCallLine", "SRVRECTYPE", "Service record type", FieldType.Choice, 1, true) { ListItems =  new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata (1L, "Quote"),
                    new FieldListItemMetadata (2L, "Open"),
                    new FieldListItemMetadata (3L, "Invoiced"),
                }},
                new FieldMetadata ("srvServiceCallLine", "LINITMTYP", "Type", FieldType.Choice, 5, true) { ListItems =  new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata ("A", "Additional charges"),
                    new FieldListItemMetadata ("L", "Labor"),
                    new FieldListItemMetadata ("P", "Parts"),
                    new FieldListItemMetadata ("E", "Expenses"),
                }},
                new FieldMetadata ("srvServiceCallLine", "ITEMNMBR", "Item number", FieldType.String, true),
                new FieldMetadata ("srvServiceCallLine", "ITEMDESC", "Item description", FieldType.String, true),
                new FieldMetadata ("srvServiceCallLine", "QTYSOLD", "Quantity sold", FieldType.Float, true),
                new FieldMetadata ("srvServiceCallLine", "UNITCOST", "Unit cost", FieldType.Currency, true),
                new FieldMetadata ("srvServiceCallLine", "UNITPRCE", "Unit price", FieldType.Currency, true),
                new FieldMetadata ("srvServiceCallLine", "EXTDCOST", "Extended cost", FieldType.Currency, true),
                new FieldMetadata ("srvServiceCallLine", "XTNDPRCE", "Extended price", FieldType.Currency, true),
                new FieldMetadata ("srvServiceCallLine", "EQPLINE", "Equipment line", FieldType.Number, 3, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata ("srvServiceCallLine", "LNITMSEQ", "Line item sequence", FieldType.Number, 4, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata ("srvServiceCallLine", "SRVSTAT", "Service call status", FieldType.String, false),
                new FieldMetadata ("srvServiceCallLine", "TECHID", "Technician ID", FieldType.String, false),
                new FieldMetadata ("srvServiceCallLine", "ITEMUSETYPE", "Item use type", FieldType.String, false),
                new FieldMetadata ("srvServiceCallLine", "LOCNCODE", "Site ID", FieldType.String, false),
                new FieldMetadata ("srvServiceCallLine", "UOFM", "U of M", FieldType.String, false),
                new FieldMetadata ("srvServiceCallLine", "QTYORDER", "Quantity ordered", FieldType.Float, false),
                new FieldMetadata ("srvServiceCallLine", "ATYALLOC", "Quantity allocated", FieldType.Float, false),
                new FieldMetadata ("srvServiceCallLine", "QTYBACKO", "Quantity back ordered", FieldType.Float, false),
                new FieldMetadata ("srvServiceCallLine", "NOTEINDX", "Note index", FieldType.Float, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata ("", "Note", FieldType.Note, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = srvServiceCallLine.NOTEINDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },
                new FieldMetadata ("srvServiceCallLine", "STRTDATE", "Start date", FieldType.Date, false),
                new FieldMetadata ("srvServiceCallLine", "STRTTIME", "Start time", FieldType.Time, false),
                new FieldMetadata ("srvServiceCallLine", "ENDDATE", "End date", FieldType.Date, false),
                new FieldMetadata ("srvServiceCallLine", "ENDTME", "End time", FieldType.Time, false),
                new FieldMetadata ("", "Transaction time", FieldType.TimeSpan, false) { Script = "cast(substring(srvServiceCallLine.TRANSTME, 0, 4) as int) * 60 + cast(substring(srvServiceCallLine.TRANSTME, 4, 2) as int)", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL), BaseTimespanUnit = Enum.GetName(typeof(TimeSpanUnit), TimeSpanUnit.Minutes), DisplayTimespanUnit = Enum.GetName(typeof(TimeSpanUnit), TimeSpanUnit.Hours)},
                new FieldMetadata ("", "Billable time", FieldType.TimeSpan, false) { Script = "cast(substring(srvServiceCallLine.BILLABLTIM, 0, 4) as int) * 60 + cast(substring(srvServiceCallLine.BILLABLTIM, 4, 2) as int)", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL), BaseTimespanUnit = Enum.GetName(typeof(TimeSpanUnit), TimeSpanUnit.Minutes), DisplayTimespanUnit = Enum.GetName(typeof(TimeSpanUnit), TimeSpanUnit.Hours)},
                new FieldMetadata ("srvServiceCallLine", "TRNSFLOC", "Transfer from site", FieldType.String, false),
                new FieldMetadata ("srvServiceCallLine", "TRNSFQTY", "Transfer from quantity", FieldType.Float, false),
                new FieldMetadata ("srvServiceCallLine", "TRNFLAG", "Transfer", FieldType.Boolean, false),
                new FieldMetadata ("srvServiceCallLine", "ORDDOCID", "Order document ID", FieldType.String, false),
                new FieldMetadata ("srvServiceCallLine", "TRANSLINESEQ", "Transfer line item sequence", FieldType.Number, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata ("", "Billable percentage", FieldType.Percentage, false) { Script = @"case srvServiceCallLine.LINITMTYP when 'L' then srvServiceCallLine.LABPCT when 'P' then srvServiceCallLine.PARTPCT else srvServiceCallLine.MISCPCT end", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },
                new FieldMetadata ("srvServiceCallLine", "FUFILDAT", "Fulfillment date", FieldType.Date, false),
                new FieldMetadata ("srvServiceCallLine", "PONMBRSTR", "PO number", FieldType.String, false),
                new FieldMetadata ("srvServiceCallLine", "POLNSEQ", "PO line sequence number", FieldType.Float, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata ("srvServiceCallLine", "On_Return", "On return", FieldType.Boolean, false),
                new FieldMetadata ("srvServiceCallLine", "RETDOCID", "Return document ID", FieldType.String, false),
                new FieldMetadata ("srvServiceCallLine", "Miles_Start", "Miles start", FieldType.Number, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata ("srvServiceCallLine", "Miles_End", "Miles end", FieldType.Number, false)  { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata ("srvServiceCallLine", "Miles_Used", "Miles used", FieldType.Number, false),
                new FieldMetadata ("srvServiceCallLine", "PRICELVL", "Price level", FieldType.String, false),
                new FieldMetadata ("srvServiceCallLine", "SVC_Address_Option", "Address option", FieldType.Choice, false)  { ListItems =  new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata (0L, ""),
                    new FieldListItemMetadata (1L, "Customer address ID"),
                    new FieldListItemMetadata (2L, "Tech site ID"),
                    new FieldListItemMetadata (3L, "Misc address code"),
                    new FieldListItemMetadata (4L, "Transfer header modified"),
                }},
                new FieldMetadata ("srvServiceCallLine", "SVC_Misc_Address_Code", "Misc address code", FieldType.String, false),
                new FieldMetadata ("srvServiceCallLine", "SVC_Disable_XFR_Grouping", "Disable transfer grouping", FieldType.Boolean, false),
                new FieldMetadata ("srvServiceCallLine", "Work_Type", "Work type", FieldType.String, false),
                new FieldMetadata ("srvServiceCallLine", "ORUNTCST", "Originating unit cost", FieldType.Currency, false),
                new FieldMetadata ("srvServiceCallLine", "ORUNTPRC", "Originating unit price", FieldType.Currency, false),
                new FieldMetadata ("srvServiceCallLine", "OREXTCST", "Originating extended cost", FieldType.Currency, false),
                new FieldMetadata ("srvServiceCallLine", "OXTNDPRC", "Originating extended price", FieldType.Currency, false),
                new FieldMetadata ("srvServiceCallLine", "TAXAMNT", "Tax amount", FieldType.Currency, false),
                new FieldMetadata ("srvServiceCallLine", "ORTAXAMT", "Originating tax amount", FieldType.Currency, false),
                new FieldMetadata ("srvServiceCallLine", "SVC_FO_ID", "FO ID", FieldType.String, false),
                new FieldMetadata ("srvServiceCall", "SRVTYPE", "Service type", FieldType.String, false),
                new FieldMetadata ("srvServiceCall", "SVCDESCR", "Service description", FieldType.String, false),
                new FieldMetadata ("srvServiceCall", "priorityLevel", "Priority level", FieldType.Number, false),
                new FieldMetadata ("srvServiceCall", "CUSTNMBR", "Customer number", FieldType.String, false),
                new FieldMetadata ("srvServiceCall", "Customer_Reference", "Customer reference", FieldType.String, false),
                new FieldMetadata ("srvServiceCall", "ADRSCODE", "Address code", FieldType.String, false),
                new FieldMetadata ("srvServiceCall", "CUSTNAME", "Customer name", FieldType.String, false),
                new FieldMetadata ("srvServiceCall", "OFFID", "Office ID", FieldType.String, false),
                new FieldMetadata ("srvServiceCall", "SVCAREA", "Service area", FieldType.String, false),
                new FieldMetadata ("srvServiceCall", "ADDRESS1", "Address 1", FieldType.String, false),
                new FieldMetadata ("srvServiceCall", "ADDRESS2", "Address 2", FieldType.String, false),
                new FieldMetadata ("srvServiceCall", "CITY", "City", FieldType.String, false),
                new FieldMetadata ("srvServiceCall", "STATE", "State", FieldType.String, false),
                new FieldMetadata ("srvServiceCall", "ZIP", "ZIP code", FieldType.String, false),
                new FieldMetadata ("srvServiceCall", "CNTCPRSN", "Contact person", FieldType.String, false),
                new FieldMetadata ("srvServiceCall", "PHONE1", "Phone 1", FieldType.Phone, false),
                new FieldMetadata ("srvServiceCall", "PYMTRMID", "Payment terms ID", FieldType.String, false),
                new FieldMetadata ("srvServiceCall", "SLPRSNID", "Salesperson ID", FieldType.String, false),
                new FieldMetadata ("srvServiceCall", "ENTDTE", "Entry date", FieldType.Date, false),
                new FieldMetadata ("SVC00100", "NAME", "Technician name", FieldType.String, false),
                new FieldMetadata ("SVC00100", "ADDRESS1", "Technician address 1", FieldType.String, false),
                new FieldMetadata ("SVC00100", "ADDRESS2", "Technician address 2", FieldType.String, false),
                new FieldMetadata ("SVC00100", "CITY", "Technician city", FieldType.String, false),
                new FieldMetadata ("SVC00100", "STATE", "Technician state", FieldType.String, false),
                new FieldMetadata ("SVC00100", "ZIPCODE", "Technician ZIP code", FieldType.String, false),
                new FieldMetadata ("SVC00100", "PHONE1", "Technician phone 1", FieldType.Phone, false),
                new FieldMetadata ("SVC00100", "PHONE2", "Technician phone 2", FieldType.Phone, false),
                new FieldMetadata ("SVC00100", "TECHEMAIL", "Technician email", FieldType.Email, false),
                new FieldMetadata ("SVC00100", "TECHEMAIL2", "Technician email 2", FieldType.Email, false),
            };

            // Keep this version check in step with the one in the line views. These fields exist
            // only when those columns are selected.
            if (VersionHelper.GreaterThan(version, "9.0.281"))
            {
                // These entries are appended after the technician fields, so the list is longer
                // for versions above 9.0.281, and only those versions have these two entries at
                // the end.
                fields.Add(new FieldMetadata("srvServiceCallLine", "VCHRNMBR", "Voucher number", FieldType.String, false));
                // svcCreateVoucher is exposed as a Boolean, like TRNFLAG and On_Return.
                fields.Add(new FieldMetadata("srvServiceCallLine", "svcCreateVoucher", "Create voucher", FieldType.Boolean, false));
            }

            // The response wraps the list as built, in the order above, with both
            // version-dependent entries at the end when they apply.
            return new FieldMetadataResponse()
            {
                Fields = fields
            };
        }

        /// <summary>
        /// The range covers both the open and the history call tables, so the monthly slices span
        /// every row the union can return.
        /// </summary>
        public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
        {
            // Rows whose ENTDTE is 1900-01-01 are left out of the min and max, so blank-dated rows
            // cannot stretch the range back to that year.
            var workStartEnd = await QueryHelper.GetStartEndDates(db, "select min(ENTDTE) as StartDate, max(ENTDTE) as EndDate from SVC00200 where ENTDTE <> '1900-01-01'");
            // The two date queries run one after the other on the same connection, each awaited
            // before the next starts. The history query uses the same blank-date filter as the
            // open-call query.
            var historyStartEnd = await QueryHelper.GetStartEndDates(db, "select min(ENTDTE) as StartDate, max(ENTDTE) as EndDate from SVC30200 where ENTDTE <> '1900-01-01'");

            // When one table yields no dates, its side is null here, and the other table alone
            // decides that bound.
            var minDate = DateRangeHelper.GetMinDate(workStartEnd?.Item1, historyStartEnd?.Item1);
            // The upper bound is chosen the same way: the later of the two maxima, or whichever
            // side exists when the other is null.
            var maxDate = DateRangeHelper.GetMaxDate(workStartEnd?.Item2, historyStartEnd?.Item2);

            // If neither table has qualifying rows there is no range to split. Null is returned
            // rather than an empty list, so callers must check for null.
            if (!minDate.HasValue || !maxDate.HasValue)
            {
                return null;
            }

            // Each monthly restriction filters on srvServiceCall.ENTDTE, the call's entry date,
            // not on any date in the line table.
            return SplitRestrictionHelper.GetMonthRestrictions(minDate.Value, maxDate.Value, "ENTDTE", "srvServiceCall");
        }
    }
}
