/*
 * Supplies the static metadata a connector needs to query project records. A numeric field number
 * resolves to a table and column pair. GetTables gives the base table PA01201 plus an inner join
 * to RM00101 on CUSTNMBR, and GetFields lists every selectable column with its type, default flag
 * and any SQL script. GetForms adds one note-editing form. No state is kept between calls, because
 * each method builds new objects. The methods are tied only by matching strings: a field number
 * with an empty table resolves to a label that must equal a scripted entry's name in GetFields,
 * and the two tables GetFields names, PA01201 and RM00101, are the two GetTables returns.
 */
using System;
using System.Collections.Generic;

using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.ProjectAccounting
{
    /// <summary>
    /// Describes the project records of project accounting for the connector: a field number
    /// lookup, the tables with their join, every selectable field, and the note-editing form. The
    /// four methods describe the same columns and must be kept in step when one changes.
    /// </summary>
    public static class PaProject
    {
        /// <summary>
        /// Maps a numeric field number to a pair of table and column. For computed fields, the
        /// table is empty and the second value is the field label instead of a column. Field
        /// numbers are unique across the switch, since C# rejects duplicate case labels at compile
        /// time.
        /// </summary>
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            // Field numbers lie between 32400 and 32718 but are not contiguous, so a number inside
            // that range can still be unknown.
            switch (fieldNumber)
            {
                // Cases follow roughly the alphabetical order of the labels GetFields gives each
                // column, not numeric order. Case order has no effect on the lookup, so a new case
                // can go anywhere. The column returned must be spelled exactly as in the field
                // argument of the matching GetFields entry, mixed case included, for the two to
                // describe the same column. For example, 32555 gives ACCTAMNT, which GetFields
                // lists as Account amount.
                case 32555:
                    return new Tuple<string, string>("PA01201", "ACCTAMNT");
                case 32408:
                    // GetFields declares PAAcctgMethod as STRING_ENUM with six list items, from 1
                    // When performed through 6 Effort expended - labor only. This method returns
                    // only the column, so labels are changed in GetFields alone.
                    return new Tuple<string, string>("PA01201", "PAAcctgMethod");
                case 32582:
                    // Columns whose names contain Posted map to fields that GetFields labels
                    // Actual. For example, PAPosted_Accr_RevN is Actual accrued revenues, while
                    // the Unposted counterparts further down keep the Unposted label.
                    return new Tuple<string, string>("PA01201", "PAPosted_Accr_RevN");
                case 32420:
                    // PAACTUALBEGDATE and PA_Actual_End_Date are typed DATE in GetFields, as are
                    // the baseline and forecast begin and end dates.
                    return new Tuple<string, string>("PA01201", "PAACTUALBEGDATE");
                case 32591:
                    return new Tuple<string, string>("PA01201", "PAPOSBIEEAMOUNT");
                case 32593:
                    return new Tuple<string, string>("PA01201", "PA_Actual_Billed_Retenti");
                case 32607:
                    return new Tuple<string, string>("PA01201", "PAPostedBillingsN");
                case 32585:
                    return new Tuple<string, string>("PA01201", "PAPostedCommitedCost");
                case 32584:
                    // GetFields types the committed quantity columns FLOAT and the matching
                    // committed cost and tax columns MONEY. Neighbouring cases here can therefore
                    // carry different field types, which the returned tuple does not show.
                    return new Tuple<string, string>("PA01201", "PAPostedCommitedQty");
                case 32586:
                    return new Tuple<string, string>("PA01201", "PAPostedCommitedTaxAmt");
                case 32697:
                    return new Tuple<string, string>("PA01201", "PAActualCostofEarnings");
                case 32608:
                    return new Tuple<string, string>("PA01201", "PAPostedDiscDolAmtN");
                case 32621:
                    // ActualDiscTakenAmount has no PA prefix, like several other columns here. It
                    // is still a PA01201 column, because every case that is not computed returns
                    // PA01201 as its table.
                    return new Tuple<string, string>("PA01201", "ActualDiscTakenAmount");
                case 32696:
                    return new Tuple<string, string>("PA01201", "PAPosted_Earnings");
                case 32592:
                    return new Tuple<string, string>("PA01201", "PAPOSEIEBAMOUNT");
                case 32421:
                    return new Tuple<string, string>("PA01201", "PA_Actual_End_Date");
                case 32718:
                    return new Tuple<string, string>("PA01201", "PAActualLossAmount");
                case 32614:
                    return new Tuple<string, string>("PA01201", "PAPosted_Overhead");
                case 32580:
                    return new Tuple<string, string>("PA01201", "PAPostedProfitN");
                case 32587:
                    return new Tuple<string, string>("PA01201", "PAPosted_Project_Fee");
                case 32578:
                    return new Tuple<string, string>("PA01201", "PAPostedQty");
                case 32601:
                    return new Tuple<string, string>("PA01201", "PA_Actual_Receipts_Amoun");
                case 32583:
                    return new Tuple<string, string>("PA01201", "PAPostRecogRevN");
                case 32630:
                    // PApretainage (Actual retainage) and PAunpretainage (Unposted retainage) use
                    // the consecutive numbers 32630 and 32631. They are separate from the
                    // retention amounts PAPOSTRETAMT and PAUNPOSTRETAMT.
                    return new Tuple<string, string>("PA01201", "PApretainage");
                case 32588:
                    return new Tuple<string, string>("PA01201", "PAPosted_Retainer_Fee");
                case 32590:
                    return new Tuple<string, string>("PA01201", "PAPOSTRETAMT");
                case 32609:
                    return new Tuple<string, string>("PA01201", "PAPosted_Sales_Tax_Amou");
                case 32589:
                    return new Tuple<string, string>("PA01201", "PAPosted_Service_Fee");
                case 32581:
                    return new Tuple<string, string>("PA01201", "PAPosted_Tax_Amount");
                case 32629:
                    return new Tuple<string, string>("PA01201", "PAPostedTaxPaidN");
                case 32635:
                    return new Tuple<string, string>("PA01201", "PAActualTermsTakenTax");
                case 32579:
                    return new Tuple<string, string>("PA01201", "PAPostedTotalCostN");
                case 32619:
                    // Write-off amounts pair WROFAMNT 32618 with ActualWriteOffAmount 32619. The
                    // tax on write-offs pairs PA_Write_Off_Tax_Amount 32632 with PAActualWOTaxAmt
                    // 32633.
                    return new Tuple<string, string>("PA01201", "ActualWriteOffAmount");
                case 32633:
                    return new Tuple<string, string>("PA01201", "PAActualWOTaxAmt");
                case 32612:
                    return new Tuple<string, string>("PA01201", "PAACWPAMT");
                case 32615:
                    // The approved accrued revenue, cost and quantity columns are numbered 32615
                    // to 32617. GetFields types the quantity FLOAT and the other two MONEY.
                    return new Tuple<string, string>("PA01201", "PAApproved_Accrued_Reve");
                case 32616:
                    return new Tuple<string, string>("PA01201", "PAApproved_Cost");
                case 32617:
                    return new Tuple<string, string>("PA01201", "PAApproved_Quantity");
                case 32411:
                    // Baseline fields occupy 32411 through 32419 and their forecast counterparts
                    // 32422 through 32430. Each forecast number is the baseline number plus 11, so
                    // baseline profit 32415 pairs with forecast profit 32426, and baseline
                    // overhead 32419 with forecast overhead 32430.
                    return new Tuple<string, string>("PA01201", "PABBeginDate");
                case 32416:
                    return new Tuple<string, string>("PA01201", "PABBillings");
                case 32412:
                    return new Tuple<string, string>("PA01201", "PABEndDate");
                case 32419:
                    return new Tuple<string, string>("PA01201", "PABaselineOvhdCost");
                case 32415:
                    return new Tuple<string, string>("PA01201", "PABProfit");
                case 32413:
                    return new Tuple<string, string>("PA01201", "PABQuantity");
                case 32418:
                    return new Tuple<string, string>("PA01201", "PABTaxChargedAmt");
                case 32417:
                    return new Tuple<string, string>("PA01201", "PABTaxPaidAmt");
                case 32414:
                    return new Tuple<string, string>("PA01201", "PABTotalCost");
                case 32610:
                    return new Tuple<string, string>("PA01201", "PABCWPAMT");
                case 32611:
                    return new Tuple<string, string>("PA01201", "PABCWSAMT");
                case 32556:
                    return new Tuple<string, string>("PA01201", "PABILLFORMAT");
                case 32597:
                    return new Tuple<string, string>("PA01201", "PABilled_Accrued_Revenu");
                case 32596:
                    return new Tuple<string, string>("PA01201", "PABilled_Cost");
                case 32595:
                    return new Tuple<string, string>("PA01201", "PABilled_QtyN");
                case 32449:
                    // PAbllngtype is a STRING_ENUM in GetFields with 1 Standard, 2 N/C and 3 N/B.
                    return new Tuple<string, string>("PA01201", "PAbllngtype");
                case 32436:
                    return new Tuple<string, string>("PA01201", "PABusMgrID");
                case 32432:
                    // PAclosetobillings and PAcloseProjcosts are typed BOOL in GetFields, as are
                    // the two rate table accept columns. The tuple returned here carries no type,
                    // which is held only in GetFields.
                    return new Tuple<string, string>("PA01201", "PAclosetobillings");
                case 32431:
                    return new Tuple<string, string>("PA01201", "PAcloseProjcosts");
                // An empty table name marks a computed field with no physical column. The second
                // value is the field label, and it must equal the name of the scripted
                // FieldMetadata entry in GetFields, which computes the value from
                // PA01201.COMPRCNT.
                case 32440:
                    // The matching script divides the stored value by 10000.0, so a stored 1250 is
                    // reported as 0.125. If the divisor were the integer 10000 and the column an
                    // integer type, SQL integer arithmetic would turn that same value into 0.
                    return new Tuple<string, string>("", "Commission percent");
                case 32622:
                    return new Tuple<string, string>("PA01201", "PACommitted_Costs");
                case 32623:
                    return new Tuple<string, string>("PA01201", "PACommitted_Qty");
                case 32442:
                    return new Tuple<string, string>("PA01201", "CNTCPRSN");
                case 32402:
                    // Contract ID 32402 and contract number 32401 sit beside customer ID 32400 at
                    // the start of the range. All three are among the fields GetFields marks as
                    // defaults.
                    return new Tuple<string, string>("PA01201", "PAcontid");
                case 32401:
                    return new Tuple<string, string>("PA01201", "PACONTNUMBER");
                case 32603:
                    return new Tuple<string, string>("PA01201", "PA_Cost_of_Earnings");
                // Computed field, like the commission percent case, backed by the
                // PACostPcntCompleted script in GetFields. The string must match that entry's name
                // exactly.
                case 32598:
                    // The result is typed FLOAT_MONEY and comes out as a fraction, not a whole
                    // percentage. A stored 7500 becomes 0.75, not 75.
                    return new Tuple<string, string>("", "Cost percent completed");
                case 32400:
                    // CUSTNMBR is a default field and also the join column to RM00101 in
                    // GetTables. No case returns RM00101 as its table, so the joined customer name
                    // has no field number and is reached only through GetFields.
                    return new Tuple<string, string>("PA01201", "CUSTNMBR");
                case 32433:
                    return new Tuple<string, string>("PA01201", "PADepartment");
                // Computed field backed by the DSCPCTAM script in GetFields. The empty table name
                // keeps it from being read as a column of PA01201.
                case 32557:
                    // In each of the five computed cases, the first tuple item is an empty string.
                    // The underlying DSCPCTAM column has no field number of its own and is read
                    // only inside the script.
                    return new Tuple<string, string>("", "Discount percent");
                case 32620:
                    return new Tuple<string, string>("PA01201", "DISTKNAM");
                case 32602:
                    // PA_Earnings 32602 and PA_Cost_of_Earnings 32603 have actual versions
                    // PAPosted_Earnings 32696 and PAActualCostofEarnings 32697. That actual pair
                    // is numbered well apart from the other actual columns.
                    return new Tuple<string, string>("PA01201", "PA_Earnings");
                case 32448:
                    return new Tuple<string, string>("PA01201", "PAEquip_Rate_Table_Acc");
                case 32447:
                    return new Tuple<string, string>("PA01201", "PAEquip_Rate_Table_ID");
                case 32434:
                    return new Tuple<string, string>("PA01201", "PAEstimatorID");
                case 32422:
                    return new Tuple<string, string>("PA01201", "PAFBeginDate");
                case 32427:
                    return new Tuple<string, string>("PA01201", "PAFBillings");
                case 32423:
                    return new Tuple<string, string>("PA01201", "PAFEndDate");
                case 32430:
                    return new Tuple<string, string>("PA01201", "PAForecastOvhdCost");
                case 32426:
                    return new Tuple<string, string>("PA01201", "PAFProfit");
                case 32424:
                    return new Tuple<string, string>("PA01201", "PAFQuantity");
                case 32429:
                    return new Tuple<string, string>("PA01201", "PAFTaxChargedAmt");
                case 32428:
                    return new Tuple<string, string>("PA01201", "PAFTaxPaidAmt");
                case 32425:
                    return new Tuple<string, string>("PA01201", "PAFTotalCost");
                case 32446:
                    // The labor rate table is described by three numbers: 32444 ID, 32445 type and
                    // 32446 accept. The equipment rate table has only ID 32447 and accept 32448,
                    // with no type field in either method.
                    return new Tuple<string, string>("PA01201", "PALabor_Rate_Table_Acc");
                case 32444:
                    return new Tuple<string, string>("PA01201", "PALabor_Rate_Table_ID");
                case 32445:
                    // GetFields gives PALabor_RateTable_Type two list items, 1 Employee and 2
                    // Position.
                    return new Tuple<string, string>("PA01201", "PALabor_RateTable_Type");
                case 32437:
                    return new Tuple<string, string>("PA01201", "LOCATNID");
                // NOTEINDX is returned as a plain column. The note text itself has no field number
                // and is reached only through the Note script in GetFields.
                case 32613:
                    // GetFields types NOTEINDX as FLOAT with zero decimal places and SUM as its
                    // summary method. The Note script looks up the first TXTFIELD in SY03900 whose
                    // NOTEINDX equals this column and returns an empty string through isnull when
                    // no row matches.
                    return new Tuple<string, string>("PA01201", "NOTEINDX");
                case 32626:
                    // Purchase order columns come in two pairs: PAPOCost 32624 with PAPOQty 32625,
                    // and PAPOPostedCost 32626 with PAPOPostedQty 32627. GetFields labels the
                    // posted pair PO actual cost and PO actual quantity.
                    return new Tuple<string, string>("PA01201", "PAPOPostedCost");
                case 32627:
                    return new Tuple<string, string>("PA01201", "PAPOPostedQty");
                case 32624:
                    return new Tuple<string, string>("PA01201", "PAPOCost");
                case 32625:
                    return new Tuple<string, string>("PA01201", "PAPOQty");
                case 32443:
                    return new Tuple<string, string>("PA01201", "PRBTADCD");
                case 32554:
                    return new Tuple<string, string>("PA01201", "PAProject_Amount");
                case 32406:
                    return new Tuple<string, string>("PA01201", "PAprjclsid");
                case 32551:
                    return new Tuple<string, string>("PA01201", "PAProject_Fee_Amount");
                case 32403:
                    return new Tuple<string, string>("PA01201", "PAprojid");
                case 32435:
                    // The people and place columns are all STRING fields in GetFields: department
                    // 32433, estimator 32434, project manager 32435, business manager 32436,
                    // location 32437, salesperson 32438 and sales territory 32439.
                    return new Tuple<string, string>("PA01201", "PAprojmngrid");
                case 32404:
                    return new Tuple<string, string>("PA01201", "PAprojname");
                case 32405:
                    // PAPROJNUMBER is the only entry in GetFields given a key number, keyNumber 1.
                    // PAprojid and PAprojname are selected by default but carry no key number.
                    return new Tuple<string, string>("PA01201", "PAPROJNUMBER");
                case 32407:
                    // PAProjectType is a STRING_ENUM in GetFields with 1 Time and materials, 2
                    // Cost plus and 3 Fixed price.
                    return new Tuple<string, string>("PA01201", "PAProjectType");
                case 32410:
                    return new Tuple<string, string>("PA01201", "PApurordnum");
                // Computed field backed by the PAQuantityPcntCompleted script in GetFields.
                // Renaming either side breaks the match.
                case 32599:
                    // The script divides PAQuantityPcntCompleted by 10000.0, as the cost percent
                    // case does, so a stored 2500 is reported as 0.25.
                    return new Tuple<string, string>("", "Quantity percent completed");
                case 32600:
                    return new Tuple<string, string>("PA01201", "PA_Receipts_Amount");
                case 32552:
                    return new Tuple<string, string>("PA01201", "PARetainer_Fee_Amount");
                case 32553:
                    return new Tuple<string, string>("PA01201", "PARetentionFeeAmount");
                // Computed field backed by the PA_Retention_Percent script in GetFields.
                case 32558:
                    // The script divides PA_Retention_Percent by 10000.0 and types the result
                    // FLOAT_MONEY. All five computed fields share this shape, so a change to the
                    // scaling has to be made in each of their scripts.
                    return new Tuple<string, string>("", "Retention percent");
                case 32439:
                    return new Tuple<string, string>("PA01201", "SALSTERR");
                case 32438:
                    return new Tuple<string, string>("PA01201", "SLPRSNID");
                case 32450:
                    // Service fee amount has number 32450, apart from the project, retainer and
                    // retention fee amounts at 32551 to 32553 and the project amount at 32554.
                    return new Tuple<string, string>("PA01201", "PAService_Fee_Amount");
                case 32409:
                    // PASTAT is a STRING_ENUM in GetFields with five items: 1 Open, 2 On hold, 3
                    // Closed, 4 Estimate and 5 Completed.
                    return new Tuple<string, string>("PA01201", "PASTAT");
                case 32628:
                    // PAtaxpaidamt is labelled Tax paid amount and PAPostedTaxPaidN Actual tax
                    // paid. Both are distinct from the baseline and forecast tax paid columns,
                    // PABTaxPaidAmt and PAFTaxPaidAmt.
                    return new Tuple<string, string>("PA01201", "PAtaxpaidamt");
                case 32634:
                    return new Tuple<string, string>("PA01201", "PA_Terms_Taken_Tax_Amt");
                case 32566:
                    // Unposted columns fill 32561 to 32577, with others at 32604 to 32606, 32631
                    // and 32717. No single offset links each one to its actual partner. Unposted
                    // quantity 32561 pairs with 32578, which is plus 17, but unposted profit 32564
                    // pairs with 32580, which is plus 16.
                    return new Tuple<string, string>("PA01201", "PAUnpostAccrRevN");
                case 32575:
                    return new Tuple<string, string>("PA01201", "PAUNPOSTBIEEAMOUNT");
                case 32577:
                    return new Tuple<string, string>("PA01201", "PA_Unposted_Billed_Reten");
                case 32604:
                    return new Tuple<string, string>("PA01201", "PAUnpostBillN");
                case 32569:
                    return new Tuple<string, string>("PA01201", "PAUnpostedCommitedCost");
                case 32568:
                    return new Tuple<string, string>("PA01201", "PAUnpostedCommitedQty");
                case 32570:
                    return new Tuple<string, string>("PA01201", "PAUnpostedCommitedTaxAmt");
                case 32605:
                    return new Tuple<string, string>("PA01201", "PAUnpostDiscDolAmtN");
                case 32576:
                    return new Tuple<string, string>("PA01201", "PAUNPEIEBAMOUNT");
                case 32717:
                    return new Tuple<string, string>("PA01201", "PAUnpostedLossAmount");
                case 32563:
                    return new Tuple<string, string>("PA01201", "PAUnposted_Overhead");
                case 32564:
                    return new Tuple<string, string>("PA01201", "PAUnpostedProfitN");
                case 32571:
                    return new Tuple<string, string>("PA01201", "PAUnposted_Project_Fee");
                case 32561:
                    return new Tuple<string, string>("PA01201", "PAUnpostedQty");
                case 32567:
                    return new Tuple<string, string>("PA01201", "PAUnpostedRecogRevN");
                case 32631:
                    return new Tuple<string, string>("PA01201", "PAunpretainage");
                case 32572:
                    return new Tuple<string, string>("PA01201", "PAUnposted_Retainer_Fee");
                case 32574:
                    return new Tuple<string, string>("PA01201", "PAUNPOSTRETAMT");
                case 32606:
                    return new Tuple<string, string>("PA01201", "PAUnposted_Sales_Tax_Am");
                case 32573:
                    return new Tuple<string, string>("PA01201", "PAUnposted_Service_Fee");
                case 32565:
                    return new Tuple<string, string>("PA01201", "PAUnposted_Tax_Amount");
                case 32562:
                    return new Tuple<string, string>("PA01201", "PAUnpostedTotalCostN");
                case 32559:
                    // The two user-defined columns are typed STRING in GetFields and, like every
                    // field outside the eight defaults, are not preselected.
                    return new Tuple<string, string>("PA01201", "PAUD1Proj");
                case 32560:
                    return new Tuple<string, string>("PA01201", "PAUD2_Proj");
                case 32636:
                    return new Tuple<string, string>("PA01201", "WRKRCOMP");
                case 32618:
                    return new Tuple<string, string>("PA01201", "WROFAMNT");
                case 32632:
                    return new Tuple<string, string>("PA01201", "PA_Write_Off_Tax_Amount");
                case 32594:
                    // Every case returns directly, so none falls through, and a number matched
                    // here never reaches the null return.
                    return new Tuple<string, string>("PA01201", "PAWrite_UpDown_Amount");
            }
            // Unknown field numbers yield null instead of throwing, so every caller has to check
            // the result before reading Item1 or Item2.
            return null;
        }

        /// <summary>
        /// Returns a new list on each call. PA01201 is the base table, and every other table is
        /// joined onto it.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            // Entries are appended in join order. A table added later must name one already in the
            // list as its joinToTable, as RM00101 does with PA01201.
            List<TableMetadata> tables = new List<TableMetadata>();

            // The base table has no join settings and must come first, because RM00101 names it as
            // the table it joins from.
            tables.Add(new TableMetadata(table: "PA01201"));

            // An inner join on CUSTNMBR drops any project row whose customer number has no match
            // in RM00101, so such projects never appear in results, even when no customer field is
            // selected. The two joinFields entries name the column on the PA01201 side and the
            // RM00101 side, which here share the name.
            tables.Add(new TableMetadata(table: "RM00101", joinToTable: "PA01201", joinMethod: JoinMethod.Inner, joinFields: new string[] { "CUSTNMBR", "CUSTNMBR" }));

            // The caller receives exactly two entries. The RM00101 entry must stay, because the
            // Customer name field in GetFields reads CUSTNAME from that table and would otherwise
            // point at a table not listed here.
            return tables;
        }

        /// <summary>
        /// Builds the full field list on each call, so callers may change the result without
        /// affecting later calls. Fields marked isDefault form the initial selection. Fields
        /// without the flag are available but not preselected.
        /// </summary>
        public static FieldMetadataResponse GetFields()
        {
            // Eight entries are marked defaultField true: customer ID, contract number, contract
            // ID, project ID, project name, project number, project type and status. Entries with
            // an empty table and a Script are computed in SQL instead of read from a column. Five
            // of them divide a stored value by 10000.0, and one reads note text from SY03900.
            // STRING_ENUM entries carry their value-to-label lists here and nowhere else in the
            // file.
            List<FieldMetadata> fields = new List<FieldMetadata>()
            {
                new FieldMetadata(table: "PA01201", field: "CUSTNMBR", name: "Customer ID", type: FieldType.STRING, defaultField: true),
                new FieldMetadata(table: "PA01201", field: "PACONTNUMBER", name: "Contract number", type: FieldType.STRING, defaultField: true),
                new FieldMetadata(table: "PA01201", field: "PAcontid", name: "Contract ID", type: FieldType.STRING, defaultField: true),
                new FieldMetadata(table: "PA01201", field: "PAprojid", name: "Project ID", type: FieldType.STRING, defaultField: true),
                new FieldMetadata(table: "PA01201", field: "PAprojname", name: "Project name", type: FieldType.STRING, defaultField: true),
                new FieldMetadata(table: "PA01201", field: "PAPROJNUMBER", name: "Project number", type: FieldType.STRING, keyNumber: 1, defaultField: true),
                new FieldMetadata(table: "PA01201", field: "PAprjclsid", name: "Project class ID", type: FieldType.STRING),
                new FieldMetadata(table: "PA01201", field: "PAProjectType", name: "Project type", type: FieldType.STRING_ENUM, defaultField: true)
                {
                    ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(value: 1, label: "Time and materials"), new FieldListItemMetadata(value: 2, label: "Cost plus"), new FieldListItemMetadata(value: 3, label: "Fixed price") }
                },
                new FieldMetadata(table: "PA01201", field: "PASTAT", name: "Status", type: FieldType.STRING_ENUM, defaultField: true)
                {
                    ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(value: 1, label: "Open"), new FieldListItemMetadata(value: 2, label: "On hold"), new FieldListItemMetadata(value: 3, label: "Closed"), new FieldListItemMetadata(value: 4, label: "Estimate"), new FieldListItemMetadata(value: 5, label: "Completed") }
                },
                new FieldMetadata(table: "PA01201", field: "PApurordnum", name: "Purchase order number", type: FieldType.STRING),
                new FieldMetadata(table: "PA01201", field: "PABBeginDate", name: "Baseline begin date", type: FieldType.DATE),
                new FieldMetadata(table: "PA01201", field: "PABEndDate", name: "Baseline end date", type: FieldType.DATE),
                new FieldMetadata(table: "PA01201", field: "PABQuantity", name: "Baseline quantity", type: FieldType.FLOAT),
                new FieldMetadata(table: "PA01201", field: "PABTotalCost", name: "Baseline total cost", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PABProfit", name: "Baseline profit", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PABBillings", name: "Baseline billings", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PABTaxPaidAmt", name: "Baseline tax paid amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PABTaxChargedAmt", name: "Baseline tax charged amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PABaselineOvhdCost", name: "Baseline overhead cost", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAACTUALBEGDATE", name: "Actual begin date", type: FieldType.DATE),
                new FieldMetadata(table: "PA01201", field: "PA_Actual_End_Date", name: "Actual end date", type: FieldType.DATE),
                new FieldMetadata(table: "PA01201", field: "PAFBeginDate", name: "Forecast begin date", type: FieldType.DATE),
                new FieldMetadata(table: "PA01201", field: "PAFEndDate", name: "Forecast end date", type: FieldType.DATE),
                new FieldMetadata(table: "PA01201", field: "PAFQuantity", name: "Forecast quantity", type: FieldType.FLOAT),
                new FieldMetadata(table: "PA01201", field: "PAFTotalCost", name: "Forecast total cost", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAFProfit", name: "Forecast profit", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAFBillings", name: "Forecast billings", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAFTaxPaidAmt", name: "Forecast tax paid amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAFTaxChargedAmt", name: "Forecast tax charged amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAForecastOvhdCost", name: "Forecast overhead cost", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAcloseProjcosts", name: "Close to project costs", type: FieldType.BOOL),
                new FieldMetadata(table: "PA01201", field: "PAclosetobillings", name: "Close to billings", type: FieldType.BOOL),
                new FieldMetadata(table: "PA01201", field: "PADepartment", name: "Department", type: FieldType.STRING),
                new FieldMetadata(table: "PA01201", field: "PAEstimatorID", name: "Estimator ID", type: FieldType.STRING),
                new FieldMetadata(table: "PA01201", field: "PAprojmngrid", name: "Project manager ID", type: FieldType.STRING),
                new FieldMetadata(table: "PA01201", field: "PABusMgrID", name: "Business manager ID", type: FieldType.STRING),
                new FieldMetadata(table: "PA01201", field: "LOCATNID", name: "Location ID", type: FieldType.STRING),
                new FieldMetadata(table: "PA01201", field: "SLPRSNID", name: "Salesperson ID", type: FieldType.STRING),
                new FieldMetadata(table: "PA01201", field: "SALSTERR", name: "Sales territory", type: FieldType.STRING),
                new FieldMetadata(table: "PA01201", field: "CNTCPRSN", name: "Contact person", type: FieldType.STRING),
                new FieldMetadata(table: "PA01201", field: "PRBTADCD", name: "Primary bill to address code", type: FieldType.STRING),
                new FieldMetadata(table: "PA01201", field: "PALabor_Rate_Table_ID", name: "Labor rate table ID", type: FieldType.STRING),
                new FieldMetadata(table: "PA01201", field: "PALabor_Rate_Table_Acc", name: "Labor rate table accept", type: FieldType.BOOL),
                new FieldMetadata(table: "PA01201", field: "PAEquip_Rate_Table_ID", name: "Equip rate table ID", type: FieldType.STRING),
                new FieldMetadata(table: "PA01201", field: "PAEquip_Rate_Table_Acc", name: "Equip rate table accept", type: FieldType.BOOL),
                new FieldMetadata(table: "PA01201", field: "PAService_Fee_Amount", name: "Service fee amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAProject_Fee_Amount", name: "Project fee amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PARetainer_Fee_Amount", name: "Retainer fee amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PARetentionFeeAmount", name: "Retention fee amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAProject_Amount", name: "Project amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "ACCTAMNT", name: "Account amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PABILLFORMAT", name: "Bill format", type: FieldType.STRING),
                new FieldMetadata(table: "PA01201", field: "PAUD1Proj", name: "User defined 1", type: FieldType.STRING),
                new FieldMetadata(table: "PA01201", field: "PAUD2_Proj", name: "User defined 2", type: FieldType.STRING),
                new FieldMetadata(table: "PA01201", field: "PAUnpostedQty", name: "Unposted quantity", type: FieldType.FLOAT),
                new FieldMetadata(table: "PA01201", field: "PAUnpostedTotalCostN", name: "Unposted total cost", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAUnposted_Overhead", name: "Unposted overhead", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAUnpostedProfitN", name: "Unposted profit", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAUnposted_Tax_Amount", name: "Unposted tax amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAUnpostAccrRevN", name: "Unposted accrued revenues", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAUnpostedRecogRevN", name: "Unposted recognized revenue", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAUnpostedCommitedQty", name: "Unposted committed quantity", type: FieldType.FLOAT),
                new FieldMetadata(table: "PA01201", field: "PAUnpostedCommitedCost", name: "Unposted committed cost", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAUnpostedCommitedTaxAmt", name: "Unposted committed tax amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAUnposted_Project_Fee", name: "Unposted project fee amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAUnposted_Retainer_Fee", name: "Unposted retainer fee amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAUnposted_Service_Fee", name: "Unposted service fee amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAUNPOSTRETAMT", name: "Unposted retention amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAUNPOSTBIEEAMOUNT", name: "Unposted BIEE amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAUNPEIEBAMOUNT", name: "Unposted EIEB amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PA_Unposted_Billed_Reten", name: "Unposted billed retention", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAPostedQty", name: "Actual quantity", type: FieldType.FLOAT),
                new FieldMetadata(table: "PA01201", field: "PAPostedTotalCostN", name: "Actual total cost", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAPostedProfitN", name: "Actual profit", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAPosted_Tax_Amount", name: "Actual tax amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAPosted_Accr_RevN", name: "Actual accrued revenues", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAPostRecogRevN", name: "Actual recognized revenue", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAPostedCommitedQty", name: "Actual committed quantity", type: FieldType.FLOAT),
                new FieldMetadata(table: "PA01201", field: "PAPostedCommitedCost", name: "Actual committed cost", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAPostedCommitedTaxAmt", name: "Actual committed tax amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAPosted_Project_Fee", name: "Actual project fee amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAPosted_Retainer_Fee", name: "Actual retainer fee amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAPosted_Service_Fee", name: "Actual service fee amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAPOSTRETAMT", name: "Actual retention amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAPOSBIEEAMOUNT", name: "Actual BIEE amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAPOSEIEBAMOUNT", name: "Actual EIEB amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PA_Actual_Billed_Retenti", name: "Actual billed retention", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAWrite_UpDown_Amount", name: "Write up/down amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PABilled_QtyN", name: "Billed quantity", type: FieldType.FLOAT),
                new FieldMetadata(table: "PA01201", field: "PABilled_Cost", name: "Billed cost", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PABilled_Accrued_Revenu", name: "Billed accrued revenues", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PA_Receipts_Amount", name: "Receipts amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PA_Actual_Receipts_Amoun", name: "Actual receipts amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PA_Earnings", name: "Earnings", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PA_Cost_of_Earnings", name: "Cost of earnings", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAUnpostBillN", name: "Unposted billings", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAUnpostDiscDolAmtN", name: "Unposted discount amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAUnposted_Sales_Tax_Am", name: "Unposted sales tax amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAPostedBillingsN", name: "Actual billings", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAPostedDiscDolAmtN", name: "Actual discount amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAPosted_Sales_Tax_Amou", name: "Actual sales tax amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PABCWPAMT", name: "BCWP amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PABCWSAMT", name: "BCWS amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAACWPAMT", name: "ACWP amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "NOTEINDX", name: "Note index", type: FieldType.FLOAT) { DecimalPlaces = 0, SummaryMethod = SummaryMethod.SUM.ToString() },
                new FieldMetadata("", "Note", FieldType.NOTE, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = PA01201.NOTEINDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },
                new FieldMetadata(table: "PA01201", field: "PAPosted_Overhead", name: "Actual overhead", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAApproved_Accrued_Reve", name: "Approved accrued revenues", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAApproved_Cost", name: "Approved cost", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAApproved_Quantity", name: "Approved quantity", type: FieldType.FLOAT),
                new FieldMetadata(table: "PA01201", field: "WROFAMNT", name: "Write off amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "ActualWriteOffAmount", name: "Actual write off amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "DISTKNAM", name: "Discount taken amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "ActualDiscTakenAmount", name: "Actual discount taken amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PACommitted_Costs", name: "Committed costs", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PACommitted_Qty", name: "Committed quantity", type: FieldType.FLOAT),
                new FieldMetadata(table: "PA01201", field: "PAPOCost", name: "PO cost", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAPOQty", name: "PO quantity", type: FieldType.FLOAT),
                new FieldMetadata(table: "PA01201", field: "PAPOPostedCost", name: "PO actual cost", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAPOPostedQty", name: "PO actual quantity", type: FieldType.FLOAT),
                new FieldMetadata(table: "PA01201", field: "PAtaxpaidamt", name: "Tax paid amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAPostedTaxPaidN", name: "Actual tax paid", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PApretainage", name: "Actual retainage", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAunpretainage", name: "Unposted retainage", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PA_Write_Off_Tax_Amount", name: "Write off tax amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAActualWOTaxAmt", name: "Actual write off tax amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PA_Terms_Taken_Tax_Amt", name: "Terms taken tax amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAActualTermsTakenTax", name: "Actual terms taken tax amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "WRKRCOMP", name: "Workers comp", type: FieldType.STRING),
                new FieldMetadata(table: "PA01201", field: "PAUnpostedLossAmount", name: "Unposted loss amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAActualLossAmount", name: "Actual loss amount", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAPosted_Earnings", name: "Actual earnings", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAActualCostofEarnings", name: "Actual cost of earnings", type: FieldType.MONEY),
                new FieldMetadata(table: "PA01201", field: "PAAcctgMethod", name: "Accounting method", type: FieldType.STRING_ENUM)
                {
                    ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(value: 1, label: "When performed"), new FieldListItemMetadata(value: 2, label: "When billed"), new FieldListItemMetadata(value: 3, label: "Cost-to-cost"), new FieldListItemMetadata(value: 4, label: "Effort-expended"), new FieldListItemMetadata(value: 5, label: "Completed"), new FieldListItemMetadata(value: 6, label: "Effort expended - labor only") }
                },
                new FieldMetadata(table: "PA01201", field: "PALabor_RateTable_Type", name: "Labor rate table type", type: FieldType.STRING_ENUM)
                {
                    ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(value: 1, label: "Employee"), new FieldListItemMetadata(value: 2, label: "Position") }
                },
                new FieldMetadata(table: "PA01201", field: "PAbllngtype", name: "Billing type", type: FieldType.STRING_ENUM)
                {
                    ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(value: 1, label: "Standard"), new FieldListItemMetadata(value: 2, label: "N/C"), new FieldListItemMetadata(value: 3, label: "N/B") }
                },
                new FieldMetadata("", "Commission percent", FieldType.FLOAT_MONEY, false) { Script = "PA01201.COMPRCNT / 10000.0", ScriptLanguage = ScriptLanguage.SQL.ToString() },
                new FieldMetadata("", "Discount percent", FieldType.FLOAT_MONEY, false) { Script = "PA01201.DSCPCTAM / 10000.0", ScriptLanguage = ScriptLanguage.SQL.ToString() },
                new FieldMetadata("", "Retention percent", FieldType.FLOAT_MONEY, false) { Script = "PA01201.PA_Retention_Percent / 10000.0", ScriptLanguage = ScriptLanguage.SQL.ToString() },
                new FieldMetadata("", "Cost percent completed", FieldType.FLOAT_MONEY, false) { Script = "PA01201.PACostPcntCompleted / 10000.0", ScriptLanguage = ScriptLanguage.SQL.ToString() },
                new FieldMetadata("", "Quantity percent completed", FieldType.FLOAT_MONEY, false) { Script = "PA01201.PAQuantityPcntCompleted / 10000.0", ScriptLanguage = ScriptLanguage.SQL.ToString() },
                new FieldMetadata(table: "RM00101", field: "CUSTNAME", name: "Customer name", type: FieldType.STRING, defaultField: false),
            };

            // The list is wrapped as is, so the order above is the order in which fields are
            // reported.
            return new FieldMetadataResponse()
            {
                Fields = fields
            };
        }

        /// <summary>
        /// Exposes the single form for editing a project's note, built by the shared ModuleHelper.
        /// </summary>
        public static List<FormMetadata> GetForms()
        {
            // The source and target table keys are identifiers passed to ModuleHelper, not SQL
            // table names. Changing them changes which records the form reads and writes.
            return new List<FormMetadata>
            {
                ModuleHelper.GetEditNoteForm(name: "Edit project note", entity: "pa-project", action: "pa-project-note")
            };
        }
    }
}
