/*
 * Builds the table list for purchase order line queries. The root is a derived table that combines
 * the POP10110 and POP30110 line selects. Other entries join onto it: a combined POP10100/POP30100
 * header select, the PM, IV, RM and POP tables, and per-line sums from POP10500. GetTables is the
 * only public entry point and composes its SQL text from private helpers that each return one
 * select statement. The version string reaches only the header selects, where it adds columns.
 * Each pair of selects is joined with union all, so both sides must keep the same column count and
 * order.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;
using System.Text;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Purchasing
{
    public static partial class PurchaseOrderLine
    {
        /// <summary>
        /// Each entry after the first names a parent alias and a join. The string arrays hold
        /// column names in pairs, the joined source's column first and then the parent's. The last
        /// entry shows the order, matching POLNENUM from the summary to ORD on svPOPLine.
        /// </summary>
        public static List<TableMetadata> GetTables(string version)
        {
            // Grouping by PONUMBER and POLNENUM yields at most one row per line, so the join below
            // does not multiply line rows. Only rows with Status = 1 are summed. For example, two
            // matching rows with QTYSHPPD 3 and 5 become one row with QTYSHPPD 8.
            string popLineTimePhaseSummarySelectSql = "select PONUMBER, POLNENUM, SUM(QTYSHPPD) as QTYSHPPD, SUM(QTYINVCD) as QTYINVCD, SUM(QTYREJ) as QTYREJ, SUM(QTYRESERVED) as QTYRESERVED, SUM(QTYINVRESERVE) as QTYINVRESERVE, SUM(QTYMATCH) as QTYMATCH, SUM(Total_Landed_Cost_Amount) as Total_Landed_Cost_Amount from POP10500 where Status = 1 group by PONUMBER, POLNENUM";

            List<TableMetadata> metadata = new List<TableMetadata>();
            // This root entry has no parent or join; the other entries attach to its alias
            // "svPOPLine", directly or through svPopHeader.
            metadata.Add(new TableMetadata(GetPopLineView(), "svPOPLine"));
            // The left join keeps every line row even when no header row matches. The header
            // select needs the version because its column list depends on it.
            metadata.Add(new TableMetadata(GetPopHeaderView(version), "svPopHeader", "svPOPLine", JoinMethod.Left, new string[] { "PONUMBER", "PONUMBER" }));
            metadata.Add(new TableMetadata("PM00200", "svPOPLine", JoinMethod.Inner, new string[] { "VENDORID", "VENDORID" }));
            metadata.Add(new TableMetadata("PM00201", "svPOPLine", JoinMethod.Inner, new string[] { "VENDORID", "VENDORID" }));
            metadata.Add(new TableMetadata("IV00101", "svPOPLine", JoinMethod.Inner, new string[] { "ITEMNMBR", "ITEMNMBR" }));
            // Both RM entries use svPopHeader as the parent because CUSTNMBR comes from the header
            // select and not from the line select.
            metadata.Add(new TableMetadata("RM00101", "svPopHeader", JoinMethod.Inner, new string[] { "CUSTNMBR", "CUSTNMBR" }));
            metadata.Add(new TableMetadata("RM00103", "svPopHeader", JoinMethod.Inner, new string[] { "CUSTNMBR", "CUSTNMBR" }));
            metadata.Add(new TableMetadata("POP10100", "svPOPLine", JoinMethod.Inner, new string[] { "PONUMBER", "PONUMBER" }));
            // PONUMBER together with ORD identifies a single line, so both pairs are needed for a
            // one-to-one match.
            metadata.Add(new TableMetadata("POP10110", "svPOPLine", JoinMethod.Inner, new string[] { "PONUMBER", "PONUMBER", "ORD", "ORD" }));
            // This overload takes SQL text as the source and "POP10500" as its alias, so the
            // grouped summary is joined in place of the raw table.
            metadata.Add(new TableMetadata(popLineTimePhaseSummarySelectSql, "POP10500", "svPOPLine", JoinMethod.Inner, new string[] { "PONUMBER", "PONUMBER", "POLNENUM", "ORD" }));

            return metadata;
        }

        /// <summary>
        /// The SQL derived tables need an alias in the FROM clause, which is why svPopLineWork and
        /// svPopLineHist appear. Union all keeps every row and skips the duplicate-removal step
        /// that a plain union would perform.
        /// </summary>
        private static string GetPopLineView()
        {
            // Return union of work and history PO lines.
            return @$"select * from ({GetPopWorkLineView()}) svPopLineWork union all select * from ({GetPopHistLineView()}) svPopLineHist";
        }

        /// <summary>
        /// The column list must stay identical in order and count to the one in GetPopHistLineView,
        /// or the union all in GetPopLineView fails or misaligns columns.
        /// </summary>
        private static string GetPopWorkLineView()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select PONUMBER, ORD, POLNESTA, POTYPE, ITEMNMBR, ITEMDESC, VENDORID, VNDITNUM, VNDITDSC, ");
            sql.Append("NONINVEN, UOFM, UMQTYINB, QTYORDER, QTYCANCE, UNITCOST, EXTDCOST, INVINDX, REQDATE, PRMDATE, ");
            sql.Append("PRMSHPDTE, REQSTDBY, COMMNTID, DOCTYPE, DECPLCUR, DECPLQTY, BRKFLD1, JOBNUMBR, COSTCODE, ");
            sql.Append("COSTTYPE, CURRNIDX, ORUNTCST, OREXTCST, LINEORIGIN, FREEONBOARD, ODECPLCU, Product_Indicator, ");
            sql.Append("Source_Document_Number, Source_Document_Line_Num, SHIPMTHD, TAXAMNT, CMPNYNAM, CONTACT, ADDRESS1, ");
            sql.Append("ADDRESS2, ADDRESS3, CITY, STATE, ZIPCODE, COUNTRY, PHONE1, PHONE2, FAX, ADRSCODE, PHONE3, LOCNCODE, ");
            sql.Append("RELEASEBYDATE, Released_Date, Purchase_IV_Item_Taxable, Purchase_Item_Tax_Schedu, Purchase_Site_Tax_Schedu, ");
            sql.Append("BSIVCTTL, Landed_Cost_Group_ID, ORIGPRMDATE, FSTRCPTDT, LSTRCPTDT, ADDRSOURCE, PURCHSITETXSCHSRC, ");
            // The literal ASI_Document_Status is 0 here and 1 in the history select, so each
            // unioned row records which table it came from.
            sql.Append("ProjNum, CostCatID, POLNEARY_1, POLNEARY_2, POLNEARY_3, POLNEARY_4, POLNEARY_5, 0 as ASI_Document_Status ");
            sql.Append("from POP10110");

            return sql.ToString();
        }

        /// <summary>
        /// This mirrors GetPopWorkLineView column for column, reading POP30110 instead and tagging
        /// rows with 1.
        /// </summary>
        private static string GetPopHistLineView()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select PONUMBER, ORD, POLNESTA, POTYPE, ITEMNMBR, ITEMDESC, VENDORID, VNDITNUM, VNDITDSC, ");
            sql.Append("NONINVEN, UOFM, UMQTYINB, QTYORDER, QTYCANCE, UNITCOST, EXTDCOST, INVINDX, REQDATE, PRMDATE, ");
            sql.Append("PRMSHPDTE, REQSTDBY, COMMNTID, DOCTYPE, DECPLCUR, DECPLQTY, BRKFLD1, JOBNUMBR, COSTCODE, ");
            sql.Append("COSTTYPE, CURRNIDX, ORUNTCST, OREXTCST, LINEORIGIN, FREEONBOARD, ODECPLCU, Product_Indicator, ");
            sql.Append("Source_Document_Number, Source_Document_Line_Num, SHIPMTHD, TAXAMNT, CMPNYNAM, CONTACT, ADDRESS1, ");
            sql.Append("ADDRESS2, ADDRESS3, CITY, STATE, ZIPCODE, COUNTRY, PHONE1, PHONE2, FAX, ADRSCODE, PHONE3, LOCNCODE, ");
            sql.Append("RELEASEBYDATE, Released_Date, Purchase_IV_Item_Taxable, Purchase_Item_Tax_Schedu, Purchase_Site_Tax_Schedu, ");
            sql.Append("BSIVCTTL, Landed_Cost_Group_ID, ORIGPRMDATE, FSTRCPTDT, LSTRCPTDT, ADDRSOURCE, PURCHSITETXSCHSRC, ");
            sql.Append("ProjNum, CostCatID, POLNEARY_1, POLNEARY_2, POLNEARY_3, POLNEARY_4, POLNEARY_5, 1 as ASI_Document_Status ");
            sql.Append("from POP30110");

            return sql.ToString();
        }

        /// <summary>
        /// Both header selects take the same version, so their optional columns are added under the
        /// same conditions and the union stays aligned.
        /// </summary>
        private static string GetPopHeaderView(string version)
        {
            // Return union of work and history headers.
            return @$"select * from ({GetPopHeaderWorkView(version)}) svPopHeaderWork union all select * from ({GetPopHeaderHistView(version)}) svPopHeaderHist";
        }

        private static string GetPopHeaderWorkView(string version)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select PONUMBER, POSTATUS, STATGRP, POTYPE, USER2ENT, CONFIRM1, DOCDATE, LSTEDTDT, LSTPRTDT, PRMDATE, PRMSHPDTE, ");
            sql.Append("REQDATE, REQTNDT, SHIPMTHD, TXRGNNUM, REMSUBTO, SUBTOTAL, TRDISAMT, FRTAMNT, MSCCHAMT, TAXAMNT, ");
            sql.Append("VENDORID, VENDNAME, MINORDER, VADCDPAD, CMPANYID, PRBTADCD, PRSTADCD, CMPNYNAM, CONTACT, ADDRESS1,");
            sql.Append("ADDRESS2, ADDRESS3, CITY, STATE, ZIPCODE, CCode, COUNTRY, PHONE1, PHONE2, PHONE3, FAX, PYMTRMID, ");
            sql.Append("DSCDLRAM, DSCPCTAM, DISAMTAV, DISCDATE, DUEDATE, TRDPCTPR, CUSTNMBR, TIMESPRT, CREATDDT, MODIFDT, ");
            sql.Append("PONOTIDS_1, PONOTIDS_2, PONOTIDS_3, PONOTIDS_4, PONOTIDS_5, PONOTIDS_6, PONOTIDS_7, PONOTIDS_8, ");
            sql.Append("PONOTIDS_9, PONOTIDS_10, PONOTIDS_11, PONOTIDS_12, PONOTIDS_13, PONOTIDS_14, PONOTIDS_15, COMMNTID, ");
            sql.Append("CANCSUB, CURNCYID, CURRNIDX, RATETPID, EXGTBLID, XCHGRATE, EXCHDATE, TIME1, RATECALC, DENXRATE, ");
            sql.Append("MCTRXSTT, OREMSUBT, ORSUBTOT, Originating_Canceled_Sub, ORTDISAM, ORFRTAMT, OMISCAMT, ORTAXAMT, ");
            sql.Append("ORDDLRAT, ODISAMTAV, BUYERID, ALLOWSOCMTS, DISGRPER, DUEGRPER, Revision_Number, ");
            sql.Append("TAXSCHID, TXSCHSRC, BSIVCTTL, Purchase_Freight_Taxable, Purchase_Misc_Taxable, FRTSCHID, MSCSCHID, ");
            sql.Append("FRTTXAMT, ORFRTTAX, MSCTXAMT, ORMSCTAX, BCKTXAMT, OBTAXAMT, BackoutFreightTaxAmt, OrigBackoutFreightTaxAmt, ");
            sql.Append("BackoutMiscTaxAmt, OrigBackoutMiscTaxAmt, Flags, POPCONTNUM, CONTENDDTE, CNTRLBLKTBY, PURCHCMPNYNAM, ");
            sql.Append("PURCHCONTACT, PURCHADDRESS1, PURCHADDRESS2, PURCHADDRESS3, PURCHCITY, PURCHSTATE, PURCHZIPCODE, ");
            // The empty literal is named TRXSORCE so this select has the same column count and
            // position as the history select, which reads TRXSORCE from POP30100.
            sql.Append("PURCHCCode, PURCHCOUNTRY, PURCHPHONE1, PURCHPHONE2, PURCHPHONE3, PURCHFAX, BLNKTLINEEXTQTYSUM, '' as TRXSORCE");

            // The three checks are separate ifs rather than else-ifs, so the columns add up. A
            // version that passes all three checks appends six columns after TRXSORCE, in the
            // order written here.
            if (VersionHelper.GreaterThan(version, "9.0.281"))
            {
                sql.Append(", Workflow_Approval_Status, Workflow_Priority");
            }

            // Each appended fragment starts with a comma because the previous fragment ends
            // without one.
            if (VersionHelper.GreaterThan(version, "11.0.2351"))
            {
                sql.Append(", Print_Phone_NumberGB");
                sql.Append(", PrepaymentAmount");
                sql.Append(", OriginatingPrepaymentAmt");
            }

            if (VersionHelper.GreaterThan(version, "12.0.1482"))
            {
                sql.Append(", Workflow_Status");
            }

            // The leading space is required because the last appended column has no trailing
            // space.
            sql.Append(" from POP10100");

            return sql.ToString();
        }

        /// <summary>
        /// The column list and the three version conditions must match GetPopHeaderWorkView
        /// exactly. Any change here needs the same change there so the union all in
        /// GetPopHeaderView lines up.
        /// </summary>
        private static string GetPopHeaderHistView(string version)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select PONUMBER, POSTATUS, STATGRP, POTYPE, USER2ENT, CONFIRM1, DOCDATE, LSTEDTDT, LSTPRTDT, PRMDATE, PRMSHPDTE, ");
            sql.Append("REQDATE, REQTNDT, SHIPMTHD, TXRGNNUM, REMSUBTO, SUBTOTAL, TRDISAMT, FRTAMNT, MSCCHAMT, TAXAMNT, ");
            sql.Append("VENDORID, VENDNAME, MINORDER, VADCDPAD, CMPANYID, PRBTADCD, PRSTADCD, CMPNYNAM, CONTACT, ADDRESS1,");
            sql.Append("ADDRESS2, ADDRESS3, CITY, STATE, ZIPCODE, CCode, COUNTRY, PHONE1, PHONE2, PHONE3, FAX, PYMTRMID, ");
            sql.Append("DSCDLRAM, DSCPCTAM, DISAMTAV, DISCDATE, DUEDATE, TRDPCTPR, CUSTNMBR, TIMESPRT, CREATDDT, MODIFDT, ");
            sql.Append("PONOTIDS_1, PONOTIDS_2, PONOTIDS_3, PONOTIDS_4, PONOTIDS_5, PONOTIDS_6, PONOTIDS_7, PONOTIDS_8, ");
            sql.Append("PONOTIDS_9, PONOTIDS_10, PONOTIDS_11, PONOTIDS_12, PONOTIDS_13, PONOTIDS_14, PONOTIDS_15, COMMNTID, ");
            sql.Append("CANCSUB, CURNCYID, CURRNIDX, RATETPID, EXGTBLID, XCHGRATE, EXCHDATE, TIME1, RATECALC, DENXRATE, ");
            sql.Append("MCTRXSTT, OREMSUBT, ORSUBTOT, Originating_Canceled_Sub, ORTDISAM, ORFRTAMT, OMISCAMT, ORTAXAMT, ");
            sql.Append("ORDDLRAT, ODISAMTAV, BUYERID, ALLOWSOCMTS, DISGRPER, DUEGRPER, Revision_Number, ");
            sql.Append("TAXSCHID, TXSCHSRC, BSIVCTTL, Purchase_Freight_Taxable, Purchase_Misc_Taxable, FRTSCHID, MSCSCHID, ");
            sql.Append("FRTTXAMT, ORFRTTAX, MSCTXAMT, ORMSCTAX, BCKTXAMT, OBTAXAMT, BackoutFreightTaxAmt, OrigBackoutFreightTaxAmt, ");
            sql.Append("BackoutMiscTaxAmt, OrigBackoutMiscTaxAmt, Flags, POPCONTNUM, CONTENDDTE, CNTRLBLKTBY, PURCHCMPNYNAM, ");
            sql.Append("PURCHCONTACT, PURCHADDRESS1, PURCHADDRESS2, PURCHADDRESS3, PURCHCITY, PURCHSTATE, PURCHZIPCODE, ");
            sql.Append("PURCHCCode, PURCHCOUNTRY, PURCHPHONE1, PURCHPHONE2, PURCHPHONE3, PURCHFAX, BLNKTLINEEXTQTYSUM, TRXSORCE");

            // Uses the same threshold as the work select. Changing one threshold without the other
            // gives the two selects different column counts for some versions.
            if (VersionHelper.GreaterThan(version, "9.0.281"))
            {
                sql.Append(", Workflow_Approval_Status, Workflow_Priority");
            }

            if (VersionHelper.GreaterThan(version, "11.0.2351"))
            {
                sql.Append(", Print_Phone_NumberGB");
                sql.Append(", PrepaymentAmount");
                sql.Append(", OriginatingPrepaymentAmt");
            }

            if (VersionHelper.GreaterThan(version, "12.0.1482"))
            {
                sql.Append(", Workflow_Status");
            }

            // The leading space separates FROM from the last column, whichever optional column was
            // appended last.
            sql.Append(" from POP30100");

            return sql.ToString();
        }
    }
}
