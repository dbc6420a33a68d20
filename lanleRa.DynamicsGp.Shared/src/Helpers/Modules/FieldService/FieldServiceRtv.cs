/*
 * Describes one entity to a metadata-driven query layer, built from a SQL Server work table and a
 * history table. GetTables registers a derived table under the alias "srvRtv". That table is a
 * UNION ALL of two column-identical selects, each tagged with a constant Status (0 for SVC05600, 1
 * for SVC35600). GetFields and GetRelationships describe the columns and links of that combined
 * row set. GetSplitQueryRestrictions reads the entry-date range of both tables so that queries
 * against the same alias can be cut into monthly pieces. The shared alias and column names are the
 * only thing that binds these methods together, so renaming either must be done everywhere at
 * once.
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
using Microsoft.Data.SqlClient;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.FieldService
{
    /// <summary>
    /// Holds no state; every method builds fresh metadata or SQL text on each call, so calls can
    /// come in any order.
    /// </summary>
    public static class FieldServiceRtv
    {
        /// <summary>
        /// Get the name of a user defined field
        /// </summary>
        /// <param name="fieldNumber">The number of the field number</param>
        /// <returns>Always null</returns>
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            return null;
        }

        /// <summary>
        /// Get the tables metadata
        /// </summary>
        /// <returns>The tables</returns>
        public static List<TableMetadata> GetTables()
        {
            // The alias "srvRtv" given here is the one every FieldMetadata in GetFields names as
            // its table. It is also the prefix used inside the Note and Decimal places scripts and
            // the alias passed to GetMonthRestrictions, so changing it here alone would break
            // those references.
            return new List<TableMetadata>
            {
                new TableMetadata(GetRtvView(), "srvRtv")
            };
        }

        /// <summary>
        /// Get a view that has both the SVC05600 and SVC35600 tables info
        /// </summary>
        /// <returns>Return the SQL statement</returns>
        private static string GetRtvView()
        {
            
            // Combines the two table selects into one statement, which GetTables then wraps as a
            // single table.
            var statement = new StringBuilder();

            // SQL Server requires every derived table in a FROM clause to carry an alias, hence
            // srvRtvWork and srvRtvHistory. The leading "select * from (" turns each inner select
            // into such a derived table.
            statement.Append("select * from (" + GetRtvWorkView() + ") srvRtvWork ");
            // UNION ALL keeps every row from both sides and skips the duplicate-removing sort that
            // UNION would do. It pairs columns by position, so both select lists must have the
            // same columns in the same order. The Status column tells the rows from the two tables
            // apart.
            statement.Append("union all select * from (" + GetRtvHistoryView() + ") srvRtvHistory");
            return statement.ToString();
        }

        private static string GetRtvWorkView()

        {
            var statement = new StringBuilder();
            // The constant 0 becomes the Status column for every work row, matching the "Work"
            // list item of the Status field in GetFields. Each Append ends in a space because the
            // pieces are joined with no separator.
            statement.Append("select 0 as Status, RTV_Number, RTV_Type, RTV_Return_Status, VRMA_Document_ID, RETDOCID, VENDORID, VENDNAME, ");
            statement.Append("ADRSCODE, ENTDTE, Shipped_Date, receiptdate, COMPDTE, LOCNCODE, Travel_Price, Bill_of_Lading_Out, Shipping_Method_Out, ");
            statement.Append("VOIDSTTS, LNSEQNBR, DSCRIPTN, Ship_Address_Name, Ship_Address_1, Ship_Address_2, Ship_Address_3, Ship_City, ");
            statement.Append("Ship_State, ZIPCODE, Ship_Country, Shipped_Time, Receipt_Time, COMPTME, LOCCODEB, Part_Price, Part_Cost, Labor_Price, ");
            statement.Append("Labor_Cost, Expense_Price, Expense_Cost, Travel_Cost, Bill_of_Lading, SHIPMTHD, OFFID, NOTEINDX,VCHNUMWK, ");
            statement.Append("Voucher_Number_Invoice, Voucher_Number_Reimburse, CUSTOWN, USERID, USERDEF1, USERDEF2, USRDEF03, USRDEF04, ");
            // The column list from here to DECPLACS must stay identical in count and order to the
            // one in GetRtvHistoryView, or the union fails or mismatches columns.
            statement.Append("USRDEF05, CURNCYID, CURRNIDX, RATETPID, EXGTBLID, XCHGRATE, EXCHDATE, TIME1, RATECALC, VIEWMODE, ISMCTRX, ");
            statement.Append("EXPNDATE, DENXRATE, MCTRXSTT, Originating_Part_Price, Originating_Part_Cost, Originating_Labor_Price, ");
            statement.Append("Originating_Labor_Cost, Originating_ExpensePrice, Originating_Expense_Cost, Originating_Travel_Price, ");
            // The trailing space after DECPLACS keeps it apart from the "from" appended next;
            // without it the SQL would read "DECPLACSfrom".
            statement.Append("Originating_Travel_Cost, RTV_Status, DECPLACS ");
            // SVC05600 supplies the rows that the Status field labels as "Work".
            statement.Append("from SVC05600");
            return statement.ToString();
        }

        private static string GetRtvHistoryView()
        {

            var statement = new StringBuilder();
            // The constant 1 marks every row from this select as history, matching the "History"
            // list item of the Status field.
            statement.Append("select 1 as Status, RTV_Number, RTV_Type, RTV_Return_Status, VRMA_Document_ID, RETDOCID, VENDORID, VENDNAME, ");
            statement.Append("ADRSCODE, ENTDTE, Shipped_Date, receiptdate, COMPDTE, LOCNCODE, Travel_Price, Bill_of_Lading_Out, Shipping_Method_Out, ");
            statement.Append("VOIDSTTS, LNSEQNBR, DSCRIPTN, Ship_Address_Name, Ship_Address_1, Ship_Address_2, Ship_Address_3, Ship_City, ");
            statement.Append("Ship_State, ZIPCODE, Ship_Country, Shipped_Time, Receipt_Time, COMPTME, LOCCODEB, Part_Price, Part_Cost, Labor_Price, ");
            statement.Append("Labor_Cost, Expense_Price, Expense_Cost, Travel_Cost, Bill_of_Lading, SHIPMTHD, OFFID, NOTEINDX,VCHNUMWK, ");
            statement.Append("Voucher_Number_Invoice, Voucher_Number_Reimburse, CUSTOWN, USERID, USERDEF1, USERDEF2, USRDEF03, USRDEF04, ");
            statement.Append("USRDEF05, CURNCYID, CURRNIDX, RATETPID, EXGTBLID, XCHGRATE, EXCHDATE, TIME1, RATECALC, VIEWMODE, ISMCTRX, ");
            statement.Append("EXPNDATE, DENXRATE, MCTRXSTT, Originating_Part_Price, Originating_Part_Cost, Originating_Labor_Price, ");
            statement.Append("Originating_Labor_Cost, Originating_ExpensePrice, Originating_Expense_Cost, Originating_Travel_Price, ");
            statement.Append("Originating_Travel_Cost, RTV_Status, DECPLACS ");
            // SVC35600 supplies the rows that the Status field labels as "History". Its columns
            // must line up one for one with the SVC05600 select.
            statement.Append("from SVC35600");
            return statement.ToString();
        }


        /// <summary>
        /// Get the relationships
        /// </summary>
        /// <returns>
        /// The relationships
        /// </returns>
        public static RelationshipMetadataResponse GetRelationships()
        {
            // Each relationship joins a column of this entity to a same-named column in the
            // related entity. Lines join on RTV_Number, while Notes and Attachments both join on
            // NOTEINDX. These columns must stay in the select lists above for the joins to
            // resolve.
            var list = new List<RelationshipMetadata>
            {
                new RelationshipMetadata("Lines", "srv-rtv-line", RelationshipType.OneToMany, true, "RTV_Number", "RTV_Number"),
                new RelationshipMetadata("Notes", "cmp-note", RelationshipType.OneToMany, true, "NOTEINDX", "NOTEINDX"),
                new RelationshipMetadata("Attachments", "cmp-attachment", RelationshipType.OneToMany, true, "NOTEINDX", "NOTEINDX")
            };

            // The relationships are returned in the order listed above, wrapped in the response
            // object.
            return new RelationshipMetadataResponse { Relationships = list };
        }

        /// <summary>
        /// Get the fields
        /// </summary>
        /// <returns>
        /// The tables and fields
        /// </returns>
        public static FieldMetadataResponse GetFields()
        {
            // Describes the columns of the srvRtv union. List fields map stored integers to
            // labels, so a RATECALC value of 2 shows as "Divide". RTV_Status has labels only for 1
            // to 6, so a stored 0 has no label, while MCTRXSTT gives 0 an empty label.
            // Identifier-like numbers such as NOTEINDX, CURRNIDX and LNSEQNBR use Count as their
            // summary method, so a total counts rows rather than adding the numbers. XCHGRATE and
            // DENXRATE show five decimal places.
            var fields = new List<FieldMetadata>
            {
                new FieldMetadata("srvRtv", "RTV_Number", "RTV number", FieldType.String, 1, true),
                new FieldMetadata("srvRtv", "RTV_Type", "RTV type"),
                new FieldMetadata("srvRtv", "RTV_Return_Status", "RTV return status"),
                new FieldMetadata("srvRtv", "VRMA_Document_ID", "VRMA document ID"),
                new FieldMetadata("srvRtv", "RETDOCID", "RMA number"),
                new FieldMetadata("srvRtv", "VENDORID", "Vendor ID"),
                new FieldMetadata("srvRtv", "VENDNAME", "Vendor name"),
                new FieldMetadata("srvRtv", "ADRSCODE", "Address code"),
                new FieldMetadata("srvRtv", "ENTDTE", "Entry date", FieldType.DateTime),
                new FieldMetadata("srvRtv", "Shipped_Date", "Shipped date", FieldType.DateTime),
                new FieldMetadata("srvRtv", "receiptdate", "Receipt date", FieldType.DateTime),
                new FieldMetadata("srvRtv", "COMPDTE", "Complete date", FieldType.DateTime),
                new FieldMetadata("srvRtv", "LOCNCODE", "Location code"),
                new FieldMetadata("srvRtv", "Travel_Price", "Travel price", FieldType.Decimal),
                new FieldMetadata("srvRtv", "Bill_of_Lading_Out", "Bill of landing (out)"),
                new FieldMetadata("srvRtv", "Shipping_Method_Out", "Shipping method (out)"),
                new FieldMetadata("srvRtv", "VOIDSTTS", "Void status", FieldType.Integer, true) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Count) },
                new FieldMetadata("srvRtv", "LNSEQNBR", "Line sequence number", FieldType.Number, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Count) },
                new FieldMetadata("srvRtv", "DSCRIPTN", "Description", isUniqueKey: false),
                new FieldMetadata("srvRtv", "Ship_Address_Name", "Ship address name", isUniqueKey: false),
                new FieldMetadata("srvRtv", "Ship_Address_1", "Ship address 1", isUniqueKey: false),
                new FieldMetadata("srvRtv", "Ship_Address_2", "Ship address 2", isUniqueKey: false),
                new FieldMetadata("srvRtv", "Ship_Address_3", "Ship address 3", isUniqueKey: false),
                new FieldMetadata("srvRtv", "Ship_City", "Ship city", isUniqueKey: false),
                new FieldMetadata("srvRtv", "Ship_State", "Ship state", isUniqueKey: false),
                new FieldMetadata("srvRtv", "ZIPCODE", "Zip code", isUniqueKey: false),
                new FieldMetadata("srvRtv", "Ship_Country", "Ship country", isUniqueKey: false),
                new FieldMetadata("srvRtv", "Shipped_Time", "Shipped time", FieldType.TimeOfDay, defaultField: false),
                new FieldMetadata("srvRtv", "Receipt_Time", "Receipt time", FieldType.TimeOfDay, defaultField: false),
                new FieldMetadata("srvRtv", "COMPTME", "Complete time", FieldType.TimeOfDay, defaultField: false),
                new FieldMetadata("srvRtv", "LOCCODEB", "Location code bad", isUniqueKey: false),
                new FieldMetadata("srvRtv", "Part_Price", "Part price", FieldType.Decimal, defaultField: false),
                new FieldMetadata("srvRtv", "Part_Cost", "Part cost", FieldType.Decimal, defaultField: false),
                new FieldMetadata("srvRtv", "Labor_Price", "Labor price", FieldType.Decimal, defaultField: false),
                new FieldMetadata("srvRtv", "Labor_Cost", "Labor cost", FieldType.Decimal, defaultField: false),
                new FieldMetadata("srvRtv", "Expense_Price", "Expense price", FieldType.Decimal, defaultField: false),
                new FieldMetadata("srvRtv", "Expense_Cost", "Expense cost", FieldType.Decimal, defaultField: false),
                new FieldMetadata("srvRtv", "Travel_Cost", "Travel cost", FieldType.Decimal, defaultField: false),
                new FieldMetadata("srvRtv", "Bill_of_Lading", "Bill of landing", isUniqueKey: false),
                new FieldMetadata("srvRtv", "SHIPMTHD", "Shipping method", isUniqueKey: false),
                new FieldMetadata("srvRtv", "OFFID", "Office ID", isUniqueKey: false),
                new FieldMetadata("srvRtv", "NOTEINDX", "Note index", FieldType.Number, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Count) },
                new FieldMetadata("", "Note", FieldType.Script, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = srvRtv.NOTEINDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.TSql) },
                new FieldMetadata("srvRtv", "VCHNUMWK", "Voucher number (work)", isUniqueKey: false),
                new FieldMetadata("srvRtv", "Voucher_Number_Invoice", "Voucher number invoice", isUniqueKey: false),
                new FieldMetadata("srvRtv", "Voucher_Number_Reimburse", "Voucher number reimbursement", isUniqueKey: false),
                new FieldMetadata("srvRtv", "CUSTOWN", "Customer owned", FieldType.Boolean, defaultField: false),
                new FieldMetadata("srvRtv", "USERID", "User ID", isUniqueKey: false),
                new FieldMetadata("srvRtv", "USERDEF1", "User defined 1", isUniqueKey: false),
                new FieldMetadata("srvRtv", "USERDEF2", "User defined 2", isUniqueKey: false),
                new FieldMetadata("srvRtv", "USRDEF03", "User defined 3", isUniqueKey: false),
                new FieldMetadata("srvRtv", "USRDEF04", "User defined 4", isUniqueKey: false),
                new FieldMetadata("srvRtv", "USRDEF05", "User defined 5", isUniqueKey: false),
                new FieldMetadata("srvRtv", "CURNCYID", "Currency ID", isUniqueKey: false),
                new FieldMetadata("srvRtv", "CURRNIDX", "Currency index", FieldType.Integer, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Count) },
                new FieldMetadata("srvRtv", "RATETPID", "Rate type ID", isUniqueKey: false),
                new FieldMetadata("srvRtv", "EXGTBLID", "Exchange table ID", isUniqueKey: false),
                new FieldMetadata("srvRtv", "XCHGRATE", "Exchange rate", FieldType.Number, false) { DecimalPlaces = 5, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Count) },
                new FieldMetadata("srvRtv", "EXCHDATE", "Exchange date", FieldType.DateTime, defaultField: false),
                new FieldMetadata("srvRtv", "TIME1", "Exchange time", FieldType.TimeOfDay, defaultField: false),
                new FieldMetadata("srvRtv", "RATECALC", "Rate calculation method", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(0, "(None)"),
                        new FieldListItemMetadata(1, "Multiply"),
                        new FieldListItemMetadata(2, "Divide")
                    }
                },
                new FieldMetadata("srvRtv", "VIEWMODE", "View mode", FieldType.Integer, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Count) },
                new FieldMetadata("srvRtv", "ISMCTRX", "IS MC trx", FieldType.Integer, defaultField: false),
                new FieldMetadata("srvRtv", "EXPNDATE", "Expiration date", FieldType.DateTime, defaultField: false),
                new FieldMetadata("srvRtv", "DENXRATE", "Denomination exchange rate", FieldType.Number, false) { DecimalPlaces = 5, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Count) },
                new FieldMetadata("srvRtv", "MCTRXSTT", "Multicurrency transaction state", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(0,""),
                        new FieldListItemMetadata(1, "No Euro"),
                        new FieldListItemMetadata(2, "Non-Denomination to non-denomination"),
                        new FieldListItemMetadata(3, "Non-denomination to Euro"),
                        new FieldListItemMetadata(4, "Non-Denomination to denomination"),
                        new FieldListItemMetadata(5, "Denomination to non-denomination"),
                        new FieldListItemMetadata(6, "Denomination to denomination"),
                        new FieldListItemMetadata(7, "Denomination to Euro"),
                        new FieldListItemMetadata(8, "Euro to denomination"),
                        new FieldListItemMetadata(9, "Euro to non-denomination"),
                    }
                },
                new FieldMetadata("srvRtv", "Originating_Part_Price", "Originating part price", FieldType.Decimal, defaultField: false),
                new FieldMetadata("srvRtv", "Originating_Part_Cost", "Originating part cost", FieldType.Decimal, defaultField: false),
                new FieldMetadata("srvRtv", "Originating_Labor_Price", "Originating labor price", FieldType.Decimal, defaultField: false),
                new FieldMetadata("srvRtv", "Originating_Labor_Cost", "Originating labor cost", FieldType.Decimal, defaultField: false),
                new FieldMetadata("srvRtv", "Originating_ExpensePrice", "Originating expense price", FieldType.Decimal, defaultField: false),
                new FieldMetadata("srvRtv", "Originating_Expense_Cost", "Originating expense cost", FieldType.Decimal, defaultField: false),
                new FieldMetadata("srvRtv", "Originating_Travel_Price", "Originating travel price", FieldType.Decimal, defaultField: false),
                new FieldMetadata("srvRtv", "Originating_Travel_Cost", "Originating travel cost", FieldType.Decimal, defaultField: false),
                new FieldMetadata("srvRtv", "RTV_Status", "RTV status", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "Quote"),
                        new FieldListItemMetadata(2, "Order"),
                        new FieldListItemMetadata(3, "Invoice"),
                        new FieldListItemMetadata(4, "Return"),
                        new FieldListItemMetadata(5, "Back order"),
                        new FieldListItemMetadata(6, "Fulfillment order")
                    }
                },
                new FieldMetadata("", "Decimal places", FieldType.Integer, false) { Script = "srvRtv.DECPLACS - 1", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.TSql), SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Count) },
                new FieldMetadata("srvRtv", "Status", "Status", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata(0, "Work"),
                        new FieldListItemMetadata(1, "History")
                    }
                }
            };


            // The two entries with an empty table name are computed in T-SQL against the srvRtv
            // alias. Note returns the first TXTFIELD from SY03900 with the same NOTEINDX, or an
            // empty string when no such row exists. Decimal places subtracts one from the stored
            // value, so a DECPLACS of 3 shows as 2.
            var result = new FieldMetadataResponse { Fields = fields };

            return result;
        }



        /// <summary>
        /// Finds the overall ENTDTE range across both tables and splits it into month-based
        /// restrictions. A large query can then run in pieces rather than all at once. It returns
        /// null when no range can be determined, so callers must handle null as well as a list.
        /// </summary>
        public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
        {
            // The two lookups are awaited one after the other on the same connection. A single
            // DbConnection generally cannot run overlapping commands, so they are not started
            // together.
            var workStartEnd = await QueryHelper.GetStartEndDates(db, "SVC05600", "ENTDTE");
            var historyStartEnd = await QueryHelper.GetStartEndDates(db, "SVC35600", "ENTDTE");
            // The start is the earlier of the two tables' first dates and the end the later of
            // their last dates. For example, if work rows span months 5 to 9 of a year and history
            // rows span months 1 to 4, the range becomes months 1 to 9. The ?. passes null instead
            // of throwing when a lookup returns null.
            var start = DateRangeHelper.GetMinDate(workStartEnd?.Item1, historyStartEnd?.Item1);
            var end = DateRangeHelper.GetMaxDate(workStartEnd?.Item2, historyStartEnd?.Item2);

            // If either bound is still missing after combining both tables, there is no range to
            // split.
            if (!start.HasValue || !end.HasValue)
            {
                return null;
            }

            // The restrictions name ENTDTE on the srvRtv alias, so they apply to the union view.
            // Each month slice therefore covers work and history rows together. The column and
            // alias passed here must match the view's column and the alias from GetTables.
            return SplitRestrictionHelper.GetMonthRestrictions(start.Value, end.Value, "ENTDTE", "srvRtv");
        }
    }
}
