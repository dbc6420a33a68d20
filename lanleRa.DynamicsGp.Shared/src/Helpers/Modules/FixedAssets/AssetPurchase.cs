/*
 * Describes the fixed-asset purchase entity to a shared metadata layer through three static
 * methods that keep no state and build new objects on each call. One method maps numeric field
 * identifiers to table and column pairs, one lists the two tables the entity reads, and one builds
 * the full field catalogue with captions, types, precision and list labels. None of the three uses
 * a database connection. GetFieldName and GetFields use the same two table names that GetTables
 * returns. The Note script names FA00100 directly, so it relies on that table being part of the
 * query that GetTables describes.
 */
using System.Collections.Generic;
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Enums;
using System;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.FixedAssets
{
    /// <summary>
    /// Reached through FixedAssets under the entity key "fa-purchase".
    /// </summary>
    public static class AssetPurchase
    {
        /// <summary>
        /// Translates a numeric field identifier into a (table, column) pair. Numbers 2 through 59
        /// resolve to FA00100 columns and 100 through 124 resolve to FA01400 columns. The same
        /// column name can appear under both tables, so callers need the table half as well: for
        /// example 7 yields ("FA00100", "Acquisition_Cost") while 103 yields ("FA01400",
        /// "Acquisition_Cost").
        /// </summary>
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            // The numbering has gaps: 0, 1, 11, 13, 24 to 32, 36, 40, 41, 46 to 58 and 60 to 99.
            // Any of those, any negative number and anything above 124 falls to the discard arm
            // and returns null, so callers must null-check before reading Item1 or Item2.
            return fieldNumber switch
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
                12 => new Tuple<string, string>("FA00100", "Master_Asset_ID"),
                14 => new Tuple<string, string>("FA00100", "Physical_Location_ID"),
                15 => new Tuple<string, string>("FA00100", "LOCATNID"),
                16 => new Tuple<string, string>("FA00100", "Asset_Label"),
                17 => new Tuple<string, string>("FA00100", "PIN"),
                18 => new Tuple<string, string>("FA00100", "Verified_Date"),
                19 => new Tuple<string, string>("FA00100", "STRUCTUREID"),
                20 => new Tuple<string, string>("FA00100", "CUSTODIAN"),
                21 => new Tuple<string, string>("FA00100", "MFGRNAME"),
                22 => new Tuple<string, string>("FA00100", "LASTMAINTDATE"),
                23 => new Tuple<string, string>("FA00100", "DATEADDED"),
                33 => new Tuple<string, string>("FA00100", "ASSETTYPE"),
                34 => new Tuple<string, string>("FA00100", "ASSETSTATUS"),
                35 => new Tuple<string, string>("FA00100", "PROPTYPE"),
                37 => new Tuple<string, string>("FA00100", "ASSETCURRMAINT"),
                38 => new Tuple<string, string>("FA00100", "ASSETYTDMAINT"),
                39 => new Tuple<string, string>("FA00100", "ASSETLTDMAINT"),
                42 => new Tuple<string, string>("FA00100", "SERLNMBR"),
                43 => new Tuple<string, string>("FA00100", "MODELNUMBER"),
                44 => new Tuple<string, string>("FA00100", "WARRENTYDATE"),
                45 => new Tuple<string, string>("FA00100", "NOTEINDX"),
                59 => new Tuple<string, string>("FA00100", "LASTPURCHLINESEQ"),
                100 => new Tuple<string, string>("FA01400", "ASSETINDEX"),
                101 => new Tuple<string, string>("FA01400", "PURCHLINESEQ"),
                102 => new Tuple<string, string>("FA01400", "PURCHDESC"),
                103 => new Tuple<string, string>("FA01400", "Acquisition_Cost"),
                104 => new Tuple<string, string>("FA01400", "Orig_Acquisition_Cost"),
                105 => new Tuple<string, string>("FA01400", "VENDORID"),
                106 => new Tuple<string, string>("FA01400", "DOCNUMBR"),
                107 => new Tuple<string, string>("FA01400", "DOCDATE"),
                108 => new Tuple<string, string>("FA01400", "TRXSORCE"),
                109 => new Tuple<string, string>("FA01400", "ORCTRNUM"),
                110 => new Tuple<string, string>("FA01400", "PORDNMBR"),
                111 => new Tuple<string, string>("FA01400", "FA_AP_Post_Index"),
                112 => new Tuple<string, string>("FA01400", "CURNCYID"),
                113 => new Tuple<string, string>("FA01400", "CURRNIDX"),
                114 => new Tuple<string, string>("FA01400", "EXCHDATE"),
                115 => new Tuple<string, string>("FA01400", "XCHGRATE"),
                116 => new Tuple<string, string>("FA01400", "TIME1"),
                117 => new Tuple<string, string>("FA01400", "EXGTBLID"),
                118 => new Tuple<string, string>("FA01400", "RATETPID"),
                119 => new Tuple<string, string>("FA01400", "RTCLCMTD"),
                120 => new Tuple<string, string>("FA01400", "DENXRATE"),
                121 => new Tuple<string, string>("FA01400", "MCTRXSTT"),
                122 => new Tuple<string, string>("FA01400", "LASTMNTDDATE"),
                123 => new Tuple<string, string>("FA01400", "LASTMNTDTIME"),
                124 => new Tuple<string, string>("FA01400", "LASTMNTDUSERID"),

                _ => null,
            };
        }

        /// <summary>
        /// Returns two entries in a fixed order, with FA01400 first and FA00100 second; the second
        /// entry refers back to the first.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            List<TableMetadata> tables = new List<TableMetadata>();

            // FA01400 is given without join arguments, and the next entry names it as the table it
            // links to.
            tables.Add(new TableMetadata("FA01400"));
            // FA00100 is linked to FA01400 with an inner join kind on the column pair ASSETINDEX
            // and ASSETINDEX. Under inner-join rules, rows without a matching ASSETINDEX on both
            // sides are left out of the results.
            tables.Add(new TableMetadata("FA00100", "FA01400", JoinMethod.Inner, new string[] { "ASSETINDEX", "ASSETINDEX" }));

            return tables;
        }

        /// <summary>
        /// Builds the field catalogue without any database access. Each entry carries the owning
        /// table, the column, a caption and an optional type. Entries are appended in the order
        /// written, which is the order of the returned Fields list.
        /// </summary>
        public static FieldMetadataResponse GetFields()
        {
            List<FieldMetadata> fields = new List<FieldMetadata>();

            // Only the first six entries pass a trailing true. NOTEINDX, XCHGRATE and the Note
            // script pass false explicitly, and ASSETINDEX passes 1 through another overload.
            fields.Add(new FieldMetadata("FA00100", "ASSETID", "Asset ID", FieldType.String, true));
            // SummaryMethod is a string here, filled with the enum member's name via Enum.GetName,
            // which yields "None". The same pattern recurs below for the quantity, sequence,
            // index, currency index and rate fields.
            fields.Add(new FieldMetadata("FA00100", "ASSETIDSUF", "Suffix", FieldType.LargeNumber, true) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) });
            fields.Add(new FieldMetadata("FA01400", "PURCHDESC", "Description", FieldType.String, true));
            fields.Add(new FieldMetadata("FA01400", "DOCDATE", "Date", FieldType.Date, true));
            // Acquisition_Cost exists in both tables. This entry uses the FA01400 column, while a
            // later FA00100 entry gives its own column the caption "Acquisition cost (general)" so
            // the two stay distinguishable.
            fields.Add(new FieldMetadata("FA01400", "Acquisition_Cost", "Acquisition cost", FieldType.Money, true));
            fields.Add(new FieldMetadata("FA01400", "VENDORID", "Vendor ID", FieldType.String, true));
            fields.Add(new FieldMetadata("FA00100", "ASSETDESC", "Asset description"));
            fields.Add(new FieldMetadata("FA00100", "ASSETCLASSID", "Asset class ID"));
            fields.Add(new FieldMetadata("FA00100", "STRUCTUREID", "Structure ID"));
            fields.Add(new FieldMetadata("FA00100", "LOCATNID", "Location ID"));
            fields.Add(new FieldMetadata("FA00100", "Physical_Location_ID", "Physical location ID"));
            fields.Add(new FieldMetadata("FA00100", "Master_Asset_ID", "Master asset ID"));
            fields.Add(new FieldMetadata("FA00100", "ACQDATE", "Acquisition date", FieldType.Date));
            fields.Add(new FieldMetadata("FA00100", "Acquisition_Cost", "Acquisition cost (general)", FieldType.Money));
            fields.Add(new FieldMetadata("FA00100", "Asset_Label", "Asset label"));
            fields.Add(new FieldMetadata("FA00100", "ASSETQTY", "Asset quantity", FieldType.LargeNumber) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) });
            fields.Add(new FieldMetadata("FA00100", "EXTASSETDESC", "Extended description"));
            fields.Add(new FieldMetadata("FA00100", "SHRTNAME", "Short name"));
            fields.Add(new FieldMetadata("FA00100", "PIN", "PIN"));
            fields.Add(new FieldMetadata("FA00100", "Verified_Date", "Verified date", FieldType.Date));
            fields.Add(new FieldMetadata("FA00100", "CUSTODIAN", "Custodian"));
            fields.Add(new FieldMetadata("FA00100", "MFGRNAME", "Manufacturer name"));
            fields.Add(new FieldMetadata("FA00100", "SERLNMBR", "Serial number"));
            fields.Add(new FieldMetadata("FA00100", "MODELNUMBER", "Model number"));
            fields.Add(new FieldMetadata("FA00100", "WARRENTYDATE", "Warranty date", FieldType.Date));
            fields.Add(new FieldMetadata("FA00100", "LASTMAINTDATE", "Last maintenance date", FieldType.Date));
            fields.Add(new FieldMetadata("FA00100", "ASSETCURRMAINT", "Current maintenance amount", FieldType.Money));
            fields.Add(new FieldMetadata("FA00100", "ASSETYTDMAINT", "Year to date maintenance amount", FieldType.Money));
            fields.Add(new FieldMetadata("FA00100", "ASSETLTDMAINT", "Life maintenance amount", FieldType.Money));
            fields.Add(new FieldMetadata("FA00100", "DATEADDED", "Date added", FieldType.Date));
            fields.Add(new FieldMetadata("FA00100", "LASTPURCHLINESEQ", "Last purchase line sequence", FieldType.LargeNumber) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) });
            // NOTEINDX is typed Quantity with DecimalPlaces 0, so the index shows as a whole
            // number. Its value is also what the correlated lookup in the next entry matches on.
            fields.Add(new FieldMetadata("FA00100", "NOTEINDX", "Note index", FieldType.Quantity, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) });
            // Computed field: the T-SQL script takes at most one TXTFIELD row from SY03900 whose
            // NOTEINDX equals FA00100.NOTEINDX. isnull turns a missing note into an empty string
            // instead of NULL. Because the script names FA00100 literally, it only resolves when
            // that table appears in the query under that exact name.
            fields.Add(new FieldMetadata("", "Note", FieldType.Script, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = FA00100.NOTEINDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.TSQL) });
            fields.Add(new FieldMetadata("FA01400", "Orig_Acquisition_Cost", "Originating acquisition cost", FieldType.Money));
            fields.Add(new FieldMetadata("FA01400", "CURNCYID", "Currency ID"));
            fields.Add(new FieldMetadata("FA01400", "CURRNIDX", "Currency index", FieldType.LargeNumber) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) });
            // The exchange rate keeps five decimal places, so a rate such as 1.23456 is shown with
            // all its digits. DENXRATE below uses the same precision but with the Quantity type.
            fields.Add(new FieldMetadata("FA01400", "XCHGRATE", "Exchange rate", FieldType.Money, false) { DecimalPlaces = 5, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) });
            fields.Add(new FieldMetadata("FA01400", "EXCHDATE", "Exchange date", FieldType.Date));
            fields.Add(new FieldMetadata("FA01400", "TIME1", "Exchange time", FieldType.Time));
            fields.Add(new FieldMetadata("FA01400", "EXGTBLID", "Exchange table ID"));
            fields.Add(new FieldMetadata("FA01400", "RATETPID", "Rate type ID"));
            // List fields map stored integers to display labels; for example, a stored RTCLCMTD of
            // 2 shows as "Divide". Value 0 is listed with an empty label here and in MCTRXSTT.
            // ASSETTYPE, ASSETSTATUS and PROPTYPE start at 1, so a stored 0 in those has no listed
            // label.
            fields.Add(new FieldMetadata("FA01400", "RTCLCMTD", "Rate calculation method", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata(0, ""),
                    new FieldListItemMetadata(1, "Multiply"),
                    new FieldListItemMetadata(2, "Divide"),
                }
            });
            fields.Add(new FieldMetadata("FA01400", "DENXRATE", "Denomination exchange rate", FieldType.Quantity) { DecimalPlaces = 5, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) });
            // Ten states numbered 0 through 9; a stored value outside that range has no matching
            // label.
            fields.Add(new FieldMetadata("FA01400", "MCTRXSTT", "Multicurrency transaction state", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>()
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
                    new FieldListItemMetadata(9, "Euro to non-denomination"),
                }
            });
            fields.Add(new FieldMetadata("FA01400", "TRXSORCE", "Transaction source"));
            fields.Add(new FieldMetadata("FA01400", "DOCNUMBR", "Document number"));
            fields.Add(new FieldMetadata("FA01400", "ORCTRNUM", "Voucher/receipt number"));
            fields.Add(new FieldMetadata("FA01400", "PORDNMBR", "Purchase order number"));
            fields.Add(new FieldMetadata("FA01400", "LASTMNTDDATE", "Last maintained date", FieldType.Date));
            fields.Add(new FieldMetadata("FA01400", "LASTMNTDTIME", "Last maintained time", FieldType.Time));
            fields.Add(new FieldMetadata("FA01400", "LASTMNTDUSERID", "Last maintained user ID"));
            fields.Add(new FieldMetadata("FA01400", "PURCHLINESEQ", "Purchase line sequence", FieldType.LargeNumber) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) });
            // ASSETINDEX, the column GetTables links the two tables on, is exposed only from the
            // FA01400 side. This entry uses an overload that takes 1 instead of a boolean.
            fields.Add(new FieldMetadata("FA01400", "ASSETINDEX", "Asset index", FieldType.LargeNumber, 1) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) });
            fields.Add(new FieldMetadata("FA01400", "FA_AP_Post_Index", "AP post index", FieldType.LargeNumber) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) });
            // Stored values 1 to 3 carry labels, so for example a stored 3 shows as "Leased".
            fields.Add(new FieldMetadata("FA00100", "ASSETTYPE", "Asset type", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata(1, "New"),
                    new FieldListItemMetadata(2, "Used"),
                    new FieldListItemMetadata(3, "Leased"),
                }
            });
            fields.Add(new FieldMetadata("FA00100", "ASSETSTATUS", "Asset status", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata(1, "Active"),
                    new FieldListItemMetadata(2, "Deleted"),
                    new FieldListItemMetadata(3, "Partial open"),
                    new FieldListItemMetadata(4, "Retired"),
                }
            });
            // Nine property types numbered 1 through 9; for example, a stored 9 shows as
            // "Amortizable".
            fields.Add(new FieldMetadata("FA00100", "PROPTYPE", "Property type", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata(1, "Personal"),
                    new FieldListItemMetadata(2, "Personal, listed"),
                    new FieldListItemMetadata(3, "Real"),
                    new FieldListItemMetadata(4, "Real, listed"),
                    new FieldListItemMetadata(5, "Real, conservation"),
                    new FieldListItemMetadata(6, "Real, energy"),
                    new FieldListItemMetadata(7, "Real, farms"),
                    new FieldListItemMetadata(8, "Real, low income housing"),
                    new FieldListItemMetadata(9, "Amortizable"),
                }
            });

            // Each call builds a new list and a new response, so nothing is shared between calls.
            FieldMetadataResponse resp = new FieldMetadataResponse();
            resp.Fields = fields;
            return resp;
        }
    }
}
