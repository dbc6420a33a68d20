/*
 * Describes Dynamics GP field service contract lines to a query connector: which fields exist,
 * which SQL columns and tables they come from, and how a large read can be split. GetTables
 * supplies the sources. The first is a derived table from GetContractLineView that unions current
 * rows from SVC00601 with history rows from SVC30601 under the alias "srvContractLine"; the second
 * is RM00101, left joined on CUSTNMBR. GetFields describes the union's columns, CUSTNAME from
 * RM00101 and SQL-scripted fields computed from view columns, and GetFieldName turns a numeric
 * field identifier into an alias and column pair. GetSplitQueryRestrictions reads entry date
 * bounds from both tables and returns monthly filters on the aliased ENTDTE. The class keeps no
 * state, but the alias, the column lists of both selects, the field list and the name map have to
 * agree.
 */
using lanleRa.ConnectorLib.Filters;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Threading.Tasks;
using static lanleRa.DynamicsGp.Shared.Enums.ServiceEnums;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.FieldService
{
    /// <summary>
    /// Every method is static and builds its tuples, lists and SQL text anew on each call, so
    /// nothing is shared between calls and a caller may change a returned list without affecting
    /// later results.
    /// </summary>
    public static class FieldServiceContractLine
    {
        /// <summary>
        /// Maps a field number to a pair of table alias and column. An unknown number gives null,
        /// so callers must check for it. A pair with an empty table means a computed field whose
        /// second item is the label that GetFields gives it, for example "Commission percent". A
        /// pair that is empty on both sides maps the number to no column at all.
        /// </summary>
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            // The switch compares the int against each enum member cast to int, so a caller
            // holding an SVC00601FieldNumbers value must cast it as well. C# rejects a switch
            // expression whose arm repeats a constant already matched, so two enum members with
            // equal values could not both appear. Most arms point at the union view, whose column
            // name can differ from the member name: SERMONPRC gives "SVC_Monthly_Price" and
            // SVCPMMONTH gives "SVC_PM_Date". CUSTNAME instead points at the "RM00101" alias, and
            // the VENDORID column is reached through VENID, while the VENDORID member gives the
            // empty pair.
            return fieldNumber switch
            {
                (int)SVC00601FieldNumbers.ACTCAL => new Tuple<string, string>("srvContractLine", "ACTCAL"),
                (int)SVC00601FieldNumbers.ADRSCODE => new Tuple<string, string>("srvContractLine", "ADRSCODE"),
                (int)SVC00601FieldNumbers.AmountToInvoice => new Tuple<string, string>("srvContractLine", "Amount_To_Invoice"),
                (int)SVC00601FieldNumbers.AUTOREN => new Tuple<string, string>("srvContractLine", "AUTOREN"),
                (int)SVC00601FieldNumbers.BILEND => new Tuple<string, string>("srvContractLine", "BILEND"),
                (int)SVC00601FieldNumbers.BILFRRET => new Tuple<string, string>("srvContractLine", "BILFRRET"),
                (int)SVC00601FieldNumbers.BILLNGTH => new Tuple<string, string>("srvContractLine", "BILLNGTH"),
                (int)SVC00601FieldNumbers.BILONDY => new Tuple<string, string>("srvContractLine", "BILONDY"),
                (int)SVC00601FieldNumbers.BILPRD => new Tuple<string, string>("srvContractLine", "BILPRD"),
                (int)SVC00601FieldNumbers.BILSTRT => new Tuple<string, string>("srvContractLine", "BILSTRT"),
                (int)SVC00601FieldNumbers.BILLTOCUST => new Tuple<string, string>("srvContractLine", "Bill_To_Customer"),
                (int)SVC00601FieldNumbers.BILLTOCUSTADRSCODE => new Tuple<string, string>("", ""),
                (int)SVC00601FieldNumbers.BILCYC => new Tuple<string, string>("srvContractLine", "BILCYC"),
                (int)SVC00601FieldNumbers.BILSTAT => new Tuple<string, string>("srvContractLine", "BILSTAT"),
                (int)SVC00601FieldNumbers.BLKTIM => new Tuple<string, string>("srvContractLine", "BLKTIM"),
                (int)SVC00601FieldNumbers.COMMCODE => new Tuple<string, string>("srvContractLine", "COMMCODE"),
                (int)SVC00601FieldNumbers.COMDLRAM => new Tuple<string, string>("srvContractLine", "COMDLRAM"),
                (int)SVC00601FieldNumbers.COMPRCNT => new Tuple<string, string>("", "Commission percent"),
                (int)SVC00601FieldNumbers.CNFGLVL => new Tuple<string, string>("srvContractLine", "CNFGLVL"),
                (int)SVC00601FieldNumbers.CONFGREF => new Tuple<string, string>("srvContractLine", "CONFGREF"),
                (int)SVC00601FieldNumbers.CNFGSEQ => new Tuple<string, string>("srvContractLine", "CNFGSEQ"),
                (int)SVC00601FieldNumbers.CONTACT => new Tuple<string, string>("srvContractLine", "CONTACT"),
                (int)SVC00601FieldNumbers.CONTLEN => new Tuple<string, string>("", ""),
                (int)SVC00601FieldNumbers.CONTRACTPERIOD => new Tuple<string, string>("", ""),
                (int)SVC00601FieldNumbers.ContractLength => new Tuple<string, string>("srvContractLine", "Contract_Length"),
                (int)SVC00601FieldNumbers.ContractLineStatus => new Tuple<string, string>("srvContractLine", "Contract_Line_Status"),
                (int)SVC00601FieldNumbers.CONTNBR => new Tuple<string, string>("srvContractLine", "CONTNBR"),
                (int)SVC00601FieldNumbers.ContractPeriod => new Tuple<string, string>("srvContractLine", "Contract_Period"),
                (int)SVC00601FieldNumbers.CNTPRCOVR => new Tuple<string, string>("srvContractLine", "CNTPRCOVR"),
                (int)SVC00601FieldNumbers.CONSTS => new Tuple<string, string>("srvContractLine", "CONSTS"),
                (int)SVC00601FieldNumbers.ContractRenewalContact => new Tuple<string, string>("srvContractLine", "Contract_Renewal_Contact"),
                (int)SVC00601FieldNumbers.ContractResponseTime => new Tuple<string, string>("srvContractLine", "Contract_Response_Time"),
                (int)SVC00601FieldNumbers.ContractTransferDate => new Tuple<string, string>("srvContractLine", "Contract_Transfer_Date"),
                (int)SVC00601FieldNumbers.ContractTransferStatus => new Tuple<string, string>("srvContractLine", "Contract_Transfer_Status"),
                (int)SVC00601FieldNumbers.CNTTYPE => new Tuple<string, string>("srvContractLine", "CNTTYPE"),
                (int)SVC00601FieldNumbers.COUNTRY => new Tuple<string, string>("srvContractLine", "COUNTRY"),
                (int)SVC00601FieldNumbers.CURNCYID => new Tuple<string, string>("srvContractLine", "CURNCYID"),
                (int)SVC00601FieldNumbers.CURRNIDX => new Tuple<string, string>("srvContractLine", "CURRNIDX"),
                (int)SVC00601FieldNumbers.CUSTNMBR => new Tuple<string, string>("srvContractLine", "CUSTNMBR"),
                (int)SVC00601FieldNumbers.CUSTNAME => new Tuple<string, string>("RM00101", "CUSTNAME"),
                (int)SVC00601FieldNumbers.DECPLACS => new Tuple<string, string>("", "Decimal places"),
                (int)SVC00601FieldNumbers.DENXRATE => new Tuple<string, string>("srvContractLine", "DENXRATE"),
                (int)SVC00601FieldNumbers.DSCRIPTN => new Tuple<string, string>("srvContractLine", "DSCRIPTN"),
                (int)SVC00601FieldNumbers.DSCDLRAM => new Tuple<string, string>("srvContractLine", "DSCDLRAM"),
                (int)SVC00601FieldNumbers.DSCPCTAM => new Tuple<string, string>("", "Discount percent amount"),
                (int)SVC00601FieldNumbers.ENDDATE => new Tuple<string, string>("srvContractLine", "ENDDATE"),
                (int)SVC00601FieldNumbers.ENTDTE => new Tuple<string, string>("srvContractLine", "ENTDTE"),
                (int)SVC00601FieldNumbers.ENTTME => new Tuple<string, string>("srvContractLine", "ENTTME"),
                (int)SVC00601FieldNumbers.EQUIPID => new Tuple<string, string>("srvContractLine", "EQUIPID"),
                (int)SVC00601FieldNumbers.EXCHDATE => new Tuple<string, string>("srvContractLine", "EXCHDATE"),
                (int)SVC00601FieldNumbers.XCHGRATE => new Tuple<string, string>("srvContractLine", "XCHGRATE"),
                (int)SVC00601FieldNumbers.EXGTBLID => new Tuple<string, string>("srvContractLine", "EXGTBLID"),
                (int)SVC00601FieldNumbers.EXPNDATE => new Tuple<string, string>("srvContractLine", "EXPNDATE"),
                (int)SVC00601FieldNumbers.FRSTBLDTE => new Tuple<string, string>("srvContractLine", "FRSTBLDTE"),
                (int)SVC00601FieldNumbers.FRZEND => new Tuple<string, string>("srvContractLine", "FRZEND"),
                (int)SVC00601FieldNumbers.FRXSTRT => new Tuple<string, string>("srvContractLine", "FRXSTRT"),
                (int)SVC00601FieldNumbers.InvoicedAmount => new Tuple<string, string>("srvContractLine", "Invoiced_Amount"),
                (int)SVC00601FieldNumbers.ISMCTRX => new Tuple<string, string>("srvContractLine", "ISMCTRX"),
                (int)SVC00601FieldNumbers.ITEMNMBR => new Tuple<string, string>("srvContractLine", "ITEMNMBR"),
                (int)SVC00601FieldNumbers.LABPCT => new Tuple<string, string>("", "Labor percent"),
                (int)SVC00601FieldNumbers.LastAmountBilled => new Tuple<string, string>("srvContractLine", "Last_Amount_Billed"),
                (int)SVC00601FieldNumbers.LSTBLDTE => new Tuple<string, string>("srvContractLine", "LSTBLDTE"),
                (int)SVC00601FieldNumbers.LastLiabilityDate => new Tuple<string, string>("srvContractLine", "Last_Liability_Date"),
                (int)SVC00601FieldNumbers.LiabilityAmount => new Tuple<string, string>("srvContractLine", "Liability_Amount"),
                (int)SVC00601FieldNumbers.LiabilityMonths => new Tuple<string, string>("srvContractLine", "Liability_Months"),
                (int)SVC00601FieldNumbers.LiabilityReduction => new Tuple<string, string>("srvContractLine", "Liabiltiy_Reduction"),
                (int)SVC00601FieldNumbers.LNSEQNBR => new Tuple<string, string>("srvContractLine", "LNSEQNBR"),
                (int)SVC00601FieldNumbers.LocationSegment => new Tuple<string, string>("srvContractLine", "Location_Segment"),
                (int)SVC00601FieldNumbers.MSTCNTRCT => new Tuple<string, string>("srvContractLine", "MSTCNTRCT"),
                (int)SVC00601FieldNumbers.MAXBILL => new Tuple<string, string>("srvContractLine", "MAXBILL"),
                (int)SVC00601FieldNumbers.MAXBIL => new Tuple<string, string>("srvContractLine", "MAXBIL"),
                (int)SVC00601FieldNumbers.NBRCAL => new Tuple<string, string>("srvContractLine", "NBRCAL"),
                (int)SVC00601FieldNumbers.MCTRXSTT => new Tuple<string, string>("srvContractLine", "MCTRXSTT"),
                (int)SVC00601FieldNumbers.MINBIL => new Tuple<string, string>("srvContractLine", "MINBIL"),
                (int)SVC00601FieldNumbers.MISCPCT => new Tuple<string, string>("", "Misc percent"),
                (int)SVC00601FieldNumbers.SERMONPRC => new Tuple<string, string>("srvContractLine", "SVC_Monthly_Price"),
                (int)SVC00601FieldNumbers.NXTBLDTE => new Tuple<string, string>("srvContractLine", "NXTBLDTE"),
                (int)SVC00601FieldNumbers.NextLiabilityDate => new Tuple<string, string>("srvContractLine", "Next_Liability_Date"),
                (int)SVC00601FieldNumbers.NOTEINDX => new Tuple<string, string>("srvContractLine", "NOTEINDX"),
                (int)SVC00601FieldNumbers.NUMOFINV => new Tuple<string, string>("srvContractLine", "NUMOFINV"),
                (int)SVC00601FieldNumbers.OrigAmountToInvoice => new Tuple<string, string>("srvContractLine", "Orig_Amount_To_Invoice"),
                (int)SVC00601FieldNumbers.ORCOMAMT => new Tuple<string, string>("srvContractLine", "ORCOMAMT"),
                (int)SVC00601FieldNumbers.ORDDLRAT => new Tuple<string, string>("srvContractLine", "ORDDLRAT"),
                (int)SVC00601FieldNumbers.OrigDiscountNext => new Tuple<string, string>("srvContractLine", "OrigDiscountNext"),
                (int)SVC00601FieldNumbers.OrigDiscountReceived => new Tuple<string, string>("srvContractLine", "OrigDiscountReceived"),
                (int)SVC00601FieldNumbers.OrigDiscountRemaining => new Tuple<string, string>("srvContractLine", "OrigDiscountRemaining"),
                (int)SVC00601FieldNumbers.OrigInvoicedAmount => new Tuple<string, string>("srvContractLine", "Orig_Invoiced_Amount"),
                (int)SVC00601FieldNumbers.ORIGINVOICEDDISC => new Tuple<string, string>("srvContractLine", "ORIGINVOICEDDISC"),
                (int)SVC00601FieldNumbers.ORIGLASTAmountBilled => new Tuple<string, string>("srvContractLine", "ORIGLASTAmountBilled"),
                (int)SVC00601FieldNumbers.OrigLiabilityAmount => new Tuple<string, string>("srvContractLine", "Orig_Liability_Amount"),
                (int)SVC00601FieldNumbers.OrigMaxBillable => new Tuple<string, string>("srvContractLine", "Originating_Max_Billable"),
                (int)SVC00601FieldNumbers.ORIGMAXBIL => new Tuple<string, string>("srvContractLine", "ORIGMAXBIL"),
                (int)SVC00601FieldNumbers.ORIGMINBIL => new Tuple<string, string>("srvContractLine", "ORIGMINBIL"),
                (int)SVC00601FieldNumbers.ORIGMONTHPRICE => new Tuple<string, string>("srvContractLine", "ORIGMONTHPRICE"),
                (int)SVC00601FieldNumbers.OrigNewInvoiceAmount => new Tuple<string, string>("srvContractLine", "OrigNewInvoiceAmount"),
                (int)SVC00601FieldNumbers.ORIGRETNAGAM => new Tuple<string, string>("srvContractLine", "ORIGRETNAGAM"),
                (int)SVC00601FieldNumbers.ORIGRTNBILLD => new Tuple<string, string>("srvContractLine", "ORIGRTNBILLD"),
                (int)SVC00601FieldNumbers.ORIGTOTAL => new Tuple<string, string>("srvContractLine", "ORIGTOTAL"),
                (int)SVC00601FieldNumbers.ORTAXAMT => new Tuple<string, string>("srvContractLine", "ORTAXAMT"),
                (int)SVC00601FieldNumbers.ORIGTOTBIL => new Tuple<string, string>("srvContractLine", "ORIGTOTBIL"),
                (int)SVC00601FieldNumbers.OrigTotLiabilityAmount => new Tuple<string, string>("srvContractLine", "OrigTotLiabilityAmount"),
                (int)SVC00601FieldNumbers.OrigTotLiabBilled => new Tuple<string, string>("srvContractLine", "OrigTotLiabBilled"),
                (int)SVC00601FieldNumbers.OrigTotalUnit => new Tuple<string, string>("srvContractLine", "Originating_Total_Unit"),
                (int)SVC00601FieldNumbers.ORIGTOTVALCAL => new Tuple<string, string>("srvContractLine", "ORIGTOTVALCAL"),
                (int)SVC00601FieldNumbers.ORUNTCST => new Tuple<string, string>("srvContractLine", "ORUNTCST"),
                (int)SVC00601FieldNumbers.OrigUnitCostTotal => new Tuple<string, string>("srvContractLine", "ORIGUNITCOSTTOTAL"),
                (int)SVC00601FieldNumbers.ORIGVALTIM => new Tuple<string, string>("srvContractLine", "ORIGVALTIM"),
                (int)SVC00601FieldNumbers.PARTPCT => new Tuple<string, string>("", "Part percent"),
                (int)SVC00601FieldNumbers.PMLABPCT => new Tuple<string, string>("", "PM labor percent"),
                (int)SVC00601FieldNumbers.PMMSCPCT => new Tuple<string, string>("", "PM misc percent"),
                (int)SVC00601FieldNumbers.PMPRTPCT => new Tuple<string, string>("", "PM part percent"),
                (int)SVC00601FieldNumbers.PREPAID => new Tuple<string, string>("srvContractLine", "PREPAID"),
                (int)SVC00601FieldNumbers.PRICSHED => new Tuple<string, string>("srvContractLine", "PRICSHED"),
                (int)SVC00601FieldNumbers.PriorityLevel => new Tuple<string, string>("srvContractLine", "priorityLevel"),
                (int)SVC00601FieldNumbers.PORDNMBR => new Tuple<string, string>("srvContractLine", "PORDNMBR"),
                (int)SVC00601FieldNumbers.QUANTITY => new Tuple<string, string>("srvContractLine", "QUANTITY"),
                (int)SVC00601FieldNumbers.RATECALC => new Tuple<string, string>("srvContractLine", "RATECALC"),
                (int)SVC00601FieldNumbers.RATETPID => new Tuple<string, string>("srvContractLine", "RATETPID"),
                (int)SVC00601FieldNumbers.RETNAGAM => new Tuple<string, string>("srvContractLine", "RETNAGAM"),
                (int)SVC00601FieldNumbers.RTNBILLD => new Tuple<string, string>("srvContractLine", "RTNBILLD"),
                (int)SVC00601FieldNumbers.SLPRSNID => new Tuple<string, string>("srvContractLine", "SLPRSNID"),
                (int)SVC00601FieldNumbers.SERLNMBR => new Tuple<string, string>("srvContractLine", "SERLNMBR"),
                (int)SVC00601FieldNumbers.SRVTYPE => new Tuple<string, string>("srvContractLine", "SRVTYPE"),
                (int)SVC00601FieldNumbers.STRTDATE => new Tuple<string, string>("srvContractLine", "STRTDATE"),
                (int)SVC00601FieldNumbers.PRCSTAT => new Tuple<string, string>("srvContractLine", "PRCSTAT"),
                (int)SVC00601FieldNumbers.SVCADRSCODE => new Tuple<string, string>("srvContractLine", "SVC_Bill_To_Address_Code"),
                (int)SVC00601FieldNumbers.SVCDSCNEXT => new Tuple<string, string>("srvContractLine", "SVC_Discount_Next"),
                (int)SVC00601FieldNumbers.SVCDSCREC => new Tuple<string, string>("srvContractLine", "SVC_Discount_Recognized"),
                (int)SVC00601FieldNumbers.SVCDSCREM => new Tuple<string, string>("srvContractLine", "SVC_Discount_Remaining"),
                (int)SVC00601FieldNumbers.SVCFOID => new Tuple<string, string>("srvContractLine", "SVC_FO_ID"),
                (int)SVC00601FieldNumbers.SVCINVDSC => new Tuple<string, string>("srvContractLine", "SVC_Invoiced_Discount"),
                (int)SVC00601FieldNumbers.SVCPMDATE => new Tuple<string, string>("", ""),
                (int)SVC00601FieldNumbers.SVCPMDAY => new Tuple<string, string>("srvContractLine", "SVC_PM_Day"),
                (int)SVC00601FieldNumbers.SVCPMMONTH => new Tuple<string, string>("srvContractLine", "SVC_PM_Date"),
                (int)SVC00601FieldNumbers.RETTYPE => new Tuple<string, string>("srvContractLine", "RETTYPE"),
                (int)SVC00601FieldNumbers.CONTSIGNED => new Tuple<string, string>("srvContractLine", "SVC_Contract_Signed"),
                (int)SVC00601FieldNumbers.SVCLIABTYPE => new Tuple<string, string>("srvContractLine", "SVC_Liability_Type"),
                (int)SVC00601FieldNumbers.TAXAMNT => new Tuple<string, string>("srvContractLine", "TAXAMNT"),
                (int)SVC00601FieldNumbers.TAXEXMT1 => new Tuple<string, string>("srvContractLine", "TAXEXMT1"),
                (int)SVC00601FieldNumbers.TAXEXMT2 => new Tuple<string, string>("srvContractLine", "TAXEXMT2"),
                (int)SVC00601FieldNumbers.TAXSCHID => new Tuple<string, string>("srvContractLine", "TAXSCHID"),
                (int)SVC00601FieldNumbers.TIME1 => new Tuple<string, string>("srvContractLine", "TIME1"),
                (int)SVC00601FieldNumbers.TOTAL => new Tuple<string, string>("srvContractLine", "TOTAL"),
                (int)SVC00601FieldNumbers.TOTBIL => new Tuple<string, string>("srvContractLine", "TOTBIL"),
                (int)SVC00601FieldNumbers.TotalLiabilityAmount => new Tuple<string, string>("srvContractLine", "Total_Liability_Amount"),
                (int)SVC00601FieldNumbers.TotalLiabilityBilled => new Tuple<string, string>("srvContractLine", "Total_Liability_Billed"),
                (int)SVC00601FieldNumbers.TotalUnit => new Tuple<string, string>("srvContractLine", "Total_Unit"),
                (int)SVC00601FieldNumbers.TOTVALCAL => new Tuple<string, string>("srvContractLine", "TOTVALCAL"),
                (int)SVC00601FieldNumbers.UOFM => new Tuple<string, string>("srvContractLine", "UOFM"),
                (int)SVC00601FieldNumbers.UNITCOST => new Tuple<string, string>("srvContractLine", "UNITCOST"),
                (int)SVC00601FieldNumbers.UnitCostTotal => new Tuple<string, string>("srvContractLine", "Unit_Cost_Total"),
                (int)SVC00601FieldNumbers.VENDORID => new Tuple<string, string>("", ""),
                (int)SVC00601FieldNumbers.VALTIM => new Tuple<string, string>("srvContractLine", "VALTIM"),
                (int)SVC00601FieldNumbers.VENID => new Tuple<string, string>("srvContractLine", "VENDORID"),
                (int)SVC00601FieldNumbers.VIEWMODE => new Tuple<string, string>("srvContractLine", "VIEWMODE"),
                _ => null,
            };
        }

        /// <summary>
        /// The order of the list matters: the base view comes first under the "srvContractLine"
        /// alias, and the customer table is then left joined to it on CUSTNMBR on both sides.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            // The list order is what the summary relies on: the view is added before the table
            // that joins to it.
            List<TableMetadata> tables = new List<TableMetadata>();
            // The first entry is handed the whole union query text in place of a table name,
            // together with the alias used by every column reference in GetFieldName, GetFields
            // and the split restrictions. Renaming the alias here means changing it in all those
            // places, including the SQL scripts in GetFields that write "srvContractLine." before
            // a column.
            tables.Add(new TableMetadata(GetContractLineView(), "srvContractLine"));
            // A left join keeps contract lines whose customer number has no match in RM00101; for
            // those lines CUSTNAME comes back null rather than the line being dropped.
            tables.Add(new TableMetadata("RM00101", "srvContractLine", JoinMethod.Left, new string[] { "CUSTNMBR", "CUSTNMBR"}));
            // Callers receive exactly two entries, the union view and the customer table.
            return tables;
        }

        /// <summary>
        /// Builds the derived table behind the "srvContractLine" alias. It relies on the work
        /// select and the history select listing the same columns in the same order, because "union
        /// all" pairs columns by position and not by name.
        /// </summary>
        private static string GetContractLineView()
        {
            // The builder only joins two fragments; each column list lives in its own method, so a
            // change to the selected columns is made there and not here.
            var query = new StringBuilder();
            // The two selects are joined with "union all", so the work and history rows are both
            // kept without a duplicate check. The result is wrapped so both sets are queried as
            // one source under the "srvContractLine" alias given in GetTables.
            query.Append("select * from (" + GetContractLineWorkView() + ") srvContractLineWork ");
            // The trailing space after "srvContractLineWork" is what separates that alias from
            // "union"; without it the text would read as one word and the statement would not
            // parse. Each inner select is wrapped in parentheses and given its own alias, as SQL
            // Server requires of a derived table in a from clause. With no "order by", the
            // combined rows come back in no set order.
            query.Append($"union all select * from (" + GetContractLineHistoryView() + ") srvContractLineHistory");
            // The returned text is a complete statement with no outer parentheses or alias of its
            // own; the alias comes from GetTables when the text is passed to TableMetadata.
            return query.ToString();
        }

        /// <summary>
        /// Selects the current lines from SVC00601 and tags each row with Status 0. Any column
        /// added, removed or moved here must get the same change in GetContractLineHistoryView, or
        /// the union will fail or put values under the wrong columns.
        /// </summary>
        private static string GetContractLineWorkView()
        {
            // Each Append below ends with ", " or a space, so the fragments join into one
            // statement without any separators being added between them.
            var query = new StringBuilder();
            // The constant Status column comes first in both selects; it is the only column that
            // tells a work row from a history row, and GetFields lists its values as 0 "Work" and
            // 1 "History".
            query.Append($"select 0 as Status, CONSTS, CONTNBR, LNSEQNBR, ADRSCODE, QUANTITY, ITEMNMBR, EQUIPID, SERLNMBR, ");
            // CUSTNMBR has to stay in both selects because GetTables joins RM00101 to the view on
            // it; if the union lost the column the join would have nothing to match and CUSTNAME
            // could not be read. BILSTRT and BILEND are exposed as dates, BILLNGTH as an Id with
            // no summary and BILPRD as a list of 1 Days, 2 Months and 3 Years.
            query.Append($"BILSTRT, BILEND, BILLNGTH, BILPRD, TOTAL, CNTTYPE, CUSTNMBR, SRVTYPE, TOTBIL, PREPAID, BILONDY, ");
            // BILCYC is a list of 1 Days, 2 Weeks, 3 Months and 4 Years, and SVC_Liability_Type a
            // list of five values from Straight-line to Metered. STRTDATE and ENDDATE are plain
            // dates, separate from the bill start and end dates on the line above.
            query.Append($"BILCYC, STRTDATE, ENDDATE, Unit_Cost_Total, SVC_Liability_Type, Contract_Transfer_Date, CNTPRCOVR, ");
            // NOTEINDX feeds the scripted Note field, which takes the first TXTFIELD from SY03900
            // with the same NOTEINDX and falls back to an empty string through isnull, so a line
            // with no note shows '' rather than null.
            query.Append($"NOTEINDX, CONFGREF, FRZEND, FRXSTRT, BLKTIM, VALTIM, COMDLRAM, COUNTRY, PRCSTAT, PORDNMBR, DSCRIPTN, ");
            // The VENDORID column here is the one GetFieldName reaches through the VENID member.
            // FRSTBLDTE and LSTBLDTE are the first and last bill dates exposed as dates, while
            // Last_Amount_Billed is a currency amount.
            query.Append($"VENDORID, RETNAGAM, RTNBILLD, SLPRSNID, COMMCODE, FRSTBLDTE, Last_Amount_Billed, LSTBLDTE, NBRCAL, ");
            // ENTDTE is the column GetSplitQueryRestrictions filters on through the view alias; if
            // either select dropped it, the monthly filters would name a column the union no
            // longer has. MINBIL, MAXBIL and MAXBILL are three separate columns: GetFields labels
            // MAXBIL "Max billable call" and MAXBILL "Max billable", so the similar names must not
            // be merged.
            query.Append($"ACTCAL, TOTVALCAL, CONTACT, CURNCYID, NXTBLDTE, PRICSHED, ENTDTE, MINBIL, MAXBIL, MAXBILL, AUTOREN, ");
            // priorityLevel keeps its mixed case here, in GetFieldName and in GetFields. ENTTME is
            // exposed as a Time field separate from the ENTDTE date, so the monthly split by
            // ENTDTE does not look at it.
            query.Append($"priorityLevel, MSTCNTRCT, BILFRRET, UOFM, ENTTME, TAXSCHID, CNFGLVL, CNFGSEQ, Contract_Length, ");
            // "Liabiltiy_Reduction" is spelled the same way in GetFieldName and GetFields, so a
            // change to the name must be made in all of them and in the history select at once. It
            // is exposed as a Boolean, while Liability_Amount and Total_Liability_Amount are
            // currency amounts.
            query.Append($"Invoiced_Amount, Amount_To_Invoice, Liabiltiy_Reduction, Liability_Amount, Total_Liability_Amount, ");
            // Contract_Line_Status is exposed as a plain String rather than a list, and NUMOFINV
            // as an Id. New_Invoice_Amount is listed in GetFields as "New invoice amount".
            query.Append($"NUMOFINV, New_Invoice_Amount, Contract_Line_Status, Contract_Renewal_Contact, Contract_Response_Time, ");
            // Liability_Months is an Id with no summary method, so it is not totalled like the
            // currency fields around it. TAXEXMT1 and TAXEXMT2 are two separate string columns.
            query.Append($"Liability_Months, Next_Liability_Date, Last_Liability_Date, Total_Liability_Billed, TAXEXMT1, TAXEXMT2, ");
            // GetFieldName reaches Bill_To_Customer through BILLTOCUST, SVC_Contract_Signed
            // through CONTSIGNED and SVC_Monthly_Price through SERMONPRC. SVC_Contract_Signed is
            // exposed as a date.
            query.Append($"Total_Unit, UNITCOST, SVC_Contract_Signed, RETTYPE, SVC_Monthly_Price, Location_Segment, Bill_To_Customer, ");
            // SVC_Bill_To_Address_Code is reached through SVCADRSCODE, while the
            // BILLTOCUSTADRSCODE member maps to the empty pair. The discount columns here are
            // exposed as currency amounts.
            query.Append($"SVC_Bill_To_Address_Code, DSCDLRAM, SVC_Invoiced_Discount, SVC_Discount_Recognized, SVC_Discount_Remaining, ");
            // XCHGRATE is exposed as an Integer field with five decimal places and no summary, so
            // a rate is shown to five places and never summed. TIME1 is labelled "Exchange time",
            // and RATECALC is a list of 0 (None), 1 Multiply and 2 Divide.
            query.Append($"SVC_Discount_Next, SVC_PM_Day, CURRNIDX, RATETPID, EXGTBLID, XCHGRATE, EXCHDATE, TIME1, RATECALC, VIEWMODE, ");
            // MCTRXSTT is exposed as a list from 0, shown blank, through 9. From ORIGVALTIM onward
            // most columns have an "Originating" label in GetFields.
            query.Append($"ISMCTRX, EXPNDATE, DENXRATE, MCTRXSTT, ORIGVALTIM, ORCOMAMT, ORIGRETNAGAM, ORIGRTNBILLD, ORIGLASTAmountBilled, ");
            // ORIGMAXBIL and Originating_Max_Billable are two separate columns, labelled
            // "Originating max billable call" and "Originating max billable", in the same way as
            // MAXBIL and MAXBILL above.
            query.Append($"ORIGTOTAL, ORIGTOTVALCAL, ORIGMINBIL, ORIGMAXBIL, Originating_Max_Billable, ORIGTOTBIL, Orig_Invoiced_Amount, ");
            // GetFieldName reaches Originating_Total_Unit through OrigTotalUnit, and the three
            // liability columns are reached through members whose names match them.
            query.Append($"Orig_Amount_To_Invoice, Orig_Liability_Amount, OrigTotLiabilityAmount, OrigTotLiabBilled, Originating_Total_Unit, ");
            // GetFieldName reaches ORIGUNITCOSTTOTAL through OrigUnitCostTotal and gives the
            // column in this upper-case form. OrigDiscountReceived is labelled "Originating
            // discount recognized" in GetFields.
            query.Append($"ORUNTCST, ORDDLRAT, OrigDiscountReceived, OrigDiscountRemaining, OrigDiscountNext, ORIGUNITCOSTTOTAL, ");
            // TAXAMNT and ORTAXAMT are separate currency amounts. Contract_Transfer_Status is
            // exposed as a list of 0 blank, 1 Not transferred, 2 Transferred and 3 Auto-renewed.
            query.Append($"ORIGMONTHPRICE, ORIGINVOICEDDISC, OrigNewInvoiceAmount, TAXAMNT, ORTAXAMT, SVC_FO_ID, Contract_Transfer_Status, ");
            // BILSTAT is a list from 0 blank to 5 Evergreen terminated. SVC_PM_Date is labelled
            // "PM month", with 0 blank and 1 to 12 for January to December. DECPLACS appears only
            // through the script "DECPLACS - 1", so a stored 3 is shown as 2. DSCPCTAM and the
            // percent columns after it appear only through scripts that divide by 10000.0: a
            // stored 1250 gives 0.125. The decimal literal keeps SQL Server from integer division,
            // which would turn 1250 / 10000 into 0.
            query.Append($"BILSTAT, Contract_Period, SVC_PM_Date, DECPLACS, DSCPCTAM, PARTPCT, LABPCT, MISCPCT, PMMSCPCT, PMPRTPCT, ");
            // COMPRCNT ends the list with a trailing space so that the next fragment, "from",
            // stays a separate word. Like the other percent columns, it is selected raw and
            // exposed only through its scripted field.
            query.Append($"PMLABPCT, COMPRCNT ");
            // There is no where clause, so every row of SVC00601 enters the union; any filter,
            // including the monthly ENTDTE ranges, is applied to the combined view from outside.
            query.Append($"from SVC00601");
            // The text is returned without a closing semicolon because GetContractLineView embeds
            // it inside parentheses.
            return query.ToString();
        }

        /// <summary>
        /// Selects the historical lines from SVC30601 and tags each row with Status 1. Its column
        /// list has to match GetContractLineWorkView column for column.
        /// </summary>
        private static string GetContractLineHistoryView()
        {
            // This builder mirrors the work select fragment for fragment, so comparing the two
            // methods line against line is the quickest check that the column lists still line up.
            var query = new StringBuilder();
            // In a "union all" the column names come from the first select, so the "Status" name
            // is taken from the work query; this constant only has to sit in the same position
            // with a compatible type. Its value 1 is listed as "History" in GetFields.
            query.Append($"select 1 as Status, CONSTS, CONTNBR, LNSEQNBR, ADRSCODE, QUANTITY, ITEMNMBR, EQUIPID, SERLNMBR, ");
            // CUSTNMBR has to stay here as well, or history rows could not be joined to RM00101
            // for the customer name.
            query.Append($"BILSTRT, BILEND, BILLNGTH, BILPRD, TOTAL, CNTTYPE, CUSTNMBR, SRVTYPE, TOTBIL, PREPAID, BILONDY, ");
            query.Append($"BILCYC, STRTDATE, ENDDATE, Unit_Cost_Total, SVC_Liability_Type, Contract_Transfer_Date, CNTPRCOVR, ");
            query.Append($"NOTEINDX, CONFGREF, FRZEND, FRXSTRT, BLKTIM, VALTIM, COMDLRAM, COUNTRY, PRCSTAT, PORDNMBR, DSCRIPTN, ");
            query.Append($"VENDORID, RETNAGAM, RTNBILLD, SLPRSNID, COMMCODE, FRSTBLDTE, Last_Amount_Billed, LSTBLDTE, NBRCAL, ");
            // The second min and max query in GetSplitQueryRestrictions reads ENTDTE straight from
            // SVC30601, while the monthly filters reach the same column through the union, so both
            // uses depend on it staying in this list.
            query.Append($"ACTCAL, TOTVALCAL, CONTACT, CURNCYID, NXTBLDTE, PRICSHED, ENTDTE, MINBIL, MAXBIL, MAXBILL, AUTOREN, ");
            query.Append($"priorityLevel, MSTCNTRCT, BILFRRET, UOFM, ENTTME, TAXSCHID, CNFGLVL, CNFGSEQ, Contract_Length, ");
            query.Append($"Invoiced_Amount, Amount_To_Invoice, Liabiltiy_Reduction, Liability_Amount, Total_Liability_Amount, ");
            query.Append($"NUMOFINV, New_Invoice_Amount, Contract_Line_Status, Contract_Renewal_Contact, Contract_Response_Time, ");
            query.Append($"Liability_Months, Next_Liability_Date, Last_Liability_Date, Total_Liability_Billed, TAXEXMT1, TAXEXMT2, ");
            query.Append($"Total_Unit, UNITCOST, SVC_Contract_Signed, RETTYPE, SVC_Monthly_Price, Location_Segment, Bill_To_Customer, ");
            query.Append($"SVC_Bill_To_Address_Code, DSCDLRAM, SVC_Invoiced_Discount, SVC_Discount_Recognized, SVC_Discount_Remaining, ");
            query.Append($"SVC_Discount_Next, SVC_PM_Day, CURRNIDX, RATETPID, EXGTBLID, XCHGRATE, EXCHDATE, TIME1, RATECALC, VIEWMODE, ");
            query.Append($"ISMCTRX, EXPNDATE, DENXRATE, MCTRXSTT, ORIGVALTIM, ORCOMAMT, ORIGRETNAGAM, ORIGRTNBILLD, ORIGLASTAmountBilled, ");
            query.Append($"ORIGTOTAL, ORIGTOTVALCAL, ORIGMINBIL, ORIGMAXBIL, Originating_Max_Billable, ORIGTOTBIL, Orig_Invoiced_Amount, ");
            query.Append($"Orig_Amount_To_Invoice, Orig_Liability_Amount, OrigTotLiabilityAmount, OrigTotLiabBilled, Originating_Total_Unit, ");
            query.Append($"ORUNTCST, ORDDLRAT, OrigDiscountReceived, OrigDiscountRemaining, OrigDiscountNext, ORIGUNITCOSTTOTAL, ");
            query.Append($"ORIGMONTHPRICE, ORIGINVOICEDDISC, OrigNewInvoiceAmount, TAXAMNT, ORTAXAMT, SVC_FO_ID, Contract_Transfer_Status, ");
            query.Append($"BILSTAT, Contract_Period, SVC_PM_Date, DECPLACS, DSCPCTAM, PARTPCT, LABPCT, MISCPCT, PMMSCPCT, PMPRTPCT, ");
            // The trailing space after COMPRCNT separates it from the "from" that follows, as in
            // the work select.
            query.Append($"PMLABPCT, COMPRCNT ");
            // As with the work table, there is no where clause, so every history row enters the
            // union and is filtered only from outside.
            query.Append($"from SVC30601");
            // The returned text becomes the second half of the "union all" in GetContractLineView.
            return query.ToString();
        }

        /// <summary>
        /// Lists every field the connector exposes, with its label, type and value list. Each table
        /// and column pair here has to exist in the union view or in RM00101.
        /// </summary>
        public static FieldMetadataResponse GetFields()
        {
            // A field whose table is empty has no column of its own; its value comes from the SQL
            // in Script, which refers to view columns through the "srvContractLine" alias.
            List<FieldMetadata> fields = new List<FieldMetadata>
            {
                new FieldMetadata("srvContractLine", "CONSTS", "Contract record type", FieldType.List, 1, true) { ListItems = new List<FieldListItemMetadata>{ 
                    new FieldListItemMetadata(1, "Quote"),                                       
                    new FieldListItemMetadata(2, "Contract"),
                    new FieldListItemMetadata(3, "Template"),
                    new FieldListItemMetadata(4, "History"),
                } },
                new FieldMetadata("srvContractLine", "CONTNBR", "Contract number", FieldType.String, 2, true),
                new FieldMetadata("srvContractLine", "LNSEQNBR", "Line sequence number", FieldType.Integer, 3, true) { DecimalPlaces = 0, SummaryMethod = SummaryMethod.None.ToString() },                
                new FieldMetadata("srvContractLine", "ADRSCODE", "Address code", FieldType.String, true),
                new FieldMetadata("srvContractLine", "QUANTITY", "Quantity", FieldType.Integer, true),
                new FieldMetadata("srvContractLine", "ITEMNMBR", "Item number", FieldType.String, true),
                new FieldMetadata("srvContractLine", "EQUIPID", "Equipment ID", FieldType.Id, true) { SummaryMethod = SummaryMethod.None.ToString() },
                new FieldMetadata("srvContractLine", "SERLNMBR", "Serial number", FieldType.String, true),
                new FieldMetadata("srvContractLine", "BILSTRT", "Bill start", FieldType.Date, true),
                new FieldMetadata("srvContractLine", "BILEND", "Bill end", FieldType.Date, true),
                new FieldMetadata("srvContractLine", "BILLNGTH", "Bill length", FieldType.Id, true) { SummaryMethod = SummaryMethod.None.ToString() },
                new FieldMetadata("srvContractLine", "BILPRD", "Bill period", FieldType.List, true){ListItems = new List<FieldListItemMetadata>{
                    new FieldListItemMetadata(1, "Days"),
                    new FieldListItemMetadata(2, "Months"),
                    new FieldListItemMetadata(3, "Years")
                } },
                new FieldMetadata("srvContractLine", "TOTAL", "Total", FieldType.Currency, true),
                new FieldMetadata("srvContractLine", "CNTTYPE", "Contract type", FieldType.String, true),
                new FieldMetadata("srvContractLine", "CUSTNMBR", "Customer ID", FieldType.String, true),
                new FieldMetadata("srvContractLine", "SRVTYPE", "Service type", FieldType.String, true),
                new FieldMetadata("srvContractLine", "TOTBIL", "Total billed", FieldType.Currency, true),
                new FieldMetadata("srvContractLine", "PREPAID", "Pre paid", FieldType.Boolean, true),
                new FieldMetadata("srvContractLine", "BILONDY", "Bill on day", FieldType.Id, true) { SummaryMethod = SummaryMethod.None.ToString() },
                new FieldMetadata("srvContractLine", "BILCYC", "Billing cycle", FieldType.List, true){ListItems = new List<FieldListItemMetadata>{
                    new FieldListItemMetadata(1, "Days"),
                    new FieldListItemMetadata(2, "Weeks"),
                    new FieldListItemMetadata(3, "Months"),
                    new FieldListItemMetadata(4, "Years")
                } },                
                new FieldMetadata("srvContractLine", "STRTDATE", "Start date", FieldType.Date, true),
                new FieldMetadata("srvContractLine", "ENDDATE", "End date", FieldType.Date, true),
                new FieldMetadata("srvContractLine", "Unit_Cost_Total", "Unit cost total", FieldType.Currency, true),
                new FieldMetadata("srvContractLine", "SVC_Liability_Type", "Liability type", FieldType.List, true){ListItems = new List<FieldListItemMetadata>{
                    new FieldListItemMetadata(1, "Straight-line"),
                    new FieldListItemMetadata(2, "Block time"),
                    new FieldListItemMetadata(3, "Retainage"),
                    new FieldListItemMetadata(4, "Based on calls"),
                    new FieldListItemMetadata(5, "Metered"),
                }},
                new FieldMetadata("srvContractLine", "Contract_Transfer_Date", "Contract transfer date", FieldType.Date, false),
                new FieldMetadata("srvContractLine", "CNTPRCOVR", "Contract price overridden", FieldType.Boolean, false),
                new FieldMetadata("srvContractLine", "NOTEINDX", "Note index", FieldType.Integer, false) { DecimalPlaces = 0, SummaryMethod = SummaryMethod.None.ToString() },
                new FieldMetadata("", "Note", FieldType.Text, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = srvContractLine.NOTEINDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },
                new FieldMetadata("srvContractLine", "CONFGREF", "Config reference", FieldType.String, false),
                new FieldMetadata("srvContractLine", "FRZEND", "Frozen end", FieldType.Date, false),
                new FieldMetadata("srvContractLine", "FRXSTRT", "Frozen start", FieldType.Date, false),
                new FieldMetadata("srvContractLine", "BLKTIM", "Blocked time", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "VALTIM", "Value of time", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "COMDLRAM", "Commission dollar amount", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "COUNTRY", "Country", FieldType.String, false),
                new FieldMetadata("srvContractLine", "PRCSTAT", "Status of price", FieldType.String, false),
                new FieldMetadata("srvContractLine", "PORDNMBR", "Purchase order number", FieldType.String, false),
                new FieldMetadata("srvContractLine", "DSCRIPTN", "Description", FieldType.String, false),
                new FieldMetadata("srvContractLine", "VENDORID", "Vendor ID", FieldType.String, false),
                new FieldMetadata("srvContractLine", "RETNAGAM", "Retainage amount", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "RTNBILLD", "Retainage billed", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "SLPRSNID", "Salesperson ID", FieldType.String, false),
                new FieldMetadata("srvContractLine", "COMMCODE", "Commission code", FieldType.String, false),
                new FieldMetadata("srvContractLine", "FRSTBLDTE", "First bill date", FieldType.Date, false),
                new FieldMetadata("srvContractLine", "Last_Amount_Billed", "Last amount billed", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "LSTBLDTE", "Last bill date", FieldType.Date, false),
                new FieldMetadata("srvContractLine", "NBRCAL", "Max number of calls", FieldType.Id, false) { SummaryMethod = SummaryMethod.None.ToString() },
                new FieldMetadata("srvContractLine", "ACTCAL", "Actual number of calls", FieldType.Id, false) { SummaryMethod = SummaryMethod.None.ToString() },
                new FieldMetadata("srvContractLine", "TOTVALCAL", "Total value of calls", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "CONTACT", "Contact", FieldType.String, false),                                
                new FieldMetadata("srvContractLine", "CURNCYID", "Currency ID", FieldType.String, false),                                
                new FieldMetadata("srvContractLine", "NXTBLDTE", "Next bill date", FieldType.Date, false),
                new FieldMetadata("srvContractLine", "PRICSHED", "Price schedule", FieldType.String, false),
                new FieldMetadata("srvContractLine", "ENTDTE", "Entry date", FieldType.Date, false),
                new FieldMetadata("srvContractLine", "MINBIL", "Min billable call", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "MAXBIL", "Max billable call", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "MAXBILL", "Max billable", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "AUTOREN", "Auto-renewing", FieldType.Boolean, false),
                new FieldMetadata("srvContractLine", "priorityLevel", "Priority level", FieldType.Id, false) { SummaryMethod = SummaryMethod.None.ToString() },
                new FieldMetadata("srvContractLine", "MSTCNTRCT", "Master contract number", FieldType.String, false),
                new FieldMetadata("srvContractLine", "BILFRRET", "Bill for retainer", FieldType.Boolean, false),
                new FieldMetadata("srvContractLine", "UOFM", "U of M", FieldType.String, false),
                new FieldMetadata("srvContractLine", "ENTTME", "Entry time", FieldType.Time, false),
                new FieldMetadata("srvContractLine", "TAXSCHID", "Tax schedule ID", FieldType.String, false),
                new FieldMetadata("srvContractLine", "CNFGLVL", "Config level", FieldType.Id, false) { SummaryMethod = SummaryMethod.None.ToString() },
                new FieldMetadata("srvContractLine", "CNFGSEQ", "Config sequence", FieldType.Id, false) { SummaryMethod = SummaryMethod.None.ToString() },
                new FieldMetadata("srvContractLine", "Contract_Length", "Contract length", FieldType.Id, false) { SummaryMethod = SummaryMethod.None.ToString() },
                new FieldMetadata("srvContractLine", "Invoiced_Amount", "Invoiced amount", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "Amount_To_Invoice", "Amount to invoice", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "Liabiltiy_Reduction", "Liability reduction", FieldType.Boolean, false),
                new FieldMetadata("srvContractLine", "Liability_Amount", "Liability amount", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "Total_Liability_Amount", "Total liability amount", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "NUMOFINV", "Number of invoices", FieldType.Id, false),
                new FieldMetadata("srvContractLine", "New_Invoice_Amount", "New invoice amount", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "Contract_Line_Status", "Contract line status", FieldType.String, false),
                new FieldMetadata("srvContractLine", "Contract_Renewal_Contact", "Contract renewal contact", FieldType.String, false),
                new FieldMetadata("srvContractLine", "Contract_Response_Time", "Contract response time", FieldType.String, false),
                new FieldMetadata("srvContractLine", "Liability_Months", "Liability months", FieldType.Id, false) { SummaryMethod = SummaryMethod.None.ToString() },
                new FieldMetadata("srvContractLine", "Next_Liability_Date", "Next liability date", FieldType.Date, false),
                new FieldMetadata("srvContractLine", "Last_Liability_Date", "Last liability date", FieldType.Date, false),
                new FieldMetadata("srvContractLine", "Total_Liability_Billed", "Total liability billed", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "TAXEXMT1", "Tax exempt 1", FieldType.String, false),
                new FieldMetadata("srvContractLine", "TAXEXMT2", "Tax exempt 2", FieldType.String, false),
                new FieldMetadata("srvContractLine", "Total_Unit", "Total unit", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "UNITCOST", "Unit cost", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "SVC_Contract_Signed", "Contract signed", FieldType.Date, false),
                new FieldMetadata("srvContractLine", "RETTYPE", "Return type", FieldType.String, false),
                new FieldMetadata("srvContractLine", "SVC_Monthly_Price", "Monthly price", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "Location_Segment", "Location segment", FieldType.String, false),
                new FieldMetadata("srvContractLine", "Bill_To_Customer", "Bill to customer ID", FieldType.String, false),
                new FieldMetadata("srvContractLine", "SVC_Bill_To_Address_Code", "Bill to address code", FieldType.String, false),
                new FieldMetadata("srvContractLine", "DSCDLRAM", "Discount dollar amount", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "SVC_Invoiced_Discount", "Invoiced discount", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "SVC_Discount_Recognized", "Discount recognized", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "SVC_Discount_Remaining", "Discount remaining", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "SVC_Discount_Next", "Discount next", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "SVC_PM_Day", "PM day", FieldType.Id, false) { SummaryMethod = SummaryMethod.None.ToString() },
                new FieldMetadata("srvContractLine", "CURRNIDX", "Currency index", FieldType.Id, false) { SummaryMethod = SummaryMethod.None.ToString() },
                new FieldMetadata("srvContractLine", "RATETPID", "Rate type ID", FieldType.String, false),
                new FieldMetadata("srvContractLine", "EXGTBLID", "Exchange table ID", FieldType.String, false),
                new FieldMetadata("srvContractLine", "XCHGRATE", "Exchange rate", FieldType.Integer, false) { DecimalPlaces = 5, SummaryMethod = SummaryMethod.None.ToString() },
                new FieldMetadata("srvContractLine", "EXCHDATE", "Exchange date", FieldType.Date, false),
                new FieldMetadata("srvContractLine", "TIME1", "Exchange time", FieldType.Time, false),
                new FieldMetadata("srvContractLine", "RATECALC", "Rate calculation method", FieldType.List, false){ListItems = new List<FieldListItemMetadata>{
                    new FieldListItemMetadata(0, "(None)"),
                    new FieldListItemMetadata(1, "Multiply"),
                    new FieldListItemMetadata(2, "Divide"),
                } },
                new FieldMetadata("srvContractLine", "VIEWMODE", "View mode", FieldType.Id, false) { SummaryMethod = SummaryMethod.None.ToString() },
                new FieldMetadata("srvContractLine", "ISMCTRX", "IS MC trx", FieldType.Id, false) { SummaryMethod = SummaryMethod.None.ToString() },
                new FieldMetadata("srvContractLine", "EXPNDATE", "Expiration date", FieldType.Date, false),
                new FieldMetadata("srvContractLine", "DENXRATE", "Denomination exchange rate", FieldType.Integer, false) { DecimalPlaces = 5, SummaryMethod = SummaryMethod.None.ToString() },
                new FieldMetadata("srvContractLine", "MCTRXSTT", "Multicurrency transaction state", FieldType.List, false){ListItems = new List<FieldListItemMetadata>{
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
                } },
                new FieldMetadata("srvContractLine", "ORIGVALTIM", "Originating value of time", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "ORCOMAMT", "Originating commission dollar amount", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "ORIGRETNAGAM", "Originating retainage amount", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "ORIGRTNBILLD", "Originating retainage billed", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "ORIGLASTAmountBilled", "Originating last amount billed", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "ORIGTOTAL", "Originating service total", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "ORIGTOTVALCAL", "Originating total value of calls", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "ORIGMINBIL", "Originating min billable call", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "ORIGMAXBIL", "Originating max billable call", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "Originating_Max_Billable", "Originating max billable", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "ORIGTOTBIL", "Originating total billed", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "Orig_Invoiced_Amount", "Originating invoiced amount", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "Orig_Amount_To_Invoice", "Originating amount to invoice", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "Orig_Liability_Amount", "Originating liability amount", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "OrigTotLiabilityAmount", "Originating total liability amount", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "OrigTotLiabBilled", "Originating total liability billed", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "Originating_Total_Unit", "Originating total unit", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "ORUNTCST", "Originating unit cost", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "ORDDLRAT", "Originating discount dollar amount", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "OrigDiscountReceived", "Originating discount recognized", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "OrigDiscountRemaining", "Originating discount remaining", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "OrigDiscountNext", "Originating discount next", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "ORIGUNITCOSTTOTAL", "Originating unit cost total", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "ORIGMONTHPRICE", "Originating monthly price", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "ORIGINVOICEDDISC", "Originating invoiced discount", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "OrigNewInvoiceAmount", "Originating new invoice amount", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "TAXAMNT", "Tax amount", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "ORTAXAMT", "Originating tax amount", FieldType.Currency, false),
                new FieldMetadata("srvContractLine", "SVC_FO_ID", "FO ID", FieldType.String, false),
                new FieldMetadata("RM00101", "CUSTNAME", "Customer name", FieldType.String, false),

                new FieldMetadata("srvContractLine", "Contract_Transfer_Status", "Contract transfer status", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>{
                    new FieldListItemMetadata(0, ""),
                    new FieldListItemMetadata(1, "Not transferred"),
                    new FieldListItemMetadata(2, "Transferred"),
                    new FieldListItemMetadata(3, "Auto-renewed"),
                } },
                new FieldMetadata("srvContractLine", "BILSTAT", "Billing status", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>{
                    new FieldListItemMetadata(0, ""),
                    new FieldListItemMetadata(1, "Invoiced"),
                    new FieldListItemMetadata(2, "Cancelled"),
                    new FieldListItemMetadata(3, "On hold"),
                    new FieldListItemMetadata(4, "Pending cancellation"),
                    new FieldListItemMetadata(5, "Evergreen terminated"),
                } },
                new FieldMetadata("srvContractLine", "Contract_Period", "Contract period", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>{
                    new FieldListItemMetadata(1, "Days"),
                    new FieldListItemMetadata(2, "Months"),
                    new FieldListItemMetadata(3, "Years"),
                } },
                new FieldMetadata("srvContractLine", "SVC_PM_Date", "PM month", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>{
                    new FieldListItemMetadata(0, ""),
                    new FieldListItemMetadata(1, "January"),
                    new FieldListItemMetadata(2, "February"),
                    new FieldListItemMetadata(3, "March"),
                    new FieldListItemMetadata(4, "April"),
                    new FieldListItemMetadata(5, "May"),
                    new FieldListItemMetadata(6, "June"),
                    new FieldListItemMetadata(7, "July"),
                    new FieldListItemMetadata(8, "August"),
                    new FieldListItemMetadata(9, "September"),
                    new FieldListItemMetadata(10, "October"),
                    new FieldListItemMetadata(11, "November"),
                    new FieldListItemMetadata(12, "December"),
                } },
                new FieldMetadata("", "Decimal places", FieldType.Id, false) { Script = "DECPLACS - 1", ScriptLanguage = ScriptLanguage.SQL.ToString(), SummaryMethod = SummaryMethod.None.ToString() },
                new FieldMetadata("", "Discount percent amount", FieldType.Decimal, false) { Script = "srvContractLine.DSCPCTAM / 10000.0", ScriptLanguage = ScriptLanguage.SQL.ToString() },
                new FieldMetadata("", "Part percent", FieldType.Decimal, false) { Script = "srvContractLine.PARTPCT / 10000.0", ScriptLanguage = ScriptLanguage.SQL.ToString() },
                new FieldMetadata("", "Labor percent", FieldType.Decimal, false) { Script = "srvContractLine.LABPCT / 10000.0", ScriptLanguage = ScriptLanguage.SQL.ToString() },
                new FieldMetadata("", "Misc percent", FieldType.Decimal, false) { Script = "srvContractLine.MISCPCT / 10000.0", ScriptLanguage = ScriptLanguage.SQL.ToString() },
                new FieldMetadata("", "PM misc percent", FieldType.Decimal, false) { Script = "srvContractLine.PMMSCPCT / 10000.0", ScriptLanguage = ScriptLanguage.SQL.ToString() },
                new FieldMetadata("", "PM part percent", FieldType.Decimal, false) { Script = "srvContractLine.PMPRTPCT / 10000.0", ScriptLanguage = ScriptLanguage.SQL.ToString() },
                new FieldMetadata("", "PM labor percent", FieldType.Decimal, false) { Script = "srvContractLine.PMLABPCT / 10000.0", ScriptLanguage = ScriptLanguage.SQL.ToString() },
                new FieldMetadata("", "Commission percent", FieldType.Decimal, false) { Script = "srvContractLine.COMPRCNT / 10000.0", ScriptLanguage = ScriptLanguage.SQL.ToString() },
            };

            // Status is added after the main list and describes the constant column that each of
            // the two selects in the union sets.
            fields.Add(new FieldMetadata("srvContractLine", "Status", "Status", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>{
                        new FieldListItemMetadata(0, "Work"),
                        new FieldListItemMetadata(1, "History"),
                    }
            });

            // The response carries only the field list; table and join details come from
            // GetTables.
            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }

        /// <summary>
        /// Splits a large contract line query into monthly ranges by entry date, taken over both
        /// the SVC00601 work table and the SVC30601 history table so that no line from either falls
        /// outside the ranges.
        /// </summary>
        public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
        {
            // ENTDTE values of '1900-01-01' are left out of the bounds, so that value never widens
            // the range toward an early start and never adds months of empty ranges before the
            // first real entry date.
            var workStartEnd = await QueryHelper.GetStartEndDates(db, "select min(ENTDTE) as StartDate, max(ENTDTE) as EndDate from SVC00601 where ENTDTE <> '1900-01-01'");
            // This query is the same as the one before it apart from the table name, and it is
            // awaited only after the first has finished, so the two never run on the connection at
            // the same time.
            var historyStartEnd = await QueryHelper.GetStartEndDates(db, "select min(ENTDTE) as StartDate, max(ENTDTE) as EndDate from SVC30601 where ENTDTE <> '1900-01-01'");

            // Either table may return no bounds; the null-conditional access passes null for that
            // side, and the helper combines whatever bounds exist so the range covers both the
            // work and the history lines.
            var start = DateRangeHelper.GetMinDate(workStartEnd?.Item1, historyStartEnd?.Item1);
            // For example, if history lines start three months before the earliest work line, and
            // work lines end two months after the last history line, the range runs from the first
            // history entry date to the last work entry date, so the months cover every line in
            // either table.
            var end = DateRangeHelper.GetMaxDate(workStartEnd?.Item2, historyStartEnd?.Item2);

            // When neither table yields a start and an end, no split is produced and the caller
            // gets null rather than an empty list, so callers must check for null before using the
            // result.
            if (!start.HasValue || !end.HasValue)
                return null;

            // Each monthly restriction filters on ENTDTE through the "srvContractLine" alias, so
            // it applies to the unioned view and covers work and history rows in the same pass.
            return SplitRestrictionHelper.GetMonthRestrictions(start.Value, end.Value, "ENTDTE", "srvContractLine");
        }
    }
}
