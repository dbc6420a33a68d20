/*
 * Describes two payroll entities to the connector: unposted transaction lines from UPR10302 and
 * posted pay run lines from UPR30300. Each is left-joined to the employee master UPR00100 on
 * EMPLOYID to supply names. GetTables and GetFields serve the work entity, and GetHistoryTables
 * and GetHistoryFields serve the history entity. GetSplitQueryRestrictions picks between the two
 * with a flag, and GetFieldName serves both. Every method is static and builds a new list on each
 * call, so there is no shared state and no required call order. Fields name their table by the
 * exact string the matching table list registers.
 */
namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Payroll
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Threading.Tasks;
    using lanleRa.ConnectorLib.Filters;
    using lanleRa.Microservice.Shared.Enums;
    using lanleRa.Microservice.Shared.Query;
    using lanleRa.Microservice.Shared.Response;

    /// <summary>
    /// Metadata for the payroll transaction entities: unposted transaction entry lines in the work
    /// table UPR10302, and posted pay run lines in the history table UPR30300. The two tables have
    /// different columns, so each has its own tables and fields.
    /// </summary>
    public static class PayrollTransaction
    {
        /// <summary>
        /// Serves both the work and the history entity. This project holds no SmartList field
        /// numbers for either, so every number gives null.
        /// </summary>
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            return null;
        }

        /// <summary>
        /// The base table comes first and the employee join follows. Because the join is left, a
        /// work line whose EMPLOYID has no UPR00100 row is still returned, with empty last and
        /// first name values.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            return new List<TableMetadata>
            {
                new TableMetadata("UPR10302"),
                new TableMetadata("UPR00100", "UPR10302", JoinMethod.Left, "EMPLOYID", "EMPLOYID")
            };
        }

        /// <summary>
        /// This has the same shape as GetTables but is based on the history table. The UPR00100
        /// entry names UPR30300 as the table it joins to, so changing the base table means changing
        /// both entries.
        /// </summary>
        public static List<TableMetadata> GetHistoryTables()
        {
            return new List<TableMetadata>
            {
                new TableMetadata("UPR30300"),
                new TableMetadata("UPR00100", "UPR30300", JoinMethod.Left, "EMPLOYID", "EMPLOYID")
            };
        }

        /// <summary>
        /// Splits work queries by month of the transaction begin date and history queries by month
        /// of the check date. Returns null when the table yields no dates.
        /// </summary>
        public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db, bool history)
        {
            // Table and date column come from the same flag, so the column always belongs to the
            // table queried. true gives UPR30300 with CHEKDATE, and false gives UPR10302 with
            // TRXBEGDT.
            var table = history ? "UPR30300" : "UPR10302";
            var field = history ? "CHEKDATE" : "TRXBEGDT";

            // The earliest and latest values of that column come back as a pair. Item1 is passed
            // below as the start and Item2 as the end.
            var dates = await QueryHelper.GetStartEndDates(db, table, field);
            // A null pair, as from a table with no dates, gives null. In these modules that means
            // the query is not split.
            if (dates == null)
            {
                return null;
            }

            // The raw table name is passed here. It is also the name GetTables and
            // GetHistoryTables register, so each month restriction refers to a table that is
            // present in the query.
            return SplitRestrictionHelper.GetMonthRestrictions(dates.Item1, dates.Item2, field, table);
        }

        /// <summary>
        /// The computer transaction number is the key of a work line.
        /// </summary>
        public static FieldMetadataResponse GetFields()
        {
            // The integer after the field type marks a key field and its place in the key. Here
            // only COMPTRNM has one, so it alone identifies a line. Number columns that hold
            // identifiers or codes, such as COMPTRNM, SALCHG, DOCTYPE and NOTEINDX, set
            // SummaryMethod to None so no summary is formed over them. COMPTRTP stores 1, 2 or 3,
            // which the list items label pay code, deduction and benefit.
            var fields = new List<FieldMetadata>
            {
                new FieldMetadata("UPR10302", "BACHNUMB", "Batch number", FieldType.Text, true),
                new FieldMetadata("UPR10302", "EMPLOYID", "Employee ID", FieldType.Text, true),
                new FieldMetadata("UPR00100", "LASTNAME", "Last name", FieldType.Text, true),
                new FieldMetadata("UPR00100", "FRSTNAME", "First name", FieldType.Text, true),
                new FieldMetadata("UPR10302", "COMPTRTP", "Transaction type", FieldType.List, true)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "Pay code"),
                        new FieldListItemMetadata(2, "Deduction"),
                        new FieldListItemMetadata(3, "Benefit")
                    }
                },
                new FieldMetadata("UPR10302", "UPRTRXCD", "Code", FieldType.Text, true),
                new FieldMetadata("UPR10302", "TRXBEGDT", "Transaction begin date", FieldType.Date, true),
                new FieldMetadata("UPR10302", "TRXENDDT", "Transaction end date", FieldType.Date, true),
                new FieldMetadata("UPR10302", "PAYRTAMT", "Pay rate amount", FieldType.Currency, true),
                new FieldMetadata("UPR10302", "COMPTRNM", "Computer transaction number", FieldType.Number, 1) { SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("UPR10302", "TRXHRUNT", "Hours or units", FieldType.Number),
                new FieldMetadata("UPR10302", "HRLYPYRT", "Hourly pay rate", FieldType.Currency),
                new FieldMetadata("UPR10302", "VARDBAMT", "Variable deduction or benefit amount", FieldType.Currency),
                new FieldMetadata("UPR10302", "VARDBPCT", "Variable deduction or benefit percent", FieldType.Number),
                new FieldMetadata("UPR10302", "RECEIPTS", "Receipts", FieldType.Currency),
                new FieldMetadata("UPR10302", "DAYSWRDK", "Days worked", FieldType.Number),
                new FieldMetadata("UPR10302", "WKSWRKD", "Weeks worked", FieldType.Number),
                new FieldMetadata("UPR10302", "DEPRTMNT", "Department", FieldType.Text),
                new FieldMetadata("UPR10302", "JOBTITLE", "Job title", FieldType.Text),
                new FieldMetadata("UPR10302", "STATECD", "State code", FieldType.Text),
                new FieldMetadata("UPR10302", "LOCALTAX", "Local tax", FieldType.Text),
                new FieldMetadata("UPR10302", "SUTASTAT", "SUTA state", FieldType.Text),
                new FieldMetadata("UPR10302", "WRKRCOMP", "Workers compensation code", FieldType.Text),
                new FieldMetadata("UPR10302", "SHFTCODE", "Shift code", FieldType.Text),
                new FieldMetadata("UPR10302", "SHFTPREM", "Shift premium", FieldType.Currency),
                new FieldMetadata("UPR10302", "JOBNUMBR", "Job number", FieldType.Text),
                new FieldMetadata("UPR10302", "UNIONCD", "Union code", FieldType.Text),
                new FieldMetadata("UPR10302", "SALCHG", "Salary change", FieldType.Number) { SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("UPR10302", "INADDNTOSAL", "In addition to salary", FieldType.Boolean),
                new FieldMetadata("UPR10302", "VOIDED", "Voided", FieldType.Boolean),
                new FieldMetadata("UPR10302", "TRXSORCE", "Transaction source", FieldType.Text),
                new FieldMetadata("UPR10302", "DOCTYPE", "Document type", FieldType.Number) { SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("UPR10302", "LASTUSER", "Last user", FieldType.Text),
                new FieldMetadata("UPR10302", "LSTDTEDT", "Last date edited", FieldType.Date),
                new FieldMetadata("UPR10302", "NOTEINDX", "Note index", FieldType.Number)
                {
                    DecimalPlaces = 0,
                    SummaryMethod = nameof(SummaryMethod.None)
                },
                new FieldMetadata("", "Note", FieldType.Note)
                {
                    Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = UPR10302.NOTEINDX),'')",
                    ScriptLanguage = nameof(ScriptLanguage.SqlServer)
                }
            };

            // The Note entry has no table. It is computed by a subquery that reads TXTFIELD from
            // the first SY03900 row whose NOTEINDX equals the line's, and isnull turns a missing
            // note into an empty string. The script names UPR10302 directly, so it works only
            // while GetTables registers that table without another alias.
            return new FieldMetadataResponse { Fields = fields };
        }

        /// <summary>
        /// The record number is the key of a history line.
        /// </summary>
        public static FieldMetadataResponse GetHistoryFields()
        {
            // CMRECNUM, at key position 1, is the only key, and DecimalPlaces 0 shows it as a
            // whole number. Every entry names either UPR30300 or UPR00100, the two tables
            // GetHistoryTables registers. A field naming UPR10302 here would point at a table
            // absent from the history query. Codes such as PYRLRTYP, PYADNMBR, TRXNUMBER, YEAR1
            // and DOCTYPE set SummaryMethod to None.
            var fields = new List<FieldMetadata>
            {
                new FieldMetadata("UPR30300", "EMPLOYID", "Employee ID", FieldType.Text, true),
                new FieldMetadata("UPR00100", "LASTNAME", "Last name", FieldType.Text, true),
                new FieldMetadata("UPR00100", "FRSTNAME", "First name", FieldType.Text, true),
                new FieldMetadata("UPR30300", "CHEKNMBR", "Check number", FieldType.Text, true),
                new FieldMetadata("UPR30300", "CHEKDATE", "Check date", FieldType.Date, true),
                new FieldMetadata("UPR30300", "PYRLRTYP", "Payroll record type", FieldType.Number, true) { SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("UPR30300", "PAYROLCD", "Code", FieldType.Text, true),
                new FieldMetadata("UPR30300", "UPRTRXAM", "Amount", FieldType.Currency, true),
                new FieldMetadata("UPR30300", "CMRECNUM", "Record number", FieldType.Number, 1)
                {
                    DecimalPlaces = 0,
                    SummaryMethod = nameof(SummaryMethod.None)
                },
                new FieldMetadata("UPR30300", "AUCTRLCD", "Audit control code", FieldType.Text),
                new FieldMetadata("UPR30300", "PYADNMBR", "Payment adjustment number", FieldType.Number) { SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("UPR30300", "TRXNUMBER", "Transaction number", FieldType.Number) { SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("UPR30300", "YEAR1", "Year", FieldType.Number) { SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("UPR30300", "TRXBEGDT", "Transaction begin date", FieldType.Date),
                new FieldMetadata("UPR30300", "TRXENDDT", "Transaction end date", FieldType.Date),
                new FieldMetadata("UPR30300", "UNTSTOPY", "Units to pay", FieldType.Decimal),
                new FieldMetadata("UPR30300", "PAYRATE", "Pay rate", FieldType.Currency),
                new FieldMetadata("UPR30300", "RECEIPTS", "Receipts", FieldType.Currency),
                new FieldMetadata("UPR30300", "TXBLWAGS", "Taxable wages", FieldType.Currency),
                new FieldMetadata("UPR30300", "DAYSWRDK", "Days worked", FieldType.Number),
                new FieldMetadata("UPR30300", "WKSWRKD", "Weeks worked", FieldType.Number),
                new FieldMetadata("UPR30300", "DEPRTMNT", "Department", FieldType.Text),
                new FieldMetadata("UPR30300", "JOBTITLE", "Job title", FieldType.Text),
                new FieldMetadata("UPR30300", "EMPLCLAS", "Employee class", FieldType.Text),
                new FieldMetadata("UPR30300", "STATECD", "State code", FieldType.Text),
                new FieldMetadata("UPR30300", "LOCALTAX", "Local tax", FieldType.Text),
                new FieldMetadata("UPR30300", "SUTASTAT", "SUTA state", FieldType.Text),
                new FieldMetadata("UPR30300", "WRKRCOMP", "Workers compensation code", FieldType.Text),
                new FieldMetadata("UPR30300", "SHFTCODE", "Shift code", FieldType.Text),
                new FieldMetadata("UPR30300", "SHFTPREM", "Shift premium", FieldType.Currency),
                new FieldMetadata("UPR30300", "TRXSORCE", "Transaction source", FieldType.Text),
                new FieldMetadata("UPR30300", "DOCTYPE", "Document type", FieldType.Number) { SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("UPR30300", "USWHPSTD", "User who posted", FieldType.Text),
                new FieldMetadata("UPR30300", "LASTUSER", "Last user", FieldType.Text),
                new FieldMetadata("UPR30300", "LSTDTEDT", "Last date edited", FieldType.Date)
            };

            // A new list is built on each call, so a caller that changes the result does not
            // affect later calls.
            return new FieldMetadataResponse { Fields = fields };
        }
    }
}
