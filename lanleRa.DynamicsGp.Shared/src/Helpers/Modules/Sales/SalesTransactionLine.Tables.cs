/*
 * Builds the set of table descriptions from which the sales transaction line view is assembled,
 * plus the SQL for the derived header and line sources at its root. GetTables starts from
 * svSOPLine, a union of open and history line rows. It then hangs the svSOPTrx header union,
 * customer, item, line detail and e-mail tables off it by parent alias and column pairs. The open
 * header and line queries tag their rows with ASI_Document_Status 0 and the history header query
 * with 2, and headers join to lines on that column as well as the document keys. The helpers only
 * concatenate SQL text and keep no state, so each call returns fresh strings and a fresh list.
 */
using lanleRa.DynamicsGp.Shared.Helpers;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;
using System.Text;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Sales
{
    public static partial class SalesTransactionLine
    {
        /// <summary>
        /// Gets the metadata for all of the tables that need to be processed to create the Sales Transaction Line view.
        /// </summary>
        /// <returns>List of TableMetadata objects</returns>
        public static List<TableMetadata> GetTables(string version)
        {
            // Each entry gives a source, the alias of the table it joins to, a join kind and
            // column pairs with the child column first and the parent column second, as the
            // SY04910 entry below shows by pairing DOCTYPE with SOPTYPE. The first entry has no
            // parent. The header is inner joined on ASI_Document_Status as well, so an open line
            // tagged 0 matches only an open header tagged 0, not a history header with the same
            // type and number. SOP10106 is also an inner join, so headers without a SOP10106 row
            // drop out along with their lines.
            List<TableMetadata> tables = new List<TableMetadata>(new[]
            {
                new TableMetadata(GetSopLineView(),
                        "svSOPLine"),
                new TableMetadata(GetSopTrxView(),
                        "svSOPTrx",
                        "svSOPLine",
                        JoinMethod.Inner,
                        "SOPTYPE", "SOPTYPE",
                        "SOPNUMBE", "SOPNUMBE",
                        "ASI_Document_Status", "ASI_Document_Status"),
                new TableMetadata("RM00101", "svSOPTrx", JoinMethod.Left, "CUSTNMBR", "CUSTNMBR"),
                new TableMetadata("RM00103", "svSOPTrx", JoinMethod.Left, "CUSTNMBR", "CUSTNMBR"),
                new TableMetadata("IV00101", "svSOPLine", JoinMethod.Left, "ITEMNMBR", "ITEMNMBR"),
                new TableMetadata("SOP10106",
                        "svSOPTrx",
                        JoinMethod.Inner,
                        "SOPTYPE", "SOPTYPE",
                        "SOPNUMBE", "SOPNUMBE"),
                new TableMetadata("SOP10100",
                        "svSOPTrx",
                        JoinMethod.Left,
                        "SOPTYPE", "SOPTYPE",
                        "SOPNUMBE", "SOPNUMBE"),
                new TableMetadata("SOP30300",
                        "svSOPLine",
                        JoinMethod.Left,
                        "SOPTYPE", "SOPTYPE",
                        "SOPNUMBE", "SOPNUMBE",
                        "LNITMSEQ", "LNITMSEQ",
                        "CMPNTSEQ", "CMPNTSEQ"),
                new TableMetadata("SOP10200",
                        "svSOPLine",
                        JoinMethod.Left,
                        "SOPTYPE", "SOPTYPE",
                        "SOPNUMBE", "SOPNUMBE",
                        "LNITMSEQ", "LNITMSEQ",
                        "CMPNTSEQ", "CMPNTSEQ"),
                ModuleHelper.GetEmailTableMetadata("CUS", "ShipToEmail", "svSOPLine", "CUSTNMBR", "PRSTADCD"),
                ModuleHelper.GetEmailTableMetadata("CUS", "HeaderBillToEmail", "svSOPTrx", "CUSTNMBR", "PRBTADCD"),
                ModuleHelper.GetEmailTableMetadata("CUS", "HeaderShipToEmail", "svSOPTrx", "CUSTNMBR", "PRSTADCD"),
                ModuleHelper.GetEmailTableMetadata("CUS", "CustomerMainEmail", "RM00101", "CUSTNMBR", "ADRSCODE"),
                ModuleHelper.GetEmailTableMetadata("CUS", "CustomerBillToEmail", "RM00101", "CUSTNMBR", "PRBTADCD"),
                ModuleHelper.GetEmailTableMetadata("CUS", "CustomerShipToEmail", "RM00101", "CUSTNMBR", "PRSTADCD"),
                ModuleHelper.GetEmailTableMetadata("CUS", "CustomerStatementEmail", "RM00101", "CUSTNMBR", "STADDRCD"),
            });

            // The e-mail detail source is added only when VersionHelper reports that version is
            // greater than 9.0.281; for any other version the list ends with the customer e-mail
            // entries.
            if (VersionHelper.GreaterThan(version, "9.0.281"))
            {
                // Rows are limited to DICTRYID 0 and MODULE1 11, and DOCTYPE and DOCNUMBR are
                // matched to SOPTYPE and SOPNUMBE, so this behaves like a child of the header
                // view. The left join keeps header rows that have no matching e-mail detail row.
                tables.Add(new TableMetadata("select * from SY04910 where DICTRYID = 0 and MODULE1 = 11",
                        "EmailDetails",
                        "svSOPTrx",
                        JoinMethod.Left,
                        "DOCTYPE", "SOPTYPE",
                        "DOCNUMBR", "SOPNUMBE"));
            }

            // Every entry after the first names a parent alias that appears earlier in the list,
            // including the conditional EmailDetails entry appended last under svSOPTrx.
            return tables;
        }

        /// <summary>
        /// Stacks the open header query and the history header query into one source. union all
        /// matches columns by position, not name, so both queries must list the same number of
        /// columns in the same order with compatible types, and a column added to one must be added
        /// at the same place in the other. union all keeps every row, and ASI_Document_Status tells
        /// the two halves apart.
        /// </summary>
        private static string GetSopTrxView()
        {
            return $"select * from ({GetSopWorkTrxView()}) svSOPTrxWork union all select * from ({GetSopHistTrxView()}) svSopTrxHist";
        }

        /// <summary>
        /// Same shape for line rows: the open line query and the history line query are stacked by
        /// position under union all, so their column lists must line up one for one. The result is
        /// the root svSOPLine source in GetTables.
        /// </summary>
        private static string GetSopLineView()
        {
            return $"select * from ({GetSopWorkLineView()}) svSOPLineWork union all select * from ({GetSopHistLineView()}) svSOPLineHist";
        }

        /// <summary>
        /// Builds the open-document header query. SOP10100 is inner joined to RM00101 and to
        /// RM00103 on CUSTNMBR, so a header whose customer has no row in either table is left out
        /// of svSOPTrx.
        /// </summary>
        private static string GetSopWorkTrxView()
        {

            // Each Append fragment ends in a comma and a space, or in a space before from, so the
            // pieces join into one valid statement; a fragment added without that separator would
            // fuse two names together.
            StringBuilder sql = new StringBuilder();

            // Create Sales Transaction View
            sql.Append("select SOPTYPE, SOPNUMBE, ORIGTYPE, ORIGNUMB, DOCID, DOCDATE, GLPOSTDT, QUOTEDAT, QUOEXPDA, ");
            sql.Append("ORDRDATE, INVODATE, BACKDATE, RETUDATE, ReqShipDate, FUFILDAT, ACTLSHIP, DISCDATE, DUEDATE, ");
            sql.Append("REPTING, TRXFREQU, TIMEREPD, TIMETREP, DYSTINCR, DTLSTREP, DSTBTCH1, DSTBTCH2, USDOCID1, ");
            sql.Append("USDOCID2, DISCFRGT, ORDAVFRT, DISCMISC, ORDAVMSC, DISAVAMT, ORDAVAMT, DISCRTND, ORDISRTD, ");
            // Columns found in both SOP10100 and RM00101, such as PYMTRMID and PRCLEVEL, are
            // prefixed with SOP10100 so the header's own values are returned; an unqualified name
            // present in both joined tables is ambiguous and makes the query fail.
            sql.Append("DISTKNAM, ORDISTKN, DSCPCTAM, DSCDLRAM, ORDDLRAT, DISAVTKN, ORDATKN, SOP10100.PYMTRMID, SOP10100.PRCLEVEL, ");
            sql.Append("LOCNCODE, BCHSOURC, BACHNUMB, SOP10100.CUSTNMBR, SOP10100.CUSTNAME, CSTPONBR, PROSPECT, MSTRNUMB, PCKSLPNO, ");
            sql.Append("PICTICNU, MRKDNAMT, ORMRKDAM, SOP10100.PRBTADCD, SOP10100.PRSTADCD, SOP10100.CNTCPRSN, SOP10100.ADDRESS1, ");
            sql.Append("SOP10100.ADDRESS2, SOP10100.ADDRESS3, ");
            sql.Append("SOP10100.CITY, SOP10100.STATE, ZIPCODE, SOP10100.COUNTRY, PHNUMBR1, PHNUMBR2, FAXNUMBR, COMAPPTO, COMMAMNT, OCOMMAMT, ");
            sql.Append("CMMSLAMT, ORCOSAMT, NCOMAMNT, ORNCMAMT, SOP10100.SHIPMTHD, TRDISAMT, ORTDISAM, TRDISPCT, SUBTOTAL, ");
            sql.Append("ORSUBTOT, REMSUBTO, OREMSUBT, EXTDCOST, OREXTCST, FRTAMNT, ORFRTAMT, MISCAMNT, ORMISCAMT, ");
            sql.Append("TXENGCLD, SOP10100.TAXEXMT1, SOP10100.TAXEXMT2, SOP10100.TXRGNNUM, SOP10100.TAXSCHID, TXSCHSRC, BSIVCTTL, FRTSCHID, FRTTXAMT, ");
            sql.Append("ORFRTTAX, FRGTTXBL, MSCSCHID, MSCTXAMT, ORMSCTAX, MISCTXBL, BKTFRTAM, ORBKTFRT, BKTMSCAM, ");
            sql.Append("ORBKTMSC, BCKTXAMT, OBTAXAMT, TXBTXAMT, OTAXTAMT, TAXAMNT, ORTAXAMT, ECTRX, DOCAMNT, ORDOCAMT, ");
            sql.Append("PYMTRCVD, ORPMTRVD, DEPRECVD, ORDEPRVD, CODAMNT, ORCODAMT, ACCTAMNT, ORACTAMT, SOP10100.SALSTERR, ");
            sql.Append("SOP10100.SLPRSNID, SOP10100.UPSZONE, TIMESPRT, PSTGSTUS, VOIDSTTS, ALLOCABY, SOP10100.NOTEINDX, SOP10100.CURNCYID, CURRNIDX, ");
            sql.Append("SOP10100.RATETPID, EXGTBLID, XCHGRATE, EXCHDATE, TIME1, RTCLCMTD, TRXSORCE, SOPHDRE1, SOPHDRE2, ");
            sql.Append("SOPLNERR, SOPHDRFL, SOPMCERR, COMMNTID, REFRENCE, POSTEDDT, PTDUSRID, USER2ENT, SOP10100.CREATDDT, ");
            sql.Append("SOP10100.MODIFDT, ShipToName, MCTRXSTT, DENXRATE, Tax_Date, CUSTCLAS, CPRCSTNM, ");
            sql.Append("STMTNAME, SHRTNAME, STADDRCD, CHEKBKID, CRLMTTYP, CRLMTAMT, CRLMTPER, CRLMTPAM, CUSTDISC, ");
            sql.Append("MINPYTYP, MINPYDLR, MINPYPCT, FNCHATYP, FNCHPCNT, FINCHDLR, MXWOFTYP, MXWROFAM, USERDEF1, ");
            sql.Append("USERDEF2, BALNCTYP, STMTCYCL, BANKNAME, BNKBRNCH, DEFCACTY, RMCSHACC, RMARACC, RMSLSACC, ");
            sql.Append("RMIVACC, RMCOSACC, RMTAKACC, RMAVACC, RMFCGACC, RMWRACC, RM00101.FRSTINDT, INACTIVE, HOLD, CRCARDID, ");
            sql.Append("CRCRDNUM, CCRDXPDT, KPDSTHST, KPCALHST, KPERHIST, KPTRXHST, Revalue_Customer, Post_Results_To, ");
            // AGPERAMT is the constant 0 rather than a table column, and the history query does
            // the same, which keeps the two halves of the union aligned.
            sql.Append("FINCHID, GOVCRPID, GOVINDID, UNPSTDCA, TNSFCLIF, NONSFLIF, CUSTBLNC, 0 as AGPERAMT, LASTAGED, ");
            sql.Append("LSTNSFCD, LPYMTAMT, LASTPYDT, LSTTRXDT, LSTTRXAM, LSTFCHAM, UPFCHYTD, AVDTPLYR, AVDTPLIF, ");
            sql.Append("AVGDTPYR, NUMADTPL, NUMADTPY, NUMADTPR, TDTKNLYR, TDTKNYTD, TDISAYTD, TDTKNLTD, RETAINAG, ");
            sql.Append("TNSFCYTD, NONSFYTD, UNPSTDSA, UNPSTOSA, UNPSTOCA, NCSCHPMT, TTLSLYTD, TTLSLLTD, TTLSLLYR, ");
            sql.Append("TCOSTYTD, TCOSTLTD, TCOSTLYR, TCSHRLTD, TCSHRLYR, TCSHRYTD, TFNCHLTD, TFNCHLYR, TFNCHYTD, ");
            sql.Append("FNCHCYTD, FNCHLYRC, TBDDTLYR, TBDDTLTD, TBDDTYTD, TWVFCLTD, TWVFCLYR, TWVFCYTD, TWROFLTD, ");
            sql.Append("TWROFLYR, TWROFYTD, TTLINLTD, TTLINLYR, TTLINYTD, TTLFCLTD, TTLFCLYR, TTLFCYTD, WROFSLIF, ");
            sql.Append("WROFSLYR, WROFSYTD, HIBALLTD, HIBALLYR, HIBALYTD, LASTSTDT, LSTSTAMT, DEPRECV, ONORDAMT, ");
            sql.Append("DISGRPER, DOCFMTID, DUEGRPER, SOP10100.PHONE3, APLYWITH, CORRCTN, DOCNCORR, SALEDATE, SEQNCORR, ");
            // The customer master copies of header columns get a trailing 1, or the name
            // ASI_Address_Code for ADRSCODE. This is needed because GetSopTrxView wraps the query
            // as a derived table, and SQL Server rejects a derived table with two columns of the
            // same name. For example, RM00101.CUSTNAME becomes CUSTNAME1 next to
            // SOP10100.CUSTNAME.
            sql.Append("SHPPGDOC, SIMPLIFD, WITHHAMT, CORRNXST, SOPHDRE3, TTLRTLTD, TTLRTLYR, TTLRTYTD, RM00101.CUSTNAME as CUSTNAME1, ");
            sql.Append("RM00101.CNTCPRSN as CNTCPRSN1, RM00101.ADRSCODE as ASI_Address_Code, RM00101.UPSZONE as UPSZONE1, ");
            sql.Append("RM00101.SHIPMTHD as SHIPMTHD1, RM00101.TAXSCHID as TAXSCHID1, RM00101.ADDRESS1 as ADDRESS11, RM00101.ADDRESS2 as ADDRESS21, ");
            sql.Append("RM00101.ADDRESS3 as ADDRESS31, RM00101.COUNTRY as COUNTRY1, RM00101.CITY as CITY1, RM00101.STATE as STATE1, ");
            sql.Append("RM00101.ZIP as ZIP1, RM00101.PHONE1 as PHONE11, RM00101.PHONE2 as PHONE21, RM00101.FAX as FAX1, ");
            sql.Append("RM00101.PRBTADCD as PRBTADCD1, RM00101.PRSTADCD as PRSTADCD1, RM00101.SLPRSNID as SLPRSNID1, ");
            sql.Append("RM00101.PYMTRMID as PYMTRMID1, RM00101.CURNCYID as CURNCYID1, RM00101.RATETPID as RATETPID1, ");
            sql.Append("RM00101.PRCLEVEL as PRCLEVEL1, RM00101.COMMENT1 as COMMENT11, RM00101.COMMENT2 as COMMENT21, ");
            sql.Append("RM00101.TAXEXMT1 as TAXEXMT11, RM00101.TAXEXMT2 as TAXEXMT21, ");
            sql.Append("RM00101.TXRGNNUM as TXRGNNUM1, RM00101.SALSTERR as SALSTERR1, RM00101.NOTEINDX as NOTEINDX1, ");
            sql.Append("RM00101.CREATDDT as CREATDDT1, RM00101.MODIFDT as MODIFDT1, RM00101.PHONE3 as PHONE31, ");
            sql.Append("RM00101.USERDEF1 as USERDEF11, RM00101.USERDEF2 as USERDEF21, ");
            // ASI_Document_Status is fixed at 0 for every open header row; GetTables joins lines
            // to headers on this column, and the history header query uses 2 instead.
            sql.Append("EXCEPTIONALDEMAND, SOPSTATUS, CUSTPRIORITY, ORDERFULFILLDEFAULT, SOP10100.SHIPCOMPLETE, RM00101.SHIPCOMPLETE as SHIPCOMPLETE1, 0 as ASI_Document_Status ");
            // NOLOCK reads these tables without taking shared locks, so rows written by
            // uncommitted transactions can appear in the result.
            sql.Append("from SOP10100 with (NOLOCK) inner join RM00101 with (NOLOCK) on SOP10100.CUSTNMBR = RM00101.CUSTNMBR ");
            sql.Append("inner join RM00103 with (NOLOCK) on SOP10100.CUSTNMBR = RM00103.CUSTNMBR");

            return sql.ToString();
        }

        /// <summary>
        /// Builds the history header query from SOP30200 with the same column list, order and joins
        /// as GetSopWorkTrxView, except where noted below, so the two can be stacked in
        /// GetSopTrxView.
        /// </summary>
        private static string GetSopHistTrxView()
        {

            StringBuilder sql = new StringBuilder();

            // Create Sales Transaction View
            sql.Append("select SOPTYPE, SOPNUMBE, ORIGTYPE, ORIGNUMB, DOCID, DOCDATE, GLPOSTDT, QUOTEDAT, QUOEXPDA, ");
            sql.Append("ORDRDATE, INVODATE, BACKDATE, RETUDATE, ReqShipDate, FUFILDAT, ACTLSHIP, DISCDATE, DUEDATE, ");
            sql.Append("REPTING, TRXFREQU, TIMEREPD, TIMETREP, DYSTINCR, DTLSTREP, DSTBTCH1, DSTBTCH2, USDOCID1, ");
            sql.Append("USDOCID2, DISCFRGT, ORDAVFRT, DISCMISC, ORDAVMSC, DISAVAMT, ORDAVAMT, DISCRTND, ORDISRTD, ");
            // SOP30200 takes the place of SOP10100 as the qualifier for columns that are shared
            // with RM00101.
            sql.Append("DISTKNAM, ORDISTKN, DSCPCTAM, DSCDLRAM, ORDDLRAT, DISAVTKN, ORDATKN, SOP30200.PYMTRMID, SOP30200.PRCLEVEL, ");
            sql.Append("LOCNCODE, BCHSOURC, BACHNUMB, SOP30200.CUSTNMBR, SOP30200.CUSTNAME, CSTPONBR, PROSPECT, MSTRNUMB, PCKSLPNO, ");
            sql.Append("PICTICNU, MRKDNAMT, ORMRKDAM, SOP30200.PRBTADCD, SOP30200.PRSTADCD, SOP30200.CNTCPRSN, SOP30200.ADDRESS1, SOP30200.ADDRESS2, SOP30200.ADDRESS3, ");
            sql.Append("SOP30200.CITY, SOP30200.STATE, ZIPCODE, SOP30200.COUNTRY, PHNUMBR1, PHNUMBR2, FAXNUMBR, COMAPPTO, COMMAMNT, OCOMMAMT, ");
            sql.Append("CMMSLAMT, ORCOSAMT, NCOMAMNT, ORNCMAMT, SOP30200.SHIPMTHD, TRDISAMT, ORTDISAM, TRDISPCT, SUBTOTAL, ");
            sql.Append("ORSUBTOT, REMSUBTO, OREMSUBT, EXTDCOST, OREXTCST, FRTAMNT, ORFRTAMT, MISCAMNT, ORMISCAMT, ");
            sql.Append("TXENGCLD, SOP30200.TAXEXMT1, SOP30200.TAXEXMT2, SOP30200.TXRGNNUM, SOP30200.TAXSCHID, TXSCHSRC, BSIVCTTL, FRTSCHID, FRTTXAMT, ");
            sql.Append("ORFRTTAX, FRGTTXBL, MSCSCHID, MSCTXAMT, ORMSCTAX, MISCTXBL, BKTFRTAM, ORBKTFRT, BKTMSCAM, ");
            sql.Append("ORBKTMSC, BCKTXAMT, OBTAXAMT, TXBTXAMT, OTAXTAMT, TAXAMNT, ORTAXAMT, ECTRX, DOCAMNT, ORDOCAMT, ");
            sql.Append("PYMTRCVD, ORPMTRVD, DEPRECVD, ORDEPRVD, CODAMNT, ORCODAMT, ACCTAMNT, ORACTAMT, SOP30200.SALSTERR, ");
            sql.Append("SOP30200.SLPRSNID, SOP30200.UPSZONE, TIMESPRT, PSTGSTUS, VOIDSTTS, ALLOCABY, SOP30200.NOTEINDX, SOP30200.CURNCYID, CURRNIDX, ");
            sql.Append("SOP30200.RATETPID, EXGTBLID, XCHGRATE, EXCHDATE, TIME1, RTCLCMTD, TRXSORCE, SOPHDRE1, SOPHDRE2, ");
            // SOPMCERR is replaced by a string constant in this half of the union, so it stays in
            // the same position as the open header's SOPMCERR and holds the same value on every
            // history row.
            sql.Append("SOPLNERR, SOPHDRFL, '0x00000000' as SOPMCERR, COMMNTID, REFRENCE, POSTEDDT, PTDUSRID, USER2ENT, SOP30200.CREATDDT, ");
            sql.Append("SOP30200.MODIFDT, ShipToName, MCTRXSTT, DENXRATE, Tax_Date, CUSTCLAS, CPRCSTNM, ");
            sql.Append("STMTNAME, SHRTNAME, STADDRCD, CHEKBKID, CRLMTTYP, CRLMTAMT, CRLMTPER, CRLMTPAM, CUSTDISC, ");
            sql.Append("MINPYTYP, MINPYDLR, MINPYPCT, FNCHATYP, FNCHPCNT, FINCHDLR, MXWOFTYP, MXWROFAM, USERDEF1, ");
            sql.Append("USERDEF2, BALNCTYP, STMTCYCL, BANKNAME, BNKBRNCH, DEFCACTY, RMCSHACC, RMARACC, RMSLSACC, ");
            sql.Append("RMIVACC, RMCOSACC, RMTAKACC, RMAVACC, RMFCGACC, RMWRACC, RM00101.FRSTINDT, INACTIVE, HOLD, CRCARDID, ");
            sql.Append("CRCRDNUM, CCRDXPDT, KPDSTHST, KPCALHST, KPERHIST, KPTRXHST, Revalue_Customer, Post_Results_To, ");
            sql.Append("FINCHID, GOVCRPID, GOVINDID, UNPSTDCA, TNSFCLIF, NONSFLIF, CUSTBLNC, 0 as AGPERAMT, LASTAGED, ");
            sql.Append("LSTNSFCD, LPYMTAMT, LASTPYDT, LSTTRXDT, LSTTRXAM, LSTFCHAM, UPFCHYTD, AVDTPLYR, AVDTPLIF, ");
            sql.Append("AVGDTPYR, NUMADTPL, NUMADTPY, NUMADTPR, TDTKNLYR, TDTKNYTD, TDISAYTD, TDTKNLTD, RETAINAG, ");
            sql.Append("TNSFCYTD, NONSFYTD, UNPSTDSA, UNPSTOSA, UNPSTOCA, NCSCHPMT, TTLSLYTD, TTLSLLTD, TTLSLLYR, ");
            sql.Append("TCOSTYTD, TCOSTLTD, TCOSTLYR, TCSHRLTD, TCSHRLYR, TCSHRYTD, TFNCHLTD, TFNCHLYR, TFNCHYTD, ");
            sql.Append("FNCHCYTD, FNCHLYRC, TBDDTLYR, TBDDTLTD, TBDDTYTD, TWVFCLTD, TWVFCLYR, TWVFCYTD, TWROFLTD, ");
            sql.Append("TWROFLYR, TWROFYTD, TTLINLTD, TTLINLYR, TTLINYTD, TTLFCLTD, TTLFCLYR, TTLFCYTD, WROFSLIF, ");
            sql.Append("WROFSLYR, WROFSYTD, HIBALLTD, HIBALLYR, HIBALYTD, LASTSTDT, LSTSTAMT, DEPRECV, ONORDAMT, ");
            sql.Append("DISGRPER, DOCFMTID, DUEGRPER, SOP30200.PHONE3, APLYWITH, CORRCTN, DOCNCORR, SALEDATE, SEQNCORR, ");
            // CORRNXST becomes the constant 0 and SOPHDRE3 the same string constant used for
            // SOPMCERR, so every history row carries these fixed values while the open half reads
            // real columns.
            sql.Append("SHPPGDOC, SIMPLIFD, WITHHAMT, 0 as CORRNXST, '0x00000000' as SOPHDRE3, TTLRTLTD, TTLRTLYR, TTLRTYTD, RM00101.CUSTNAME as CUSTNAME1, ");
            sql.Append("RM00101.CNTCPRSN as CNTCPRSN1, RM00101.ADRSCODE as ASI_Address_Code, RM00101.UPSZONE as UPSZONE1, ");
            sql.Append("RM00101.SHIPMTHD as SHIPMTHD1, RM00101.TAXSCHID as TAXSCHID1, RM00101.ADDRESS1 as ADDRESS11, RM00101.ADDRESS2 as ADDRESS21, ");
            sql.Append("RM00101.ADDRESS3 as ADDRESS31, RM00101.COUNTRY as COUNTRY1, RM00101.CITY as CITY1, RM00101.STATE as STATE1, ");
            sql.Append("RM00101.ZIP as ZIP1, RM00101.PHONE1 as PHONE11, RM00101.PHONE2 as PHONE21, RM00101.FAX as FAX1, ");
            sql.Append("RM00101.PRBTADCD as PRBTADCD1, RM00101.PRSTADCD as PRSTADCD1, RM00101.SLPRSNID as SLPRSNID1, ");
            sql.Append("RM00101.PYMTRMID as PYMTRMID1, RM00101.CURNCYID as CURNCYID1, RM00101.RATETPID as RATETPID1, ");
            sql.Append("RM00101.PRCLEVEL as PRCLEVEL1, RM00101.COMMENT1 as COMMENT11, RM00101.COMMENT2 as COMMENT21, ");
            sql.Append("RM00101.TAXEXMT1 as TAXEXMT11, RM00101.TAXEXMT2 as TAXEXMT21, ");
            sql.Append("RM00101.TXRGNNUM as TXRGNNUM1, RM00101.SALSTERR as SALSTERR1, RM00101.NOTEINDX as NOTEINDX1, ");
            sql.Append("RM00101.CREATDDT as CREATDDT1, RM00101.MODIFDT as MODIFDT1, RM00101.PHONE3 as PHONE31, ");
            sql.Append("RM00101.USERDEF1 as USERDEF11, RM00101.USERDEF2 as USERDEF21, ");
            // History headers are tagged with ASI_Document_Status 2, so the inner join in
            // GetTables pairs them only with line rows that carry 2.
            sql.Append("EXCEPTIONALDEMAND, SOPSTATUS, CUSTPRIORITY, ORDERFULFILLDEFAULT, SOP30200.SHIPCOMPLETE, RM00101.SHIPCOMPLETE as SHIPCOMPLETE1, 2 as ASI_Document_Status ");
            // Same inner joins as the open header query, so history headers whose customer is
            // missing from RM00101 or RM00103 are dropped as well.
            sql.Append("from SOP30200 with (NOLOCK) inner join RM00101 with (NOLOCK) on SOP30200.CUSTNMBR = RM00101.CUSTNMBR ");
            sql.Append("inner join RM00103 with (NOLOCK) on SOP30200.CUSTNMBR = RM00103.CUSTNMBR ");

            return sql.ToString();
        }

        /// <summary>
        /// Builds the open-document line query from SOP10200, inner joined to its SOP10100 header
        /// on SOPTYPE and SOPNUMBE so each line row carries its header's CUSTNMBR; lines whose
        /// header row is missing are not returned.
        /// </summary>
        private static string GetSopWorkLineView()
        {
            StringBuilder sql = new StringBuilder();


            // Build Sales Line Item View
            sql.Append("select SOP10200.SOPTYPE, SOP10200.SOPNUMBE, SOP10200.LNITMSEQ, SOP10200.CMPNTSEQ, SOP10200.ITEMNMBR, SOP10200.ITEMDESC, SOP10200.NONINVEN, ");
            // Every line column is prefixed with SOP10200 because many of these names, such as
            // LOCNCODE, SHIPMTHD and ADDRESS1, also exist in SOP10100 and would be ambiguous in
            // this join.
            sql.Append("SOP10200.DROPSHIP, SOP10200.UOFM, SOP10200.LOCNCODE, SOP10200.UNITCOST, SOP10200.ORUNTCST, SOP10200.UNITPRCE, SOP10200.ORUNTPRC, SOP10200.XTNDPRCE, ");
            sql.Append("SOP10200.OXTNDPRC, SOP10200.REMPRICE, SOP10200.OREPRICE, SOP10200.EXTDCOST, SOP10200.OREXTCST, SOP10200.MRKDNAMT, SOP10200.ORMRKDAM, SOP10200.MRKDNPCT, ");
            sql.Append("SOP10200.MRKDNTYP, SOP10200.INVINDX, SOP10200.CSLSINDX, SOP10200.SLSINDX, SOP10200.MKDNINDX, SOP10200.RTNSINDX, SOP10200.INUSINDX, SOP10200.INSRINDX, ");
            sql.Append("SOP10200.DMGDINDX, SOP10200.ITMTSHID, SOP10200.IVITMTXB, SOP10200.BKTSLSAM, SOP10200.ORBKTSLS, SOP10200.TAXAMNT, SOP10200.ORTAXAMT, SOP10200.TXBTXAMT, ");
            sql.Append("SOP10200.OTAXTAMT, SOP10200.BSIVCTTL, SOP10200.TRDISAMT, SOP10200.ORTDISAM, SOP10200.DISCSALE, SOP10200.ORDAVSLS, SOP10200.QUANTITY, SOP10200.ATYALLOC, ");
            sql.Append("SOP10200.QTYINSVC, SOP10200.QTYINUSE, SOP10200.QTYDMGED, SOP10200.QTYRTRND, SOP10200.QTYONHND, SOP10200.QTYCANCE, SOP10200.QTYCANOT, SOP10200.QTYORDER, ");
            sql.Append("SOP10200.QTYPRBAC, SOP10200.QTYPRBOO, SOP10200.QTYPRINV, SOP10200.QTYPRORD, SOP10200.QTYREMAI, SOP10200.QTYREMBO, SOP10200.QTYTBAOR, SOP10200.QTYTOINV, ");
            sql.Append("SOP10200.QTYTORDR, SOP10200.QTYFULFI, SOP10200.QTYSLCTD, SOP10200.QTYBSUOM, SOP10200.EXTQTYAL, SOP10200.EXTQTYSEL, SOP10200.ReqShipDate, SOP10200.FUFILDAT, ");
            sql.Append("SOP10200.ACTLSHIP, SOP10200.SHIPMTHD, SOP10200.SALSTERR, SOP10200.SLPRSNID, SOP10200.PRCLEVEL, SOP10200.COMMNTID, SOP10200.BRKFLD1, SOP10200.BRKFLD2, SOP10200.BRKFLD3, ");
            sql.Append("SOP10200.CURRNIDX, SOP10200.TRXSORCE, SOP10200.SOPLNERR, SOP10200.PURCHSTAT, SOP10200.QTYRECVD, SOP10200.QTYPRVRECVD, SOP10200.PRSTADCD, SOP10200.CNTCPRSN, ");
            sql.Append("SOP10200.ShipToName, SOP10200.ADDRESS1, SOP10200.ADDRESS2, SOP10200.ADDRESS3, SOP10200.CITY, SOP10200.STATE, SOP10200.ZIPCODE, SOP10200.COUNTRY, SOP10200.FAXNUMBR, ");
            sql.Append("SOP10200.TAXSCHID, SOP10200.TXSCHSRC, SOP10200.DECPLQTY, SOP10200.DECPLCUR, SOP10200.PHONE3, SOP10200.ITEMCODE, SOP10200.ORGSEQNM, SOP10200.ODECPLCU, SOP10200.PHONE1, ");
            sql.Append("SOP10200.PHONE2, SOP10200.EXCEPTIONALDEMAND, SOP10200.CONTNBR, SOP10200.CONTSTARTDTE, SOP10200.CONTENDDTE, SOP10200.CONTITEMNBR, SOP10200.CONTSERIALNBR, ");
            // CUSTNMBR comes from the header, and GetTables uses it on svSOPLine with PRSTADCD to
            // find the ShipToEmail row. The constant 0 tags open lines so they pair with open
            // headers in the inner join to svSOPTrx, which also matches on ASI_Document_Status.
            sql.Append("SOP10100.CUSTNMBR, 0 as ASI_Document_Status ");
            sql.Append("from SOP10200 with (NOLOCK) inner join SOP10100 on SOP10200.SOPTYPE = SOP10100.SOPTYPE and SOP10200.SOPNUMBE = SOP10100.SOPNUMBE ");

            return sql.ToString();
        }
    }
}
