/*
 * Describes the employee expense module to a metadata-driven query layer: its data source, join,
 * relationships, fields, edit form and date splitting. The source is SQL text that joins two
 * SELECTs with UNION ALL, one over PA10500 tagged Status 0 and one over PA30500 tagged Status 1,
 * under the alias paEmployeeExpense. That alias is left-joined to UPR00100 on EMPLOYID. Field
 * entries and their embedded SQL scripts refer to those two aliases by name, as does the split
 * restriction builder, so the aliases must stay in step across methods. Every method is static and
 * keeps no state, so the methods can be called in any order.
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
    /// Stateless static class; each method builds new lists and metadata objects on every call, so
    /// a caller can change a result without affecting later calls.
    /// </summary>
    public static class PaEmployeeExpense
    {
        /// <summary>
        /// Returns null for any fieldNumber, so this module never supplies a name pair and callers
        /// must handle the null result.
        /// </summary>
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            return null;
        }

        /// <summary>
        /// Returns two entries in a fixed order: the derived employee expense source first, then
        /// the joined table. Scripts in GetFields name both aliases, paEmployeeExpense and
        /// UPR00100. Renaming either one here also means editing those script strings and the alias
        /// passed in GetSplitQueryRestrictions.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            List<TableMetadata> tables = new List<TableMetadata>();

            // This entry's source is raw SQL text rather than a table name. It gets the alias
            // paEmployeeExpense, which every field in GetFields with that table name resolves
            // against.
            tables.Add(new TableMetadata(GetEmployeeExpenseView(), "paEmployeeExpense"));
            // Left join on EMPLOYID from both sides: expense rows whose employee has no UPR00100
            // row are still returned, with the UPR00100 fields null, rather than dropped as an
            // inner join would drop them.
            tables.Add(new TableMetadata("UPR00100", "paEmployeeExpense", JoinMethod.Left, new string[] { "EMPLOYID", "EMPLOYID" }));

            return tables;
        }

        /// <summary>
        /// Builds the union text that becomes the paEmployeeExpense source. Each half is wrapped as
        /// a derived table with its own alias, paEmployeeExpenseWork and paEmployeeExpenseHistory,
        /// because T-SQL requires an alias on every subquery used in a FROM clause.
        /// </summary>
        private static string GetEmployeeExpenseView()
        {
            StringBuilder query = new StringBuilder();

            // The space after the alias keeps it apart from the union keyword appended next.
            // Without it the concatenated text would read paEmployeeExpenseWorkunion and fail to
            // parse.
            query.Append("select * from (" + GetEmployeeExpenseWorkView() + ") paEmployeeExpenseWork ");
            // UNION ALL keeps every row from both halves and does no duplicate check. Selecting *
            // from each derived table depends on the two column lists below having the same count,
            // order and compatible types; otherwise the statement fails when it runs.
            query.Append("union all select * from (" + GetEmployeeExpenseHistoryView() + ") paEmployeeExpenseHistory");

            return query.ToString();
        }

        /// <summary>
        /// Selects PA10500 rows with the literal Status 0, which the Status list field in GetFields
        /// labels Work. The column list is repeated word for word in GetEmployeeExpenseHistoryView.
        /// Any column added, removed or reordered here must be mirrored there, and it needs a
        /// FieldMetadata entry to be exposed.
        /// </summary>
        private static string GetEmployeeExpenseWorkView()
        {
            StringBuilder query = new StringBuilder();

            query.Append("select 0 as Status, PAertrxtype, PAerdocnumber, PDK_EE_No, PADOCDT, USERID, EMPLOYID, PAStartdate, PAEndate, PATQTY, PAtotcosts, DOCAMNT, ");
            query.Append("BACHNUMB, BCHSOURC, TRXSORCE, PAREFNO, SHIPMTHD, PAUD1, PAUD2, PAVENADDRESSID, PAreptsuff, PAYR, PYMTRMID, DUEdate, DSCDLRAM, ORDDLRAT, ");
            query.Append("DISCdate, DISAMTAV, ODISAMTAV, PACOMM, CURNCYID, CURRNIDX, PAEXTCOST, OREXTCST, PAORIGTOTCOSTS, PAREIMBURSTAXAMT, PAORIGREIMTAXAMT, ");
            query.Append("BKTPURAM, PATACRV, PAORIACCRREV, TRDISAMT, ORTDISAM, FRTSCHID, FRTAMNT, ORFRTAMT, FRTTXAMT, ORFRTTAX, MSCSCHID, MSCCHAMT, OMISCAMT, ");
            query.Append("MSCTXAMT, ORMSCTAX, ORDOCAMT, TEN99AMNT, OR1099AM, UN1099AM, CASHAMNT, ORCASAMT, CAMCBKID, CDOCNMBR, CAMTdate, CAMPMTNM, CHRGAMNT, OCHGAMT, ");
            query.Append("CHEKAMNT, ORCHKAMT, CHEKNMBR, CHEKdate, CAMPYNBR, CHAMCBID, CARDNAME, CRCRDAMT, ORCCDAMT, CRCARDDT, CCAMPYNM, CCRCTNUM, DISTKNAM, ORDISTKN, ");
            query.Append("ORDAVFRT, ODAVPUR, ORDAVMSC, TAXSCHID, TAXAMNT, ORTAXAMT, BCKTXAMT, OBTAXAMT, PAReimbursableAmount, PAOrigReimbursableAmt, PAPD, RATETPID, ");
            // Each appended chunk ends with a space so the next chunk starts a separate token;
            // this is why NOTEINDX is followed by a space before from.
            query.Append("EXGTBLID, XCHGRATE, EXCHDATE, PAFreight_Taxable_P, PAMisc_Taxable_P, PRCTDISC, NOTEINDX ");
            query.Append("from PA10500");

            return query.ToString();
        }

        /// <summary>
        /// Mirrors the work view over PA30500 and differs only in the source table and the Status
        /// literal 1, which is labeled History. A document number found in both tables therefore
        /// appears twice in the union, once for each Status value.
        /// </summary>
        private static string GetEmployeeExpenseHistoryView()
        {
            StringBuilder query = new StringBuilder();

            // Status stays the first column in both halves because the union lines up columns by
            // position, not by name.
            query.Append("select 1 as Status, PAertrxtype, PAerdocnumber, PDK_EE_No, PADOCDT, USERID, EMPLOYID, PAStartdate, PAEndate, PATQTY, PAtotcosts, DOCAMNT, ");
            query.Append("BACHNUMB, BCHSOURC, TRXSORCE, PAREFNO, SHIPMTHD, PAUD1, PAUD2, PAVENADDRESSID, PAreptsuff, PAYR, PYMTRMID, DUEdate, DSCDLRAM, ORDDLRAT, ");
            query.Append("DISCdate, DISAMTAV, ODISAMTAV, PACOMM, CURNCYID, CURRNIDX, PAEXTCOST, OREXTCST, PAORIGTOTCOSTS, PAREIMBURSTAXAMT, PAORIGREIMTAXAMT, ");
            query.Append("BKTPURAM, PATACRV, PAORIACCRREV, TRDISAMT, ORTDISAM, FRTSCHID, FRTAMNT, ORFRTAMT, FRTTXAMT, ORFRTTAX, MSCSCHID, MSCCHAMT, OMISCAMT, ");
            query.Append("MSCTXAMT, ORMSCTAX, ORDOCAMT, TEN99AMNT, OR1099AM, UN1099AM, CASHAMNT, ORCASAMT, CAMCBKID, CDOCNMBR, CAMTdate, CAMPMTNM, CHRGAMNT, OCHGAMT, ");
            query.Append("CHEKAMNT, ORCHKAMT, CHEKNMBR, CHEKdate, CAMPYNBR, CHAMCBID, CARDNAME, CRCRDAMT, ORCCDAMT, CRCARDDT, CCAMPYNM, CCRCTNUM, DISTKNAM, ORDISTKN, ");
            query.Append("ORDAVFRT, ODAVPUR, ORDAVMSC, TAXSCHID, TAXAMNT, ORTAXAMT, BCKTXAMT, OBTAXAMT, PAReimbursableAmount, PAOrigReimbursableAmt, PAPD, RATETPID, ");
            query.Append("EXGTBLID, XCHGRATE, EXCHDATE, PAFreight_Taxable_P, PAMisc_Taxable_P, PRCTDISC, NOTEINDX ");
            query.Append("from PA30500");

            return query.ToString();
        }

        /// <summary>
        /// Declares two one-to-many relationships, to the modules named pa-employee-expense-line
        /// and pa-employee-expense-distribution, each matched on PAerdocnumber on both sides.
        /// Status is not part of the match pair, so child rows link by document number alone,
        /// whether the header row comes from the work half or the history half.
        /// </summary>
        public static RelationshipMetadataResponse GetRelationships()
        {
            RelationshipMetadataResponse schema = new RelationshipMetadataResponse
            {
                Relationships = new List<RelationshipMetadata>
                {
                    new RelationshipMetadata("Lines", "pa-employee-expense-line", RelationshipType.OneToMany, true, new string[] { "PAerdocnumber", "PAerdocnumber" }),
                    new RelationshipMetadata("Distributions", "pa-employee-expense-distribution", RelationshipType.OneToMany, true, new string[] { "PAerdocnumber", "PAerdocnumber" })
                }
            };
            return schema;
        }

        /// <summary>
        /// Describes each column the query layer can show, keyed by a source alias from GetTables
        /// plus the column name. Entries built with an empty first argument name no source column;
        /// their value comes from a SQL Script that refers to the table aliases directly.
        /// </summary>
        public static FieldMetadataResponse GetFields()
        {
            // Worked example for the Percent discount script: a PRCTDISC of 1250 divided by
            // 10000.0 gives 0.125. The decimal literal stops SQL from using integer division,
            // which would turn 1250 / 10000 into 0. The Note and Employee note scripts take the
            // first SY03900 TXTFIELD whose NOTEINDX matches the row's own NOTEINDX, and isnull
            // turns a missing match into an empty string instead of NULL. Numeric identifiers such
            // as PAYR, CURRNIDX, XCHGRATE and the note indexes get SummaryMethod none, unlike the
            // currency amounts.
            List<FieldMetadata> fields = new List<FieldMetadata>
            {
                new FieldMetadata("paEmployeeExpense", "PAertrxtype", "Transaction type", FieldType.List, 1, true)
                {
                    // List fields map a stored integer to a label, and only the listed integers,
                    // here 1 and 2, have a label. The Status list further down uses 0 and 1 to
                    // match the literals written into the two union halves.
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "Standard"),
                        new FieldListItemMetadata(2, "Referenced"),
                    }
                },
                new FieldMetadata("paEmployeeExpense", "PAerdocnumber", "Employee expense document number", FieldType.String, 2, true),
                new FieldMetadata("paEmployeeExpense", "PDK_EE_No", "PDK EE number", FieldType.String, true),
                new FieldMetadata("paEmployeeExpense", "PADOCDT", "Document date", FieldType.Date, true),
                new FieldMetadata("paEmployeeExpense", "USERID", "User ID", FieldType.String, true),
                new FieldMetadata("paEmployeeExpense", "EMPLOYID", "Employee ID", FieldType.String, true),
                new FieldMetadata("paEmployeeExpense", "PAStartDate", "Start date", FieldType.Date, true),
                new FieldMetadata("paEmployeeExpense", "PAEnDate", "End date", FieldType.Date, true),
                new FieldMetadata("paEmployeeExpense", "PATQTY", "Total quantity", FieldType.Decimal, true),
                new FieldMetadata("paEmployeeExpense", "PAtotcosts", "Total costs", FieldType.Currency, true),
                new FieldMetadata("paEmployeeExpense", "DOCAMNT", "Document amount", FieldType.Currency, true),
                new FieldMetadata("paEmployeeExpense", "BACHNUMB", "Batch number", FieldType.String, false),
                new FieldMetadata("paEmployeeExpense", "BCHSOURC", "Batch source", FieldType.String, false),
                new FieldMetadata("paEmployeeExpense", "TRXSORCE", "TRX source", FieldType.String, false),
                new FieldMetadata("paEmployeeExpense", "PAREFNO", "Reference document number", FieldType.String, false),
                new FieldMetadata("paEmployeeExpense", "SHIPMTHD", "Shipping method", FieldType.String, false),
                new FieldMetadata("paEmployeeExpense", "PAUD1", "User defined 1", FieldType.String, false),
                new FieldMetadata("paEmployeeExpense", "PAUD2", "User defined 2", FieldType.String, false),
                new FieldMetadata("paEmployeeExpense", "PAVENADDRESSID", "Address ID", FieldType.String, false),
                new FieldMetadata("paEmployeeExpense", "PAreptsuff", "Reporting suffix", FieldType.String, false),
                new FieldMetadata("paEmployeeExpense", "PAYR", "Year", FieldType.Integer, false) { SummaryMethod = SummaryMethod.none.ToString() },
                new FieldMetadata("paEmployeeExpense", "PYMTRMID", "Payment terms ID", FieldType.String, false),
                new FieldMetadata("paEmployeeExpense", "DUEDATE", "Due date", FieldType.Date, false),
                new FieldMetadata("paEmployeeExpense", "DSCDLRAM", "Discount amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "ORDDLRAT", "Originating discount amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "DISCDATE", "Discount date", FieldType.Date, false),
                new FieldMetadata("paEmployeeExpense", "DISAMTAV", "Discount amount available", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "ODISAMTAV", "Originating discount amount available", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "PACOMM", "Comment", FieldType.String, false),
                new FieldMetadata("paEmployeeExpense", "CURNCYID", "Currency ID", FieldType.String, false),
                new FieldMetadata("paEmployeeExpense", "CURRNIDX", "Currency index", FieldType.Integer, false) { SummaryMethod = SummaryMethod.none.ToString() },
                new FieldMetadata("paEmployeeExpense", "PAEXTCOST", "Extended cost", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "OREXTCST", "Originating extended cost", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "PAORIGTOTCOSTS", "Originating total costs", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "PAREIMBURSTAXAMT", "Reimbursable tax amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "PAORIGREIMTAXAMT", "Originating reimbursable tax amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "BKTPURAM", "Backout purchases amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "PATACRV", "Total accrued revenues", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "PAORIACCRREV", "Originating accrued revenues", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "TRDISAMT", "Trade discount amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "ORTDISAM", "Originating trade discount amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "FRTSCHID", "Freight schedule ID", FieldType.String, false),
                new FieldMetadata("paEmployeeExpense", "FRTAMNT", "Freight amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "ORFRTAMT", "Originating freight amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "FRTTXAMT", "Freight tax amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "ORFRTTAX", "Originating freight tax amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "MSCSCHID", "Misc schedule ID", FieldType.String, false),
                new FieldMetadata("paEmployeeExpense", "MSCCHAMT", "Misc charges amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "OMISCAMT", "Originating misc charges amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "MSCTXAMT", "Misc tax amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "ORMSCTAX", "Originating misc tax amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "ORDOCAMT", "Originating document amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "TEN99AMNT", "1099 amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "OR1099AM", "Originating 1099 amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "UN1099AM", "Unapplied 1099 amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "CASHAMNT", "Cash amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "ORCASAMT", "Originating cash amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "CAMCBKID", "Cash amount checkbook ID", FieldType.String, false),
                new FieldMetadata("paEmployeeExpense", "CDOCNMBR", "Cash document number", FieldType.String, false),
                new FieldMetadata("paEmployeeExpense", "CAMTDATE", "Cash amount date", FieldType.Date, false),
                new FieldMetadata("paEmployeeExpense", "CAMPMTNM", "Cash amount payment number", FieldType.String, false),
                new FieldMetadata("paEmployeeExpense", "CHRGAMNT", "Charge amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "OCHGAMT", "Originating charge amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "CHEKAMNT", "Check amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "ORCHKAMT", "Originating check amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "CHEKNMBR", "Check number", FieldType.String, false),
                new FieldMetadata("paEmployeeExpense", "CHEKDATE", "Check date", FieldType.Date, false),
                new FieldMetadata("paEmployeeExpense", "CAMPYNBR", "Check amount payment number", FieldType.String, false),
                new FieldMetadata("paEmployeeExpense", "CHAMCBID", "Check amount checkbook ID", FieldType.String, false),
                new FieldMetadata("paEmployeeExpense", "CARDNAME", "Card name", FieldType.String, false),
                new FieldMetadata("paEmployeeExpense", "CRCRDAMT", "Credit card amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "ORCCDAMT", "Originating aredit card amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "CRCARDDT", "Credit card date", FieldType.Date, false),
                new FieldMetadata("paEmployeeExpense", "CCAMPYNM", "Credit card amount payment number", FieldType.String, false),
                new FieldMetadata("paEmployeeExpense", "CCRCTNUM", "Credit card receipt number", FieldType.String, false),
                new FieldMetadata("paEmployeeExpense", "DISTKNAM", "Discount taken amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "ORDISTKN", "Originating discount taken amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "ORDAVFRT", "Originating discount available freight", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "ODAVPUR", "Originating discount available purchases", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "ORDAVMSC", "Originating discount available misc", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "TAXSCHID", "Tax schedule ID", FieldType.String, false),
                new FieldMetadata("paEmployeeExpense", "TAXAMNT", "Tax amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "ORTAXAMT", "Originating tax amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "BCKTXAMT", "Backout tax amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "OBTAXAMT", "Originating backout tax amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "PAReimbursableAmount", "Reimbursable amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "PAOrigReimbursableAmt", "Originating reimbursable amount", FieldType.Currency, false),
                new FieldMetadata("paEmployeeExpense", "PAPD", "Post date", FieldType.Date, false),
                new FieldMetadata("paEmployeeExpense", "RATETPID", "Rate type ID", FieldType.String, false),
                new FieldMetadata("paEmployeeExpense", "EXGTBLID", "Exchange table ID", FieldType.String, false),
                new FieldMetadata("paEmployeeExpense", "XCHGRATE", "Exchange rate", FieldType.Decimal, false) { DecimalPlaces = 5, SummaryMethod = SummaryMethod.none.ToString() },
                new FieldMetadata("paEmployeeExpense", "EXCHDATE", "Exchange date", FieldType.Date, false),
                new FieldMetadata("paEmployeeExpense", "PAFreight_Taxable_P", "Freight taxable - purchase", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "Taxable"),
                        new FieldListItemMetadata(2, "Nontaxable"),
                        new FieldListItemMetadata(3, "Base on vendor"),
                    }
                },
                new FieldMetadata("paEmployeeExpense", "PAMisc_Taxable_P", "Misc taxable - purchase", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "Taxable"),
                        new FieldListItemMetadata(2, "Nontaxable"),
                        new FieldListItemMetadata(3, "Base on vendor"),
                    }
                },
                    new FieldMetadata("", "Percent discount", FieldType.Percent, false)
                    {
                        ScriptLanguage = ScriptLanguage.SQL.ToString(),
                        Script = @"paEmployeeExpense.PRCTDISC / 10000.0"
                    },
                new FieldMetadata("paEmployeeExpense", "NOTEINDX", "Note index", FieldType.Decimal, false) { DecimalPlaces = 0, SummaryMethod = SummaryMethod.none.ToString() },
                    new FieldMetadata("", "Note", FieldType.Script, false)
                    {
                        ScriptLanguage = ScriptLanguage.SQL.ToString(),
                        Script = @"isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = paEmployeeExpense.NOTEINDX),'')",
                    },
                new FieldMetadata("paEmployeeExpense", "Status", "Status", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(0, "Work"),
                        new FieldListItemMetadata(1, "History"),
                    }
                },
                new FieldMetadata("UPR00100", "LASTNAME", "Employee last name", FieldType.String, false),
                new FieldMetadata("UPR00100", "FRSTNAME", "Employee first name", FieldType.String, false),
                new FieldMetadata("UPR00100", "USERDEF1", "Employee user defined 1", FieldType.String, false),
                new FieldMetadata("UPR00100", "USERDEF2", "Employee user defined 2", FieldType.String, false),
                new FieldMetadata("UPR00100", "NOTEINDX", "Employee note index", FieldType.Decimal, false) { DecimalPlaces = 0, SummaryMethod = SummaryMethod.none.ToString() },
                    new FieldMetadata("", "Employee note", FieldType.Script, false)
                    {
                        ScriptLanguage = ScriptLanguage.SQL.ToString(),
                        Script = @"isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = UPR00100.NOTEINDX),'')",
                    },

            };

            // Wraps the list in the response type. The list is rebuilt on every call.
            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }

        /// <summary>
        /// Returns a single form, built by ModuleHelper for editing the note, from a title, this
        /// module's name and the note module's name.
        /// </summary>
        public static List<FormMetadata> GetForms()
        {
            return new List<FormMetadata> { ModuleHelper.GetEditNoteForm("Edit employee expense note", "pa-employee-expense", "pa-employee-expense-note") };
        }

        /// <summary>
        /// Finds the PADOCDT range across both underlying tables and splits it into per-month
        /// restrictions built by SplitRestrictionHelper, applied to the paEmployeeExpense alias.
        /// </summary>
        public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
        {
            // The two lookups are awaited one after the other, so the shared connection runs one
            // query at a time. Either result may be null; the ?. accesses below then pass a null
            // item on instead of throwing.
            var workStartEnd = await QueryHelper.GetStartEndDates(db, "PA10500", "PADOCDT");
            var historyStartEnd = await QueryHelper.GetStartEndDates(db, "PA30500", "PADOCDT");

            // The overall start is the earlier of the two tables' first dates. If history begins
            // before work, the range therefore begins at history's first date, and older history
            // rows are not cut off.
            DateTime? startDate = DateRangeHelper.GetMinDate
            (
                workStartEnd?.Item1,
                historyStartEnd?.Item1
            );

            // The end is likewise the later of the two last dates, which covers rows still in the
            // work table after history ends.
            DateTime? endDate = DateRangeHelper.GetMaxDate
            (
                workStartEnd?.Item2,
                historyStartEnd?.Item2
            );

            // If either bound is still missing, there is no range to split.
            if (!startDate.HasValue || !endDate.HasValue)
            {
                // Callers get null here, not an empty list, and must check for it before
                // iterating.
                return null;
            }

            // PADOCDT is a column in both union halves, and paEmployeeExpense is the alias from
            // GetTables, so each month restriction applies to the combined work and history rows
            // rather than to one table.
            return SplitRestrictionHelper
                .GetMonthRestrictions(startDate.Value, endDate.Value, "PADOCDT", "paEmployeeExpense");
        }
    }
}
