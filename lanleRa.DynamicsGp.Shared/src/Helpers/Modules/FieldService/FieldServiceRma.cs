/*
 * Builds the metadata for an RMA object type whose rows come from two tables, SVC05000 and
 * SVC35000. Their rows are merged by a union into one derived table aliased srvRma, with a literal
 * Status column that tells the two sources apart. That alias is joined to the customer table
 * RM00101 and to six email lookups. GetFields gives each column of the alias a label, a type and
 * choice lists, and adds two computed SQL fields, while GetFieldName maps numeric field numbers to
 * the same table and column pairs. GetRelationships links lines, notes and attachments by key
 * columns, and GetSplitQueryRestrictions takes the entry-date span across both tables to split
 * queries by date.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;
using System.Data.Common;
using System.Text;
using FieldType = lanleRa.Microservice.Shared.Enums.FieldType;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.FieldService
{
    /// <summary>
    /// Static class with no fields, so its methods share no state and can be called in any order.
    /// GetFieldName returns null for any number it does not list. Most numbers map to ("srvRma",
    /// column), where the column is one selected by both halves of the union. 26864 maps to ("",
    /// "Decimal places"), which matches the table and name of the scripted field of that name in
    /// GetFields.
    /// </summary>
    public static class FieldServiceRma
    {
        // Given a field number for this object type, it will return the associated table.field.
        // Returns a Tuple with a table and a field.
#pragma warning disable CS1031, MA0051 // Do not use tuple for return type
        public static Tuple<string, string>? GetFieldName(int fieldNumber) => fieldNumber switch
        {
            26831 => new Tuple<string, string>("srvRma", "ADDRESS1"),
            26832 => new Tuple<string, string>("srvRma", "ADDRESS2"),
            26833 => new Tuple<string, string>("srvRma", "ADDRESS3"),
            26828 => new Tuple<string, string>("srvRma", "ADRSCODE"),
            26843 => new Tuple<string, string>("srvRma", "Bill_of_Lading"),
            26849 => new Tuple<string, string>("srvRma", "Bill_To_Customer"),
            26980 => new Tuple<string, string>("", ""),
            26834 => new Tuple<string, string>("srvRma", "CITY"),
            26851 => new Tuple<string, string>("srvRma", "Commit_Date"),
            26852 => new Tuple<string, string>("srvRma", "Commit_Time"),
            26814 => new Tuple<string, string>("srvRma", "COMPDTE"),
            26815 => new Tuple<string, string>("srvRma", "COMPTME"),
            26848 => new Tuple<string, string>("srvRma", "CMPNTSEQ"),
            26830 => new Tuple<string, string>("srvRma", "CONTACT"),
            26837 => new Tuple<string, string>("srvRma", "COUNTRY"),
            26858 => new Tuple<string, string>("srvRma", "CURNCYID"),
            26859 => new Tuple<string, string>("srvRma", "CURRNIDX"),
            26829 => new Tuple<string, string>("srvRma", "CUSTNAME"),
            26827 => new Tuple<string, string>("srvRma", "CUSTNMBR"),
            26872 => new Tuple<string, string>("srvRma", "CSTPONBR"),
            26864 => new Tuple<string, string>("", "Decimal places"),
            26870 => new Tuple<string, string>("srvRma", "DENXRATE"),
            26808 => new Tuple<string, string>("srvRma", "ENTDTE"),
            26809 => new Tuple<string, string>("srvRma", "ENTTME"),
            26841 => new Tuple<string, string>("srvRma", "EQPLINE"),
            26810 => new Tuple<string, string>("srvRma", "ETADTE"),
            26811 => new Tuple<string, string>("srvRma", "ETATME"),
            26863 => new Tuple<string, string>("srvRma", "EXCHDATE"),
            26862 => new Tuple<string, string>("srvRma", "XCHGRATE"),
            26861 => new Tuple<string, string>("srvRma", "EXGTBLID"),
            26869 => new Tuple<string, string>("srvRma", "EXPNDATE"),
            26868 => new Tuple<string, string>("srvRma", "ISMCTRX"),
            26842 => new Tuple<string, string>("srvRma", "LNITMSEQ"),
            26826 => new Tuple<string, string>("srvRma", "LOCNCODE"),
            26871 => new Tuple<string, string>("srvRma", "MCTRXSTT"),
            26838 => new Tuple<string, string>("srvRma", "NOTEINDX"),
            26817 => new Tuple<string, string>("srvRma", "OFFID"),
            26866 => new Tuple<string, string>("srvRma", "RATECALC"),
            26860 => new Tuple<string, string>("srvRma", "RATETPID"),
            26803 => new Tuple<string, string>("srvRma", "Received"),
            26819 => new Tuple<string, string>("srvRma", "RETADDR1"),
            26820 => new Tuple<string, string>("srvRma", "RETADDR2"),
            26821 => new Tuple<string, string>("srvRma", "RETADDR3"),
            26822 => new Tuple<string, string>("srvRma", "RTRNCITY"),
            26818 => new Tuple<string, string>("srvRma", "RTRNNAME"),
            26824 => new Tuple<string, string>("srvRma", "RTRNZIP"),
            26825 => new Tuple<string, string>("srvRma", "Return_Country"),
            26812 => new Tuple<string, string>("srvRma", "RETUDATE"),
            26800 => new Tuple<string, string>("srvRma", "RETDOCID"),
            26804 => new Tuple<string, string>("srvRma", "RETORIG"),
            26801 => new Tuple<string, string>("srvRma", "Return_Record_Type"),
            26805 => new Tuple<string, string>("srvRma", "RETREF"),
            26806 => new Tuple<string, string>("srvRma", "RETSTAT"),
            26813 => new Tuple<string, string>("srvRma", "Return_Time"),
            26802 => new Tuple<string, string>("srvRma", "RMA_Status"),
            26839 => new Tuple<string, string>("srvRma", "CALLNBR"),
            26840 => new Tuple<string, string>("srvRma", "SRVRECTYPE"),
            26844 => new Tuple<string, string>("srvRma", "SHIPMTHD"),
            26847 => new Tuple<string, string>("srvRma", "SOP_Line_Item_Sequence"),
            26846 => new Tuple<string, string>("srvRma", "SOPNUMBE"),
            26845 => new Tuple<string, string>("srvRma", "SOPTYPE"),
            26835 => new Tuple<string, string>("srvRma", "STATE"),
            26850 => new Tuple<string, string>("srvRma", "SVC_Bill_To_Address_Code"),
            26876 => new Tuple<string, string>("srvRma", "SVC_FO_ID"),
            26823 => new Tuple<string, string>("srvRma", "SVC_Return_State"),
            26807 => new Tuple<string, string>("srvRma", "RETTYPE"),
            26875 => new Tuple<string, string>("srvRma", "SVC_RMA_From_Service"),
            26873 => new Tuple<string, string>("srvRma", "SVC_RMA_Reason_Code"),
            26874 => new Tuple<string, string>("srvRma", "SVC_RMA_Reason_Code_Desc"),
            26865 => new Tuple<string, string>("srvRma", "TIME1"),
            26853 => new Tuple<string, string>("srvRma", "USERDEF1"),
            26854 => new Tuple<string, string>("srvRma", "USERDEF2"),
            26855 => new Tuple<string, string>("srvRma", "USRDEF03"),
            26856 => new Tuple<string, string>("srvRma", "USRDEF04"),
            26857 => new Tuple<string, string>("srvRma", "USRDEF05"),
            26816 => new Tuple<string, string>("srvRma", "USERID"),
            26867 => new Tuple<string, string>("srvRma", "VIEWMODE"),
            26836 => new Tuple<string, string>("srvRma", "ZIPCODE"),
            _ => null,
        };
 #pragma warning restore CS1031, MA0051

        // Defines the tables which will be used for this object type.
        public static List<TableMetadata> GetTables()
        {
            // Order of entries: first the union view under alias srvRma, then RM00101 joined with
            // JoinMethod.Inner on CUSTNMBR, then six email lookups. Each email alias (Email,
            // BillToEmail, CustomerMainEmail and the rest) is the table name that one INET1 field
            // at the end of GetFields reads. The first two key on srvRma's CUSTNMBR plus ADRSCODE
            // or SVC_Bill_To_Address_Code. The last four key on RM00101's CUSTNMBR plus its
            // ADRSCODE, PRBTADCD, PRSTADCD or STADDRCD, so they depend on the RM00101 entry above.
            var tables = new List<TableMetadata>
            {
                new(GetRmaView(), "srvRma"),
                new("RM00101", "srvRma", JoinMethod.Inner, "CUSTNMBR", "CUSTNMBR"),
                ModuleHelper.GetEmailTableMetadata("CUS", "Email", "srvRma", "CUSTNMBR", "ADRSCODE"),
                ModuleHelper.GetEmailTableMetadata("CUS", "BillToEmail", "srvRma", "CUSTNMBR", "SVC_Bill_To_Address_Code"),
                ModuleHelper.GetEmailTableMetadata("CUS", "CustomerMainEmail", "RM00101", "CUSTNMBR", "ADRSCODE"),
                ModuleHelper.GetEmailTableMetadata("CUS", "CustomerBillToEmail", "RM00101", "CUSTNMBR", "PRBTADCD"),
                ModuleHelper.GetEmailTableMetadata("CUS", "CustomerShipToEmail", "RM00101", "CUSTNMBR", "PRSTADCD"),
                ModuleHelper.GetEmailTableMetadata("CUS", "CustomerStatementEmail", "RM00101", "CUSTNMBR", "STADDRCD")
            };

            // A new list is built on every call, so a caller that changes it does not affect later
            // calls.
            return tables;
        }

        /// <summary>
        /// Returns the SQL text that stands in for the srvRma base table: a select over the union
        /// of the work and history selects, with no WHERE clause of its own.
        /// </summary>
        private static string GetRmaView()
        {
            // The two halves are only concatenated, so any filtering has to come from outside the
            // derived table, for example the ENTDTE restrictions built in
            // GetSplitQueryRestrictions.
            var sql = new StringBuilder();

            // The inner select must be wrapped in parentheses with an alias (srvRmaWork) because
            // SQL requires every derived table in a FROM clause to have one.
            sql.Append("select * from (" + GetRmaWorkView() + ") srvRmaWork ");
            // UNION ALL pairs columns by position, so both selects must list the same columns in
            // the same order with compatible types. Adding a column to only one of them breaks the
            // query. UNION ALL also keeps duplicates, so a RETDOCID present in both tables yields
            // two rows that differ only in Status.
            sql.Append("union all select * from (" + GetRmaHistoryView() + ") srvRmaHistory");

            // The returned text has no trailing semicolon, which lets the caller embed it as a
            // subquery.
            return sql.ToString();
        }

        /// <summary>
        /// Select over SVC05000 that forms the first half of the union.
        /// </summary>
        private static string GetRmaWorkView()
        {
            // The column list is split over several Append calls for readability only; each piece
            // ends with a space or comma so the words do not run together.
            var sql = new StringBuilder();

            // The literal 0 becomes the Status column. The Status select list in GetFields shows
            // it as "Work", and GetRmaHistoryView uses 1 in the same position.
            sql.Append("select 0 as Status, RETDOCID, Return_Record_Type, RMA_Status, Received, RETORIG, RETREF, RETSTAT, RETTYPE, ENTDTE, ETADTE, ");
            sql.Append("RETUDATE, COMPDTE, OFFID, LOCNCODE, CUSTNMBR, ADRSCODE, ENTTME, ETATME, Return_Time, COMPTME, USERID, RTRNNAME, RETADDR1, ");
            sql.Append("RETADDR2, RETADDR3, RTRNCITY, SVC_Return_State, RTRNZIP, Return_Country, CUSTNAME, CONTACT, ADDRESS1, ADDRESS2, ADDRESS3, ");
            sql.Append("CITY, STATE, ZIPCODE, COUNTRY, NOTEINDX, CALLNBR, EQPLINE, LNITMSEQ, Bill_of_Lading, SHIPMTHD, SOPNUMBE, SOP_Line_Item_Sequence, ");
            sql.Append("CMPNTSEQ, Bill_To_Customer, SVC_Bill_To_Address_Code, Commit_Date, Commit_Time, USERDEF1, USERDEF2, USRDEF03, USRDEF04, ");
            sql.Append("USRDEF05, CURNCYID, CURRNIDX, RATETPID, EXGTBLID, XCHGRATE, EXCHDATE, TIME1, RATECALC, VIEWMODE, ISMCTRX, EXPNDATE, DENXRATE, ");
            // DECPLACS is selected here but has no plain field in GetFields. It is read only
            // through the "Decimal places" script "srvRma.DECPLACS - 1", so removing it from
            // either select breaks that field.
            sql.Append("MCTRXSTT, CSTPONBR, SVC_RMA_Reason_Code, SVC_RMA_Reason_Code_Desc, SVC_RMA_From_Service, SVC_FO_ID, SRVRECTYPE, SOPTYPE, DECPLACS ");
            // ENTDTE from this table is also the column GetSplitQueryRestrictions measures for the
            // work half of the date span.
            sql.Append("from SVC05000");

            // Returns the select without wrapping it, because GetRmaView adds the parentheses and
            // alias.
            return sql.ToString();
        }

        /// <summary>
        /// History counterpart of GetRmaWorkView over SVC35000; the column list must stay
        /// identical, in the same order, to keep the UNION ALL valid.
        /// </summary>
        private static string GetRmaHistoryView()
        {
            // Built the same way as the work select, so an edit to one column list has to be
            // repeated here.
            var sql = new StringBuilder();

            // The literal 1 marks history rows; GetFields shows Status 1 as "History".
            sql.Append("select 1 as Status, RETDOCID, Return_Record_Type, RMA_Status, Received, RETORIG, RETREF, RETSTAT, RETTYPE, ENTDTE, ETADTE, ");
            sql.Append("RETUDATE, COMPDTE, OFFID, LOCNCODE, CUSTNMBR, ADRSCODE, ENTTME, ETATME, Return_Time, COMPTME, USERID, RTRNNAME, RETADDR1, ");
            sql.Append("RETADDR2, RETADDR3, RTRNCITY, SVC_Return_State, RTRNZIP, Return_Country, CUSTNAME, CONTACT, ADDRESS1, ADDRESS2, ADDRESS3, ");
            sql.Append("CITY, STATE, ZIPCODE, COUNTRY, NOTEINDX, CALLNBR, EQPLINE, LNITMSEQ, Bill_of_Lading, SHIPMTHD, SOPNUMBE, SOP_Line_Item_Sequence, ");
            sql.Append("CMPNTSEQ, Bill_To_Customer, SVC_Bill_To_Address_Code, Commit_Date, Commit_Time, USERDEF1, USERDEF2, USRDEF03, USRDEF04, ");
            sql.Append("USRDEF05, CURNCYID, CURRNIDX, RATETPID, EXGTBLID, XCHGRATE, EXCHDATE, TIME1, RATECALC, VIEWMODE, ISMCTRX, EXPNDATE, DENXRATE, ");
            sql.Append("MCTRXSTT, CSTPONBR, SVC_RMA_Reason_Code, SVC_RMA_Reason_Code_Desc, SVC_RMA_From_Service, SVC_FO_ID, SRVRECTYPE, SOPTYPE, DECPLACS ");
            // SVC35000 is also the table whose ENTDTE range GetSplitQueryRestrictions reads for
            // the history half.
            sql.Append("from SVC35000");

            // Returns the select without a trailing semicolon, ready to be wrapped by GetRmaView.
            return sql.ToString();
        }

        // Defines any parent/child relationships (links to other object types).
        public static RelationshipMetadataResponse GetRelationships()
        {
            // Three one-to-many links. "Lines" joins to srv-rma-line on RETDOCID, the field given
            // FieldType.Id in GetFields. "Notes" and "Attachments" both join on NOTEINDX, so a
            // zero or shared note index links every RMA carrying that value to the same notes and
            // attachments.
            var relationships = new RelationshipMetadataResponse
            {
                Relationships =
                [
                    new RelationshipMetadata("Lines", "srv-rma-line", RelationshipType.OneToMany, true, "RETDOCID", "RETDOCID"),
                    new RelationshipMetadata("Notes", "cmp-note", RelationshipType.OneToMany, true, "NOTEINDX", "NOTEINDX"),
                    new RelationshipMetadata("Attachments", "cmp-attachment", RelationshipType.OneToMany, true, "NOTEINDX", "NOTEINDX")
                ]
            };

            // A new response is built per call, holding only these three entries.
            return relationships;
        }

        // Defines the metadata for the fields used within this object type.
        public static FieldMetadataResponse GetFields()
        {
            // Each entry gives a table alias, a column, a display label and a FieldType, and the
            // columns must exist in the srvRma select or in a joined alias. Select fields map
            // stored integer codes to labels; for example, a RATECALC of 2 shows as "Divide" and
            // an RMA Status of 1 shows as "History". Integer codes, sequence numbers and note
            // indexes set SummaryMethod.None. "Note" has an empty table and uses a SQL script that
            // takes the first TXTFIELD from SY03900 matching srvRma.NOTEINDX, falling back to ''
            // when none exists. "Decimal places" uses the script DECPLACS minus one, so a stored 3
            // shows as 2.
            var fields = new List<FieldMetadata>
            {
                new("srvRma", "RETDOCID", "Return document ID", FieldType.Id, 1, true),
                new("srvRma", "Return_Record_Type", "Return record type", FieldType.Select, true)
                {
                    ListItems =
                    [
                        new(1, "Open"),
                        new(2, "Closed")
                    ]
                },
                new("srvRma", "RMA_Status", "RMA status", FieldType.Int, true)
                {
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new("srvRma", "Received", "Received", FieldType.Boolean, true),
                new("srvRma", "RETORIG", "Return origin", FieldType.Select, true)
                {
                    ListItems =
                    [
                        new(1, "None"),
                        new(2, "Service call"),
                        new(3, "Sales invoice")
                    ]
                },
                new("srvRma", "RETREF", "Return reference", FieldType.Id, true),
                new("srvRma", "RETSTAT", "Return status", FieldType.Id, true),
                new("srvRma", "RETTYPE", "Return type", FieldType.Id, true),
                new("srvRma", "ENTDTE", "Entry date", FieldType.Date, true),
                new("srvRma", "ETADTE", "ETA date", FieldType.Date, true),
                new("srvRma", "RETUDATE", "Return date", FieldType.Date, true),
                new("srvRma", "COMPDTE", "Complete date", FieldType.Date, true),
                new("srvRma", "OFFID", "Office ID", FieldType.Id, true),
                new("srvRma", "LOCNCODE", "Location code", FieldType.Id, true),
                new("srvRma", "CUSTNMBR", "Customer ID", FieldType.Id, true),
                new("srvRma", "ADRSCODE", "Address code", FieldType.Id, true),
                new("srvRma", "ENTTME", "Entry time", FieldType.Time, false),
                new("srvRma", "ETATME", "ETA time", FieldType.Time, false),
                new("srvRma", "Return_Time", "Return time", FieldType.Time, false),
                new("srvRma", "COMPTME", "Complete time", FieldType.Time, false),
                new("srvRma", "USERID", "User ID", FieldType.Id, false),
                new("srvRma", "RTRNNAME", "Return address name", FieldType.Id, false),
                new("srvRma", "RETADDR1", "Return address 1", FieldType.Id, false),
                new("srvRma", "RETADDR2", "Return address 2", FieldType.Id, false),
                new("srvRma", "RETADDR3", "Return address 3", FieldType.Id, false),
                new("srvRma", "RTRNCITY", "Return address city", FieldType.Id, false),
                new("srvRma", "SVC_Return_State", "Return address state", FieldType.Id, false),
                new("srvRma", "RTRNZIP", "Return address zip code", FieldType.Id, false),
                new("srvRma", "Return_Country", "Return address country", FieldType.Id, false),
                new("srvRma", "CUSTNAME", "Customer name", FieldType.Id, false),
                new("srvRma", "CONTACT", "Contact", FieldType.Id, false),
                new("srvRma", "ADDRESS1", "Address 1", FieldType.Id, false),
                new("srvRma", "ADDRESS2", "Address 2", FieldType.Id, false),
                new("srvRma", "ADDRESS3", "Address 3", FieldType.Id, false),
                new("srvRma", "CITY", "City", FieldType.Id, false),
                new("srvRma", "STATE", "State", FieldType.Id, false),
                new("srvRma", "ZIPCODE", "Zip code", FieldType.Id, false),
                new("srvRma", "COUNTRY", "Country", FieldType.Id, false),
                new("srvRma", "NOTEINDX", "Note index", FieldType.Decimal, false)
                {
                    DecimalPlaces = 0,
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new("", "Note", FieldType.Summary, false)
                {
                    Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = srvRma.NOTEINDX),'')",
                    ScriptLanguage = ScriptLanguage.Sql.ToString()
                },
                new("srvRma", "CALLNBR", "Service call number", FieldType.Id, false),
                new("srvRma", "EQPLINE", "Equipment line item sequence", FieldType.Int, false)
                {
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new("srvRma", "LNITMSEQ", "Line item sequence", FieldType.Int, false)
                {
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new("srvRma", "Bill_of_Lading", "Bill of lading", FieldType.Id, false),
                new("srvRma", "SHIPMTHD", "Shipping method", FieldType.Id, false),
                new("srvRma", "SOPNUMBE", "SOP number", FieldType.Id, false),
                new("srvRma", "SOP_Line_Item_Sequence", "SOP line item sequence", FieldType.Int, false)
                {
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new("srvRma", "CMPNTSEQ", "Component sequence", FieldType.Int, false)
                {
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new("srvRma", "Bill_To_Customer", "Bill to customer ID", FieldType.Id, false),
                new("srvRma", "SVC_Bill_To_Address_Code", "Bill to address code", FieldType.Id, false),
                new("srvRma", "Commit_Date", "Commit date", FieldType.Date, false),
                new("srvRma", "Commit_Time", "Commit time", FieldType.Time, false),
                new("srvRma", "USERDEF1", "User defined 1", FieldType.Id, false),
                new("srvRma", "USERDEF2", "User defined 2", FieldType.Id, false),
                new("srvRma", "USRDEF03", "User defined 3", FieldType.Id, false),
                new("srvRma", "USRDEF04", "User defined 4", FieldType.Id, false),
                new("srvRma", "USRDEF05", "User defined 5", FieldType.Id, false),
                new("srvRma", "CURNCYID", "Currency ID", FieldType.Id, false),
                new("srvRma", "CURRNIDX", "Currency index", FieldType.Int, false)
                {
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new("srvRma", "RATETPID", "Rate type ID", FieldType.Id, false),
                new("srvRma", "EXGTBLID", "Exchange table ID", FieldType.Id, false),
                new("srvRma", "XCHGRATE", "Exchange rate", FieldType.Decimal, false)
                {
                    DecimalPlaces = 5,
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new("srvRma", "EXCHDATE", "Exchange date", FieldType.Date, false),
                new("srvRma", "TIME1", "Exchange time", FieldType.Time, false),
                new("srvRma", "RATECALC", "Rate calculation method", FieldType.Select, false)
                {
                    ListItems =
                    [
                        new(0, "(None)"),
                        new(1, "Multiply"),
                        new(2, "Divide")
                    ]
                },
                new("srvRma", "VIEWMODE", "View mode", FieldType.Int, false)
                {
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new("srvRma", "ISMCTRX", "Is MC trx", FieldType.Int, false)
                {
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new("srvRma", "EXPNDATE", "Expiration date", FieldType.Date, false),
                new("srvRma", "DENXRATE", "Denomination exchange rate", FieldType.Decimal, false)
                {
                    DecimalPlaces = 5,
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new("srvRma", "MCTRXSTT", "Multicurrency transaction state", FieldType.Select, false)
                {
                    ListItems =
                    [
                        new(0, ""),
                        new(1, "No Euro"),
                        new(2, "Non-Denomination to non-denomination"),
                        new(3, "Non-denomination to Euro"),
                        new(4, "Non-Denomination to denomination"),
                        new(5, "Denomination to non-denomination"),
                        new(6, "Denomination to denomination"),
                        new(7, "Denomination to Euro"),
                        new(8, "Euro to denomination"),
                        new(9, "Euro to non-denomination")
                    ]
                },
                new("srvRma", "CSTPONBR", "Customer PO number", FieldType.Id, false),
                new("srvRma", "SVC_RMA_Reason_Code", "RMA reason code", FieldType.Id, false),
                new("srvRma", "SVC_RMA_Reason_Code_Desc", "RMA reason code desc", FieldType.Id, false),
                new("srvRma", "SVC_RMA_From_Service", "RMA from service", FieldType.Boolean, false),
                new("srvRma", "SVC_FO_ID", "FO ID", FieldType.Id, false),
                new("srvRma", "SRVRECTYPE", "Service record type", FieldType.Select, false)
                {
                    ListItems =
                    [
                        new(0, ""),
                        new(1, "Quote"),
                        new(2, "Open"),
                        new(3, "Invoiced")
                    ]
                },
                new("srvRma", "SOPTYPE", "SOP type", FieldType.Select, false)
                {
                    ListItems =
                    [
                        new(0, ""),
                        new(1, "Quote"),
                        new(2, "Order"),
                        new(3, "Invoice"),
                        new(4, "Return"),
                        new(5, "Back order"),
                        new(6, "Fulfillment order")
                    ]
                },
                new("", "Decimal places", FieldType.Int, false)
                {
                    Script = "srvRma.DECPLACS - 1",
                    ScriptLanguage = ScriptLanguage.Sql.ToString(),
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new("srvRma", "Status", "Status", FieldType.Select, false)
                {
                    ListItems =
                    [
                        new(0, "Work"),
                        new(1, "History")
                    ]
                },
                new("Email", "INET1", "Email address", FieldType.Email, false),
                new("BillToEmail", "INET1", "Bill to email address", FieldType.Email, false),
                new("CustomerMainEmail", "INET1", "Main email address from customer master", FieldType.Email, false),
                new("CustomerBillToEmail", "INET1", "Bill to email address from customer master", FieldType.Email, false),
                new("CustomerShipToEmail", "INET1", "Ship to email address from customer master", FieldType.Email, false),
                new("CustomerStatementEmail", "INET1", "Statement email address from customer master", FieldType.Email, false)
            };

            // Wraps the list without copying it, so Fields is the same list built above.
            var response = new FieldMetadataResponse
            {
                Fields = fields
            };

            // Field order in the response follows the list order above, with RETDOCID first and
            // the six email fields last.
            return response;
        }

        // Defines the query restrictions used to split queries into multiple queries.
        public static async Task<List<QueryRestrictionModel>?> GetSplitQueryRestrictions(DbConnection db)
        {
            // Finds the earliest and latest ENTDTE in the work table. The result is used through
            // ?. below, so it may be null, for example when the table holds no rows.
            var workStartEnd = await QueryHelper.GetStartEndDates(db, "SVC05000", "ENTDTE");
            // Same lookup for the history table, using the same column, so that the split covers
            // rows from both halves of the union.
            var historyStartEnd = await QueryHelper.GetStartEndDates(db, "SVC35000", "ENTDTE");

            // Combines the two earliest dates. For example, if work entries run from March to
            // December of a year and history entries from January to June of it, the start is
            // January.
            var startDate = DateRangeHelper.GetMinDate(workStartEnd?.Item1, historyStartEnd?.Item1);
            // Takes the later of the two latest dates; in that same example the end is December.
            // Together the two bounds span every entry date found in either table.
            var endDate = DateRangeHelper.GetMaxDate(workStartEnd?.Item2, historyStartEnd?.Item2);

            // If either combined bound is missing, no date range exists to split. Returning null
            // then signals that no split restrictions are produced.
            if (!startDate.HasValue || !endDate.HasValue)
            {
                // No data found.
                return null;
            }

            // The restrictions apply to ENTDTE on alias srvRma, the unioned view, rather than to
            // SVC05000 or SVC35000. This works because both selects return ENTDTE, so one set of
            // restrictions covers work and history rows alike.
            return ConnectorLib.Filters.SplitRestrictionHelper.GetMonthRestrictions(startDate.Value, endDate.Value, "ENTDTE", "srvRma");
        }
    }
}
