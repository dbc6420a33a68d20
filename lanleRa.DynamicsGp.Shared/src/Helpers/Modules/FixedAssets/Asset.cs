/*
 * Supplies the metadata for the fixed-asset data: which tables make it up, how they join, which
 * columns are exposed with what labels and types, and how a numeric field identifier resolves to a
 * table and column. GetTables makes FA00100 the root and left-joins the account (FA00400),
 * insurance (FA00600), lease (FA00500) and user-data (FA19900) tables to it. It also joins the
 * lease-company table FA41600 to FA00500 and the insurance-class table FA41200 to FA00600.
 * GetFields exposes columns from those same tables, and its SQL script fields qualify columns with
 * those table names, so they only resolve in a query built with the joins from GetTables.
 * GetFieldName maps a field number onto the same tables and columns, and GetForms supplies a
 * note-editing form.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.FixedAssets
{
    /// <summary>
    /// Holds no state. Each call to any of its methods builds new tuples, lists and metadata
    /// objects, so callers can modify what they get back without affecting later calls.
    /// </summary>
    public static class Asset
    {
        /// <summary>
        /// Resolves a field number to a pair of (table name, column name), or returns null for any
        /// number not listed. The numbers fall into blocks by table. 2–59 are FA00100 columns,
        /// 400–412 are FA00400, 500–510 are FA00500 with 511 for the lease company ID in FA41600,
        /// 600–612 are FA00600 with 613 for the insurance class ID in FA41200, and 700–719 are
        /// FA19900. Numbers inside a block can still be unlisted, so 13 or 24 return null just as
        /// 1000 does. Numbers 413–420 differ: their table is an empty string and their second item
        /// is the display label of a script field in GetFields, not a column.
        /// </summary>
        public static Tuple<string, string>? GetFieldName(int fieldNumber) => fieldNumber switch
        {
            2 => new Tuple<string, string>("FA00100", "ASSETID"),
            3 => new Tuple<string, string>("FA00100", "ASSETIDSUF"),
            4 => new Tuple<string, string>("FA00100", "ASSETDESC"),
            5 => new Tuple<string, string>("FA00100", "ASSETQTY"),
            6 => new Tuple<string, string>("FA00100", "ACQDATE"),
            7 => new Tuple<string, string>("FA00100", "Acquisition_Cost"),
            8 => new Tuple<string, string>("FA00100", "EXTASSETDESC"),
            9 => new Tuple<string, string>("FA00100", "SHRTNAME"),
            10 => new Tuple<string, string>("FA00100", "ASSETCLASSID"),
            11 => new Tuple<string, string>("FA00100", "ASSESSEDVALUE"),
            12 => new Tuple<string, string>("FA00100", "Master_Asset_ID"),
            14 => new Tuple<string, string>("FA00100", "Physical_Location_ID"),
            15 => new Tuple<string, string>("FA00100", "ASSETLTDMAINT"),
            16 => new Tuple<string, string>("FA00100", "Asset_Label"),
            17 => new Tuple<string, string>("FA00100", "PIN"),
            18 => new Tuple<string, string>("FA00100", "Verified_Date"),
            19 => new Tuple<string, string>("FA00100", "STRUCTUREID"),
            20 => new Tuple<string, string>("FA00100", "CUSTODIAN"),
            21 => new Tuple<string, string>("FA00100", "MFGRNAME"),
            22 => new Tuple<string, string>("FA00100", "LASTMAINTDATE"),
            23 => new Tuple<string, string>("FA00100", "DATEADDED"),
            30 => new Tuple<string, string>("FA00100", "ASSETINDEX"),
            33 => new Tuple<string, string>("FA00100", "ASSETTYPE"),
            34 => new Tuple<string, string>("FA00100", "ASSETSTATUS"),
            35 => new Tuple<string, string>("FA00100", "PROPTYPE"),
            36 => new Tuple<string, string>("FA00100", "ASSETBEGQTY"),
            37 => new Tuple<string, string>("FA00100", "ASSETCURRMAINT"),
            38 => new Tuple<string, string>("FA00100", "ASSETYTDMAINT"),
            39 => new Tuple<string, string>("FA00100", "LOCATNID"),
            42 => new Tuple<string, string>("FA00100", "SERLNMBR"),
            43 => new Tuple<string, string>("FA00100", "MODELNUMBER"),
            44 => new Tuple<string, string>("FA00100", "WARRENTYDATE"),
            45 => new Tuple<string, string>("FA00100", "NOTEINDX"),
            46 => new Tuple<string, string>("FA00100", "DELETEDATE"),
            56 => new Tuple<string, string>("FA00100", "LASTMNTDDATE"),
            57 => new Tuple<string, string>("FA00100", "LASTMNTDTIME"),
            58 => new Tuple<string, string>("FA00100", "LASTMNTDUSERID"),
            59 => new Tuple<string, string>("FA00100", "LASTPURCHLINESEQ"),
            400 => new Tuple<string, string>("FA00400", "ASSETINDEX"),
            409 => new Tuple<string, string>("FA00400", "NOTEINDX"),
            410 => new Tuple<string, string>("FA00400", "LASTMNTDDATE"),
            411 => new Tuple<string, string>("FA00400", "LASTMNTDTIME"),
            412 => new Tuple<string, string>("FA00400", "LASTMNTDUSERID"),
            413 => new Tuple<string, string>("", "Depreciation expense account number (account)"),
            414 => new Tuple<string, string>("", "Depreciation reserve account number (account)"),
            415 => new Tuple<string, string>("", "Prior year depreciation account number (account)"),
            416 => new Tuple<string, string>("", "Asset cost account number (account)"),
            417 => new Tuple<string, string>("", "Proceeds account number (account)"),
            418 => new Tuple<string, string>("", "Rec G/L account number (account)"),
            419 => new Tuple<string, string>("", "Non rec G/L account number (account)"),
            420 => new Tuple<string, string>("", "Clearing account number (account)"),
            500 => new Tuple<string, string>("FA00500", "ASSETINDEX"),
            501 => new Tuple<string, string>("FA00500", "LEASECOMPINDX"),
            502 => new Tuple<string, string>("FA00500", "LEASETYPE"),
            503 => new Tuple<string, string>("FA00500", "LEASECONTRACTID"),
            504 => new Tuple<string, string>("FA00500", "LEASEPAYMENT"),
            505 => new Tuple<string, string>("FA00500", "LEASEINTRATE"),
            506 => new Tuple<string, string>("FA00500", "LEASEENDDATE"),
            507 => new Tuple<string, string>("FA00500", "NOTEINDX"),
            508 => new Tuple<string, string>("FA00500", "LASTMNTDDATE"),
            509 => new Tuple<string, string>("FA00500", "LASTMNTDTIME"),
            510 => new Tuple<string, string>("FA00500", "LASTMNTDUSERID"),
            511 => new Tuple<string, string>("FA41600", "LEASECOMPID"),
            600 => new Tuple<string, string>("FA00600", "ASSETINDEX"),
            601 => new Tuple<string, string>("FA00600", "INSCLASSINDX"),
            602 => new Tuple<string, string>("FA00600", "INSURANCEYEAR"),
            603 => new Tuple<string, string>("FA00600", "INSURANCEVALUE"),
            604 => new Tuple<string, string>("FA00600", "REPLACEMENTCOST"),
            605 => new Tuple<string, string>("FA00600", "REPROCOST"),
            606 => new Tuple<string, string>("FA00600", "DEPRREPROCOST"),
            607 => new Tuple<string, string>("FA00600", "EXCLUSIONAMT"),
            608 => new Tuple<string, string>("FA00600", "EXCLUSIONTYPE"),
            609 => new Tuple<string, string>("FA00600", "NOTEINDX"),
            610 => new Tuple<string, string>("FA00600", "LASTMNTDDATE"),
            611 => new Tuple<string, string>("FA00600", "LASTMNTDTIME"),
            612 => new Tuple<string, string>("FA00600", "LASTMNTDUSERID"),
            613 => new Tuple<string, string>("FA41200", "INSCLASSID"),
            700 => new Tuple<string, string>("FA19900", "ASSETINDEX"),
            701 => new Tuple<string, string>("FA19900", "USRFIELD1"),
            702 => new Tuple<string, string>("FA19900", "USRFIELD2"),
            703 => new Tuple<string, string>("FA19900", "USRFIELD3"),
            704 => new Tuple<string, string>("FA19900", "USRFIELD4"),
            705 => new Tuple<string, string>("FA19900", "USRFIELD5"),
            706 => new Tuple<string, string>("FA19900", "USRFIELD6"),
            707 => new Tuple<string, string>("FA19900", "USRFIELD7"),
            708 => new Tuple<string, string>("FA19900", "USRFIELD8"),
            709 => new Tuple<string, string>("FA19900", "USRFIELD9"),
            710 => new Tuple<string, string>("FA19900", "USRFIELD10"),
            711 => new Tuple<string, string>("FA19900", "USRFIELD11"),
            712 => new Tuple<string, string>("FA19900", "USRFIELD12"),
            713 => new Tuple<string, string>("FA19900", "USRFIELD13"),
            714 => new Tuple<string, string>("FA19900", "USRFIELD14"),
            715 => new Tuple<string, string>("FA19900", "USRFIELD15"),
            716 => new Tuple<string, string>("FA19900", "NOTEINDX"),
            717 => new Tuple<string, string>("FA19900", "LASTMNTDDATE"),
            718 => new Tuple<string, string>("FA19900", "LASTMNTDTIME"),
            719 => new Tuple<string, string>("FA19900", "LASTMNTDUSERID"),
            _ => null
        };

        /// <summary>
        /// Builds the join tree that the fields from GetFields depend on: one root table plus six
        /// left-joined tables. Because every join is a left join, an asset with no account,
        /// insurance, lease or user-data row still produces a result row; the columns from the
        /// missing tables come back null. Those nulls reach the script fields in GetFields, which
        /// turn them into empty strings.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            // Entries are appended in an order where each joined table comes after the table it
            // names as its parent. FA41600 follows FA00500, and FA41200 follows FA00600.
            List<TableMetadata> metadata = new List<TableMetadata>();
            // FA00100 is the root. The constructor is given only a name, with no parent, join
            // method or join columns.
            metadata.Add(new TableMetadata("FA00100"));
            // FA00400 supplies the GL account indexes per asset that the account-number script
            // fields in GetFields look up. It joins to FA00100 on ASSETINDEX, and the two-element
            // array names the join column for each side.
            metadata.Add(new TableMetadata("FA00400", "FA00100", JoinMethod.Left, new string[] { "ASSETINDEX", "ASSETINDEX" }));
            // FA00600 holds the insurance data and joins to the root on ASSETINDEX. It must be
            // present before FA41200 can join to it through INSCLASSINDX.
            metadata.Add(new TableMetadata("FA00600", "FA00100", JoinMethod.Left, new string[] { "ASSETINDEX", "ASSETINDEX" }));
            // FA00500 holds the lease data and joins to the root on ASSETINDEX. FA41600 then joins
            // to this table, not to FA00100.
            metadata.Add(new TableMetadata("FA00500", "FA00100", JoinMethod.Left, new string[] { "ASSETINDEX", "ASSETINDEX" }));
            // Joins to FA00500 rather than the root, because LEASECOMPINDX lives on the lease row.
            // If an asset has no lease row, the FA00500 columns are null. The join to FA41600 then
            // finds nothing, and LEASECOMPID is null as well.
            metadata.Add(new TableMetadata("FA41600", "FA00500", JoinMethod.Left, new string[] { "LEASECOMPINDX", "LEASECOMPINDX" }));
            // FA19900 holds the user-defined fields USRFIELD1–15 and joins to the root on
            // ASSETINDEX.
            metadata.Add(new TableMetadata("FA19900", "FA00100", JoinMethod.Left, new string[] { "ASSETINDEX", "ASSETINDEX" }));
            // Second-level join: the insurance class ID in FA41200 is reached only through the
            // insurance row's INSCLASSINDX. The same null chain applies as with the lease company.
            metadata.Add(new TableMetadata("FA41200", "FA00600", JoinMethod.Left, new string[] { "INSCLASSINDX", "INSCLASSINDX" }));
            return metadata;
        }

        /// <summary>
        /// Returns the list of fields available for the asset data, each naming its source table,
        /// column, label and field type. Script-based fields carry SQL that refers to the joined
        /// tables by name, so these fields rely on every table from GetTables being in the query.
        /// </summary>
        public static FieldMetadataResponse GetFields(DbConnection db)
        {
            List<FieldMetadata> fields = new List<FieldMetadata>
            {
                new FieldMetadata("FA00100", "ASSETID", "Asset ID", FieldType.Text, true),
                new FieldMetadata("FA00100", "ASSETIDSUF", "Suffix", FieldType.Number, true) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("FA00100", "ASSETDESC", "Asset description", FieldType.Text, true),
                new FieldMetadata("FA00100", "ASSETCLASSID", "Asset class ID", FieldType.Text, true),
                new FieldMetadata("FA00100", "ACQDATE", "Acquisition date", FieldType.Date, true),
                new FieldMetadata("FA00100", "Acquisition_Cost", "Acquisition cost", FieldType.DollarAmount, true),
                new FieldMetadata("FA00100", "LOCATNID", "Location ID", FieldType.Text, true),
                new FieldMetadata("FA00100", "ASSETQTY", "Asset quantity", FieldType.Number, false),
                new FieldMetadata("FA00100", "ASSETBEGQTY", "Asset begin quantity", FieldType.Number, false),
                new FieldMetadata("FA00100", "EXTASSETDESC", "Extended description", FieldType.Text, false),
                new FieldMetadata("FA00100", "SHRTNAME", "Short name", FieldType.Text, false),
                new FieldMetadata("FA00100", "ASSESSEDVALUE", "Assessed value", FieldType.DollarAmount, false),
                new FieldMetadata("FA00100", "Master_Asset_ID", "Master asset ID", FieldType.Text, false),
                new FieldMetadata("FA00100", "Physical_Location_ID", "Physical location ID", FieldType.Text, false),
                new FieldMetadata("FA00100", "Asset_Label", "Asset label", FieldType.Text, false),
                new FieldMetadata("FA00100", "PIN", "PIN", FieldType.Text, false),
                new FieldMetadata("FA00100", "Verified_Date", "Verified date", FieldType.Date, false),
                new FieldMetadata("FA00100", "STRUCTUREID", "Structure ID", FieldType.Text, false),
                new FieldMetadata("FA00100", "CUSTODIAN", "Custodian", FieldType.Text, false),
                new FieldMetadata("FA00100", "MFGRNAME", "Manufacturer name", FieldType.Text, false),
                new FieldMetadata("FA00100", "SERLNMBR", "Serial number", FieldType.Text, false),
                new FieldMetadata("FA00100", "MODELNUMBER", "Model number", FieldType.Text, false),
                new FieldMetadata("FA00100", "WARRENTYDATE", "Warranty date", FieldType.Date, false),
                new FieldMetadata("FA00100", "LASTMAINTDATE", "Last maintenance date", FieldType.Date, false),
                new FieldMetadata("FA00100", "ASSETCURRMAINT", "Current maintenance amount", FieldType.DollarAmount, false),
                new FieldMetadata("FA00100", "ASSETYTDMAINT", "Year to date maintenance amount", FieldType.DollarAmount, false),
                new FieldMetadata("FA00100", "ASSETLTDMAINT", "Life to date maintenance amount", FieldType.DollarAmount, false),
                new FieldMetadata("FA00100", "DATEADDED", "Date added", FieldType.Date, false),
                new FieldMetadata("FA00100", "DELETEDATE", "Delete date", FieldType.Date, false),
                new FieldMetadata("FA00100", "LASTPURCHLINESEQ", "Last purchase line sequence", FieldType.Number, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("FA00100", "LASTMNTDDATE", "Last maintained date", FieldType.Date, false),
                new FieldMetadata("FA00100", "LASTMNTDTIME", "Last maintained time", FieldType.Time, false),
                new FieldMetadata("FA00100", "LASTMNTDUSERID", "Last maintained user ID", FieldType.Text, false),
                new FieldMetadata("FA00100", "ASSETINDEX", "Asset index", FieldType.Number, 1, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("FA00100", "NOTEINDX", "Note index", FieldType.LongNumber, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("", "Note", FieldType.Script, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = FA00100.NOTEINDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },
                new FieldMetadata("FA00400", "ASSETINDEX", "Asset index (account)", FieldType.Number, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("", "Depreciation expense account number (account)", FieldType.Text, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = FA00400.DEPREXPACCTINDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },
                new FieldMetadata("", "Depreciation reserve account number (account)", FieldType.Text, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = FA00400.DEPRRESVACCTINDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },
                new FieldMetadata("", "Prior year depreciation account number (account)", FieldType.Text, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = FA00400.PRIORYRDEPRACCTINDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },
                new FieldMetadata("", "Asset cost account number (account)", FieldType.Text, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = FA00400.ASSETCOSTACCTINDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },
                new FieldMetadata("", "Proceeds account number (account)", FieldType.Text, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = FA00400.PROCEEDSACCTINDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },
                new FieldMetadata("", "Rec G/L account number (account)", FieldType.Text, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = FA00400.RECGAINLOSSACCTINDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },
                new FieldMetadata("", "Non rec G/L account number (account)", FieldType.Text, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = FA00400.NONRECGAINLOSSACCTINDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },
                new FieldMetadata("", "Clearing account number (account)", FieldType.Text, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = FA00400.CLEARINGACCTINDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },
                new FieldMetadata("FA00400", "NOTEINDX", "Note index (account)", FieldType.LongNumber, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("", "Note (account)", FieldType.Script, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = FA00400.NOTEINDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },
                new FieldMetadata("FA00400", "LASTMNTDDATE", "Last maintained date (account)", FieldType.Date, false),
                new FieldMetadata("FA00400", "LASTMNTDTIME", "Last maintained time (account)", FieldType.Time, false),
                new FieldMetadata("FA00400", "LASTMNTDUSERID", "Last maintained user ID (account)", FieldType.Text, false),
                new FieldMetadata("FA00600", "ASSETINDEX", "Asset index (insurance)", FieldType.Number, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("FA41200", "INSCLASSID", "Insurance class ID (insurance)", FieldType.Text, false),
                new FieldMetadata("FA00600", "INSCLASSINDX", "Insurance class index (insurance)", FieldType.Number, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("FA00600", "INSURANCEYEAR", "Insurance year (insurance)", FieldType.Number, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("FA00600", "INSURANCEVALUE", "Insurance value (insurance)", FieldType.DollarAmount, false),
                new FieldMetadata("FA00600", "REPLACEMENTCOST", "Replacement cost (insurance)", FieldType.DollarAmount, false),
                new FieldMetadata("FA00600", "REPROCOST", "Reproduction cost (insurance)", FieldType.DollarAmount, false),
                new FieldMetadata("FA00600", "DEPRREPROCOST", "Depreciated reproduction cost (insurance)", FieldType.DollarAmount, false),
                new FieldMetadata("FA00600", "EXCLUSIONAMT", "Exclusion amount (insurance)", FieldType.DollarAmount, false),
                new FieldMetadata("FA00600", "EXCLUSIONTYPE", "Exclusion type (insurance)", FieldType.Text, false),
                new FieldMetadata("FA00600", "NOTEINDX", "Note index (insurance)", FieldType.LongNumber, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("", "Note (insurance)", FieldType.Script, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = FA00600.NOTEINDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },
                new FieldMetadata("FA00600", "LASTMNTDDATE", "Last maintained date (insurance)", FieldType.Date, false),
                new FieldMetadata("FA00600", "LASTMNTDTIME", "Last maintained time (insurance)", FieldType.Time, false),
                new FieldMetadata("FA00600", "LASTMNTDUSERID", "Last maintained user ID (insurance)", FieldType.Text, false),
                new FieldMetadata("FA00500", "ASSETINDEX", "Asset index (lease)", FieldType.Number, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("FA41600", "LEASECOMPID", "Lease company ID (lease)", FieldType.Text, false),
                new FieldMetadata("FA00500", "LEASECOMPINDX", "Lease company index (lease)", FieldType.Number, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("FA00500", "LEASECONTRACTID", "Lease contract ID (lease)", FieldType.Text, false),
                new FieldMetadata("FA00500", "LEASEPAYMENT", "Lease payment (lease)", FieldType.DollarAmount, false),
                new FieldMetadata("FA00500", "LEASEINTRATE", "Lease interest rate (lease)", FieldType.Number, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("FA00500", "LEASEENDDATE", "Lease end date (lease)", FieldType.Date, false),
                new FieldMetadata("FA00500", "NOTEINDX", "Note index (lease)", FieldType.LongNumber, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("", "Note (lease)", FieldType.Script, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = FA00500.NOTEINDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },
                new FieldMetadata("FA00500", "LASTMNTDDATE", "Last maintained date (lease)", FieldType.Date, false),
                new FieldMetadata("FA00500", "LASTMNTDTIME", "Last maintained time (lease)", FieldType.Time, false),
                new FieldMetadata("FA00500", "LASTMNTDUSERID", "Last maintained user ID (lease)", FieldType.Text, false),
                new FieldMetadata("FA19900", "ASSETINDEX", "Asset index (user data)", FieldType.Number, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("FA19900", "USRFIELD1", "User field 1 (user data)", FieldType.Text, false),
                new FieldMetadata("FA19900", "USRFIELD2", "User field 2 (user data)", FieldType.Text, false),
                new FieldMetadata("FA19900", "USRFIELD3", "User field 3 (user data)", FieldType.Text, false),
                new FieldMetadata("FA19900", "USRFIELD4", "User field 4 (user data)", FieldType.Text, false),
                new FieldMetadata("FA19900", "USRFIELD5", "User field 5 (user data)", FieldType.Text, false),
                new FieldMetadata("FA19900", "USRFIELD6", "User field 6 (user data)", FieldType.Text, false),
                new FieldMetadata("FA19900", "USRFIELD7", "User field 7 (user data)", FieldType.Text, false),
                new FieldMetadata("FA19900", "USRFIELD8", "User field 8 (user data)", FieldType.Text, false),
                new FieldMetadata("FA19900", "USRFIELD9", "User field 9 (user data)", FieldType.Text, false),
                new FieldMetadata("FA19900", "USRFIELD10", "User field 10 (user data)", FieldType.Text, false),
                new FieldMetadata("FA19900", "USRFIELD11", "User field 11 (user data)", FieldType.DollarAmount, false),
                new FieldMetadata("FA19900", "USRFIELD12", "User field 12 (user data)", FieldType.DollarAmount, false),
                new FieldMetadata("FA19900", "USRFIELD13", "User field 13 (user data)", FieldType.DollarAmount, false),
                new FieldMetadata("FA19900", "USRFIELD14", "User field 14 (user data)", FieldType.DollarAmount, false),
                new FieldMetadata("FA19900", "USRFIELD15", "User field 15 (user data)", FieldType.DollarAmount, false),
                new FieldMetadata("FA19900", "NOTEINDX", "Note index (user data)", FieldType.LongNumber, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("", "Note (user data)", FieldType.Script, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = FA19900.NOTEINDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },
                new FieldMetadata("FA19900", "LASTMNTDDATE", "Last maintained date (user data)", FieldType.Date, false),
                new FieldMetadata("FA19900", "LASTMNTDTIME", "Last maintained time (user data)", FieldType.Time, false),
                new FieldMetadata("FA19900", "LASTMNTDUSERID", "Last maintained user ID (user data)", FieldType.Text, false),
                new FieldMetadata("FA00100", "ASSETTYPE", "Asset type", FieldType.Picklist, false) { ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "New"), new FieldListItemMetadata(2, "Used"), new FieldListItemMetadata(3, "Leased")
                }},
                new FieldMetadata("FA00100", "ASSETSTATUS", "Asset status", FieldType.Picklist, false) { ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Active"), new FieldListItemMetadata(2, "Deleted"), new FieldListItemMetadata(3, "Partial open"), new FieldListItemMetadata(4, "Retired")
                }},
                new FieldMetadata("FA00100", "PROPTYPE", "Property type", FieldType.Picklist, false) { ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Personal"), new FieldListItemMetadata(2, "Personal, listed"), new FieldListItemMetadata(3, "Real"), new FieldListItemMetadata(4, "Real, listed"), new FieldListItemMetadata(5, "Real, conservation"), new FieldListItemMetadata(6, "Real, energy"), new FieldListItemMetadata(7, "Real, farms"), new FieldListItemMetadata(8, "Real, low income housing"), new FieldListItemMetadata(9, "Amortizable")
                }},
                new FieldMetadata("FA00500", "LEASETYPE", "Lease type (lease)", FieldType.Picklist, false) { ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Capital"), new FieldListItemMetadata(2, "Operating")
                }}
            };
            DatabaseHelper.TableExists(db, "AAG00100");
            // Wraps the list in the response object. The list is built fresh on each call, so the
            // caller owns it.
            return new FieldMetadataResponse { Fields = fields };
        }

        /// <summary>
        /// Returns the forms offered for the asset data. Right now it returns only the note editor,
        /// built by ModuleHelper.GetEditNoteForm.
        /// </summary>
        public static List<FormMetadata> GetForms()
        {
            // A new list is built on each call, so adding a form here changes only the returned
            // list and never any shared state.
            List<FormMetadata> forms = new List<FormMetadata>();
            // Passes the form title followed by two identifier strings, both prefixed "fa-asset".
            // The helper decides what those identifiers do.
            forms.Add(ModuleHelper.GetEditNoteForm("Edit asset note", "fa-asset", "fa-asset-note"));
            // Always returns exactly one form.
            return forms;
        }
    }
}
