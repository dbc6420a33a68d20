/*
 * Maps an integer field number to a pair of strings through one static method. The pair's first
 * item is a short source name such as PM00200, svPOPLine or POP10500, and its second item is a
 * column name within that source. When the first item is empty, the second item is a plain-English
 * phrase rather than a column identifier, and three numbers map to two empty strings. A number
 * with no case gets null. The class has no fields or shared state, so calls are independent and
 * can be made in any order and from any thread.
 */
using System;
using System.Linq;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Purchasing
{
    public static partial class PurchaseOrderLine
    {

        /// <summary>
        /// Looks up fieldNumber in a single switch and returns a newly built Tuple on every hit, so
        /// two calls with the same number give different objects. Tuple&lt;string, string&gt;
        /// compares by value through Equals, so compare results with Equals or by item, not by
        /// reference. Item1 is the source name or an empty string, Item2 the column name or a
        /// description, and neither is ever null in a returned pair. A miss returns null, so
        /// callers must check for null before reading Item1 or Item2. Example: GetFieldName(22911)
        /// returns ("RM00101", "ADDRESS1").
        /// </summary>
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            // The cases are listed roughly in alphabetical order of the column name or
            // description, not in numeric order, so neighbouring cases often have unrelated
            // numbers. The order has no effect on the result, because each label is a distinct
            // constant and a switch jumps straight to the matching one. C# rejects duplicate case
            // labels at compile time, so a number can only ever map to one pair. To add a mapping,
            // first search for the number; reusing one will not build.
            switch (fieldNumber)
            {
                // The three TEN99 columns come from a run of numbers, 24213 to 24215, but they are
                // listed by column name. So 24214 gives TEN99ALIF, 24215 gives TEN99ALYR, and
                // 24213 gives TEN99AYTD. The suffix cannot be worked out from the number's
                // position in the run.
                case 24214:
                    return new Tuple<string, string>("PM00201", "TEN99ALIF");
                case 24215:
                    return new Tuple<string, string>("PM00201", "TEN99ALYR");
                case 24213:
                    return new Tuple<string, string>("PM00201", "TEN99AYTD");
                // A single-source entry. TEN99TYPE appears under PM00200 only, while the
                // neighbouring TEN99 amounts above appear under PM00201, so the source cannot be
                // inferred from a shared column prefix.
                case 23030:
                    return new Tuple<string, string>("PM00200", "TEN99TYPE");
                // ABCCODE is one of many IV00101 columns. That source name is returned exactly as
                // written, with no prefix or schema qualifier added.
                case 23153:
                    return new Tuple<string, string>("IV00101", "ABCCODE");
                case 23023:
                    return new Tuple<string, string>("PM00200", "ACNMVNDR");
                // This is the first entry with an empty Item1. In entries like this, Item2 is a
                // sentence with spaces rather than a column identifier. A caller that builds a
                // column reference from the pair has to check for an empty Item1 before using
                // Item2; otherwise it would treat "Accrued purchases account number" as a column
                // name.
                case 23074:
                    return new Tuple<string, string>("", "Accrued purchases account number");
                // ADDRESS1 appears under four sources, svPOPLine, RM00101, svPopHeader and
                // PM00200, each with its own number (22832, 22911, 23010 and 26378). The column
                // name alone does not identify the source; only the number does. The same four-way
                // split repeats for ADDRESS2 and ADDRESS3 below.
                case 22832:
                    return new Tuple<string, string>("svPOPLine", "ADDRESS1");
                case 22911:
                    return new Tuple<string, string>("RM00101", "ADDRESS1");
                case 23010:
                    return new Tuple<string, string>("svPopHeader", "ADDRESS1");
                case 26378:
                    return new Tuple<string, string>("PM00200", "ADDRESS1");
                // ADDRESS2 uses the same four sources as ADDRESS1. Each number is exactly one more
                // than its ADDRESS1 counterpart: 22833, 22912, 23011 and 26379.
                case 22833:
                    return new Tuple<string, string>("svPOPLine", "ADDRESS2");
                case 22912:
                    return new Tuple<string, string>("RM00101", "ADDRESS2");
                case 23011:
                    return new Tuple<string, string>("svPopHeader", "ADDRESS2");
                case 26379:
                    return new Tuple<string, string>("PM00200", "ADDRESS2");
                // ADDRESS3 continues the pattern one step further, with 22834, 22913, 23012 and
                // 26380 for the same four sources in the same order.
                case 22834:
                    return new Tuple<string, string>("svPOPLine", "ADDRESS3");
                case 22913:
                    return new Tuple<string, string>("RM00101", "ADDRESS3");
                case 23012:
                    return new Tuple<string, string>("svPopHeader", "ADDRESS3");
                case 26380:
                    return new Tuple<string, string>("PM00200", "ADDRESS3");
                // ADRSCODE has two entries, svPOPLine for 22907 and RM00101 for 26375. ADDRSOURCE,
                // just below, is a different column name and appears under svPOPLine only.
                case 22907:
                    return new Tuple<string, string>("svPOPLine", "ADRSCODE");
                case 26375:
                    return new Tuple<string, string>("RM00101", "ADRSCODE");
                case 26389:
                    return new Tuple<string, string>("svPOPLine", "ADDRSOURCE");
                // The seven AGPERAMT columns of RM00103 use the consecutive numbers 23903 to
                // 23909. The suffix equals the number minus 23902; for example, 23905 - 23902 = 3
                // gives AGPERAMT_3. Any new entry in this run has to keep that offset if callers
                // rely on it.
                case 23903:
                    return new Tuple<string, string>("RM00103", "AGPERAMT_1");
                case 23904:
                    return new Tuple<string, string>("RM00103", "AGPERAMT_2");
                case 23905:
                    return new Tuple<string, string>("RM00103", "AGPERAMT_3");
                case 23906:
                    return new Tuple<string, string>("RM00103", "AGPERAMT_4");
                case 23907:
                    return new Tuple<string, string>("RM00103", "AGPERAMT_5");
                case 23908:
                    return new Tuple<string, string>("RM00103", "AGPERAMT_6");
                case 23909:
                    return new Tuple<string, string>("RM00103", "AGPERAMT_7");
                // ALWBKORD, ALTITEM1 and ALTITEM2 all map to IV00101. ALLOWSOCMTS, which sits
                // between them in the listing, maps to svPopHeader, because the listing follows
                // the column name, not the source.
                case 23136:
                    return new Tuple<string, string>("IV00101", "ALWBKORD");
                case 22886:
                    return new Tuple<string, string>("svPopHeader", "ALLOWSOCMTS");
                case 23140:
                    return new Tuple<string, string>("IV00101", "ALTITEM1");
                case 23141:
                    return new Tuple<string, string>("IV00101", "ALTITEM2");
                // The AMBLD and AMTPD groups of PM00201 each take three consecutive numbers.
                // Within each group the YTD column has the lowest number, LIF the middle and LYR
                // the highest: 24207, 24208 and 24209 for AMBLD, and 24210, 24211 and 24212 for
                // AMTPD.
                case 24208:
                    return new Tuple<string, string>("PM00201", "AMBLDLIF");
                case 24209:
                    return new Tuple<string, string>("PM00201", "AMBLDLYR");
                case 24207:
                    return new Tuple<string, string>("PM00201", "AMBLDTYD");
                case 24211:
                    return new Tuple<string, string>("PM00201", "AMTPDLIF");
                case 24212:
                    return new Tuple<string, string>("PM00201", "AMTPDLYR");
                case 24210:
                    return new Tuple<string, string>("PM00201", "AMTPDYTD");
                // This is a description-only entry with an empty source, like 23074 above. Item2
                // names an account in words, so it cannot be used as a column name.
                case 23128:
                    return new Tuple<string, string>("", "Assembly variance account number from item master");
                // AVDTPLIF is returned for two numbers with different sources: 23920 gives PM00201
                // and 24252 gives RM00103.
                case 23920:
                    return new Tuple<string, string>("PM00201", "AVDTPLIF");
                case 24252:
                    return new Tuple<string, string>("RM00103", "AVDTPLIF");
                // AVDTPLYR has a single entry, 23919, which maps to RM00103. No other case in the
                // switch returns that column name.
                case 23919:
                    return new Tuple<string, string>("RM00103", "AVDTPLYR");
                // AVGDTPYR mirrors the AVDTPLIF pair above: 23921 maps to PM00201 and 24251 maps
                // to RM00103.
                case 23921:
                    return new Tuple<string, string>("PM00201", "AVGDTPYR");
                case 24251:
                    return new Tuple<string, string>("RM00103", "AVGDTPYR");
                // The RM00101 bank and balance entries are listed by column name, so 22954
                // (BNKBRNCH) comes before 22953 (BANKNAME).
                case 22951:
                    return new Tuple<string, string>("RM00101", "BALNCTYP");
                case 22954:
                    return new Tuple<string, string>("RM00101", "BNKBRNCH");
                case 22953:
                    return new Tuple<string, string>("RM00101", "BANKNAME");
                // BSIVCTTL and BRKFLD1 both map to svPOPLine, but their numbers, 26366 and 26330,
                // are far apart.
                case 26366:
                    return new Tuple<string, string>("svPOPLine", "BSIVCTTL");
                case 26330:
                    return new Tuple<string, string>("svPOPLine", "BRKFLD1");
                case 22878:
                    return new Tuple<string, string>("svPopHeader", "BUYERID");
                case 22818:
                    return new Tuple<string, string>("svPopHeader", "CANCSUB");
                // Column names are returned with their exact mixed casing, here Capital_Item. Any
                // lookup that uses ordinal string comparison must match that casing exactly.
                case 26349:
                    return new Tuple<string, string>("POP10110", "Capital_Item");
                case 23057:
                    return new Tuple<string, string>("PM00200", "CRTCOMDT");
                case 23058:
                    return new Tuple<string, string>("PM00200", "CRTEXPDT");
                // Change_Order_Flag appears under two similar source names, POP10110 for 22990 and
                // POP10100 for 26359. The source names differ by a single character, so they are
                // worth checking carefully when copying an entry.
                case 22990:
                    return new Tuple<string, string>("POP10110", "Change_Order_Flag");
                case 26359:
                    return new Tuple<string, string>("POP10100", "Change_Order_Flag");
                // CHEKBKID maps to PM00200 for 22925 and to RM00101 for 23077.
                case 22925:
                    return new Tuple<string, string>("PM00200", "CHEKBKID");
                case 23077:
                    return new Tuple<string, string>("RM00101", "CHEKBKID");
                // CITY has the same four-source split as the address lines: svPOPLine, RM00101,
                // svPopHeader and PM00200, with 22835, 22915, 23013 and 26381.
                case 22835:
                    return new Tuple<string, string>("svPOPLine", "CITY");
                case 22915:
                    return new Tuple<string, string>("RM00101", "CITY");
                case 23013:
                    return new Tuple<string, string>("svPopHeader", "CITY");
                case 26381:
                    return new Tuple<string, string>("PM00200", "CITY");
                // COGS inflation and COGS monetary correction are description-only entries with
                // consecutive numbers, 23154 and 23155.
                case 23154:
                    return new Tuple<string, string>("", "COGS inflation account number");
                case 23155:
                    return new Tuple<string, string>("", "COGS monetary correction account number");
                // COMMNTID maps to svPOPLine for 22854 and svPopHeader for 26325, while COMMENT1
                // and COMMENT2 below are split between RM00101 and PM00200.
                case 22854:
                    return new Tuple<string, string>("svPOPLine", "COMMNTID");
                case 26325:
                    return new Tuple<string, string>("svPopHeader", "COMMNTID");
                case 22944:
                    return new Tuple<string, string>("RM00101", "COMMENT1");
                case 23039:
                    return new Tuple<string, string>("PM00200", "COMMENT1");
                case 22945:
                    return new Tuple<string, string>("RM00101", "COMMENT2");
                case 23040:
                    return new Tuple<string, string>("PM00200", "COMMENT2");
                // CMPANYID maps to svPopHeader only. CMPNYNAM, a different column, maps to
                // svPOPLine for 22830 and svPopHeader for 26376.
                case 22827:
                    return new Tuple<string, string>("svPopHeader", "CMPANYID");
                case 22830:
                    return new Tuple<string, string>("svPOPLine", "CMPNYNAM");
                case 26376:
                    return new Tuple<string, string>("svPopHeader", "CMPNYNAM");
                case 22805:
                    return new Tuple<string, string>("svPopHeader", "CONFIRM1");
                case 22831:
                    return new Tuple<string, string>("svPOPLine", "CONTACT");
                case 26377:
                    return new Tuple<string, string>("svPopHeader", "CONTACT");
                case 22904:
                    return new Tuple<string, string>("RM00101", "CNTCPRSN");
                case 22903:
                    return new Tuple<string, string>("RM00101", "CPRCSTNM");
                // CostCatID keeps its mixed casing. COSTCODE and COSTTYPE, also under svPOPLine,
                // use the consecutive numbers 26337 and 26338.
                case 26397:
                    return new Tuple<string, string>("svPOPLine", "CostCatID");
                case 26337:
                    return new Tuple<string, string>("svPOPLine", "COSTCODE");
                case 26338:
                    return new Tuple<string, string>("svPOPLine", "COSTTYPE");
                // COUNTRY repeats the four-source split used for the address columns, with 22838,
                // 22914, 23016 and 26384.
                case 22838:
                    return new Tuple<string, string>("svPOPLine", "COUNTRY");
                case 22914:
                    return new Tuple<string, string>("RM00101", "COUNTRY");
                case 23016:
                    return new Tuple<string, string>("svPopHeader", "COUNTRY");
                case 26384:
                    return new Tuple<string, string>("PM00200", "COUNTRY");
                // CREATDDT is returned for four sources: svPopHeader (22852), RM00101 (22977),
                // IV00101 (23079) and PM00200 (23150). MODIFDT, further down, uses the same four
                // sources.
                case 22852:
                    return new Tuple<string, string>("svPopHeader", "CREATDDT");
                case 22977:
                    return new Tuple<string, string>("RM00101", "CREATDDT");
                case 23079:
                    return new Tuple<string, string>("IV00101", "CREATDDT");
                case 23150:
                    return new Tuple<string, string>("PM00200", "CREATDDT");
                case 22971:
                    return new Tuple<string, string>("RM00101", "CCRDXPDT");
                case 22969:
                    return new Tuple<string, string>("RM00101", "CRCARDID");
                // The credit-limit columns are spread over two sources. CREDTLMT and CRLMTDLR map
                // to PM00200, while CRLMTAMT, CRLMTPER, CRLMTPAM and CRLMTTYP map to RM00101.
                case 23051:
                    return new Tuple<string, string>("PM00200", "CREDTLMT");
                case 22928:
                    return new Tuple<string, string>("RM00101", "CRLMTAMT");
                case 23043:
                    return new Tuple<string, string>("PM00200", "CRLMTDLR");
                case 22929:
                    return new Tuple<string, string>("RM00101", "CRLMTPER");
                case 22930:
                    return new Tuple<string, string>("RM00101", "CRLMTPAM");
                case 22927:
                    return new Tuple<string, string>("RM00101", "CRLMTTYP");
                // CURNCYID maps to four different sources, POP10110, RM00101, svPopHeader and
                // PM00200. Only the number decides which one is returned.
                case 22859:
                    return new Tuple<string, string>("POP10110", "CURNCYID");
                case 22931:
                    return new Tuple<string, string>("RM00101", "CURNCYID");
                case 23026:
                    return new Tuple<string, string>("svPopHeader", "CURNCYID");
                case 26339:
                    return new Tuple<string, string>("PM00200", "CURNCYID");
                // CURRNIDX has two entries, svPOPLine for 22860 and svPopHeader for 26340.
                case 22860:
                    return new Tuple<string, string>("svPOPLine", "CURRNIDX");
                case 26340:
                    return new Tuple<string, string>("svPopHeader", "CURRNIDX");
                case 24201:
                    return new Tuple<string, string>("PM00201", "CURRBLNC");
                case 23107:
                    return new Tuple<string, string>("IV00101", "CURRCOST");
                case 24248:
                    return new Tuple<string, string>("PM00201", "CURUNPBN");
                case 23902:
                    return new Tuple<string, string>("RM00103", "CUSTBLNC");
                case 22902:
                    return new Tuple<string, string>("RM00101", "CUSTCLAS");
                // "Customer discount" has an empty Item1, so it is a description, not a column
                // name.
                case 22933:
                    return new Tuple<string, string>("", "Customer discount");
                case 22901:
                    return new Tuple<string, string>("svPopHeader", "CUSTNMBR");
                case 22850:
                    return new Tuple<string, string>("RM00101", "CUSTNAME");
                case 24250:
                    return new Tuple<string, string>("PM00201", "DYCHTCLR");
                // These four cases alternate between description entries and entries with nothing
                // in them. 23111 and 23110 return descriptions, while 26327 and 26328 return a
                // pair of two empty strings.
                case 23111:
                    return new Tuple<string, string>("", "Decimal places currency");
                // This returns a non-null pair in which both items are empty. A caller has to
                // treat this as a known number with nothing to name, which is different from the
                // null returned for a number with no case. Checking for null alone would let it
                // through as a real mapping.
                case 26327:
                    return new Tuple<string, string>("", "");
                case 23110:
                    return new Tuple<string, string>("", "Decimal places QTYS");
                case 26328:
                    return new Tuple<string, string>("", "");
                case 23056:
                    return new Tuple<string, string>("PM00200", "DXVARNUM");
                case 22956:
                    return new Tuple<string, string>("RM00101", "DEFCACTY");
                // DENXRATE, XCHGRATE and RATECALC each come in a POP10110 and svPopHeader pair,
                // with the svPopHeader numbers in the 26341 to 26343 range.
                case 22867:
                    return new Tuple<string, string>("POP10110", "DENXRATE");
                case 26343:
                    return new Tuple<string, string>("svPopHeader", "DENXRATE");
                // DEPRECV is one of the RM00103 columns. As with the others, the number is the
                // only key; nothing here checks that the source and column exist.
                case 23974:
                    return new Tuple<string, string>("RM00103", "DEPRECV");
                case 22845:
                    return new Tuple<string, string>("svPopHeader", "DISAMTAV");
                case 24217:
                    return new Tuple<string, string>("PM00201", "DISAVLIF");
                case 24218:
                    return new Tuple<string, string>("PM00201", "DISAVLYR");
                case 24216:
                    return new Tuple<string, string>("PM00201", "DISAVYTD");
                // Discount dates and amounts are split between sources. DISCDATE and DSCDLRAM map
                // to svPopHeader, while the DIS*LIF, DIS*LYR and DIS*YTD trios map to PM00201.
                case 22847:
                    return new Tuple<string, string>("svPopHeader", "DISCDATE");
                case 22843:
                    return new Tuple<string, string>("svPopHeader", "DSCDLRAM");
                // DISGRPER maps to three sources, svPopHeader (22991), RM00101 (23084) and PM00200
                // (23981). DUEGRPER follows the same three-way pattern with 22992, 23086 and
                // 23983.
                case 22991:
                    return new Tuple<string, string>("svPopHeader", "DISGRPER");
                case 23084:
                    return new Tuple<string, string>("RM00101", "DISGRPER");
                case 23981:
                    return new Tuple<string, string>("PM00200", "DISGRPER");
                // In the DISLS trio the column names do not follow one exact pattern: 24223
                // returns DISLSTLF and 24224 returns DISLSLYR. The names are returned exactly as
                // written in each case.
                case 24223:
                    return new Tuple<string, string>("PM00201", "DISLSTLF");
                case 24224:
                    return new Tuple<string, string>("PM00201", "DISLSLYR");
                case 24222:
                    return new Tuple<string, string>("PM00201", "DISLSYTD");
                // This is a description-only entry, so Item2 is prose, not a column name.
                case 22844:
                    return new Tuple<string, string>("", "Discount percent amount");
                case 24220:
                    return new Tuple<string, string>("PM00201", "DISTKNLF");
                case 24221:
                    return new Tuple<string, string>("PM00201", "DISTKLYR");
                case 24219:
                    return new Tuple<string, string>("PM00201", "DISTKYTD");
                case 22806:
                    return new Tuple<string, string>("svPopHeader", "DOCDATE");
                // DOCFMTID maps to PM00200 for 23085 and RM00101 for 23982.
                case 23085:
                    return new Tuple<string, string>("PM00200", "DOCFMTID");
                case 23982:
                    return new Tuple<string, string>("RM00101", "DOCFMTID");
                // This column name has an underscore-separated prefix and is returned unchanged,
                // like the other mixed-case names.
                case 26353:
                    return new Tuple<string, string>("svPOPLine", "ASI_Document_Status");
                case 26326:
                    return new Tuple<string, string>("svPOPLine", "DOCTYPE");
                // Drop ship is one of several description-only entries whose text ends with "from
                // item master". The text is the only thing that tells these apart from the same
                // account phrase without that ending.
                case 23125:
                    return new Tuple<string, string>("", "Drop ship account number from item master");
                case 22848:
                    return new Tuple<string, string>("svPopHeader", "DUEDATE");
                case 22992:
                    return new Tuple<string, string>("svPopHeader", "DUEGRPER");
                case 23086:
                    return new Tuple<string, string>("RM00101", "DUEGRPER");
                case 23983:
                    return new Tuple<string, string>("PM00200", "DUEGRPER");
                case 22864:
                    return new Tuple<string, string>("svPopHeader", "EXCHDATE");
                // XCHGRATE maps to POP10110 for 22863 and svPopHeader for 26341. EXCHDATE and
                // EXGTBLID, nearby, map only to svPopHeader.
                case 22863:
                    return new Tuple<string, string>("POP10110", "XCHGRATE");
                case 26341:
                    return new Tuple<string, string>("svPopHeader", "XCHGRATE");
                case 22862:
                    return new Tuple<string, string>("svPopHeader", "EXGTBLID");
                case 23060:
                    return new Tuple<string, string>("PM00200", "XPDTOBLG");
                case 26319:
                    return new Tuple<string, string>("svPOPLine", "EXTDCOST");
                // The fax column has two spellings. FAX is used for svPOPLine, RM00101 and
                // svPopHeader, while PM00200 uses FAXNUMBR (23019). A caller therefore cannot
                // assume one column name across all sources.
                case 22841:
                    return new Tuple<string, string>("svPOPLine", "FAX");
                case 22920:
                    return new Tuple<string, string>("RM00101", "FAX");
                case 26388:
                    return new Tuple<string, string>("svPopHeader", "FAX");
                case 23019:
                    return new Tuple<string, string>("PM00200", "FAXNUMBR");
                // The finance-charge entries mix RM00101 setup columns, PM00201 LIF, LYR and YTD
                // totals, and RM00103 totals. 22939 is the description-only member of this group.
                case 22938:
                    return new Tuple<string, string>("RM00101", "FNCHATYP");
                case 22940:
                    return new Tuple<string, string>("RM00101", "FINCHDLR");
                case 23978:
                    return new Tuple<string, string>("RM00101", "FINCHID");
                case 24225:
                    return new Tuple<string, string>("PM00201", "FINCHLIF");
                case 24226:
                    return new Tuple<string, string>("PM00201", "FINCHLYR");
                case 22939:
                    return new Tuple<string, string>("", "Finance charge percent");
                case 24227:
                    return new Tuple<string, string>("PM00201", "FINCHYTD");
                case 23949:
                    return new Tuple<string, string>("RM00103", "FNCHCYTD");
                case 23950:
                    return new Tuple<string, string>("RM00103", "FNCHLYRC");
                case 22966:
                    return new Tuple<string, string>("RM00101", "FRSTINDT");
                // FSTPURDT maps to PM00201 and FSTRCPTDT maps to svPOPLine. The two names differ
                // by only a few letters, so the number is the reliable key.
                case 24247:
                    return new Tuple<string, string>("PM00201", "FSTPURDT");
                case 26373:
                    return new Tuple<string, string>("svPOPLine", "FSTRCPTDT");
                // FREEONBOARD maps to svPOPLine for 23083 and PM00200 for 26347.
                case 23083:
                    return new Tuple<string, string>("svPOPLine", "FREEONBOARD");
                case 26347:
                    return new Tuple<string, string>("PM00200", "FREEONBOARD");
                case 22820:
                    return new Tuple<string, string>("svPopHeader", "FRTAMNT");
                // GOVCRPID and GOVINDID each map to RM00101 and PM00200, using the paired numbers
                // 23087/23979 and 23088/23980.
                case 23087:
                    return new Tuple<string, string>("RM00101", "GOVCRPID");
                case 23979:
                    return new Tuple<string, string>("PM00200", "GOVCRPID");
                case 23088:
                    return new Tuple<string, string>("RM00101", "GOVINDID");
                case 23980:
                    return new Tuple<string, string>("PM00200", "GOVINDID");
                // The RM00103 high-balance entries are listed by column name, so their numbers
                // 23971, 23969 and 23970 are out of sequence in the listing. 24200 gives a PM00201
                // column with a different name.
                case 23971:
                    return new Tuple<string, string>("RM00103", "HIBALLTD");
                case 23969:
                    return new Tuple<string, string>("RM00103", "HIBALLYR");
                case 23970:
                    return new Tuple<string, string>("RM00103", "HIBALYTD");
                case 24200:
                    return new Tuple<string, string>("PM00201", "HIESTBAL");
                // HOLD maps to three sources, POP10100, RM00101 and PM00200. The POP10100 hold
                // details, HOLDREMOVEBY and HOLDREMOVEDATE, map only to POP10100.
                case 22881:
                    return new Tuple<string, string>("POP10100", "HOLD");
                case 22968:
                    return new Tuple<string, string>("RM00101", "HOLD");
                case 23049:
                    return new Tuple<string, string>("PM00200", "HOLD");
                case 22885:
                    return new Tuple<string, string>("POP10100", "HOLDREMOVEBY");
                case 22884:
                    return new Tuple<string, string>("POP10100", "HOLDREMOVEDATE");
                case 22967:
                    return new Tuple<string, string>("RM00101", "INACTIVE");
                // These four inventory account entries are descriptions with an empty Item1. 23156
                // and 23157 continue directly from the COGS pair at 23154 and 23155.
                case 26320:
                    return new Tuple<string, string>("", "Inventory account number");
                case 23156:
                    return new Tuple<string, string>("", "Inventory inflation account number");
                case 23157:
                    return new Tuple<string, string>("", "Inventory monetary correction account number");
                case 23127:
                    return new Tuple<string, string>("", "Inventory returns account number from item master");
                // ITMCLSCD and ITEMCODE are IV00101 columns. Like the other IV00101 entries, they
                // use numbers in the 23100 to 23170 range, with exceptions such as 22972 to 22975
                // and 26306.
                case 23129:
                    return new Tuple<string, string>("IV00101", "ITMCLSCD");
                case 23158:
                    return new Tuple<string, string>("IV00101", "ITEMCODE");
                // ITEMDESC maps to svPOPLine for 23101 and IV00101 for 26306. ITEMNMBR, further
                // down, maps only to svPOPLine.
                case 23101:
                    return new Tuple<string, string>("svPOPLine", "ITEMDESC");
                case 26306:
                    return new Tuple<string, string>("IV00101", "ITEMDESC");
                case 23105:
                    return new Tuple<string, string>("IV00101", "ITMGEDSC");
                case 26305:
                    return new Tuple<string, string>("svPOPLine", "ITEMNMBR");
                case 23109:
                    return new Tuple<string, string>("", "Item shipping weight");
                case 23103:
                    return new Tuple<string, string>("IV00101", "ITMSHNAM");
                case 23112:
                    return new Tuple<string, string>("IV00101", "ITMTSHID");
                // ITMTRKOP maps to POP10110 for 23130 and IV00101 for 26329.
                case 23130:
                    return new Tuple<string, string>("POP10110", "ITMTRKOP");
                case 26329:
                    return new Tuple<string, string>("IV00101", "ITMTRKOP");
                case 23104:
                    return new Tuple<string, string>("IV00101", "ITEMTYPE");
                // This run of ten description-only entries, 23115 to 23124, all end with "from
                // item master". Their numbers are consecutive, but they are listed by description,
                // so 23117 comes first. Item1 is empty for each, so none of them gives a column
                // name.
                case 23117:
                    return new Tuple<string, string>("", "COGS account number from item master");
                case 23123:
                    return new Tuple<string, string>("", "Damaged account number from item master");
                case 23122:
                    return new Tuple<string, string>("", "In service account number from item master");
                case 23121:
                    return new Tuple<string, string>("", "In use account number from item master");
                case 23115:
                    return new Tuple<string, string>("", "Inventory account number from item master");
                case 23116:
                    return new Tuple<string, string>("", "Inventory offset account number from item master");
                case 23119:
                    return new Tuple<string, string>("", "Sales discounts account number from item master");
                case 23118:
                    return new Tuple<string, string>("", "Sales account number from item master");
                case 23120:
                    return new Tuple<string, string>("", "Sales returns account number from item master");
                case 23124:
                    return new Tuple<string, string>("", "Variances account number from item master");
                // JOBNUMBR maps to svPOPLine. Its number, 26336, sits next to COSTCODE (26337) and
                // COSTTYPE (26338), which map to the same source.
                case 26336:
                    return new Tuple<string, string>("svPOPLine", "JOBNUMBR");
                // The KP history entries are spread over IV00101, RM00101 and PM00200. Within each
                // column name the numbers do not keep a fixed source order: for example, 22973
                // maps to IV00101 and 23134 to PM00200.
                case 22973:
                    return new Tuple<string, string>("IV00101", "KPCALHST");
                case 23045:
                    return new Tuple<string, string>("RM00101", "KPCALHST");
                case 23134:
                    return new Tuple<string, string>("PM00200", "KPCALHST");
                case 22972:
                    return new Tuple<string, string>("IV00101", "KPDSTHST");
                case 23135:
                    return new Tuple<string, string>("RM00101", "KPDSTHST");
                // The PM00200 entry at 23046 returns KGLDSTHS, while the IV00101 and RM00101
                // entries nearby return KPDSTHST. Each string is returned exactly as written.
                case 23046:
                    return new Tuple<string, string>("PM00200", "KGLDSTHS");
                case 22974:
                    return new Tuple<string, string>("IV00101", "KPERHIST");
                case 23047:
                    return new Tuple<string, string>("RM00101", "KPERHIST");
                case 23132:
                    return new Tuple<string, string>("PM00200", "KPERHIST");
                case 22975:
                    return new Tuple<string, string>("IV00101", "KPTRXHST");
                case 23048:
                    return new Tuple<string, string>("RM00101", "KPTRXHST");
                case 23133:
                    return new Tuple<string, string>("PM00200", "KPTRXHST");
                case 23159:
                    return new Tuple<string, string>("IV00101", "KTACCTSR");
                // Landed_Cost_Group_ID maps to svPOPLine. A related landed-cost total, at 26398,
                // maps to POP10500.
                case 26369:
                    return new Tuple<string, string>("svPOPLine", "Landed_Cost_Group_ID");
                // The RM00103 LAST, LST and LPYMT entries use numbers from 23910 to 23917, listed
                // by column name rather than by number.
                case 23910:
                    return new Tuple<string, string>("RM00103", "LASTAGED");
                // The PM00201 last-check and last-invoice columns use 24241 to 24245. Like other
                // listings by name, 24243 comes before 24242 here.
                case 24243:
                    return new Tuple<string, string>("PM00201", "LSTCHAMT");
                case 24242:
                    return new Tuple<string, string>("PM00201", "LSTCHKDT");
                case 24241:
                    return new Tuple<string, string>("PM00201", "LSTCHNUM");
                case 22807:
                    return new Tuple<string, string>("svPopHeader", "LSTEDTDT");
                case 23917:
                    return new Tuple<string, string>("RM00103", "LSTFCHAM");
                case 23160:
                    return new Tuple<string, string>("IV00101", "LASTGENSN");
                case 24245:
                    return new Tuple<string, string>("PM00201", "LSTINVAM");
                case 24244:
                    return new Tuple<string, string>("PM00201", "LSTINNUM");
                case 23912:
                    return new Tuple<string, string>("RM00103", "LSTNSFCD");
                case 23913:
                    return new Tuple<string, string>("RM00103", "LPYMTAMT");
                case 23914:
                    return new Tuple<string, string>("RM00103", "LASTPYDT");
                case 22808:
                    return new Tuple<string, string>("svPopHeader", "LSTPRTDT");
                case 24246:
                    return new Tuple<string, string>("PM00201", "LSTPURDT");
                case 26374:
                    return new Tuple<string, string>("svPOPLine", "LSTRCPTDT");
                case 23973:
                    return new Tuple<string, string>("RM00103", "LSTSTAMT");
                case 23972:
                    return new Tuple<string, string>("RM00103", "LASTSTDT");
                case 23916:
                    return new Tuple<string, string>("RM00103", "LSTTRXAM");
                case 23915:
                    return new Tuple<string, string>("RM00103", "LSTTRXDT");
                // LINEORIGIN maps to svPOPLine. The LOCNCODE entries that follow map to svPOPLine
                // for 23169 and IV00101 for 26311.
                case 26346:
                    return new Tuple<string, string>("svPOPLine", "LINEORIGIN");
                case 23169:
                    return new Tuple<string, string>("svPOPLine", "LOCNCODE");
                case 26311:
                    return new Tuple<string, string>("IV00101", "LOCNCODE");
                case 23131:
                    return new Tuple<string, string>("IV00101", "LOTTYPE");
                case 23148:
                    return new Tuple<string, string>("IV00101", "MSTRCDTY");
                // The maximum and write-off columns are split. MXWROFAM and MXWOFTYP map to
                // RM00101, while MXIAFVND, MAXINDLR and MXWOFAMT map to PM00200.
                case 22943:
                    return new Tuple<string, string>("RM00101", "MXWROFAM");
                case 23037:
                    return new Tuple<string, string>("PM00200", "MXIAFVND");
                case 23038:
                    return new Tuple<string, string>("PM00200", "MAXINDLR");
                case 23053:
                    return new Tuple<string, string>("PM00200", "MXWOFAMT");
                case 22942:
                    return new Tuple<string, string>("RM00101", "MXWOFTYP");
                case 22868:
                    return new Tuple<string, string>("svPopHeader", "MCTRXSTT");
                // MINORDER maps to svPopHeader for 22825 and PM00200 for 23031.
                case 22825:
                    return new Tuple<string, string>("svPopHeader", "MINORDER");
                case 23031:
                    return new Tuple<string, string>("PM00200", "MINORDER");
                // MINPYDLR maps to PM00200 for 22936 and RM00101 for 23036, and MINPYTYP uses the
                // same pair of sources. The two "Minimum payment percent" descriptions, 22937 and
                // 23035, are told apart only by their wording.
                case 22936:
                    return new Tuple<string, string>("PM00200", "MINPYDLR");
                case 23036:
                    return new Tuple<string, string>("RM00101", "MINPYDLR");
                case 22937:
                    return new Tuple<string, string>("", "Minimum payment percent");
                case 23035:
                    return new Tuple<string, string>("", "Minimum payment percent from customer master");
                case 22935:
                    return new Tuple<string, string>("PM00200", "MINPYTYP");
                case 23034:
                    return new Tuple<string, string>("RM00101", "MINPYTYP");
                case 22821:
                    return new Tuple<string, string>("svPopHeader", "MSCCHAMT");
                // MODIFDT matches the four-source pattern of CREATDDT, with svPopHeader, RM00101,
                // IV00101 and PM00200 at 22853, 22978, 23078 and 23149.
                case 22853:
                    return new Tuple<string, string>("svPopHeader", "MODIFDT");
                case 22978:
                    return new Tuple<string, string>("RM00101", "MODIFDT");
                case 23078:
                    return new Tuple<string, string>("IV00101", "MODIFDT");
                case 23149:
                    return new Tuple<string, string>("PM00200", "MODIFDT");
                case 23936:
                    return new Tuple<string, string>("RM00103", "NCSCHPMT");
                case 26310:
                    return new Tuple<string, string>("svPOPLine", "NONINVEN");
                // NOTEINDX maps to RM00101, IV00101 and PM00200. The numbers 22976, 23076 and
                // 23102 do not share an offset.
                case 22976:
                    return new Tuple<string, string>("RM00101", "NOTEINDX");
                case 23076:
                    return new Tuple<string, string>("IV00101", "NOTEINDX");
                case 23102:
                    return new Tuple<string, string>("PM00200", "NOTEINDX");
                // The RM00103 NUMADT entries are listed by column name, so 23922, 23924 and 23923
                // appear in that order.
                case 23922:
                    return new Tuple<string, string>("RM00103", "NUMADTPL");
                case 23924:
                    return new Tuple<string, string>("RM00103", "NUMADTPR");
                case 23923:
                    return new Tuple<string, string>("RM00103", "NUMADTPY");
                // The PM00201 counters NFNCH, NOINV and NOPI each use a group of nearby numbers
                // between 24202 and 24239.
                case 24237:
                    return new Tuple<string, string>("PM00201", "NFNCHLIF");
                case 24238:
                    return new Tuple<string, string>("PM00201", "NFNCHLYR");
                case 24239:
                    return new Tuple<string, string>("PM00201", "NFNCHYTD");
                case 24203:
                    return new Tuple<string, string>("PM00201", "NOINVLIF");
                case 24204:
                    return new Tuple<string, string>("PM00201", "NOINVLYR");
                case 24202:
                    return new Tuple<string, string>("PM00201", "NOINVYTD");
                case 23901:
                    return new Tuple<string, string>("RM00103", "NONSFLIF");
                case 23931:
                    return new Tuple<string, string>("RM00103", "NONSFYTD");
                case 24206:
                    return new Tuple<string, string>("PM00201", "NOPILIFE");
                case 24205:
                    return new Tuple<string, string>("PM00201", "NOPINYTD");
                // ONHOLDBY and ONHOLDDATE map to POP10100, like the other hold details. ONORDAMT
                // maps to three sources: POP10100, RM00103 and PM00201.
                case 22883:
                    return new Tuple<string, string>("POP10100", "ONHOLDBY");
                case 22882:
                    return new Tuple<string, string>("POP10100", "ONHOLDDATE");
                case 22879:
                    return new Tuple<string, string>("POP10100", "ONORDAMT");
                case 23975:
                    return new Tuple<string, string>("RM00103", "ONORDAMT");
                case 24253:
                    return new Tuple<string, string>("PM00201", "ONORDAMT");
                // ORD is a three-letter column name under svPOPLine. PONUMBER (26301), ORD (26302)
                // and POLNESTA (26303) use consecutive numbers.
                case 26302:
                    return new Tuple<string, string>("svPOPLine", "ORD");
                case 26372:
                    return new Tuple<string, string>("svPOPLine", "ORIGPRMDATE");
                // Many of the "original amount" columns in this stretch map to svPopHeader, with a
                // few under svPOPLine, POP10100 or POP10110. 26348 is a description-only entry
                // among them.
                case 22871:
                    return new Tuple<string, string>("svPopHeader", "Originating_Canceled_Sub");
                case 26348:
                    return new Tuple<string, string>("", "Originating decimal places currency");
                case 22877:
                    return new Tuple<string, string>("svPopHeader", "ODISAMTAV");
                case 22876:
                    return new Tuple<string, string>("svPopHeader", "ORDDLRAT");
                case 26345:
                    return new Tuple<string, string>("svPOPLine", "OREXTCST");
                case 22873:
                    return new Tuple<string, string>("svPopHeader", "ORFRTAMT");
                case 22874:
                    return new Tuple<string, string>("svPopHeader", "OMISCAMT");
                case 22880:
                    return new Tuple<string, string>("POP10100", "ORORDAMT");
                case 26335:
                    return new Tuple<string, string>("POP10110", "OPOSTSUB");
                case 22869:
                    return new Tuple<string, string>("svPopHeader", "OREMSUBT");
                case 22870:
                    return new Tuple<string, string>("svPopHeader", "ORSUBTOT");
                // Like 26327 and 26328, this returns two empty strings rather than null, so
                // callers see a known number with nothing to name.
                case 22875:
                    return new Tuple<string, string>("", "");
                case 26368:
                    return new Tuple<string, string>("svPopHeader", "ORTAXAMT");
                case 22872:
                    return new Tuple<string, string>("svPopHeader", "ORTDISAM");
                case 26344:
                    return new Tuple<string, string>("svPOPLine", "ORUNTCST");
                // PARVENID and PYMNTPRI map to PM00200. PYMTRMID below maps to svPopHeader,
                // RM00101 and PM00200.
                case 23028:
                    return new Tuple<string, string>("PM00200", "PARVENID");
                case 23044:
                    return new Tuple<string, string>("PM00200", "PYMNTPRI");
                case 22842:
                    return new Tuple<string, string>("svPopHeader", "PYMTRMID");
                case 22926:
                    return new Tuple<string, string>("RM00101", "PYMTRMID");
                case 23032:
                    return new Tuple<string, string>("PM00200", "PYMTRMID");
                // PHONE1 and PHONE2 map to svPOPLine, RM00101 and svPopHeader. PM00200 has its own
                // spellings, PHNUMBR1 and PHNUMBR2.
                case 22839:
                    return new Tuple<string, string>("svPOPLine", "PHONE1");
                case 22918:
                    return new Tuple<string, string>("RM00101", "PHONE1");
                case 26385:
                    return new Tuple<string, string>("svPopHeader", "PHONE1");
                case 22840:
                    return new Tuple<string, string>("svPOPLine", "PHONE2");
                case 22919:
                    return new Tuple<string, string>("RM00101", "PHONE2");
                case 26386:
                    return new Tuple<string, string>("svPopHeader", "PHONE2");
                // PHONE3 has four entries, and in this one PM00200 (26387) also uses the PHONE3
                // spelling. So PM00200 returns PHNUMBR1, PHNUMBR2 and PHONE3 for its three phone
                // numbers.
                case 22993:
                    return new Tuple<string, string>("svPOPLine", "PHONE3");
                case 23089:
                    return new Tuple<string, string>("RM00101", "PHONE3");
                case 23984:
                    return new Tuple<string, string>("svPopHeader", "PHONE3");
                case 26387:
                    return new Tuple<string, string>("PM00200", "PHONE3");
                case 23017:
                    return new Tuple<string, string>("PM00200", "PHNUMBR1");
                case 23018:
                    return new Tuple<string, string>("PM00200", "PHNUMBR2");
                case 26370:
                    return new Tuple<string, string>("POP10110", "PLNNDSPPLID");
                // Twelve description-only account entries use the consecutive numbers 23062 to
                // 23073. They are listed by description, so 23068 (Freight) comes before 23067
                // (Misc charges), and 23069 (Tax) appears near the end. Item1 is empty for every
                // one.
                case 23062:
                    return new Tuple<string, string>("", "Accounts payable account number");
                case 23063:
                    return new Tuple<string, string>("", "Cash account number");
                case 23064:
                    return new Tuple<string, string>("", "Discount available account number");
                case 23065:
                    return new Tuple<string, string>("", "Discount taken account number");
                case 23066:
                    return new Tuple<string, string>("", "Finance charge account number");
                case 23068:
                    return new Tuple<string, string>("", "Freight account number");
                case 23067:
                    return new Tuple<string, string>("", "Misc charges account number");
                case 23071:
                    return new Tuple<string, string>("", "Purchases account number");
                case 23072:
                    return new Tuple<string, string>("", "Retainage account number");
                case 23069:
                    return new Tuple<string, string>("", "Tax account number");
                case 23073:
                    return new Tuple<string, string>("", "Trade discount account number");
                case 23070:
                    return new Tuple<string, string>("", "Write offs account number");
                // PO_Field_Changes maps to POP10100, and PO_Status_Orig, further down, maps there
                // as well. POSTATUS maps to svPopHeader.
                case 22994:
                    return new Tuple<string, string>("POP10100", "PO_Field_Changes");
                // The five POLNEARY columns of svPOPLine use 26354 to 26358. The suffix equals the
                // number minus 26353; for example, 26356 - 26353 = 3 gives POLNEARY_3.
                case 26354:
                    return new Tuple<string, string>("svPOPLine", "POLNEARY_1");
                case 26355:
                    return new Tuple<string, string>("svPOPLine", "POLNEARY_2");
                case 26356:
                    return new Tuple<string, string>("svPOPLine", "POLNEARY_3");
                case 26357:
                    return new Tuple<string, string>("svPOPLine", "POLNEARY_4");
                case 26358:
                    return new Tuple<string, string>("svPOPLine", "POLNEARY_5");
                case 26303:
                    return new Tuple<string, string>("svPOPLine", "POLNESTA");
                case 26333:
                    return new Tuple<string, string>("POP10110", "PO_Line_Status_Orig");
                // The six PONOTIDS columns of svPopHeader use 22888 to 22893. The suffix equals
                // the number minus 22887, so 22891 gives PONOTIDS_4.
                case 22888:
                    return new Tuple<string, string>("svPopHeader", "PONOTIDS_1");
                case 22889:
                    return new Tuple<string, string>("svPopHeader", "PONOTIDS_2");
                case 22890:
                    return new Tuple<string, string>("svPopHeader", "PONOTIDS_3");
                case 22891:
                    return new Tuple<string, string>("svPopHeader", "PONOTIDS_4");
                case 22892:
                    return new Tuple<string, string>("svPopHeader", "PONOTIDS_5");
                case 22893:
                    return new Tuple<string, string>("svPopHeader", "PONOTIDS_6");
                // PONUMBER, POTYPE and POLNESTA all map to svPOPLine. Together with ORD and
                // ITEMNMBR they make up the run from 26301 to 26305.
                case 26301:
                    return new Tuple<string, string>("svPOPLine", "PONUMBER");
                case 22802:
                    return new Tuple<string, string>("svPopHeader", "POSTATUS");
                case 22995:
                    return new Tuple<string, string>("POP10100", "PO_Status_Orig");
                case 26304:
                    return new Tuple<string, string>("svPOPLine", "POTYPE");
                // Post_Results_To maps to PM00200 for 23082 and RM00101 for 23977.
                case 23082:
                    return new Tuple<string, string>("PM00200", "Post_Results_To");
                case 23977:
                    return new Tuple<string, string>("RM00101", "Post_Results_To");
                case 23050:
                    return new Tuple<string, string>("PM00200", "PTCSHACF");
                case 23055:
                    return new Tuple<string, string>("PM00200", "PPSTAXRT");
                case 23061:
                    return new Tuple<string, string>("PM00200", "PRSPAYEE");
                case 23161:
                    return new Tuple<string, string>("IV00101", "PriceGroup");
                case 23162:
                    return new Tuple<string, string>("IV00101", "PRICMTHD");
                case 22934:
                    return new Tuple<string, string>("RM00101", "PRCLEVEL");
                case 23152:
                    return new Tuple<string, string>("IV00101", "PRCLEVEL");
                // PRBTADCD and PRSTADCD each map to svPopHeader and RM00101. The svPopHeader
                // numbers are 22828 and 22829, and the RM00101 numbers are 22921 and 22922.
                case 22828:
                    return new Tuple<string, string>("svPopHeader", "PRBTADCD");
                case 22921:
                    return new Tuple<string, string>("RM00101", "PRBTADCD");
                case 22829:
                    return new Tuple<string, string>("svPopHeader", "PRSTADCD");
                case 22922:
                    return new Tuple<string, string>("RM00101", "PRSTADCD");
                case 26350:
                    return new Tuple<string, string>("svPOPLine", "Product_Indicator");
                case 26396:
                    return new Tuple<string, string>("svPOPLine", "ProjNum");
                // PRMDATE and PRMSHPDTE map to svPOPLine with low numbers (22809, 22810) and to
                // svPopHeader with high numbers (26322, 26323). REQDATE, below, follows the same
                // split.
                case 22809:
                    return new Tuple<string, string>("svPOPLine", "PRMDATE");
                case 26322:
                    return new Tuple<string, string>("svPopHeader", "PRMDATE");
                case 22810:
                    return new Tuple<string, string>("svPOPLine", "PRMSHPDTE");
                case 26323:
                    return new Tuple<string, string>("svPopHeader", "PRMSHPDTE");
                case 23163:
                    return new Tuple<string, string>("", "Purch inflation account number");
                case 23164:
                    return new Tuple<string, string>("", "Purch monetary correction account number");
                // These svPOPLine tax column names are returned exactly as written, including
                // their final letters. The code does not pad or complete them.
                case 26364:
                    return new Tuple<string, string>("svPOPLine", "Purchase_Item_Tax_Schedu");
                case 26363:
                    return new Tuple<string, string>("svPOPLine", "Purchase_IV_Item_Taxable");
                // Two purchase price variance descriptions differ only in their endings, "from
                // item master" for 23075 and "from vendor master" for 23126. Both have an empty
                // Item1.
                case 23075:
                    return new Tuple<string, string>("", "Purchase price variance account number from item master");
                case 23126:
                    return new Tuple<string, string>("", "Purchase price variance account number from vendor master");
                case 26365:
                    return new Tuple<string, string>("svPOPLine", "Purchase_Site_Tax_Schedu");
                case 26391:
                    return new Tuple<string, string>("svPOPLine", "PURCHSITETXSCHSRC");
                case 23165:
                    return new Tuple<string, string>("IV00101", "PRCHSUOM");
                case 26315:
                    return new Tuple<string, string>("svPOPLine", "QTYCANCE");
                case 26334:
                    return new Tuple<string, string>("POP10110", "QTY_Canceled_Orig");
                case 26316:
                    return new Tuple<string, string>("POP10110", "QTYCMTBASE");
                // The POP10500 quantity entries use 26392 to 26400. Each one is listed under its
                // own column name, and none is shared with another source.
                case 26399:
                    return new Tuple<string, string>("POP10500", "QTYINVRESERVE");
                case 26393:
                    return new Tuple<string, string>("POP10500", "QTYINVCD");
                case 26395:
                    return new Tuple<string, string>("POP10500", "QTYMATCH");
                case 26314:
                    return new Tuple<string, string>("svPOPLine", "QTYORDER");
                case 26394:
                    return new Tuple<string, string>("POP10500", "QTYREJ");
                case 26400:
                    return new Tuple<string, string>("POP10500", "QTYRESERVED");
                case 26392:
                    return new Tuple<string, string>("POP10500", "QTYSHPPD");
                case 26317:
                    return new Tuple<string, string>("POP10110", "QTYUNCMTBASE");
                // RATECALC has a POP10110 and svPopHeader pair. RATETPID maps to three sources:
                // svPopHeader, RM00101 and PM00200.
                case 22866:
                    return new Tuple<string, string>("POP10110", "RATECALC");
                case 26342:
                    return new Tuple<string, string>("svPopHeader", "RATECALC");
                case 22861:
                    return new Tuple<string, string>("svPopHeader", "RATETPID");
                case 22932:
                    return new Tuple<string, string>("RM00101", "RATETPID");
                case 23080:
                    return new Tuple<string, string>("PM00200", "RATETPID");
                // RELEASEBYDATE and Released_Date, both under svPOPLine, use consecutive numbers
                // but different casing styles.
                case 26360:
                    return new Tuple<string, string>("svPOPLine", "RELEASEBYDATE");
                case 26361:
                    return new Tuple<string, string>("svPOPLine", "Released_Date");
                case 22816:
                    return new Tuple<string, string>("svPopHeader", "REMSUBTO");
                case 23059:
                    return new Tuple<string, string>("PM00200", "RTOBUTKN");
                case 26324:
                    return new Tuple<string, string>("svPOPLine", "REQSTDBY");
                // REQDATE maps to svPOPLine for 22811 and svPopHeader for 26321. REQTNDT, a
                // different column, maps only to svPopHeader.
                case 22811:
                    return new Tuple<string, string>("svPOPLine", "REQDATE");
                case 26321:
                    return new Tuple<string, string>("svPopHeader", "REQDATE");
                case 22812:
                    return new Tuple<string, string>("svPopHeader", "REQTNDT");
                case 23929:
                    return new Tuple<string, string>("RM00103", "RETAINAG");
                case 24240:
                    return new Tuple<string, string>("PM00201", "RTNGOWED");
                case 24232:
                    return new Tuple<string, string>("PM00201", "RTRNSLIF");
                case 24233:
                    return new Tuple<string, string>("PM00201", "RTRNSLYR");
                case 24231:
                    return new Tuple<string, string>("PM00201", "RTRNSYTD");
                // Revalue_Customer maps to RM00101 and Revalue_Vendor maps to PM00200. Each has
                // one number.
                case 23976:
                    return new Tuple<string, string>("RM00101", "Revalue_Customer");
                case 23081:
                    return new Tuple<string, string>("PM00200", "Revalue_Vendor");
                case 22996:
                    return new Tuple<string, string>("svPopHeader", "Revision_Number");
                // Nine description-only entries ending with "from customer master" use the
                // consecutive numbers 22957 to 22965. They are listed by description, so the
                // numbers appear out of order.
                case 22958:
                    return new Tuple<string, string>("", "Accounts receivable account number from customer master");
                case 22957:
                    return new Tuple<string, string>("", "Cash account number from customer master");
                case 22961:
                    return new Tuple<string, string>("", "COGS account number from customer master");
                case 22963:
                    return new Tuple<string, string>("", "Discounts available account number from customer master");
                case 22962:
                    return new Tuple<string, string>("", "Discounts taken account number from customer master");
                case 22964:
                    return new Tuple<string, string>("", "Finance charge account number from customer master");
                case 22960:
                    return new Tuple<string, string>("", "Inventory account number from customer master");
                case 22959:
                    return new Tuple<string, string>("", "Sales account number from customer master");
                case 22965:
                    return new Tuple<string, string>("", "Writeoff account number from customer master");
                case 22955:
                    return new Tuple<string, string>("RM00101", "SALSTERR");
                case 22924:
                    return new Tuple<string, string>("RM00101", "SLPRSNID");
                case 23166:
                    return new Tuple<string, string>("IV00101", "SELNGUOM");
                // SHIPMTHD maps to four sources, svPOPLine, svPopHeader, RM00101 and PM00200,
                // using 22814, 22909, 23021 and 26371.
                case 22814:
                    return new Tuple<string, string>("svPOPLine", "SHIPMTHD");
                case 22909:
                    return new Tuple<string, string>("svPopHeader", "SHIPMTHD");
                case 23021:
                    return new Tuple<string, string>("RM00101", "SHIPMTHD");
                case 26371:
                    return new Tuple<string, string>("PM00200", "SHIPMTHD");
                case 22906:
                    return new Tuple<string, string>("RM00101", "SHRTNAME");
                // Source_Document_Number and Source_Document_Line_Num map to svPOPLine with the
                // adjacent numbers 26351 and 26352. Because the listing follows the name, 26352
                // comes first.
                case 26352:
                    return new Tuple<string, string>("svPOPLine", "Source_Document_Line_Num");
                case 26351:
                    return new Tuple<string, string>("svPOPLine", "Source_Document_Number");
                case 23106:
                    return new Tuple<string, string>("IV00101", "STNDCOST");
                // STATE repeats the four-source address pattern, svPOPLine, RM00101, svPopHeader
                // and PM00200, with 22836, 22916, 23014 and 26382.
                case 22836:
                    return new Tuple<string, string>("svPOPLine", "STATE");
                case 22916:
                    return new Tuple<string, string>("RM00101", "STATE");
                case 23014:
                    return new Tuple<string, string>("svPopHeader", "STATE");
                case 26382:
                    return new Tuple<string, string>("PM00200", "STATE");
                case 22923:
                    return new Tuple<string, string>("RM00101", "STADDRCD");
                case 22952:
                    return new Tuple<string, string>("RM00101", "STMTCYCL");
                case 22905:
                    return new Tuple<string, string>("RM00101", "STMTNAME");
                case 22887:
                    return new Tuple<string, string>("svPopHeader", "STATGRP");
                case 23054:
                    return new Tuple<string, string>("PM00200", "SBPPSDED");
                case 22817:
                    return new Tuple<string, string>("svPopHeader", "SUBTOTAL");
                // TAXAMNT maps to svPOPLine for 22822 and svPopHeader for 26367. ORTAXAMT,
                // earlier, maps only to svPopHeader.
                case 22822:
                    return new Tuple<string, string>("svPOPLine", "TAXAMNT");
                case 26367:
                    return new Tuple<string, string>("svPopHeader", "TAXAMNT");
                case 23167:
                    return new Tuple<string, string>("IV00101", "TCC");
                case 22948:
                    return new Tuple<string, string>("RM00101", "TAXEXMT1");
                case 22949:
                    return new Tuple<string, string>("RM00101", "TAXEXMT2");
                // TXIDNMBR and TaxInvRecvd map to PM00200. The second keeps its mixed casing.
                case 23024:
                    return new Tuple<string, string>("PM00200", "TXIDNMBR");
                case 23090:
                    return new Tuple<string, string>("PM00200", "TaxInvRecvd");
                case 23113:
                    return new Tuple<string, string>("IV00101", "TAXOPTNS");
                // TXRGNNUM maps to svPopHeader, RM00101 and PM00200. TAXSCHID, below, maps to
                // RM00101 and PM00200 only.
                case 22815:
                    return new Tuple<string, string>("svPopHeader", "TXRGNNUM");
                case 22950:
                    return new Tuple<string, string>("RM00101", "TXRGNNUM");
                case 23027:
                    return new Tuple<string, string>("PM00200", "TXRGNNUM");
                case 22910:
                    return new Tuple<string, string>("RM00101", "TAXSCHID");
                case 23022:
                    return new Tuple<string, string>("PM00200", "TAXSCHID");
                case 22865:
                    return new Tuple<string, string>("svPopHeader", "TIME1");
                case 22851:
                    return new Tuple<string, string>("svPopHeader", "TIMESPRT");
                // This long block of RM00103 totals uses numbers from 23900 to 23987, listed by
                // column name. Each column has its own number, and none of them is shared with
                // another source.
                case 23964:
                    return new Tuple<string, string>("RM00103", "TTLFCLTD");
                case 23965:
                    return new Tuple<string, string>("RM00103", "TTLFCLYR");
                case 23963:
                    return new Tuple<string, string>("RM00103", "TTLFCYTD");
                case 23961:
                    return new Tuple<string, string>("RM00103", "TTLINLTD");
                case 23962:
                    return new Tuple<string, string>("RM00103", "TTLINLYR");
                case 23960:
                    return new Tuple<string, string>("RM00103", "TTLINYTD");
                case 23900:
                    return new Tuple<string, string>("RM00103", "TNSFCLIF");
                case 23930:
                    return new Tuple<string, string>("RM00103", "TNSFCYTD");
                case 23952:
                    return new Tuple<string, string>("RM00103", "TBDDTLYR");
                case 23953:
                    return new Tuple<string, string>("RM00103", "TBDDTLTD");
                case 23951:
                    return new Tuple<string, string>("RM00103", "TBDDTYTD");
                case 23944:
                    return new Tuple<string, string>("RM00103", "TCSHRLTD");
                case 23945:
                    return new Tuple<string, string>("RM00103", "TCSHRLYR");
                case 23943:
                    return new Tuple<string, string>("RM00103", "TCSHRYTD");
                case 23941:
                    return new Tuple<string, string>("RM00103", "TCOSTLTD");
                case 23942:
                    return new Tuple<string, string>("RM00103", "TCOSTLYR");
                case 23940:
                    return new Tuple<string, string>("RM00103", "TCOSTYTD");
                case 23928:
                    return new Tuple<string, string>("RM00103", "TDISAYTD");
                case 23927:
                    return new Tuple<string, string>("RM00103", "TDTKNLTD");
                case 23926:
                    return new Tuple<string, string>("RM00103", "TDTKNLYR");
                case 23925:
                    return new Tuple<string, string>("RM00103", "TDTKNYTD");
                case 23947:
                    return new Tuple<string, string>("RM00103", "TFNCHLTD");
                case 23948:
                    return new Tuple<string, string>("RM00103", "TFNCHLYR");
                case 23946:
                    return new Tuple<string, string>("RM00103", "TFNCHYTD");
                // Total_Landed_Cost_Amount is the only POP10500 column in this block. It is listed
                // among the RM00103 totals because of its name.
                case 26398:
                    return new Tuple<string, string>("POP10500", "Total_Landed_Cost_Amount");
                case 23985:
                    return new Tuple<string, string>("RM00103", "TTLRTLTD");
                case 23986:
                    return new Tuple<string, string>("RM00103", "TTLRTLYR");
                case 23987:
                    return new Tuple<string, string>("RM00103", "TTLRTYTD");
                case 23938:
                    return new Tuple<string, string>("RM00103", "TTLSLLTD");
                case 23939:
                    return new Tuple<string, string>("RM00103", "TTLSLLYR");
                case 23937:
                    return new Tuple<string, string>("RM00103", "TTLSLYTD");
                case 23955:
                    return new Tuple<string, string>("RM00103", "TWVFCLTD");
                case 23956:
                    return new Tuple<string, string>("RM00103", "TWVFCLYR");
                case 23954:
                    return new Tuple<string, string>("RM00103", "TWVFCYTD");
                case 23958:
                    return new Tuple<string, string>("RM00103", "TWROFLTD");
                case 23959:
                    return new Tuple<string, string>("RM00103", "TWROFLYR");
                case 23957:
                    return new Tuple<string, string>("RM00103", "TWROFYTD");
                // TRDDISCT maps to PM00200, and TRDISAMT maps to svPopHeader. The PM00201 trade
                // totals TRDTKLIF, TRDTLYR and TRDTYTD use 24234 to 24236.
                case 23029:
                    return new Tuple<string, string>("PM00200", "TRDDISCT");
                case 22819:
                    return new Tuple<string, string>("svPopHeader", "TRDISAMT");
                // This is a description-only entry, and its text includes the word "precise" in
                // parentheses. Item1 is empty, so Item2 is prose, not a column name.
                case 22849:
                    return new Tuple<string, string>("", "Trade discount percent (precise)");
                case 24234:
                    return new Tuple<string, string>("PM00201", "TRDTKLIF");
                case 24235:
                    return new Tuple<string, string>("PM00201", "TRDTLYR");
                case 24236:
                    return new Tuple<string, string>("PM00201", "TRDTYTD");
                case 22997:
                    return new Tuple<string, string>("svPopHeader", "TRXSORCE");
                // UOFM and UMQTYINB map to svPOPLine using 26312 and 26313. UOMSCHDL maps to
                // IV00101.
                case 26312:
                    return new Tuple<string, string>("svPOPLine", "UOFM");
                case 26313:
                    return new Tuple<string, string>("svPOPLine", "UMQTYINB");
                case 23138:
                    return new Tuple<string, string>("IV00101", "UOMSCHDL");
                case 26318:
                    return new Tuple<string, string>("svPOPLine", "UNITCOST");
                case 24249:
                    return new Tuple<string, string>("PM00201", "UNPDFNCH");
                case 23918:
                    return new Tuple<string, string>("RM00103", "UPFCHYTD");
                // The four RM00103 UNPST columns are listed by column name, so their numbers,
                // 23932 to 23935, appear out of order.
                case 23933:
                    return new Tuple<string, string>("RM00103", "UNPSTDCA");
                case 23935:
                    return new Tuple<string, string>("RM00103", "UNPSTOSA");
                case 23934:
                    return new Tuple<string, string>("RM00103", "UNPSTOCA");
                case 23932:
                    return new Tuple<string, string>("RM00103", "UNPSTDSA");
                // The last description-only entry in the switch is 23168. UPSZONE, next, maps to
                // PM00200 for 22908 and RM00101 for 23020.
                case 23168:
                    return new Tuple<string, string>("", "Unrealized purchase price variance account number");
                case 22908:
                    return new Tuple<string, string>("PM00200", "UPSZONE");
                case 23020:
                    return new Tuple<string, string>("RM00101", "UPSZONE");
                // The six USCATVLS columns of IV00101 use 23142 to 23147. The suffix equals the
                // number minus 23141; for example, 23145 - 23141 = 4 gives USCATVLS_4.
                case 23142:
                    return new Tuple<string, string>("IV00101", "USCATVLS_1");
                case 23143:
                    return new Tuple<string, string>("IV00101", "USCATVLS_2");
                case 23144:
                    return new Tuple<string, string>("IV00101", "USCATVLS_3");
                case 23145:
                    return new Tuple<string, string>("IV00101", "USCATVLS_4");
                case 23146:
                    return new Tuple<string, string>("IV00101", "USCATVLS_5");
                case 23147:
                    return new Tuple<string, string>("IV00101", "USCATVLS_6");
                // USERDEF1 and USERDEF2 each map to PM00200 and RM00101. The PM00200 numbers are
                // the lower pair, 22946 and 22947.
                case 22946:
                    return new Tuple<string, string>("PM00200", "USERDEF1");
                case 23041:
                    return new Tuple<string, string>("RM00101", "USERDEF1");
                case 22947:
                    return new Tuple<string, string>("PM00200", "USERDEF2");
                case 23042:
                    return new Tuple<string, string>("RM00101", "USERDEF2");
                case 22804:
                    return new Tuple<string, string>("svPopHeader", "USER2ENT");
                // VCTNMTHD maps to POP10110 for 23137 and IV00101 for 26362.
                case 23137:
                    return new Tuple<string, string>("POP10110", "VCTNMTHD");
                case 26362:
                    return new Tuple<string, string>("IV00101", "VCTNMTHD");
                // The PM00200 VADCD address-code columns use 23004 to 23007, listed by name.
                // VADCDPAD also has an svPopHeader entry at 22826.
                case 23004:
                    return new Tuple<string, string>("PM00200", "VADDCDPR");
                case 22826:
                    return new Tuple<string, string>("svPopHeader", "VADCDPAD");
                case 23005:
                    return new Tuple<string, string>("PM00200", "VADCDPAD");
                case 23007:
                    return new Tuple<string, string>("PM00200", "VADCDTRO");
                case 23006:
                    return new Tuple<string, string>("PM00200", "VADCDSFR");
                case 23002:
                    return new Tuple<string, string>("PM00200", "VNDCHKNM");
                case 23008:
                    return new Tuple<string, string>("PM00200", "VNDCLSID");
                case 23009:
                    return new Tuple<string, string>("PM00200", "VNDCNTCT");
                // VENDORID, VNDITNUM and VNDITDSC map to svPOPLine using 26307 to 26309. VENDNAME
                // maps to svPopHeader for 22824 and PM00200 for 23001.
                case 26307:
                    return new Tuple<string, string>("svPOPLine", "VENDORID");
                case 26309:
                    return new Tuple<string, string>("svPOPLine", "VNDITDSC");
                case 26308:
                    return new Tuple<string, string>("svPOPLine", "VNDITNUM");
                case 22824:
                    return new Tuple<string, string>("svPopHeader", "VENDNAME");
                case 23001:
                    return new Tuple<string, string>("PM00200", "VENDNAME");
                case 23003:
                    return new Tuple<string, string>("PM00200", "VENDSHNM");
                case 23025:
                    return new Tuple<string, string>("PM00200", "VENDSTTS");
                case 23151:
                    return new Tuple<string, string>("IV00101", "WRNTYDYS");
                // The withholding columns of PM00201 use 23091 to 23093. The first name uses the
                // longer form Withholding_LIFE, while the other two use WITHLYR and WITHYTD.
                case 23091:
                    return new Tuple<string, string>("PM00201", "Withholding_LIFE");
                case 23092:
                    return new Tuple<string, string>("PM00201", "WITHLYR");
                case 23093:
                    return new Tuple<string, string>("PM00201", "WITHYTD");
                // WROFSLIF, WROFSLYR and WROFSYTD each map to two sources: PM00201 at 23966 to
                // 23968 and RM00103 at 24228 to 24230. In the RM00103 range, YTD has the lowest
                // number, 24228.
                case 23966:
                    return new Tuple<string, string>("PM00201", "WROFSLIF");
                case 24229:
                    return new Tuple<string, string>("RM00103", "WROFSLIF");
                case 23967:
                    return new Tuple<string, string>("PM00201", "WROFSLYR");
                case 24230:
                    return new Tuple<string, string>("RM00103", "WROFSLYR");
                case 23968:
                    return new Tuple<string, string>("PM00201", "WROFSYTD");
                case 24228:
                    return new Tuple<string, string>("RM00103", "WROFSYTD");
                case 23052:
                    return new Tuple<string, string>("PM00200", "WRITEOFF");
                // RM00101 returns ZIP, while svPOPLine, svPopHeader and PM00200 return ZIPCODE. A
                // caller cannot derive the column name for one source from another.
                case 22917:
                    return new Tuple<string, string>("RM00101", "ZIP");
                case 22837:
                    return new Tuple<string, string>("svPOPLine", "ZIPCODE");
                case 23015:
                    return new Tuple<string, string>("svPopHeader", "ZIPCODE");
                case 26383:
                    return new Tuple<string, string>("PM00200", "ZIPCODE");
            }
            // Any number without a case ends up here, including zero and negative values, and gets
            // null rather than a pair of empty strings. This is the only way the method signals an
            // unknown number, so callers must null-check before reading the items.
            return null;
        }
    }
}
