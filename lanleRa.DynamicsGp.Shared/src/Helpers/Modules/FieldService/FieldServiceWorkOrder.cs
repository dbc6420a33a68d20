/*
 * Describes Field Service work orders as data sources, with SVC06100 as the primary table and
 * RM00101 left-joined on customer number. GetFields lists each exposed column with its type and
 * list labels, and GetFieldName turns numeric field numbers into table and column pairs on those
 * same two tables. The table names passed to FieldMetadata and returned by GetFieldName must match
 * the names declared in GetTables, or a field would point at a table the query never joins.
 * GetSplitQueryRestrictions reads the entry-date range from the database through the given
 * connection and splits queries on that range.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Filters;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.FieldService
{
    /// <summary>
    /// Defines the field metadata for the GP Field Service module that uses the "work order" structure.
    /// </summary>
    public static class FieldServiceWorkOrder
    {
        /// <summary>
        /// Returns the database field that corresponds to a field number.
        /// </summary>
        /// <param name="fieldNumber">Field number to retrieve the table and field name for.</param>
        /// <returns>Tuple with the first entry being the table name and the second being the column name.</returns>
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            // Each number maps to one fixed pair, and the compiler rejects a number repeated in a
            // second arm. Every arm returns SVC06100 except 27380, which returns RM00101 CUSTNAME,
            // and that column is only reachable through the join in GetTables. Any number without
            // an arm falls to the discard and returns null, so callers must check for null before
            // reading Item1 or Item2. For example, 27225 gives ("SVC06100", "ADDRESS1"), while 99
            // gives null.
            return fieldNumber switch
            {
                27225 => new Tuple<string, string>("SVC06100", "ADDRESS1"),
                27226 => new Tuple<string, string>("SVC06100", "ADDRESS2"),
                27265 => new Tuple<string, string>("SVC06100", "ADDRESS3"),
                27224 => new Tuple<string, string>("SVC06100", "ADRSCODE"),
                27220 => new Tuple<string, string>("SVC06100", "BIN"),
                27227 => new Tuple<string, string>("SVC06100", "CITY"),
                27258 => new Tuple<string, string>("SVC06100", "Commit_Date"),
                27259 => new Tuple<string, string>("SVC06100", "Commit_Time"),
                27218 => new Tuple<string, string>("SVC06100", "COMPDTE"),
                27219 => new Tuple<string, string>("SVC06100", "COMPTME"),
                27266 => new Tuple<string, string>("SVC06100", "COUNTRY"),
                27380 => new Tuple<string, string>("RM00101", "CUSTNAME"),
                27223 => new Tuple<string, string>("SVC06100", "CUSTNMBR"),
                27248 => new Tuple<string, string>("SVC06100", "CUSTOWN"),
                27242 => new Tuple<string, string>("SVC06100", "STATIONID"),
                27214 => new Tuple<string, string>("SVC06100", "ECOMPDT"),
                27215 => new Tuple<string, string>("SVC06100", "EComp_Time"),
                27210 => new Tuple<string, string>("SVC06100", "ENTDTE"),
                27211 => new Tuple<string, string>("SVC06100", "ENTTME"),
                27212 => new Tuple<string, string>("SVC06100", "ETADTE"),
                27213 => new Tuple<string, string>("SVC06100", "ETATME"),
                27252 => new Tuple<string, string>("SVC06100", "FACTSEAL"),
                27246 => new Tuple<string, string>("SVC06100", "IBANALCODE"),
                27237 => new Tuple<string, string>("SVC06100", "IBEQUIPID"),
                27235 => new Tuple<string, string>("SVC06100", "IBITEMNUM"),
                27236 => new Tuple<string, string>("SVC06100", "IBSERIAL"),
                27253 => new Tuple<string, string>("SVC06100", "LABSTOTCST"),
                27231 => new Tuple<string, string>("SVC06100", "LNSEQNBR"),
                27245 => new Tuple<string, string>("SVC06100", "LOCNCODE"),
                27251 => new Tuple<string, string>("SVC06100", "NOTEINDX"),
                27257 => new Tuple<string, string>("SVC06100", "NUMRESCHED"),
                27222 => new Tuple<string, string>("SVC06100", "OFFID"),
                27249 => new Tuple<string, string>("SVC06100", "ORDDOCID"),
                27207 => new Tuple<string, string>("SVC06100", "ORIGIN"),
                27247 => new Tuple<string, string>("SVC06100", "OBANALCODE"),
                27240 => new Tuple<string, string>("SVC06100", "OBEQUIPID"),
                27238 => new Tuple<string, string>("SVC06100", "OBITEMNUM"),
                27239 => new Tuple<string, string>("SVC06100", "OBSERIAL"),
                27206 => new Tuple<string, string>("SVC06100", "PARWONUM"),
                27205 => new Tuple<string, string>("SVC06100", "PARWORECTYPE"),
                27254 => new Tuple<string, string>("SVC06100", "PARSTOTCST"),
                27256 => new Tuple<string, string>("SVC06100", "PRICELVL"),
                27241 => new Tuple<string, string>("SVC06100", "QUANTITY"),
                27208 => new Tuple<string, string>("SVC06100", "REFRENCE"),
                27216 => new Tuple<string, string>("SVC06100", "RETUDATE"),
                27230 => new Tuple<string, string>("SVC06100", "RETDOCID"),
                27217 => new Tuple<string, string>("SVC06100", "Return_Time"),
                27243 => new Tuple<string, string>("SVC06100", "ROUTEID"),
                27244 => new Tuple<string, string>("SVC06100", "SEQUENCE1"),
                27233 => new Tuple<string, string>("SVC06100", "CALLNBR"),
                27234 => new Tuple<string, string>("SVC06100", "SERVLITEMSEQ"),
                27232 => new Tuple<string, string>("SVC06100", "SRVRECTYPE"),
                27228 => new Tuple<string, string>("SVC06100", "STATE"),
                27269 => new Tuple<string, string>("SVC06100", "SVC_Process_SEQ_Number"),
                27204 => new Tuple<string, string>("SVC06100", "SVC_Depot_Priority"),
                27267 => new Tuple<string, string>("SVC06100", "SVC_RMA_Reason_Code"),
                27268 => new Tuple<string, string>("SVC06100", "SVC_RMA_Reason_Code_Desc"),
                27209 => new Tuple<string, string>("SVC06100", "TIMEZONE"),
                27255 => new Tuple<string, string>("SVC06100", "TOTLABHRS"),
                27250 => new Tuple<string, string>("SVC06100", "TRANSLINESEQ"),
                27260 => new Tuple<string, string>("SVC06100", "USERDEF1"),
                27261 => new Tuple<string, string>("SVC06100", "USERDEF2"),
                27262 => new Tuple<string, string>("SVC06100", "USRDEF03"),
                27263 => new Tuple<string, string>("SVC06100", "USRDEF04"),
                27264 => new Tuple<string, string>("SVC06100", "USRDEF05"),
                27221 => new Tuple<string, string>("SVC06100", "USERID"),
                27201 => new Tuple<string, string>("SVC06100", "WORKORDNUM"),
                27200 => new Tuple<string, string>("SVC06100", "WORECTYPE"),
                27202 => new Tuple<string, string>("SVC06100", "WOSTAT"),
                27203 => new Tuple<string, string>("SVC06100", "WOTYPE"),
                27229 => new Tuple<string, string>("SVC06100", "ZIPCODE"),
                _ => null
            };
        }

        /// <summary>
        /// Unlike the Attachment module, the primary table here is given by name only, with no
        /// custom SQL. The list places the primary table first and the join after it, as the
        /// comments mark.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            // RM00101 is left-joined to SVC06100, so work orders whose customer number has no
            // RM00101 row are still returned, with a null customer name. Both entries of the
            // two-element array name CUSTNMBR, one for each side of the join, so the order of the
            // pair makes no difference for this join.
            return new List<TableMetadata> {

                //Primary
                new TableMetadata("SVC06100"),

                //Join
                new TableMetadata("RM00101", "SVC06100", JoinMethod.Left, new string[2]{"CUSTNMBR", "CUSTNMBR"})
            };
        }

        /// <summary>
        /// Only WORECTYPE and WORKORDNUM pass the extra number argument, 1 and 2 respectively.
        /// Integer fields that act as sequences or indexes set DecimalPlaces to 0 and a Count
        /// summary. Numeric ID and sequence fields also switch to a Count summary, while QUANTITY
        /// keeps its defaults. Every table name used here, "SVC06100" or "RM00101", must appear in
        /// GetTables.
        /// </summary>
        public static FieldMetadataResponse GetFields()
        {
            // The Note entry has an empty table name and no column, and computes its value with a
            // query script. The script's correlated subquery reads the first SY03900 row whose
            // NOTEINDX equals SVC06100.NOTEINDX, and isnull turns a missing note into an empty
            // string. Because the script names SVC06100 directly, the primary table must keep that
            // name in the generated query.
            List<FieldMetadata> fields = new List<FieldMetadata>
            {
                new FieldMetadata("SVC06100", "WORECTYPE", "Work order record type", FieldType.List, 1, true)
                {
                    // List items map stored integer codes to labels; for example, a stored
                    // WORECTYPE of 2 shows as "Open". WORECTYPE and ORIGIN list only codes 1 to 4,
                    // so a stored 0 in either has no label. PARWORECTYPE and SRVRECTYPE add code 0
                    // with an empty label. SRVRECTYPE labels 3 as "Invoiced" instead of "History"
                    // and has no code 4, so its labels cannot be copied from the work order lists.
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata( 1, "Quote"),
                        new FieldListItemMetadata( 2, "Open"),
                        new FieldListItemMetadata( 3, "History"),
                        new FieldListItemMetadata( 4, "Template"),
                    }
                },
                new FieldMetadata("SVC06100", "WORKORDNUM", "Work order number", FieldType.Text, 2, true),
                new FieldMetadata("SVC06100", "WOTYPE", "Work order type", FieldType.Text, true),
                new FieldMetadata("SVC06100", "SVC_Depot_Priority", "Depot priority", FieldType.Integer, true)
                {
                    DecimalPlaces = 0,
                    SummaryMethod = SummaryMethod.Count.ToString()
                },
                new FieldMetadata("SVC06100", "ENTDTE", "Entry date", FieldType.Date, true),
                new FieldMetadata("SVC06100", "ECOMPDT", "EComp date", FieldType.Date, true),
                new FieldMetadata("SVC06100", "EComp_Time", "EComp time", FieldType.Time, true),
                new FieldMetadata("SVC06100", "RETUDATE", "Return date", FieldType.Date, true),
                new FieldMetadata("SVC06100", "COMPDTE", "Complete date", FieldType.Date, true),
                new FieldMetadata("SVC06100", "OFFID", "Office ID", FieldType.Text, true),
                new FieldMetadata("SVC06100", "CUSTNMBR", "Customer ID", FieldType.Text, true),
                new FieldMetadata("SVC06100", "ADRSCODE", "Address code", FieldType.Text, true),
                new FieldMetadata("SVC06100", "IBITEMNUM", "Inbound item number", FieldType.Text, true),
                new FieldMetadata("SVC06100", "IBSERIAL", "Inbound serial number", FieldType.Text, true),
                new FieldMetadata("SVC06100", "IBEQUIPID", "Inbound equipment ID", FieldType.Numeric, true)
                {
                    SummaryMethod = SummaryMethod.Count.ToString()
                },
                new FieldMetadata("SVC06100", "QUANTITY", "Quantity", FieldType.Integer, true),
                new FieldMetadata("SVC06100", "STATIONID", "Depot station ID", FieldType.Text, true),
                new FieldMetadata("SVC06100", "LOCNCODE", "Location code", FieldType.Text, true),
                new FieldMetadata("SVC06100", "LABSTOTCST", "Labor subtotal cost", FieldType.Decimal, true),
                new FieldMetadata("SVC06100", "PARSTOTCST", "Part subtotal cost", FieldType.Decimal, true),
                new FieldMetadata("SVC06100", "TOTLABHRS", "Total labor hours", FieldType.Decimal, true),
                new FieldMetadata("SVC06100", "Commit_Date", "Commit date", FieldType.Date, true),
                new FieldMetadata("SVC06100", "WOSTAT", "Work order status", FieldType.Text, false),
                new FieldMetadata("SVC06100", "PARWONUM", "Parent work order number", FieldType.Text, false),
                new FieldMetadata("SVC06100", "REFRENCE", "Reference", FieldType.Text, false),
                new FieldMetadata("SVC06100", "TIMEZONE", "Timezone", FieldType.Text, false),
                new FieldMetadata("SVC06100", "ENTTME", "Entry time", FieldType.Time, false),
                new FieldMetadata("SVC06100", "ETADTE", "ETA date", FieldType.Date, false),
                new FieldMetadata("SVC06100", "ETATME", "ETA time", FieldType.Time, false),
                new FieldMetadata("SVC06100", "Return_Time", "Return time", FieldType.Time, false),
                new FieldMetadata("SVC06100", "COMPTME", "Complete time", FieldType.Time, false),
                new FieldMetadata("SVC06100", "BIN", "Bin", FieldType.Text, false),
                new FieldMetadata("SVC06100", "USERID", "User ID", FieldType.Text, false),
                new FieldMetadata("SVC06100", "ADDRESS1", "Address 1", FieldType.Text, false),
                new FieldMetadata("SVC06100", "ADDRESS2", "Address 2", FieldType.Text, false),
                new FieldMetadata("SVC06100", "CITY", "City", FieldType.Text, false),
                new FieldMetadata("SVC06100", "STATE", "State", FieldType.Text, false),
                new FieldMetadata("SVC06100", "ZIPCODE", "Zip code", FieldType.Text, false),
                new FieldMetadata("SVC06100", "RETDOCID", "Return document ID", FieldType.Text, false),
                new FieldMetadata("SVC06100", "LNSEQNBR", "Line sequence number", FieldType.Integer, false)
                {
                    DecimalPlaces = 0,
                    SummaryMethod = SummaryMethod.Count.ToString()
                },
                new FieldMetadata("SVC06100", "CALLNBR", "Service call number", FieldType.Text, false),
                new FieldMetadata("SVC06100", "SERVLITEMSEQ", "Service line item sequence", FieldType.Numeric, false)
                {
                    SummaryMethod = SummaryMethod.Count.ToString()
                },
                new FieldMetadata("SVC06100", "OBITEMNUM", "Outbound item number", FieldType.Text, false),
                new FieldMetadata("SVC06100", "OBSERIAL", "Outbound serial number", FieldType.Text, false),
                new FieldMetadata("SVC06100", "OBEQUIPID", "Outbound equipment ID", FieldType.Numeric, false)
                {
                    SummaryMethod = SummaryMethod.Count.ToString()
                },
                new FieldMetadata("SVC06100", "ROUTEID", "Route ID", FieldType.Text, false),
                new FieldMetadata("SVC06100", "SEQUENCE1", "Sequence", FieldType.Integer, false)
                {
                    DecimalPlaces = 0,
                    SummaryMethod = SummaryMethod.Count.ToString()
                },
                new FieldMetadata("SVC06100", "IBANALCODE", "Inbound analysis code", FieldType.Text, false),
                new FieldMetadata("SVC06100", "OBANALCODE", "Outbound analysis code", FieldType.Text, false),
                new FieldMetadata("SVC06100", "CUSTOWN", "Customer owned", FieldType.Boolean, false),
                new FieldMetadata("SVC06100", "ORDDOCID", "Order document ID", FieldType.Text, false),
                new FieldMetadata("SVC06100", "TRANSLINESEQ", "Transfer line item sequence", FieldType.Numeric, false)
                {
                    SummaryMethod = SummaryMethod.Count.ToString()
                },
                new FieldMetadata("SVC06100", "NOTEINDX", "Note index", FieldType.Integer, false)
                {
                    DecimalPlaces = 0,
                    SummaryMethod = SummaryMethod.Count.ToString()
                },
                new FieldMetadata("","Note", FieldType.Formula, false)
                {
                    Script = @"isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = SVC06100.NOTEINDX),'')",
                    ScriptLanguage = ScriptLanguage.Query.ToString()
                },
                new FieldMetadata("SVC06100", "FACTSEAL", "Factory sealed", FieldType.Boolean, false),
                new FieldMetadata("SVC06100", "PRICELVL", "Price level", FieldType.Text, false),
                new FieldMetadata("SVC06100", "NUMRESCHED", "Number of reschedules", FieldType.Numeric, false)
                {
                    SummaryMethod = SummaryMethod.Count.ToString()
                },
                new FieldMetadata("SVC06100", "Commit_Time", "Commit time", FieldType.Time, false),
                new FieldMetadata("SVC06100", "USERDEF1", "User defined 1", FieldType.Text, false),
                new FieldMetadata("SVC06100", "USERDEF2", "User defined 2", FieldType.Text, false),
                new FieldMetadata("SVC06100", "USRDEF03", "User defined 3", FieldType.Text, false),
                new FieldMetadata("SVC06100", "USRDEF04", "User defined 4", FieldType.Text, false),
                new FieldMetadata("SVC06100", "USRDEF05", "User defined 5", FieldType.Text, false),
                new FieldMetadata("SVC06100", "ADDRESS3", "Address 3", FieldType.Text, false),
                new FieldMetadata("SVC06100", "COUNTRY", "Country", FieldType.Text, false),
                new FieldMetadata("SVC06100", "SVC_RMA_Reason_Code", "RMA reason code", FieldType.Text, false),
                new FieldMetadata("SVC06100", "SVC_RMA_Reason_Code_Desc", "RMA reason code description", FieldType.Text, false),
                new FieldMetadata("SVC06100", "SVC_Process_SEQ_Number", "Process sequence number", FieldType.Integer, false)
                {
                    DecimalPlaces = 0,
                    SummaryMethod = SummaryMethod.Count.ToString()
                },
                new FieldMetadata("RM00101","CUSTNAME", "Customer name", FieldType.Text, false),
                new FieldMetadata("SVC06100", "PARWORECTYPE", "Parent work order record type", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata( 0, ""),
                        new FieldListItemMetadata( 1, "Quote"),
                        new FieldListItemMetadata( 2, "Open"),
                        new FieldListItemMetadata( 3, "History"),
                        new FieldListItemMetadata( 4, "Template"),
                    }
                },
                new FieldMetadata("SVC06100", "ORIGIN", "Origin", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata( 1, "Quote"),
                        new FieldListItemMetadata( 2, "Open"),
                        new FieldListItemMetadata( 3, "History"),
                        new FieldListItemMetadata( 4, "Template"),
                    }
                },
                new FieldMetadata("SVC06100", "SRVRECTYPE", "Service record type", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata( 0, ""),
                        new FieldListItemMetadata( 1, "Quote"),
                        new FieldListItemMetadata( 2, "Open"),
                        new FieldListItemMetadata( 3, "Invoiced"),
                    }
                },
            };

            // Only Fields is set on the response. The list is rebuilt on each call, so callers can
            // change the returned metadata without affecting later calls.
            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }

        /// <summary>
        /// Meant for splitting large reads of the primary table by entry date. When the helper
        /// returns null for the date range, this method returns null instead of an empty list, so
        /// callers must treat null as the case where no split restrictions apply.
        /// </summary>
        public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
        {
            // The helper takes the table name first and the column second. ENTDTE is the date
            // column declared as "Entry date" in GetFields, so the split follows the same field
            // users see.
            var dates = await QueryHelper.GetStartEndDates(db, "SVC06100", "ENTDTE");

            // Item1 is passed as the start and Item2 as the end. This helper takes the column
            // before the table, the reverse of the call above, so swapping the two strings would
            // send a table name where a column name is expected.
            return dates == null ? null : SplitRestrictionHelper.GetMonthRestrictions(dates.Item1, dates.Item2, "ENTDTE", "SVC06100");
        }
    }
}
