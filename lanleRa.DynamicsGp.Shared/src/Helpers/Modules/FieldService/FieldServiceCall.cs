/*
 * Describes the field service call entity to a generic query layer: the SQL that produces its
 * rows, the lookup tables joined to them, and the fields, forms, relationships and month splits
 * offered on top. Rows come from a union all of the work and history call tables under the alias
 * srvServiceCall. Every join, field, script and restriction points back at that alias, either
 * directly or through a chain such as srvServiceEquipment to SVC00300. GetFields and GetFieldName
 * name aliases and columns that GetTables and both union queries must supply, so all four change
 * together. Each method builds new objects on every call, and nothing is cached.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Filters;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.FieldService
{
    /// <summary>
    /// The class has no fields, so its methods share no state and need no particular call order.
    /// Each call builds and returns new lists, tuples and response objects. A caller may change
    /// what it gets back without affecting later calls or other callers.
    /// </summary>
    public static class FieldServiceCall
    {
        /// <summary>
        /// Maps a numeric field number to a table alias and column name. Tuples with an empty alias
        /// mark computed fields, whose item carries the field name from GetFields, such as "Decimal
        /// Places" or "Labor Pct". A tuple with both parts empty has no column to map to, and an
        /// unknown number returns null, so callers must check for both.
        /// </summary>
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            // Each case builds a new tuple, so no two callers share an instance. For example,
            // 26000 gives srvServiceCall and CALLNBR, 26180 gives SVC00300 and ITEMNMBR, and 26113
            // matches no case and gives null. The first item is an alias from GetTables, which is
            // not always a physical table name. The second item is a column of that alias or, when
            // the alias is empty, a field label from GetFields.
            switch (fieldNumber)
            {
                // The cases are not in numeric order, so find a number by searching for it. The
                // compiler rejects a repeated case label, which keeps each number mapped to one
                // pair. The numbers cover 26000 through 26112 with no gaps and then 26180, 26181
                // and 26182, which makes 116 cases in all.
                case 26010:
                    // The three address lines use 26010, 26011 and 26108, so the numbering does
                    // not follow column order. All three are plain srvServiceCall columns. They
                    // are read from whichever table, work or history, supplied the row.
                    return new Tuple<string, string>("srvServiceCall", "ADDRESS1");

                case 26011:
                    return new Tuple<string, string>("srvServiceCall", "ADDRESS2");

                case 26108:
                    return new Tuple<string, string>("srvServiceCall", "ADDRESS3");

                case 26008:
                    return new Tuple<string, string>("srvServiceCall", "ADRSCODE");

                case 26029:
                    // Arrival date and time are separate columns with consecutive numbers, 26029
                    // and 26030. The entry, notify, ETA, dispatch, complete, response and
                    // escalation pairs follow the same pattern. GetFields types the first member
                    // of each pair as Date and the second as Time, so a filter on a full moment
                    // needs both numbers.
                    return new Tuple<string, string>("srvServiceCall", "ARRIVDTE");

                case 26030:
                    return new Tuple<string, string>("srvServiceCall", "ARRIVTME");

                case 26082:
                    // Bill_To_Customer is only a plain column here. The BillToEmail entry in
                    // GetTables keys on the call's CUSTNMBR, not on this column, so the two can
                    // name different customers.
                    return new Tuple<string, string>("srvServiceCall", "Bill_To_Customer");

                // 26182 sits next to the two equipment numbers but returns two empty strings.
                // Because the result is a tuple and not null, a caller can tell this known number
                // apart from an unknown one, though it has no alias or column to select.
                case 26182:
                    return new Tuple<string, string>("", "");

                case 26071:
                    return new Tuple<string, string>("srvServiceCall", "Callback");

                case 26012:
                    return new Tuple<string, string>("srvServiceCall", "CITY");

                case 26031:
                    return new Tuple<string, string>("srvServiceCall", "COMPDTE");

                case 26032:
                    return new Tuple<string, string>("srvServiceCall", "COMPTME");

                case 26015:
                    return new Tuple<string, string>("srvServiceCall", "CNTCPRSN");

                case 26075:
                    return new Tuple<string, string>("srvServiceCall", "CONTNBR");

                case 26074:
                    return new Tuple<string, string>("srvServiceCall", "CONSTS");

                case 26109:
                    return new Tuple<string, string>("srvServiceCall", "COUNTRY");

                case 26083:
                    return new Tuple<string, string>("srvServiceCall", "CURNCYID");

                case 26085:
                    return new Tuple<string, string>("srvServiceCall", "CURRNIDX");

                case 26006:
                    return new Tuple<string, string>("srvServiceCall", "CUSTNMBR");

                case 26007:
                    return new Tuple<string, string>("srvServiceCall", "Customer_Reference");

                // This name, like "Labor Pct", "Misc Pct" and "Part Pct", must match the label of
                // a script field in GetFields exactly, because such a field has no column of its
                // own.
                case 26090:
                    // The alias is empty, and the second item is the field label, not a column.
                    // DECPLACS, the column that the Decimal Places script reads, has no number of
                    // its own. Through the script, a stored 3 comes out as 2.
                    return new Tuple<string, string>("", "Decimal Places");

                case 26096:
                    return new Tuple<string, string>("srvServiceCall", "DENXRATE");

                case 26027:
                    return new Tuple<string, string>("srvServiceCall", "DISPDTE");

                case 26028:
                    return new Tuple<string, string>("srvServiceCall", "DISPTME");

                case 26021:
                    return new Tuple<string, string>("srvServiceCall", "ENTDTE");

                case 26022:
                    return new Tuple<string, string>("srvServiceCall", "ENTTME");

                case 26067:
                    return new Tuple<string, string>("srvServiceCall", "ESCDATE");

                case 26069:
                    return new Tuple<string, string>("srvServiceCall", "Escalation_Level");

                case 26068:
                    return new Tuple<string, string>("srvServiceCall", "ESCTIME");

                case 26025:
                    return new Tuple<string, string>("srvServiceCall", "ETADTE");

                case 26026:
                    return new Tuple<string, string>("srvServiceCall", "ETATME");

                case 26077:
                    return new Tuple<string, string>("srvServiceCall", "ETTR");

                case 26089:
                    return new Tuple<string, string>("srvServiceCall", "EXCHDATE");

                case 26088:
                    // XCHGRATE, EXGTBLID and EXCHDATE use the neighboring numbers 26088, 26087 and
                    // 26089. GetFields shows XCHGRATE as a Number with five decimal places, as it
                    // does DENXRATE at 26096. Both carry a Sum summary, so a grouped query adds
                    // the rates together.
                    return new Tuple<string, string>("srvServiceCall", "XCHGRATE");

                case 26087:
                    return new Tuple<string, string>("srvServiceCall", "EXGTBLID");

                case 26095:
                    return new Tuple<string, string>("srvServiceCall", "EXPNDATE");

                case 26053:
                    // This is the current invoiced amount. The ten originating counterparts of the
                    // call totals, from ORIGMISSTOTCST to Orig_Invoiced_Amount, take the
                    // consecutive numbers 26098 through 26107. They sit in both union queries in
                    // the same relative order.
                    return new Tuple<string, string>("srvServiceCall", "Invoiced_Amount");

                case 26094:
                    return new Tuple<string, string>("srvServiceCall", "ISMCTRX");

                // These two numbers point at the equipment table SVC00300 instead of the call
                // view. They only produce data when GetTables includes the equipment joins.
                case 26180:
                    return new Tuple<string, string>("SVC00300", "ITEMNMBR");

                case 26039:
                    // This number resolves to the Labor Pct script field, which divides LABPCT by
                    // 10000.0. If LABPCT holds integers, dividing by a plain 10000 would truncate
                    // in SQL Server. The .0 makes the division decimal, so a stored 2500 gives
                    // 0.25 rather than 0. LABSTOTCST and LABSTOTPRC in the next cases are ordinary
                    // columns.
                    return new Tuple<string, string>("", "Labor Pct");

                case 26040:
                    return new Tuple<string, string>("srvServiceCall", "LABSTOTCST");

                case 26038:
                    return new Tuple<string, string>("srvServiceCall", "LABSTOTPRC");

                case 26066:
                    // The master call number and its record type, MSTRRECTYPE at 26065, are
                    // separate numbers. GetFields gives MSTRRECTYPE the labels Quote, Open and
                    // Invoiced, as for SRVRECTYPE, plus 0 shown as blank, so an unset master type
                    // still has a list entry.
                    return new Tuple<string, string>("srvServiceCall", "MSTRCALLNBR");

                case 26065:
                    return new Tuple<string, string>("srvServiceCall", "MSTRRECTYPE");

                case 26097:
                    // MCTRXSTT is a List in GetFields with labels for stored values 0 through 9,
                    // where 0 shows as blank. A value outside that range has no label in the field
                    // metadata.
                    return new Tuple<string, string>("srvServiceCall", "MCTRXSTT");

                case 26054:
                    // The three meter readings use 26054 to 26056 and are typed Integer in
                    // GetFields. Meters_1 at 26080 is a separate column. The neighboring 26081
                    // returns the empty pair rather than a column.
                    return new Tuple<string, string>("srvServiceCall", "METER1");

                case 26055:
                    return new Tuple<string, string>("srvServiceCall", "METER2");

                case 26056:
                    return new Tuple<string, string>("srvServiceCall", "METER3");

                case 26081:
                    return new Tuple<string, string>("", "");

                case 26080:
                    return new Tuple<string, string>("srvServiceCall", "Meters_1");

                case 26045:
                    // Misc Pct follows the same pattern as Labor Pct and reads MISCPCT, and 26042
                    // does the same for PARTPCT. The label is the only link to the script field.
                    // Renaming the label in GetFields without changing it here leaves the number
                    // pointing at a name that no field carries.
                    return new Tuple<string, string>("", "Misc Pct");

                case 26046:
                    return new Tuple<string, string>("srvServiceCall", "MISSTOTCST");

                case 26044:
                    return new Tuple<string, string>("srvServiceCall", "MSCSTOTPRC");

                case 26009:
                    return new Tuple<string, string>("srvServiceCall", "CUSTNAME");

                case 26058:
                    // Only the raw note index has a number. The Note text field in GetFields has
                    // none. Its script takes the top 1 TXTFIELD from SY03900 with the same
                    // NOTEINDX and wraps it in isnull, so a call with no matching note yields an
                    // empty string rather than null.
                    return new Tuple<string, string>("srvServiceCall", "NOTEINDX");

                case 26023:
                    return new Tuple<string, string>("srvServiceCall", "Notify_Date");

                case 26059:
                    return new Tuple<string, string>("srvServiceCall", "NOTFYFLAG");

                case 26024:
                    return new Tuple<string, string>("srvServiceCall", "Notify_Time");

                case 26017:
                    return new Tuple<string, string>("srvServiceCall", "OFFID");

                case 26107:
                    return new Tuple<string, string>("srvServiceCall", "Orig_Invoiced_Amount");

                case 26100:
                    return new Tuple<string, string>("srvServiceCall", "ORIGLABSUBTOTCOST");

                case 26101:
                    return new Tuple<string, string>("srvServiceCall", "ORIGLABSTOTPRC");

                case 26098:
                    return new Tuple<string, string>("srvServiceCall", "ORIGMISSTOTCST");

                case 26099:
                    return new Tuple<string, string>("srvServiceCall", "ORIGMSCSTOTPRC");

                case 26102:
                    return new Tuple<string, string>("srvServiceCall", "ORIGPARSTOTCST");

                case 26103:
                    return new Tuple<string, string>("srvServiceCall", "ORIGPARSTOTPRC");

                case 26104:
                    return new Tuple<string, string>("srvServiceCall", "ORIGPRETAXTOT");

                case 26106:
                    return new Tuple<string, string>("srvServiceCall", "ORIGTOTAL");

                case 26105:
                    return new Tuple<string, string>("srvServiceCall", "ORTAXAMT");

                case 26042:
                    return new Tuple<string, string>("", "Part Pct");

                case 26043:
                    return new Tuple<string, string>("srvServiceCall", "PARSTOTCST");

                case 26041:
                    return new Tuple<string, string>("srvServiceCall", "PARSTOTPRC");

                case 26036:
                    return new Tuple<string, string>("srvServiceCall", "PYMTRMID");

                case 26016:
                    return new Tuple<string, string>("srvServiceCall", "PHONE1");

                case 26050:
                    return new Tuple<string, string>("srvServiceCall", "PRETAXTOT");

                case 26035:
                    return new Tuple<string, string>("srvServiceCall", "PRICELVL");

                case 26079:
                    return new Tuple<string, string>("srvServiceCall", "Print_to_Web");

                case 26005:
                    // priorityLevel is the only column here that starts with a lower-case letter.
                    // The same spelling appears in both union queries, in GetFields and in the
                    // priority form, and those places have to stay in step.
                    return new Tuple<string, string>("srvServiceCall", "priorityLevel");

                case 26072:
                    return new Tuple<string, string>("srvServiceCall", "PROJCTID");

                case 26073:
                    return new Tuple<string, string>("srvServiceCall", "ProjectRef1_1");

                case 26057:
                    return new Tuple<string, string>("srvServiceCall", "PORDNMBR");

                case 26092:
                    // RATECALC is stored as 0, 1 or 2. GetFields labels these (None), Multiply and
                    // Divide, so a call with no rate method still shows a label.
                    return new Tuple<string, string>("srvServiceCall", "RATECALC");

                case 26086:
                    return new Tuple<string, string>("srvServiceCall", "RATETPID");

                case 26112:
                    return new Tuple<string, string>("srvServiceCall", "Replaces_1");

                case 26033:
                    return new Tuple<string, string>("srvServiceCall", "Response_Date");

                case 26034:
                    return new Tuple<string, string>("srvServiceCall", "Response_Time");

                case 26037:
                    return new Tuple<string, string>("srvServiceCall", "SLPRSNID");

                case 26181:
                    // As with 26180, this reads the equipment master through the chain
                    // srvServiceCall, srvServiceEquipment, SVC00300. When a line-1 EQUIPID has no
                    // SVC00300 row, the left join leaves SERLNMBR null even though the call has
                    // equipment.
                    return new Tuple<string, string>("SVC00300", "SERLNMBR");

                case 26018:
                    return new Tuple<string, string>("srvServiceCall", "SVCAREA");

                case 26000:
                    // CALLNBR is the only key column that the Lines relationship in
                    // GetRelationships uses. The equipment and SVC00201 joins, and every form,
                    // pair it with SRVRECTYPE at 26001.
                    return new Tuple<string, string>("srvServiceCall", "CALLNBR");

                case 26002:
                    return new Tuple<string, string>("srvServiceCall", "SRVSTAT");

                case 26004:
                    return new Tuple<string, string>("srvServiceCall", "SVCDESCR");

                case 26001:
                    // SRVRECTYPE holds 1, 2 or 3, which GetFields labels Quote, Open and Invoiced.
                    // Each form takes it as a required parameter together with CALLNBR.
                    return new Tuple<string, string>("srvServiceCall", "SRVRECTYPE");

                case 26003:
                    return new Tuple<string, string>("srvServiceCall", "SRVTYPE");

                case 26070:
                    return new Tuple<string, string>("srvServiceCall", "SPLTTERMS");

                case 26013:
                    return new Tuple<string, string>("srvServiceCall", "STATE");

                case 26084:
                    // SVC_Bill_To_Address_Code is also the address-code column that the
                    // BillToEmail entry in GetTables passes. Renaming it in the union queries
                    // affects both this mapping and that email lookup.
                    return new Tuple<string, string>("srvServiceCall", "SVC_Bill_To_Address_Code");

                case 26111:
                    return new Tuple<string, string>("srvServiceCall", "SVC_FO_ID");

                case 26078:
                    return new Tuple<string, string>("srvServiceCall", "SVC_On_Hold");

                case 26076:
                    return new Tuple<string, string>("srvServiceCall", "SVC_Contract_Line_SEQ");

                case 26110:
                    return new Tuple<string, string>("srvServiceCall", "SVC_Pre600");

                case 26051:
                    return new Tuple<string, string>("srvServiceCall", "TAXAMNT");

                case 26048:
                    return new Tuple<string, string>("srvServiceCall", "TAXEXMT1");

                case 26049:
                    return new Tuple<string, string>("srvServiceCall", "TAXEXMT2");

                case 26047:
                    return new Tuple<string, string>("srvServiceCall", "TAXSCHID");

                case 26019:
                    return new Tuple<string, string>("srvServiceCall", "TECHID");

                case 26091:
                    return new Tuple<string, string>("srvServiceCall", "TIME1");

                case 26020:
                    return new Tuple<string, string>("srvServiceCall", "TIMEZONE");

                case 26052:
                    // TOTAL is the last of the fifteen fields that GetFields offers by default.
                    // PRETAXTOT at 26050 and TAXAMNT at 26051 are offered but not shown by
                    // default.
                    return new Tuple<string, string>("srvServiceCall", "TOTAL");

                case 26060:
                    return new Tuple<string, string>("srvServiceCall", "USERDEF1");

                case 26061:
                    return new Tuple<string, string>("srvServiceCall", "USERDEF2");

                case 26062:
                    return new Tuple<string, string>("srvServiceCall", "USRDEF03");

                case 26063:
                    return new Tuple<string, string>("srvServiceCall", "USRDEF04");

                case 26064:
                    return new Tuple<string, string>("srvServiceCall", "USRDEF05");

                case 26093:
                    return new Tuple<string, string>("srvServiceCall", "VIEWMODE");

                case 26014:
                    return new Tuple<string, string>("srvServiceCall", "ZIP");

                // Every number not listed returns null, for example 26113 through 26179 or any
                // negative number. Callers must check for null before reading Item1 or Item2.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Builds the join plan behind the srvServiceCall entity as a flat list. The first entry is
        /// the root and has no parent. Each later entry names a parent alias, and in this list
        /// every parent appears before the entries that name it. Each join given here with a
        /// JoinMethod is Left, so those lookups never remove a call row. Each key pair in this
        /// method uses the same column name on both sides.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            var tables = new List<TableMetadata>();

            // This is the root entry. Its first argument is the SQL text of the union from
            // GetFieldServiceCallView, not a table name. srvServiceCall is the alias that fields,
            // scripts and the month split use to qualify their columns, so renaming it means
            // changing every srvServiceCall string in the file.
            tables.Add(new TableMetadata(
                GetFieldServiceCallView(),
                "srvServiceCall"
            ));

            // Calls are keyed by both record type and call number, so this join and the SVC00201
            // join below match on both columns; matching on CALLNBR alone could pair a call with
            // rows of another record type.
            tables.Add(new TableMetadata(
                GetFieldServiceCallEquipmentView(),
                "srvServiceEquipment",
                "srvServiceCall",
                JoinMethod.Left,
                "SRVRECTYPE",
                "SRVRECTYPE",
                "CALLNBR",
                "CALLNBR"
            ));

            // This table is reached only through srvServiceEquipment, so it must come after that
            // entry in the list; ITEMNMBR and SERLNMBR come from it, and they are empty when a
            // call has no line-1 equipment.
            tables.Add(new TableMetadata(
                "SVC00300",
                "srvServiceEquipment",
                JoinMethod.Left,
                "EQUIPID",
                "EQUIPID"
            ));

            // The technician lookup on TECHID feeds the technician name, address, phone and email
            // fields. With a left join, a call with a blank TECHID, or one with no SVC00100 row,
            // keeps its row, and those fields come back null.
            tables.Add(new TableMetadata(
                "SVC00100",
                "srvServiceCall",
                JoinMethod.Left,
                "TECHID",
                "TECHID"
            ));

            // The office lookup on OFFID supplies OFFNAME, the office address and contact columns,
            // the fax number and its TECHEMAIL column, which GetFields labels Office email.
            tables.Add(new TableMetadata(
                "SVC00902",
                "srvServiceCall",
                JoinMethod.Left,
                "OFFID",
                "OFFID"
            ));

            // SVC00920 adds DSCRIPTN as the service type description. The problem, cause and
            // repair code tables also expose a DSCRIPTN column, and only their table alias in
            // GetFields tells them apart.
            tables.Add(new TableMetadata(
                "SVC00920",
                "srvServiceCall",
                JoinMethod.Left,
                "SRVTYPE",
                "SRVTYPE"
            ));

            // The status lookup on SRVSTAT supplies STSDESCR. The Update status form in GetForms
            // edits the same SRVSTAT through its own lookup entity, not through this join.
            tables.Add(new TableMetadata(
                "SVC00913",
                "srvServiceCall",
                JoinMethod.Left,
                "SRVSTAT",
                "SRVSTAT"
            ));

            // The service area lookup on SVCAREA adds a NAME column. SVC00100 has a NAME column
            // too, and GetFields keeps the two apart only by alias and label.
            tables.Add(new TableMetadata(
                "SVC00909",
                "srvServiceCall",
                JoinMethod.Left,
                "SVCAREA",
                "SVCAREA"
            ));

            // SVC00201 is joined on the full call key, and the problem, cause and repair code
            // tables below hang off it. If a call has more than one SVC00201 row, every call row
            // is repeated once for each.
            tables.Add(new TableMetadata(
                "SVC00201",
                "srvServiceCall",
                JoinMethod.Left,
                "SRVRECTYPE",
                "SRVRECTYPE",
                "CALLNBR",
                "CALLNBR"
            ));

            // These three lookups join to SVC00201 rather than to the call, so SVC00201 has to be
            // in the list before them.
            tables.Add(new TableMetadata(
                "SVC00907",
                "SVC00201",
                JoinMethod.Left,
                "PROBCDE",
                "PROBCDE"
            ));

            // The cause code lookup is keyed on CAUSECDE from SVC00201, not from the call. When a
            // call has no SVC00201 row, this lookup and the problem and repair lookups all give
            // null.
            tables.Add(new TableMetadata(
                "SVC00901",
                "SVC00201",
                JoinMethod.Left,
                "CAUSECDE",
                "CAUSECDE"
            ));

            // The repair code lookup on RPRCODE is the last entry that hangs off SVC00201. Its
            // DSCRIPTN appears in GetFields as Repair description.
            tables.Add(new TableMetadata(
                "SVC00908",
                "SVC00201",
                JoinMethod.Left,
                "RPRCODE",
                "RPRCODE"
            ));

            // The customer master is joined here so the four customer-master email tables below
            // can key off its address-code columns.
            tables.Add(new TableMetadata(
                "RM00101",
                "srvServiceCall",
                JoinMethod.Left,
                "CUSTNMBR",
                "CUSTNMBR"
            ));

            // Each email entry takes a distinct alias that the INET1 fields in GetFields refer to
            // by name. Email uses the call's own address code, and BillToEmail uses its bill-to
            // address code.
            tables.Add(ModuleHelper.GetEmailTableMetadata(
                "CUS",
                "Email",
                "srvServiceCall",
                "CUSTNMBR",
                "ADRSCODE"
            ));

            // This entry passes the call's CUSTNMBR, not Bill_To_Customer, so the bill-to address
            // code is looked up under the call's own customer. The first argument, CUS, is the
            // same for all six email entries. The alias and the address column are what set them
            // apart.
            tables.Add(ModuleHelper.GetEmailTableMetadata(
                "CUS",
                "BillToEmail",
                "srvServiceCall",
                "CUSTNMBR",
                "SVC_Bill_To_Address_Code"
            ));

            // These aliases read address codes from RM00101, the customer's main, bill-to, ship-to
            // and statement addresses, rather than from the call. They depend on the RM00101 join
            // above.
            tables.Add(ModuleHelper.GetEmailTableMetadata(
                "CUS",
                "CustomerMainEmail",
                "RM00101",
                "CUSTNMBR",
                "ADRSCODE"
            ));

            // This entry uses PRBTADCD from the customer master as the address code, and the next
            // two use PRSTADCD and STADDRCD. All four read RM00101 columns, so a call whose
            // CUSTNMBR has no RM00101 row leaves them nothing to key on.
            tables.Add(ModuleHelper.GetEmailTableMetadata(
                "CUS",
                "CustomerBillToEmail",
                "RM00101",
                "CUSTNMBR",
                "PRBTADCD"
            ));

            // The alias CustomerShipToEmail is the name that the ship-to email field in GetFields
            // uses. Renaming either one without the other leaves that field without a source.
            tables.Add(ModuleHelper.GetEmailTableMetadata(
                "CUS",
                "CustomerShipToEmail",
                "RM00101",
                "CUSTNMBR",
                "PRSTADCD"
            ));

            tables.Add(ModuleHelper.GetEmailTableMetadata(
                "CUS",
                "CustomerStatementEmail",
                "RM00101",
                "CUSTNMBR",
                "STADDRCD"
            ));

            // The list has nineteen entries: the root, the two-step equipment chain, five lookups
            // on the call, SVC00201 with its three code tables, the customer master and six email
            // entries.
            return tables;
        }

        /// <summary>
        /// The derived table srvServiceCall is a union all of the work and history call tables, so
        /// every join and field that names srvServiceCall sees both sets of calls. Union all keeps
        /// duplicates and skips the sort that a plain union would need.
        /// </summary>
        private static string GetFieldServiceCallView()
        {
            var sql = new StringBuilder();

            // Each half is wrapped as a derived table with its own alias, because SQL Server
            // requires an alias on a subquery in FROM. The trailing space after srvServiceCallWork
            // keeps it apart from the following keyword. Without it, the text would read
            // srvServiceCallWorkunion.
            sql.Append(
                "select * from (" +
                GetFieldServiceCallWorkView() +
                ") srvServiceCallWork "
            );

            // A union takes its column names from its first branch, so the names that fields and
            // scripts use, Status included, come from the work query. The history branch only
            // supplies values in the same positions.
            sql.Append(
                "union all select * from (" +
                GetFieldServiceCallHistoryView() +
                ") srvServiceCallHistory"
            );

            // The returned text has no outer parentheses or alias. GetTables passes srvServiceCall
            // separately as the alias for it.
            return sql.ToString();
        }

        /// <summary>
        /// Selects open calls from SVC00200 with no filter, so every row is included. Columns are
        /// listed by name rather than with a star, so the match by position with the history query
        /// does not depend on each table's physical column order. Unlike the equipment queries,
        /// this read has no NOLOCK hint.
        /// </summary>
        private static string GetFieldServiceCallWorkView()
        {
            var sql = new StringBuilder();

            // The literal Status column, 0 here and 1 in the history query, is the only way to
            // tell which table a row came from after the union. The "Status" list field maps 0 to
            // Work and 1 to History.
            sql.Append("select 0 as Status, CALLNBR, SRVRECTYPE, SRVSTAT, SRVTYPE, SVCDESCR, priorityLevel, CUSTNMBR, Customer_Reference, ADRSCODE, CUSTNAME, OFFID, ");
            // Every chunk but the last ends with a comma and a space, because Append adds no
            // separator. Dropping the comma after OFFID would produce OFFID SVCAREA, which SQL
            // reads as OFFID under the column alias SVCAREA, so one column would disappear and the
            // union would no longer line up.
            sql.Append("SVCAREA, TECHID, ENTDTE, TOTAL, ADDRESS1, ADDRESS2, CITY, STATE, ZIP, CNTCPRSN, PHONE1, TIMEZONE, ENTTME, Notify_Date, Notify_Time, ETADTE, ");
            sql.Append("ETATME, DISPDTE, DISPTME, ARRIVDTE, ARRIVTME, COMPDTE, COMPTME, Response_Date, Response_Time, PRICELVL, PYMTRMID, SLPRSNID, LABSTOTPRC, ");
            sql.Append("LABSTOTCST, PARSTOTPRC, PARSTOTCST, MSCSTOTPRC, MISSTOTCST, TAXSCHID, TAXEXMT1, TAXEXMT2, PRETAXTOT, TAXAMNT, Invoiced_Amount, ");
            sql.Append("METER1, METER2, METER3, PORDNMBR, NOTEINDX, NOTFYFLAG, USERDEF1, USERDEF2, USRDEF03, USRDEF04, USRDEF05, MSTRCALLNBR, ESCDATE, ESCTIME, ");
            sql.Append("Escalation_Level, SPLTTERMS, Callback, PROJCTID, ProjectRef1_1, CONTNBR, SVC_Contract_Line_SEQ, ETTR, SVC_On_Hold, Print_to_Web, ");
            sql.Append("Meters_1, Bill_To_Customer, CURNCYID, SVC_Bill_To_Address_Code, CURRNIDX, RATETPID, EXGTBLID, XCHGRATE, EXCHDATE, TIME1, RATECALC, ");
            sql.Append("VIEWMODE, ISMCTRX, EXPNDATE, DENXRATE, MCTRXSTT, ORIGMISSTOTCST, ORIGMSCSTOTPRC, ORIGLABSUBTOTCOST, ORIGLABSTOTPRC, ORIGPARSTOTCST, ");
            sql.Append("ORIGPARSTOTPRC, ORIGPRETAXTOT, ORTAXAMT, ORIGTOTAL, Orig_Invoiced_Amount, ADDRESS3, COUNTRY, SVC_Pre600, SVC_FO_ID, Replaces_1, ");
            // DECPLACS, LABPCT, PARTPCT and MISCPCT have no plain field in GetFields. They are
            // selected only for the Decimal Places script and the three percentage scripts, which
            // read them as srvServiceCall columns. Removing any of them from either query breaks
            // the matching script.
            sql.Append("MSTRRECTYPE, DECPLACS, LABPCT, PARTPCT, MISCPCT, CONSTS from SVC00200");

            return sql.ToString();
        }

        /// <summary>
        /// Selects closed calls from SVC30200. The only differences from the work query are the
        /// literal 1 in Status and the table name, so a row from either table presents the same
        /// columns under the same names.
        /// </summary>
        private static string GetFieldServiceCallHistoryView()
        {
            var sql = new StringBuilder();

            // The column list must match the work query in count, order and compatible types,
            // because the union pairs columns by position, not by name. Add or remove a column in
            // both queries together.
            sql.Append("select 1 as Status, CALLNBR, SRVRECTYPE, SRVSTAT, SRVTYPE, SVCDESCR, priorityLevel, CUSTNMBR, Customer_Reference, ADRSCODE, CUSTNAME, OFFID, ");
            sql.Append("SVCAREA, TECHID, ENTDTE, TOTAL, ADDRESS1, ADDRESS2, CITY, STATE, ZIP, CNTCPRSN, PHONE1, TIMEZONE, ENTTME, Notify_Date, Notify_Time, ETADTE, ");
            sql.Append("ETATME, DISPDTE, DISPTME, ARRIVDTE, ARRIVTME, COMPDTE, COMPTME, Response_Date, Response_Time, PRICELVL, PYMTRMID, SLPRSNID, LABSTOTPRC, ");
            sql.Append("LABSTOTCST, PARSTOTPRC, PARSTOTCST, MSCSTOTPRC, MISSTOTCST, TAXSCHID, TAXEXMT1, TAXEXMT2, PRETAXTOT, TAXAMNT, Invoiced_Amount, ");
            sql.Append("METER1, METER2, METER3, PORDNMBR, NOTEINDX, NOTFYFLAG, USERDEF1, USERDEF2, USRDEF03, USRDEF04, USRDEF05, MSTRCALLNBR, ESCDATE, ESCTIME, ");
            sql.Append("Escalation_Level, SPLTTERMS, Callback, PROJCTID, ProjectRef1_1, CONTNBR, SVC_Contract_Line_SEQ, ETTR, SVC_On_Hold, Print_to_Web, ");
            sql.Append("Meters_1, Bill_To_Customer, CURNCYID, SVC_Bill_To_Address_Code, CURRNIDX, RATETPID, EXGTBLID, XCHGRATE, EXCHDATE, TIME1, RATECALC, ");
            sql.Append("VIEWMODE, ISMCTRX, EXPNDATE, DENXRATE, MCTRXSTT, ORIGMISSTOTCST, ORIGMSCSTOTPRC, ORIGLABSUBTOTCOST, ORIGLABSTOTPRC, ORIGPARSTOTCST, ");
            sql.Append("ORIGPARSTOTPRC, ORIGPRETAXTOT, ORTAXAMT, ORIGTOTAL, Orig_Invoiced_Amount, ADDRESS3, COUNTRY, SVC_Pre600, SVC_FO_ID, Replaces_1, ");
            // If SVC00200 and SVC30200 both hold a row with the same SRVRECTYPE and CALLNBR, the
            // union returns both, and only Status shows which is which.
            sql.Append("MSTRRECTYPE, DECPLACS, LABPCT, PARTPCT, MISCPCT, CONSTS from SVC30200");

            return sql.ToString();
        }

        /// <summary>
        /// This union has the same work and history split as the call view. Its columns SRVRECTYPE,
        /// CALLNBR and EQUIPID are the keys used by the srvServiceEquipment join and by the
        /// SVC00300 join on EQUIPID.
        /// </summary>
        private static string GetFieldServiceCallEquipmentView()
        {
            var sql = new StringBuilder();

            // The trailing space before union all serves the same purpose as in the call view. The
            // derived-table alias on each branch is required in the same way.
            sql.Append(
                "select * from (" +
                GetFieldServiceCallEquipmentWorkView() +
                ") srvServiceEquipmentWork "
            );

            sql.Append(
                "union all select * from (" +
                GetFieldServiceCallEquipmentHistoryView() +
                ") srvServiceEquipmentHistory"
            );

            // The result has three columns in the order SRVRECTYPE, CALLNBR, EQUIPID. GetTables
            // joins on the first two and hangs SVC00300 off the third.
            return sql.ToString();
        }

        /// <summary>
        /// Only the two key columns and EQUIPID are read. Everything shown about the equipment,
        /// such as ITEMNMBR and SERLNMBR, comes from SVC00300 through EQUIPID. A call with no
        /// line-1 row gets null in all equipment fields.
        /// </summary>
        private static string GetFieldServiceCallEquipmentWorkView()
        {
            // Only equipment line 1 is taken, so each call joins to at most one equipment row and
            // the left join does not multiply call rows. NOLOCK lets this read run without waiting
            // on locks, so it can return uncommitted rows.
            return "select SRVRECTYPE, CALLNBR, EQUIPID from SVC00202 with (NOLOCK) where EQPLINE = 1";
        }

        /// <summary>
        /// Reads SVC30202 with the same columns, order and EQPLINE = 1 filter as the work query,
        /// because the union pairs the two branches by position.
        /// </summary>
        private static string GetFieldServiceCallEquipmentHistoryView()
        {
            return "select SRVRECTYPE, CALLNBR, EQUIPID from SVC30202 with (NOLOCK) where EQPLINE = 1";
        }

        /// <summary>
        /// Lists the fields on offer. The boolean after the type marks which fields are offered by
        /// default. Fields with an empty table and a Script are computed in SQL against the
        /// srvServiceCall alias, so the columns they read must stay in both union queries.
        /// </summary>
        public static FieldMetadataResponse GetFields()
        {
            // Only the first fifteen entries, CALLNBR through TOTAL, pass true as the default
            // flag. CALLNBR and SRVRECTYPE alone pass an extra number, 2 and 1, before that flag.
            // Script entries pass an empty table and a single name, with InnerApply as the
            // language. Entries for SVC00100, SVC00902, the code tables and the email aliases each
            // need the matching alias in GetTables. List items map stored integers to labels, for
            // example 2 to Open.
            var fields = new List<FieldMetadata>
            {
                new FieldMetadata(
                    "srvServiceCall",
                    "CALLNBR",
                    "Service call number",
                    FieldType.Text,
                    2,
                    true
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "SRVRECTYPE",
                    "Service record type",
                    FieldType.List,
                    1,
                    true
                )
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "Quote"),
                        new FieldListItemMetadata(2, "Open"),
                        new FieldListItemMetadata(3, "Invoiced")
                    }
                },
                new FieldMetadata(
                    "srvServiceCall",
                    "SRVSTAT",
                    "Service call status",
                    FieldType.Text,
                    true
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "SRVTYPE",
                    "Service type",
                    FieldType.Text,
                    true
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "SVCDESCR",
                    "Service description",
                    FieldType.Text,
                    true
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "priorityLevel",
                    "Priority level",
                    FieldType.Integer,
                    true
                )
                {
                    SummaryMethod = System.Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum)
                },
                new FieldMetadata(
                    "srvServiceCall",
                    "CUSTNMBR",
                    "Customer ID",
                    FieldType.Text,
                    true
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "Customer_Reference",
                    "Customer reference",
                    FieldType.Text,
                    true
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "ADRSCODE",
                    "Address code",
                    FieldType.Text,
                    true
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "CUSTNAME",
                    "Name",
                    FieldType.Text,
                    true
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "OFFID",
                    "Office ID",
                    FieldType.Text,
                    true
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "SVCAREA",
                    "Service area",
                    FieldType.Text,
                    true
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "TECHID",
                    "Tech ID",
                    FieldType.Text,
                    true
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "ENTDTE",
                    "Entry date",
                    FieldType.Date,
                    true
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "TOTAL",
                    "Total",
                    FieldType.Decimal,
                    true
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "ADDRESS1",
                    "Address 1",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "ADDRESS2",
                    "Address 2",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "CITY",
                    "City",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "STATE",
                    "State",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "ZIP",
                    "Zip",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "CNTCPRSN",
                    "Contact person",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "PHONE1",
                    "Phone 1",
                    FieldType.PhoneNumber,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "TIMEZONE",
                    "Timezone",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "ENTTME",
                    "Entry time",
                    FieldType.Time,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "Notify_Date",
                    "Notify date",
                    FieldType.Date,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "Notify_Time",
                    "Notify time",
                    FieldType.Time,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "ETADTE",
                    "ETA date",
                    FieldType.Date,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "ETATME",
                    "ETA time",
                    FieldType.Time,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "DISPDTE",
                    "Dispatch date",
                    FieldType.Date,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "DISPTME",
                    "Dispatch time",
                    FieldType.Time,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "ARRIVDTE",
                    "Arrival date",
                    FieldType.Date,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "ARRIVTME",
                    "Arrival time",
                    FieldType.Time,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "COMPDTE",
                    "Complete date",
                    FieldType.Date,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "COMPTME",
                    "Complete time",
                    FieldType.Time,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "Response_Date",
                    "Response date",
                    FieldType.Date,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "Response_Time",
                    "Response time",
                    FieldType.Time,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "PRICELVL",
                    "Price level",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "PYMTRMID",
                    "Payment terms ID",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "SLPRSNID",
                    "Salesperson ID",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "LABSTOTPRC",
                    "Labor subtotal price",
                    FieldType.Decimal,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "LABSTOTCST",
                    "Labor subtotal cost",
                    FieldType.Decimal,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "PARSTOTPRC",
                    "Part subtotal price",
                    FieldType.Decimal,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "PARSTOTCST",
                    "Part subtotal cost",
                    FieldType.Decimal,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "MSCSTOTPRC",
                    "Misc subtotal price",
                    FieldType.Decimal,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "MISSTOTCST",
                    "Misc subtotal cost",
                    FieldType.Decimal,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "TAXSCHID",
                    "Tax schedule ID",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "TAXEXMT1",
                    "Tax exempt 1",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "TAXEXMT2",
                    "Tax exempt 2",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "PRETAXTOT",
                    "Pre-tax total",
                    FieldType.Decimal,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "TAXAMNT",
                    "Tax amount",
                    FieldType.Decimal,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "Invoiced_Amount",
                    "Invoiced amount",
                    FieldType.Decimal,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "METER1",
                    "Meter 1",
                    FieldType.Integer,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "METER2",
                    "Meter 2",
                    FieldType.Integer,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "METER3",
                    "Meter 3",
                    FieldType.Integer,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "PORDNMBR",
                    "Purchase order number",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "NOTEINDX",
                    "Note index",
                    FieldType.Number,
                    false
                )
                {
                    DecimalPlaces = 0,
                    SummaryMethod = System.Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum)
                },
                new FieldMetadata(
                    "",
                    "Note",
                    FieldType.LongText,
                    false
                )
                {
                    Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = srvServiceCall.NOTEINDX),'')",
                    ScriptLanguage = System.Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.InnerApply)
                },
                new FieldMetadata(
                    "srvServiceCall",
                    "NOTFYFLAG",
                    "Notify flag",
                    FieldType.Boolean,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "USERDEF1",
                    "User defined 1",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "USERDEF2",
                    "User defined 2",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "USRDEF03",
                    "User defined 3",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "USRDEF04",
                    "User defined 4",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "USRDEF05",
                    "User defined 5",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "MSTRCALLNBR",
                    "Master service call number",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "ESCDATE",
                    "Escalation date",
                    FieldType.Date,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "ESCTIME",
                    "Escalation time",
                    FieldType.Time,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "Escalation_Level",
                    "Escalation level",
                    FieldType.Integer,
                    false
                )
                {
                    SummaryMethod = System.Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum)
                },
                new FieldMetadata(
                    "srvServiceCall",
                    "SPLTTERMS",
                    "Split terms code",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "Callback",
                    "Callback",
                    FieldType.Boolean,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "PROJCTID",
                    "Project ID",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "ProjectRef1_1",
                    "Project ref 1",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "CONTNBR",
                    "Contract number",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "SVC_Contract_Line_SEQ",
                    "Contract line sequence number",
                    FieldType.Decimal,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "ETTR",
                    "ETTR",
                    FieldType.Decimal,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "SVC_On_Hold",
                    "On hold",
                    FieldType.Boolean,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "Print_to_Web",
                    "Print to web",
                    FieldType.Boolean,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "Meters_1",
                    "Meters",
                    FieldType.Integer,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "Bill_To_Customer",
                    "Bill to customer ID",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "CURNCYID",
                    "Currency ID",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "SVC_Bill_To_Address_Code",
                    "Bill to address code",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "CURRNIDX",
                    "Currency index",
                    FieldType.Integer,
                    false
                )
                {
                    SummaryMethod = System.Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum)
                },
                new FieldMetadata(
                    "srvServiceCall",
                    "RATETPID",
                    "Rate type ID",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "EXGTBLID",
                    "Exchange table ID",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "XCHGRATE",
                    "Exchange rate",
                    FieldType.Number,
                    false
                )
                {
                    DecimalPlaces = 5,
                    SummaryMethod = System.Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum)
                },
                new FieldMetadata(
                    "srvServiceCall",
                    "EXCHDATE",
                    "Exchange date",
                    FieldType.Date,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "TIME1",
                    "Exchange time",
                    FieldType.Time,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "RATECALC",
                    "Rate calculation method",
                    FieldType.List,
                    false
                )
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(0, "(None)"),
                        new FieldListItemMetadata(1, "Multiply"),
                        new FieldListItemMetadata(2, "Divide")
                    }
                },
                new FieldMetadata(
                    "srvServiceCall",
                    "VIEWMODE",
                    "View mode",
                    FieldType.Integer,
                    false
                )
                {
                    SummaryMethod = System.Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum)
                },
                new FieldMetadata(
                    "srvServiceCall",
                    "ISMCTRX",
                    "IS MC trx",
                    FieldType.Integer,
                    false
                )
                {
                    SummaryMethod = System.Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum)
                },
                new FieldMetadata(
                    "srvServiceCall",
                    "EXPNDATE",
                    "Expiration date",
                    FieldType.Date,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "DENXRATE",
                    "Denomination exchange rate",
                    FieldType.Number,
                    false
                )
                {
                    DecimalPlaces = 5,
                    SummaryMethod = System.Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum)
                },
                new FieldMetadata(
                    "srvServiceCall",
                    "MCTRXSTT",
                    "Multicurrency transaction state",
                    FieldType.List,
                    false
                )
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(0, ""),
                        new FieldListItemMetadata(1, "No Euro"),
                        new FieldListItemMetadata(2, "Non-Denomination to non-denomination"),
                        new FieldListItemMetadata(3, "Non-denomination to Euro"),
                        new FieldListItemMetadata(4, "Non-Denomination to denomination"),
                        new FieldListItemMetadata(5, "Denomination to non-denomination"),
                        new FieldListItemMetadata(6, "Denomination to denomination"),
                        new FieldListItemMetadata(7, "Denomination to Euro"),
                        new FieldListItemMetadata(8, "Euro to denomination"),
                        new FieldListItemMetadata(9, "Euro to non-denomination")
                    }
                },
                new FieldMetadata(
                    "srvServiceCall",
                    "ORIGMISSTOTCST",
                    "Originating misc subtotal cost",
                    FieldType.Decimal,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "ORIGMSCSTOTPRC",
                    "Originating misc subtotal price",
                    FieldType.Decimal,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "ORIGLABSUBTOTCOST",
                    "Originating labor subtotal cost",
                    FieldType.Decimal,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "ORIGLABSTOTPRC",
                    "Originating labor subtotal price",
                    FieldType.Decimal,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "ORIGPARSTOTCST",
                    "Originating part subtotal cost",
                    FieldType.Decimal,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "ORIGPARSTOTPRC",
                    "Originating part subtotal price",
                    FieldType.Decimal,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "ORIGPRETAXTOT",
                    "Originating pre-tax total",
                    FieldType.Decimal,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "ORTAXAMT",
                    "Originating tax amount",
                    FieldType.Decimal,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "ORIGTOTAL",
                    "Originating service total",
                    FieldType.Decimal,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "Orig_Invoiced_Amount",
                    "Originating invoiced amount",
                    FieldType.Decimal,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "ADDRESS3",
                    "Address 3",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "COUNTRY",
                    "Country",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "SVC_Pre600",
                    "SVC_Pre600",
                    FieldType.Boolean,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "SVC_FO_ID",
                    "FO ID",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "Replaces_1",
                    "Replaces",
                    FieldType.Boolean,
                    false
                ),
                new FieldMetadata(
                    "SVC00300",
                    "ITEMNMBR",
                    "Item number",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "SVC00300",
                    "SERLNMBR",
                    "Equipment/serial number",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "srvServiceCall",
                    "MSTRRECTYPE",
                    "Master service record type",
                    FieldType.List,
                    false
                )
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(0, ""),
                        new FieldListItemMetadata(1, "Quote"),
                        new FieldListItemMetadata(2, "Open"),
                        new FieldListItemMetadata(3, "Invoiced")
                    }
                },
                new FieldMetadata(
                    "srvServiceCall",
                    "CONSTS",
                    "Contract record type",
                    FieldType.List,
                    false
                )
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(0, ""),
                        new FieldListItemMetadata(1, "Quote"),
                        new FieldListItemMetadata(2, "Contract"),
                        new FieldListItemMetadata(3, "Template"),
                        new FieldListItemMetadata(4, "History")
                    }
                },
                new FieldMetadata(
                    "",
                    "Decimal Places",
                    FieldType.Integer,
                    false
                )
                {
                    Script = "srvServiceCall.DECPLACS - 1",
                    ScriptLanguage = System.Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.InnerApply),
                    SummaryMethod = System.Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum)
                },
                new FieldMetadata(
                    "",
                    "Labor Pct",
                    FieldType.Percentage,
                    false
                )
                {
                    Script = "srvServiceCall.LABPCT / 10000.0",
                    ScriptLanguage = System.Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.InnerApply)
                },
                new FieldMetadata(
                    "",
                    "Part Pct",
                    FieldType.Percentage,
                    false
                )
                {
                    Script = "srvServiceCall.PARTPCT / 10000.0",
                    ScriptLanguage = System.Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.InnerApply)
                },
                new FieldMetadata(
                    "",
                    "Misc Pct",
                    FieldType.Percentage,
                    false
                )
                {
                    Script = "srvServiceCall.MISCPCT / 10000.0",
                    ScriptLanguage = System.Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.InnerApply)
                },
                new FieldMetadata(
                    "srvServiceCall",
                    "Status",
                    "Status",
                    FieldType.List,
                    false
                )
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(0, "Work"),
                        new FieldListItemMetadata(1, "History")
                    }
                },
                new FieldMetadata(
                    "SVC00100",
                    "NAME",
                    "Technician name",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "SVC00100",
                    "ADDRESS1",
                    "Technician address 1",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "SVC00100",
                    "ADDRESS2",
                    "Technician address 2",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "SVC00100",
                    "CITY",
                    "Technician city",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "SVC00100",
                    "STATE",
                    "Technician state",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "SVC00100",
                    "ZIPCODE",
                    "Technician ZIP code",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "SVC00100",
                    "PHONE1",
                    "Technician phone 1",
                    FieldType.PhoneNumber,
                    false
                ),
                new FieldMetadata(
                    "SVC00100",
                    "PHONE2",
                    "Technician phone 2",
                    FieldType.PhoneNumber,
                    false
                ),
                new FieldMetadata(
                    "SVC00100",
                    "TECHEMAIL",
                    "Technician email",
                    FieldType.Email,
                    false
                ),
                new FieldMetadata(
                    "SVC00100",
                    "TECHEMAIL2",
                    "Technician email 2",
                    FieldType.Email,
                    false
                ),
                new FieldMetadata(
                    "SVC00902",
                    "OFFNAME",
                    "Office name",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "SVC00902",
                    "ADDRESS1",
                    "Office address 1",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "SVC00902",
                    "ADDRESS2",
                    "Office address 2",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "SVC00902",
                    "CITY",
                    "Office city",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "SVC00902",
                    "STATE",
                    "Office state",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "SVC00902",
                    "ZIP",
                    "Office ZIP code",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "SVC00902",
                    "CNTCPRSN",
                    "Office contact name",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "SVC00902",
                    "PHONE1",
                    "Office phone",
                    FieldType.PhoneNumber,
                    false
                ),
                new FieldMetadata(
                    "SVC00902",
                    "FAXNUMBR",
                    "Office fax number",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "SVC00902",
                    "TECHEMAIL",
                    "Office email",
                    FieldType.Email,
                    false
                ),
                new FieldMetadata(
                    "SVC00920",
                    "DSCRIPTN",
                    "Service type description",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "SVC00913",
                    "STSDESCR",
                    "Status description",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "SVC00909",
                    "NAME",
                    "Service area name",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "SVC00907",
                    "DSCRIPTN",
                    "Problem description",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "SVC00901",
                    "DSCRIPTN",
                    "Cause description",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "SVC00908",
                    "DSCRIPTN",
                    "Repair description",
                    FieldType.Text,
                    false
                ),
                new FieldMetadata(
                    "Email",
                    "INET1",
                    "Email address",
                    FieldType.Email,
                    false
                ),
                new FieldMetadata(
                    "BillToEmail",
                    "INET1",
                    "Bill to email address",
                    FieldType.Email,
                    false
                ),
                new FieldMetadata(
                    "CustomerMainEmail",
                    "INET1",
                    "Main email address from customer master",
                    FieldType.Email,
                    false
                ),
                new FieldMetadata(
                    "CustomerBillToEmail",
                    "INET1",
                    "Bill to email address from customer master",
                    FieldType.Email,
                    false
                ),
                new FieldMetadata(
                    "CustomerShipToEmail",
                    "INET1",
                    "Ship to email address from customer master",
                    FieldType.Email,
                    false
                ),
                new FieldMetadata(
                    "CustomerStatementEmail",
                    "INET1",
                    "Statement email address from customer master",
                    FieldType.Email,
                    false
                )
            };

            // Fields are returned in the order listed.
            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }

        /// <summary>
        /// Each form updates the srv-service-call entity through srv-service-call-update. Every
        /// form needs both SRVRECTYPE and CALLNBR as required parameters, because together they
        /// identify one call.
        /// </summary>
        public static List<FormMetadata> GetForms()
        {
            // Eight forms are returned, in this order: assign technician, ETA, arrival, dispatch,
            // complete, status, priority and address.
            var forms = new List<FormMetadata>();

            // The first constructor argument is the form title. The second and third name the
            // entity and the update target, and they are the same pair on every form.
            var assignTechForm = new FormMetadata(
                "Assign technician",
                "srv-service-call",
                "srv-service-call-update"
            );
            // The technician picker looks up srv-tech, shows its NAME and writes its TECHID into
            // the call's TECHID. SVC00100, joined on TECHID in GetTables, exposes the same NAME
            // column as Technician name, so the form and the field show matching names.
            assignTechForm.Fields.Add(new FormFieldMetadata
            {
                Label = "Technician",
                Field = "TECHID",
                LookupEntity = "srv-tech",
                LookupDisplayField = "NAME",
                LookupValueField = "TECHID"
            });
            // Each parameter takes a label, the call column and true for required. The same two
            // lines repeat on every form, and they must name SRVRECTYPE and CALLNBR as the call
            // view spells them.
            assignTechForm.Parameters.Add(new FormParameterMetadata("Record type", "SRVRECTYPE", true));
            assignTechForm.Parameters.Add(new FormParameterMetadata("Call number", "CALLNBR", true));
            forms.Add(assignTechForm);

            // Date and time are separate fields because the call stores ETADTE and ETATME in
            // separate columns. The dispatch, arrival and complete forms follow the same pattern.
            var updateEtaForm = new FormMetadata(
                "Update ETA date",
                "srv-service-call",
                "srv-service-call-update"
            );
            updateEtaForm.Fields.Add(new FormFieldMetadata { Label = "ETA date", Field = "ETADTE" });
            updateEtaForm.Fields.Add(new FormFieldMetadata { Label = "ETA time", Field = "ETATME" });
            updateEtaForm.Parameters.Add(new FormParameterMetadata("Record type", "SRVRECTYPE", true));
            updateEtaForm.Parameters.Add(new FormParameterMetadata("Call number", "CALLNBR", true));
            forms.Add(updateEtaForm);

            var updateDispatchForm = new FormMetadata(
                "Update dispatch date",
                "srv-service-call",
                "srv-service-call-update"
            );
            updateDispatchForm.Fields.Add(new FormFieldMetadata { Label = "Dispatch date", Field = "DISPDTE" });
            updateDispatchForm.Fields.Add(new FormFieldMetadata { Label = "Dispatch time", Field = "DISPTME" });
            updateDispatchForm.Parameters.Add(new FormParameterMetadata("Record type", "SRVRECTYPE", true));
            updateDispatchForm.Parameters.Add(new FormParameterMetadata("Call number", "CALLNBR", true));

            var updateArrivalForm = new FormMetadata(
                "Update arrival date",
                "srv-service-call",
                "srv-service-call-update"
            );
            updateArrivalForm.Fields.Add(new FormFieldMetadata { Label = "Arrival date", Field = "ARRIVDTE" });
            updateArrivalForm.Fields.Add(new FormFieldMetadata { Label = "Arrival time", Field = "ARRIVTME" });
            updateArrivalForm.Parameters.Add(new FormParameterMetadata("Record type", "SRVRECTYPE", true));
            updateArrivalForm.Parameters.Add(new FormParameterMetadata("Call number", "CALLNBR", true));
            forms.Add(updateArrivalForm);
            // Dispatch is added after arrival, so it appears after arrival in the returned list
            // even though it is built first.
            forms.Add(updateDispatchForm);

            // Edits COMPDTE and COMPTME. The same pair is offered in GetFields as Complete date
            // and Complete time.
            var updateCompleteForm = new FormMetadata(
                "Update complete date",
                "srv-service-call",
                "srv-service-call-update"
            );
            updateCompleteForm.Fields.Add(new FormFieldMetadata { Label = "Complete date", Field = "COMPDTE" });
            updateCompleteForm.Fields.Add(new FormFieldMetadata { Label = "Complete time", Field = "COMPTME" });
            updateCompleteForm.Parameters.Add(new FormParameterMetadata("Record type", "SRVRECTYPE", true));
            updateCompleteForm.Parameters.Add(new FormParameterMetadata("Call number", "CALLNBR", true));
            forms.Add(updateCompleteForm);

            var updateStatusForm = new FormMetadata(
                "Update status",
                "srv-service-call",
                "srv-service-call-update"
            );
            // The status lookup passes empty display and value fields, unlike the technician
            // lookup, which names TECHID and NAME.
            updateStatusForm.Fields.Add(new FormFieldMetadata { Label = "Status", Field = "SRVSTAT", LookupEntity = "srv-service-status", LookupDisplayField = "", LookupValueField = "" });
            updateStatusForm.Parameters.Add(new FormParameterMetadata("Record type", "SRVRECTYPE", true));
            updateStatusForm.Parameters.Add(new FormParameterMetadata("Call number", "CALLNBR", true));
            forms.Add(updateStatusForm);

            var updatePriorityForm = new FormMetadata(
                "Update priority",
                "srv-service-call",
                "srv-service-call-update"
            );
            // The only field edits priorityLevel, which GetFields shows as an Integer with a Sum
            // summary.
            updatePriorityForm.Fields.Add(new FormFieldMetadata { Label = "Priority", Field = "priorityLevel" });
            updatePriorityForm.Parameters.Add(new FormParameterMetadata("Record type", "SRVRECTYPE", true));
            updatePriorityForm.Parameters.Add(new FormParameterMetadata("Call number", "CALLNBR", true));
            forms.Add(updatePriorityForm);

            // The address form edits eight columns, ADDRESS3 among them. COUNTRY and ADRSCODE are
            // not editable through any form here.
            var updateAddressForm = new FormMetadata(
                "Update address",
                "srv-service-call",
                "srv-service-call-update"
            );
            updateAddressForm.Fields.Add(new FormFieldMetadata { Label = "Contact person", Field = "CNTCPRSN" });
            updateAddressForm.Fields.Add(new FormFieldMetadata { Label = "Phone", Field = "PHONE1" });
            updateAddressForm.Fields.Add(new FormFieldMetadata { Label = "Address 1", Field = "ADDRESS1" });
            updateAddressForm.Fields.Add(new FormFieldMetadata { Label = "Address 2", Field = "ADDRESS2" });
            updateAddressForm.Fields.Add(new FormFieldMetadata { Label = "Address 3", Field = "ADDRESS3" });
            updateAddressForm.Fields.Add(new FormFieldMetadata { Label = "City", Field = "CITY" });
            updateAddressForm.Fields.Add(new FormFieldMetadata { Label = "State", Field = "STATE" });
            updateAddressForm.Fields.Add(new FormFieldMetadata { Label = "ZIP code", Field = "ZIP" });
            updateAddressForm.Parameters.Add(new FormParameterMetadata("Record type", "SRVRECTYPE", true));
            updateAddressForm.Parameters.Add(new FormParameterMetadata("Call number", "CALLNBR", true));
            forms.Add(updateAddressForm);

            return forms;
        }

        /// <summary>
        /// Lines are linked by CALLNBR alone, while notes and attachments are linked through
        /// NOTEINDX; a call with NOTEINDX 0 would match any note or attachment that also has index
        /// 0.
        /// </summary>
        public static RelationshipMetadataResponse GetRelationships()
        {
            // Builds a new response on each call and sets its list to three one-to-many
            // relationships.
            var relationships = new RelationshipMetadataResponse();

            // Each relationship gives a label, the related entity, the type, a flag that is true
            // for all three, and a pair of column names. Every pair here uses the same name on
            // both sides, for example NOTEINDX to NOTEINDX.
            relationships.Relationships = new List<RelationshipMetadata>
            {
                new RelationshipMetadata(
                    "Lines",
                    "srv-service-call-line",
                    RelationshipType.OneToMany,
                    true,
                    new []{ "CALLNBR", "CALLNBR" }
                ),
                new RelationshipMetadata(
                    "Notes",
                    "cmp-note",
                    RelationshipType.OneToMany,
                    true,
                    new []{ "NOTEINDX", "NOTEINDX" }
                ),
                new RelationshipMetadata(
                    "Attachments",
                    "cmp-attachment",
                    RelationshipType.OneToMany,
                    true,
                    new []{ "NOTEINDX", "NOTEINDX" }
                )
            };

            return relationships;
        }

        /// <summary>
        /// Builds one month-sized query restriction per month of call entry dates, so a large call
        /// query can run in pieces.
        /// </summary>
        public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
        {
            // Only the earliest and latest entry dates are read here; rows whose ENTDTE is the
            // 1900-01-01 placeholder are left out of both bounds, so blank-dated rows cannot
            // stretch the range back to that year.
            const string workSql = "select min(ENTDTE) as StartDate, max(ENTDTE) as EndDate from SVC00200 where ENTDTE <> '1900-01-01'";
            // Mirrors the work query on SVC30200. Both queries need the placeholder filter,
            // because their bounds are merged below and a placeholder date in either table would
            // become the overall start.
            const string historySql = "select min(ENTDTE) as StartDate, max(ENTDTE) as EndDate from SVC30200 where ENTDTE <> '1900-01-01'";

            // The two queries are awaited one after the other on the same connection, because a
            // single DbConnection generally cannot run overlapping commands.
            var workStartEnd = await QueryHelper.GetStartEndDates(db, workSql);
            // Item1 of each result feeds the minimum and Item2 the maximum below, matching the
            // order of StartDate and EndDate in the SQL.
            var historyStartEnd = await QueryHelper.GetStartEndDates(db, historySql);

            // Work and history are open and closed calls kept in separate tables, so the overall
            // range is the earliest start and latest end across both; a null result from either
            // query is passed through as a missing date rather than dereferenced.
            var start = DateRangeHelper.GetMinDate(workStartEnd?.Item1, historyStartEnd?.Item1);
            // For example, work dates from April to June and history dates from January to March
            // give a start in January and an end in June, so the split covers six month slices.
            var end = DateRangeHelper.GetMaxDate(workStartEnd?.Item2, historyStartEnd?.Item2);

            // Null means the split could not be computed, for example when both tables are empty,
            // and the caller gets no month restrictions at all rather than an empty list.
            if (!start.HasValue || !end.HasValue)
            {
                // Returning here means GetMonthRestrictions is never called with a missing bound.
                return null;
            }

            // The restrictions are applied to ENTDTE on the srvServiceCall alias, the union of
            // work and history, so each month slice covers calls from both tables. With entry
            // dates from mid-March to early May, the range spans March, April and May.
            return SplitRestrictionHelper.GetMonthRestrictions(
                start.Value,
                end.Value,
                "ENTDTE",
                "srvServiceCall"
            );
        }
    }
}
