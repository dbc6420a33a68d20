/*
 * Supplies static lookups that describe project accounting contracts to a generic query and form
 * layer. GetFieldName turns a numeric code into a table and column, or into a computed field's
 * text when the table part is empty. Those strings line up with the table and name of entries in
 * GetFields, which give the label, type and, for computed fields, the SQL script. GetTables
 * provides the joins that make the PA01141 and RM00101 columns reachable from PA01101.
 * GetRelationships links each contract to its projects, and GetForms offers the note editor. The
 * class has no fields and caches nothing, so the methods need no call order.
 */
using System;
using System.Collections.Generic;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.ProjectAccounting
{
    /// <summary>
    /// Metadata for project accounting contracts. It maps numeric field codes to columns and lists
    /// the tables, joins, related projects, fields and forms used to query and edit contracts in
    /// PA01101 and the tables joined to it.
    /// </summary>
    public static class PaContract
    {
        /// <summary>
        /// Turns a numeric field code into a (table, column) pair. Item1 is the table name and
        /// Item2 is the column name, except where Item1 is empty. In that case Item2 is the display
        /// name of a computed field from GetFields, not a physical column.
        /// </summary>
        public static Tuple<string,string> GetFieldName(int fieldNumber)
        {
            // Case order does not matter, since each code is matched exactly. The compiler rejects
            // a duplicate code, so a new code must not reuse one that is already listed.
            switch (fieldNumber)
            {
                // GetFields labels this column "Actual accrued revenues" as Money. Columns named
                // with Posted in this switch carry "Actual" in their GetFields labels, so a column
                // name and its label do not share that word.
                case 25318:
                    return new Tuple<string, string>("PA01101", "PAPosted_Accr_RevN");
                // PAPOSBIEEAMOUNT and PAPOSEIEBAMOUNT under 25328 differ only in the order of BIEE
                // and EIEB. GetFields labels them "Actual BIEE amount" and "Actual EIEB amount",
                // so swapping the two codes would swap the values shown under those labels.
                case 25327:
                    return new Tuple<string, string>("PA01101", "PAPOSBIEEAMOUNT");
                // The cut-short spelling matches the GetFields entry "Actual billed retention"
                // character for character. Completing the word here would break that match.
                case 25329:
                    return new Tuple<string, string>("PA01101", "PA_Actual_Billed_Retenti");
                // GetFields shows this column as "Actual billings". Its unposted partner is
                // PAUnpostBillN under code 25340.
                case 25343:
                    return new Tuple<string, string>("PA01101", "PAPostedBillingsN");
                // Commited has a single t in all three posted committed columns (25319, 25320,
                // 25321) and in their unposted partners. These strings must keep that spelling to
                // match GetFields.
                case 25320:
                    return new Tuple<string, string>("PA01101", "PAPostedCommitedCost");
                // This is a Quantity field in GetFields ("Actual committed quantity"), while its
                // cost and tax neighbours under 25320 and 25321 are Money.
                case 25319:
                    return new Tuple<string, string>("PA01101", "PAPostedCommitedQty");
                case 25321:
                    return new Tuple<string, string>("PA01101", "PAPostedCommitedTaxAmt");
                // PAActualCostofEarnings and PAPosted_Earnings under 32696 are the actual pair
                // matching PA_Cost_of_Earnings (25339) and PA_Earnings (25338). Both pairs are
                // Money in GetFields.
                case 32697:
                    return new Tuple<string, string>("PA01101", "PAActualCostofEarnings");
                // GetFields labels this "Actual discount amount". It is a different column from
                // ActualDiscTakenAmount under 25361, which is "Actual discount taken amount".
                case 25344:
                    return new Tuple<string, string>("PA01101", "PAPostedDiscDolAmtN");
                // ActualDiscTakenAmount and ActualWriteOffAmount under 25359 have no PA prefix.
                // The strings are returned exactly as GetFields spells them.
                case 25361:
                    return new Tuple<string, string>("PA01101", "ActualDiscTakenAmount");
                case 32696:
                    return new Tuple<string, string>("PA01101", "PAPosted_Earnings");
                case 25328:
                    return new Tuple<string, string>("PA01101", "PAPOSEIEBAMOUNT");
                // Paired with PAUnpostedLossAmount under 32717. Both are Money fields in
                // GetFields.
                case 32718:
                    return new Tuple<string, string>("PA01101", "PAActualLossAmount");
                case 25315:
                    return new Tuple<string, string>("PA01101", "PAPosted_Overhead");
                case 25316:
                    return new Tuple<string, string>("PA01101", "PAPostedProfitN");
                // The posted project, retainer and service fee columns sit under 25323, 25324 and
                // 25325. Their unposted partners sit under 25306, 25307 and 25308 in the same
                // order.
                case 25323:
                    return new Tuple<string, string>("PA01101", "PAPosted_Project_Fee");
                // Maps to "Actual quantity", a Quantity field. The unposted counterpart is
                // PAUnpostedQty under 32246.
                case 25313:
                    return new Tuple<string, string>("PA01101", "PAPostedQty");
                // This name is cut short like other long column names here. PA_Receipts_Amount
                // under 25336 is the separate plain "Receipts amount" field.
                case 25337:
                    return new Tuple<string, string>("PA01101", "PA_Actual_Receipts_Amoun");
                // The name is PAPostRecogRevN, not PAPostedRecogRevN, while the unposted column
                // under 25305 is PAUnpostedRecogRevN. The two names are not built the same way and
                // cannot be derived from each other.
                case 25322:
                    return new Tuple<string, string>("PA01101", "PAPostRecogRevN");
                // PApretainage, and PAunpretainage under 25370, keep the same mixed case as their
                // GetFields entries "Actual retainage" and "Unposted retainage".
                case 25369:
                    return new Tuple<string, string>("PA01101", "PApretainage");
                case 25324:
                    return new Tuple<string, string>("PA01101", "PAPosted_Retainer_Fee");
                // PAUNPOSTRETAMT under 25309 is the unposted pair of this retention amount. Both
                // are distinct from PARetentionFeeAmount under 25349, which GetFields labels
                // "Retention fee amount".
                case 25326:
                    return new Tuple<string, string>("PA01101", "PAPOSTRETAMT");
                // This name is cut short at a different point from its unposted partner
                // PAUnposted_Sales_Tax_Am under 25342. Each must be kept exactly as written.
                case 25345:
                    return new Tuple<string, string>("PA01101", "PAPosted_Sales_Tax_Amou");
                case 25325:
                    return new Tuple<string, string>("PA01101", "PAPosted_Service_Fee");
                // The unposted partner PAUnposted_Tax_Amount sits under 32250, apart from the
                // 25300 codes around this one.
                case 25317:
                    return new Tuple<string, string>("PA01101", "PAPosted_Tax_Amount");
                // GetFields labels this "Actual terms taken amount" even though the column name
                // ends in Tax. Its partner is PA_Terms_Taken_Tax_Amt under 25373, labelled "Terms
                // taken amount".
                case 25374:
                    return new Tuple<string, string>("PA01101", "PAActualTermsTakenTax");
                case 25314:
                    return new Tuple<string, string>("PA01101", "PAPostedTotalCostN");
                // Paired with WROFAMNT under 25358, which GetFields labels "Write off amount".
                // Both are Money.
                case 25359:
                    return new Tuple<string, string>("PA01101", "ActualWriteOffAmount");
                // GetFields labels this "Actual Write off tax amount". Its partner is
                // PA_Write_Off_Tax_Amount under 25371.
                case 25372:
                    return new Tuple<string, string>("PA01101", "PAActualWOTaxAmt");
                // PAACWPAMT, PABCWPAMT under 25351 and PABCWSAMT under 25352 are Money fields that
                // GetFields labels only by these acronyms plus "amount".
                case 25353:
                    return new Tuple<string, string>("PA01101", "PAACWPAMT");
                // GetFields lists ADRSCODE as a plain String "Address code". PRBTADCD under 32228
                // is the separate "Primary bill to address code".
                case 32226:
                    return new Tuple<string, string>("PA01101", "ADRSCODE");
                // The approved columns under 25355, 25356 and 25357 are typed Money, Money and
                // Quantity in GetFields.
                case 25355:
                    return new Tuple<string, string>("PA01101", "PAApproved_Accrued_Reve");
                case 25356:
                    return new Tuple<string, string>("PA01101", "PAApproved_Cost");
                case 25357:
                    return new Tuple<string, string>("PA01101", "PAApproved_Quantity");
                // Each baseline code has its forecast partner seven higher. For example, 32233
                // PABBillings pairs with 32240 PAFBillings, and 32231 PABQuantity pairs with 32238
                // PAFQuantity.
                case 32233:
                    return new Tuple<string, string>("PA01101", "PABBillings");
                // Overhead breaks the PAB and PAF pattern of its neighbours: PABaselineOvhdCost
                // here, and PAForecastOvhdCost under 32244.
                case 32237:
                    return new Tuple<string, string>("PA01101", "PABaselineOvhdCost");
                case 32234:
                    return new Tuple<string, string>("PA01101", "PABProfit");
                case 32231:
                    return new Tuple<string, string>("PA01101", "PABQuantity");
                case 32236:
                    return new Tuple<string, string>("PA01101", "PABTaxChargedAmt");
                // PABTaxPaidAmt is "Baseline tax paid amount". The unprefixed PAtaxpaidamt under
                // 25368 is a separate "Tax paid amount" field.
                case 32235:
                    return new Tuple<string, string>("PA01101", "PABTaxPaidAmt");
                case 32232:
                    return new Tuple<string, string>("PA01101", "PABTotalCost");
                case 25351:
                    return new Tuple<string, string>("PA01101", "PABCWPAMT");
                case 25352:
                    return new Tuple<string, string>("PA01101", "PABCWSAMT");
                // The billed columns under 25331 to 25333 begin with PABilled but are not baseline
                // fields. In GetFields PABilled_QtyN is a Quantity and the other two are Money.
                case 25333:
                    return new Tuple<string, string>("PA01101", "PABilled_Accrued_Revenu");
                case 25332:
                    return new Tuple<string, string>("PA01101", "PABilled_Cost");
                case 25331:
                    return new Tuple<string, string>("PA01101", "PABilled_QtyN");
                // The empty table name marks a computed field. "Commission percent" must keep
                // exactly the same spelling as the FieldMetadata in GetFields, whose SQL script
                // produces the value. A lookup that treats Item2 as a column of PA01101 would not
                // find it.
                case 32223:
                    // Item1 is an empty string here, not null. The value comes from COMPRCNT
                    // through the Script in GetFields, not from any column named by Item2.
                    return new Tuple<string, string>("", "Commission percent");
                // PACommitted_Costs (Money) and PACommitted_Qty under 25363 (Quantity) have two
                // t's and no posted or unposted marker. They are different columns from the
                // Commited ones above.
                case 25362:
                    return new Tuple<string, string>("PA01101", "PACommitted_Costs");
                case 25363:
                    return new Tuple<string, string>("PA01101", "PACommitted_Qty");
                case 32227:
                    return new Tuple<string, string>("PA01101", "CNTCPRSN");
                // GetFields labels this column "Contract amount", so here the label and the column
                // name differ.
                case 32245:
                    return new Tuple<string, string>("PA01101", "PAProject_Amount");
                // PAcontid is required in GetFields and is the column GetRelationships matches
                // projects on. It is a separate column from PACONTNUMBER under 32204.
                case 32201:
                    return new Tuple<string, string>("PA01101", "PAcontid");
                case 25339:
                    return new Tuple<string, string>("PA01101", "PA_Cost_of_Earnings");
                // Computed field with an empty table name. The text must match the "Cost percent
                // completed" entry in GetFields, which derives it from PACostPcntCompleted.
                case 25334:
                    // The GetFields script divides by 10000.0, so a stored PACostPcntCompleted of
                    // 7500 reads as 0.75.
                    return new Tuple<string, string>("", "Cost percent completed");
                // CUSTNMBR is required in GetFields and is also the left-join key GetTables uses
                // to reach RM00101, where CUSTNAME is read.
                case 32200:
                    return new Tuple<string, string>("PA01101", "CUSTNMBR");
                // Computed field with an empty table name. The text must match the "Discount
                // percent" entry in GetFields, which derives it from DSCPCTAM.
                case 25350:
                    // The decimal literal 10000.0 makes SQL divide as a decimal. A stored DSCPCTAM
                    // of 200 becomes 0.02, where integer division would give 0.
                    return new Tuple<string, string>("", "Discount percent");
                case 25360:
                    return new Tuple<string, string>("PA01101", "DISTKNAM");
                case 25338:
                    return new Tuple<string, string>("PA01101", "PA_Earnings");
                case 32240:
                    return new Tuple<string, string>("PA01101", "PAFBillings");
                case 32244:
                    return new Tuple<string, string>("PA01101", "PAForecastOvhdCost");
                case 32241:
                    return new Tuple<string, string>("PA01101", "PAFProfit");
                case 32238:
                    return new Tuple<string, string>("PA01101", "PAFQuantity");
                case 32243:
                    return new Tuple<string, string>("PA01101", "PAFTaxChargedAmt");
                case 32242:
                    return new Tuple<string, string>("PA01101", "PAFTaxPaidAmt");
                case 32239:
                    return new Tuple<string, string>("PA01101", "PAFTotalCost");
                case 32220:
                    return new Tuple<string, string>("PA01101", "LOCATNID");
                // This returns the raw list-code column. With the codes in GetFields, a stored 3
                // shows as "Cost-to-cost" and a stored 6 shows as "Effort expended - labor only".
                case 32207:
                    return new Tuple<string, string>("PA01101", "PAAcctgMethod");
                // The actual begin and end dates are both Date fields but use differently styled
                // names: PAACTUALBEGDATE here and PA_Actual_End_Date under 32215.
                case 32214:
                    return new Tuple<string, string>("PA01101", "PAACTUALBEGDATE");
                case 32215:
                    return new Tuple<string, string>("PA01101", "PA_Actual_End_Date");
                // The baseline dates under 32210 and 32211 and the forecast dates under 32212 and
                // 32213 are all Date fields in GetFields.
                case 32210:
                    return new Tuple<string, string>("PA01101", "PABBeginDate");
                case 32211:
                    return new Tuple<string, string>("PA01101", "PABEndDate");
                // GetFields types PABILLFORMAT as a String, not a ListItem, so it has no code
                // labels.
                case 32225:
                    return new Tuple<string, string>("PA01101", "PABILLFORMAT");
                case 32219:
                    return new Tuple<string, string>("PA01101", "PABusMgrID");
                // This column and PAcloseProjcosts under 32216 are Boolean fields in GetFields.
                case 32217:
                    return new Tuple<string, string>("PA01101", "PAclosetobillings");
                case 32216:
                    return new Tuple<string, string>("PA01101", "PAcloseProjcosts");
                case 32205:
                    return new Tuple<string, string>("PA01101", "PAcontclassid");
                case 32218:
                    return new Tuple<string, string>("PA01101", "PAContMgrID");
                case 32203:
                    return new Tuple<string, string>("PA01101", "PAcontname");
                // PACONTNUMBER is the column GetTables joins PA01141 on. It is also the one field
                // GetFields builds with the extra 1 argument.
                case 32204:
                    return new Tuple<string, string>("PA01101", "PACONTNUMBER");
                case 32212:
                    return new Tuple<string, string>("PA01101", "PAFBeginDate");
                case 32213:
                    return new Tuple<string, string>("PA01101", "PAFEndDate");
                // Stored as a list code. With the GetFields list, a 2 shows as "Cost plus".
                case 32206:
                    return new Tuple<string, string>("PA01101", "PAProjectType");
                case 32209:
                    return new Tuple<string, string>("PA01101", "PApurordnum");
                // With the GetFields list, a PASTAT of 4 shows as "Estimate". Code 5 is
                // "Completed", the same text the accounting method list uses for its own code 5.
                case 32208:
                    return new Tuple<string, string>("PA01101", "PASTAT");
                // This is the only code that points at PA01141 rather than the base table. It
                // resolves only because GetTables left-joins PA01141 on PACONTNUMBER. If that join
                // is removed, this column no longer resolves.
                case 25366:
                    // GetFields lists this column as a String labelled "Next change order number".
                    // No other code here returns a PA01141 column.
                    return new Tuple<string, string>("PA01141", "PAchangeorderdocounter");
                case 25367:
                    // PO actual quantity, a Quantity field. PAPOCost (25364) and PAPOQty (25365)
                    // are the PO cost and PO quantity.
                    return new Tuple<string, string>("PA01101", "PAPOPostedQty");
                case 25364:
                    return new Tuple<string, string>("PA01101", "PAPOCost");
                case 25365:
                    return new Tuple<string, string>("PA01101", "PAPOQty");
                case 32228:
                    return new Tuple<string, string>("PA01101", "PRBTADCD");
                case 25348:
                    // The four fee amount columns under 25346 to 25349 (service, retainer, project
                    // and retention) carry no posted or unposted marker in their names.
                    return new Tuple<string, string>("PA01101", "PAProject_Fee_Amount");
                // Computed field with an empty table name. The text must match the "Quantity
                // percent completed" entry in GetFields, which derives it from
                // PAQuantityPcntCompleted.
                case 25335:
                    // Through the GetFields script, a stored PAQuantityPcntCompleted of 10000
                    // reads as 1.0, and 2500 reads as 0.25.
                    return new Tuple<string, string>("", "Quantity percent completed");
                case 25336:
                    return new Tuple<string, string>("PA01101", "PA_Receipts_Amount");
                case 25347:
                    return new Tuple<string, string>("PA01101", "PARetainer_Fee_Amount");
                case 25349:
                    return new Tuple<string, string>("PA01101", "PARetentionFeeAmount");
                // SALSTERR, and SLPRSNID under 32221, are plain String fields in GetFields.
                case 32222:
                    return new Tuple<string, string>("PA01101", "SALSTERR");
                case 32221:
                    return new Tuple<string, string>("PA01101", "SLPRSNID");
                case 25346:
                    return new Tuple<string, string>("PA01101", "PAService_Fee_Amount");
                case 25368:
                    return new Tuple<string, string>("PA01101", "PAtaxpaidamt");
                case 25373:
                    return new Tuple<string, string>("PA01101", "PA_Terms_Taken_Tax_Amt");
                // This is the unposted counterpart of PAPosted_Accr_RevN under 25318. GetFields
                // labels it "Unposted accrued revenues".
                case 25301:
                    return new Tuple<string, string>("PA01101", "PAUnpostAccrRevN");
                // Its EIEB partner under 25311 is PAUNPEIEBAMOUNT, which is shorter than this
                // name. The two names cannot be derived from each other.
                case 25310:
                    return new Tuple<string, string>("PA01101", "PAUNPOSTBIEEAMOUNT");
                case 25312:
                    return new Tuple<string, string>("PA01101", "PA_Unposted_Billed_Reten");
                case 25340:
                    return new Tuple<string, string>("PA01101", "PAUnpostBillN");
                case 25303:
                    return new Tuple<string, string>("PA01101", "PAUnpostedCommitedCost");
                case 25302:
                    return new Tuple<string, string>("PA01101", "PAUnpostedCommitedQty");
                case 25304:
                    return new Tuple<string, string>("PA01101", "PAUnpostedCommitedTaxAmt");
                case 25341:
                    return new Tuple<string, string>("PA01101", "PAUnpostDiscDolAmtN");
                case 25311:
                    return new Tuple<string, string>("PA01101", "PAUNPEIEBAMOUNT");
                case 32717:
                    return new Tuple<string, string>("PA01101", "PAUnpostedLossAmount");
                // The unposted quantity, total cost, overhead, profit and tax columns sit together
                // under 32246 to 32250. Other unposted columns use codes such as 25301 to 25312
                // and 25340 to 25342.
                case 32248:
                    return new Tuple<string, string>("PA01101", "PAUnposted_Overhead");
                case 32249:
                    return new Tuple<string, string>("PA01101", "PAUnpostedProfitN");
                case 25306:
                    return new Tuple<string, string>("PA01101", "PAUnposted_Project_Fee");
                case 32246:
                    return new Tuple<string, string>("PA01101", "PAUnpostedQty");
                case 25305:
                    return new Tuple<string, string>("PA01101", "PAUnpostedRecogRevN");
                case 25370:
                    return new Tuple<string, string>("PA01101", "PAunpretainage");
                case 25307:
                    return new Tuple<string, string>("PA01101", "PAUnposted_Retainer_Fee");
                case 25309:
                    return new Tuple<string, string>("PA01101", "PAUNPOSTRETAMT");
                case 25342:
                    return new Tuple<string, string>("PA01101", "PAUnposted_Sales_Tax_Am");
                case 25308:
                    return new Tuple<string, string>("PA01101", "PAUnposted_Service_Fee");
                case 32250:
                    return new Tuple<string, string>("PA01101", "PAUnposted_Tax_Amount");
                case 32247:
                    return new Tuple<string, string>("PA01101", "PAUnpostedTotalCostN");
                // PAUD1_Cont, and PAUD2_Cont under 32230, are free-text String fields labelled
                // "User defined 1" and "User defined 2".
                case 32229:
                    return new Tuple<string, string>("PA01101", "PAUD1_Cont");
                case 32230:
                    return new Tuple<string, string>("PA01101", "PAUD2_Cont");
                case 25358:
                    return new Tuple<string, string>("PA01101", "WROFAMNT");
                case 25371:
                    return new Tuple<string, string>("PA01101", "PA_Write_Off_Tax_Amount");
                // This column has no posted or unposted partner among these cases. GetFields
                // labels it "Write up/down amount".
                case 25330:
                    return new Tuple<string, string>("PA01101", "PAWrite_UpDown_Amount");
                // Unknown codes give null rather than throwing, so every caller has to check for
                // null before reading Item1 or Item2.
                default:
                    // For example, GetFieldName(0) returns null. So does any code for a GetFields
                    // column that no case names, such as COMAPPTO, PATRKCHGORDS or CUSTNAME.
                    return null;
            }
        }

        /// <summary>
        /// Lists the tables a contract query may touch. The first entry, PA01101, is the base table
        /// and has no join of its own. Every other entry names PA01101 as its parent. The column
        /// array is a pair: a column in the joined table followed by the matching column in the
        /// parent.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            // Both joins are left joins, so a contract with no PA01141 row or no matching RM00101
            // customer is still returned. Its columns from the missing table come back as NULL.
            // Any table named by a field in GetFields, meaning PA01141 and RM00101, must appear
            // here, or the query cannot reach those columns.
            return new List<TableMetadata>
            {
                new TableMetadata("PA01101"),
                new TableMetadata("PA01141", "PA01101", JoinMethod.Left, new string[]{"PACONTNUMBER", "PACONTNUMBER"}),
                new TableMetadata("RM00101", "PA01101", JoinMethod.Left, new string[]{"CUSTNMBR", "CUSTNMBR"})
            };
        }

        /// <summary>
        /// Describes the records linked from a contract. Contracts relate to "pa-project" records
        /// one-to-many, matched by PAcontid on both sides, so a single contract can list many
        /// projects.
        /// </summary>
        public static RelationshipMetadataResponse GetRelationships()
        {
            // A new response object is built on every call, so callers may change it without
            // affecting other callers.
            var response = new RelationshipMetadataResponse();

            // The column pair works like the one in GetTables. The first name is the contract
            // column and the second is the project column. Here both are PAcontid.
            response.Relationships = new List<RelationshipMetadata>
            {
                new RelationshipMetadata("Projects", "pa-project", RelationshipType.OneToMany, true, new string[]{"PAcontid", "PAcontid"})
            };

            // Relationships holds exactly one entry, the projects link.
            return response;
        }

        /// <summary>
        /// Builds every contract field with its table, column or display name, label, type and
        /// required flag. Entries with an empty table name take their value from Script, a SQL
        /// expression that refers to PA01101 by table name. That is only valid while PA01101 keeps
        /// that alias in the generated query. Percent fields are stored scaled by 10000 and divided
        /// back down in the script. For example, a stored COMPRCNT of 1250 reads as 0.125. Each
        /// "... note" text field pairs with a "... note index" field. Its script looks up TXTFIELD
        /// in SY03900 by that index and falls back to an empty string when no note row exists. "top
        /// 1" keeps the subquery to a single value even when several rows share the index. The
        /// index fields are typed as Quantity with zero decimal places and no summary method, so
        /// they show as whole numbers and are never totalled. Only CUSTNMBR, PAcontid, PAcontname
        /// and PACONTNUMBER are marked required. PACONTNUMBER also passes an extra 1 before the
        /// flag through a different constructor overload.
        /// </summary>
        public static FieldMetadataResponse GetFields()
        {
            // ListItem fields store the integer code, and the label is shown in its place. Values
            // outside the listed codes have no label. COMAPPTO starts at 0 while the other lists
            // start at 1.
            var fields = new List<FieldMetadata>
            {
                new FieldMetadata("PA01101", "CUSTNMBR", "Customer ID", FieldType.String, true),
            new FieldMetadata("PA01101", "PAcontid", "Contract ID", FieldType.String, true),
            new FieldMetadata("PA01101", "PAcontname", "Contract name", FieldType.String, true),
            new FieldMetadata("PA01101", "PACONTNUMBER", "Contract number", FieldType.String, 1, true),
            new FieldMetadata("PA01101", "PAcontclassid", "Contract class ID", FieldType.String, false),
            new FieldMetadata("PA01101", "PApurordnum", "Purchase order number", FieldType.String, false),
            new FieldMetadata("PA01101", "PABBeginDate", "Baseline begin date", FieldType.Date, false),
            new FieldMetadata("PA01101", "PABEndDate", "Baseline end date", FieldType.Date, false),
            new FieldMetadata("PA01101", "PAFBeginDate", "Forecast begin date", FieldType.Date, false),
            new FieldMetadata("PA01101", "PAFEndDate", "Forecast end date", FieldType.Date, false),
            new FieldMetadata("PA01101", "PAACTUALBEGDATE", "Actual begin date", FieldType.Date, false),
            new FieldMetadata("PA01101", "PA_Actual_End_Date", "Actual end date", FieldType.Date, false),
            new FieldMetadata("PA01101", "PAcloseProjcosts", "Close to project costs", FieldType.Boolean, false),
            new FieldMetadata("PA01101", "PAclosetobillings", "Close to billings", FieldType.Boolean, false),
            new FieldMetadata("PA01101", "PAContMgrID", "Contract manager ID", FieldType.String, false),
            new FieldMetadata("PA01101", "PABusMgrID", "Business manager ID", FieldType.String, false),
            new FieldMetadata("PA01101", "LOCATNID", "Location ID", FieldType.String, false),
            new FieldMetadata("PA01101", "SLPRSNID", "Salesperson ID", FieldType.String, false),
            new FieldMetadata("PA01101", "SALSTERR", "Sales territory", FieldType.String, false),
            new FieldMetadata("PA01101", "PABILLFORMAT", "Bill format", FieldType.String, false),
            new FieldMetadata("PA01101", "ADRSCODE", "Address code", FieldType.String, false),
            new FieldMetadata("PA01101", "CNTCPRSN", "Contact person", FieldType.String, false),
            new FieldMetadata("PA01101", "PRBTADCD", "Primary bill to address code", FieldType.String, false),
            new FieldMetadata("PA01101", "PAUD1_Cont", "User defined 1", FieldType.String, false),
            new FieldMetadata("PA01101", "PAUD2_Cont", "User defined 2", FieldType.String, false),
            new FieldMetadata("PA01101", "PABQuantity", "Baseline quantity", FieldType.Quantity, false),
            new FieldMetadata("PA01101", "PABTotalCost", "Baseline total cost", FieldType.Money, false),
            new FieldMetadata("PA01101", "PABBillings", "Baseline billings", FieldType.Money, false),
            new FieldMetadata("PA01101", "PABProfit", "Baseline profit", FieldType.Money, false),
            new FieldMetadata("PA01101", "PABTaxPaidAmt", "Baseline tax paid amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PABTaxChargedAmt", "Baseline tax charged amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PABaselineOvhdCost", "Baseline overhead cost", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAFQuantity", "Forecast quantity", FieldType.Quantity, false),
            new FieldMetadata("PA01101", "PAFTotalCost", "Forecast total cost", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAFBillings", "Forecast billings", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAFProfit", "Forecast profit", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAFTaxPaidAmt", "Forecast tax paid amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAFTaxChargedAmt", "Forecast tax charged amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAForecastOvhdCost", "Forecast overhead cost", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAProject_Amount", "Contract amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAUnpostedQty", "Unposted quantity", FieldType.Quantity, false),
            new FieldMetadata("PA01101", "PAUnpostedTotalCostN", "Unposted total cost", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAUnposted_Overhead", "Unposted overhead", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAUnpostedProfitN", "Unposted profit", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAUnposted_Tax_Amount", "Unposted tax amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAUnpostAccrRevN", "Unposted accrued revenues", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAUnpostedCommitedQty", "Unposted committed quantity", FieldType.Quantity, false),
            new FieldMetadata("PA01101", "PAUnpostedCommitedCost", "Unposted committed cost", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAUnpostedCommitedTaxAmt", "Unposted committed tax amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAUnpostedRecogRevN", "Unposted recognized revenue", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAUnposted_Project_Fee", "Unposted project fee amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAUnposted_Retainer_Fee", "Unposted retainer fee amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAUnposted_Service_Fee", "Unposted service fee amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAUNPOSTRETAMT", "Unposted retention amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAUNPOSTBIEEAMOUNT", "Unposted BIEE amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAUNPEIEBAMOUNT", "Unposted EIEB amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PA_Unposted_Billed_Reten", "Unposted billed retention", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAPostedQty", "Actual quantity", FieldType.Quantity, false),
            new FieldMetadata("PA01101", "PAPostedTotalCostN", "Actual total cost", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAPosted_Overhead", "Actual overhead", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAPostedProfitN", "Actual profit", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAPosted_Tax_Amount", "Actual tax amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAPosted_Accr_RevN", "Actual accrued revenues", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAPostedCommitedQty", "Actual committed quantity", FieldType.Quantity, false),
            new FieldMetadata("PA01101", "PAPostedCommitedCost", "Actual committed cost", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAPostedCommitedTaxAmt", "Actual committed tax amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAPostRecogRevN", "Actual recognized revenue", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAPosted_Project_Fee", "Actual project fee amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAPosted_Retainer_Fee", "Actual retainer fee amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAPosted_Service_Fee", "Actual service fee amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAPOSTRETAMT", "Actual retention amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAPOSBIEEAMOUNT", "Actual BIEE amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAPOSEIEBAMOUNT", "Actual EIEB amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PA_Actual_Billed_Retenti", "Actual billed retention", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAWrite_UpDown_Amount", "Write up/down amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PABilled_QtyN", "Billed quantity", FieldType.Quantity, false),
            new FieldMetadata("PA01101", "PABilled_Cost", "Billed cost", FieldType.Money, false),
            new FieldMetadata("PA01101", "PABilled_Accrued_Revenu", "Billed accrued revenues", FieldType.Money, false),
            new FieldMetadata("PA01101", "PA_Receipts_Amount", "Receipts amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PA_Actual_Receipts_Amoun", "Actual receipts amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PA_Earnings", "Earnings", FieldType.Money, false),
            new FieldMetadata("PA01101", "PA_Cost_of_Earnings", "Cost of earnings", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAUnpostBillN", "Unposted billings", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAUnpostDiscDolAmtN", "Unposted discount amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAUnposted_Sales_Tax_Am", "Unposted sales tax amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAPostedBillingsN", "Actual billings", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAPostedDiscDolAmtN", "Actual discount amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAPosted_Sales_Tax_Amou", "Actual sales tax amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAService_Fee_Amount", "Service fee amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PARetainer_Fee_Amount", "Retainer fee amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAProject_Fee_Amount", "Project fee amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PARetentionFeeAmount", "Retention fee amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PABCWPAMT", "BCWP amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PABCWSAMT", "BCWS amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAACWPAMT", "ACWP amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAApproved_Accrued_Reve", "Approved accrued revenues", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAApproved_Cost", "Approved cost", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAApproved_Quantity", "Approved quantity", FieldType.Quantity, false),
            new FieldMetadata("PA01101", "WROFAMNT", "Write off amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "ActualWriteOffAmount", "Actual write off amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "DISTKNAM", "Discount taken amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "ActualDiscTakenAmount", "Actual discount taken amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PACommitted_Costs", "Committed costs", FieldType.Money, false),
            new FieldMetadata("PA01101", "PACommitted_Qty", "Committed quantity", FieldType.Quantity, false),
            new FieldMetadata("PA01101", "PAPOCost", "PO cost", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAPOQty", "PO quantity", FieldType.Quantity, false),
            new FieldMetadata("PA01101", "PAPOPostedCost", "PO actual cost", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAPOPostedQty", "PO actual quantity", FieldType.Quantity, false),
            new FieldMetadata("PA01101", "PAtaxpaidamt", "Tax paid amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PApretainage", "Actual retainage", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAunpretainage", "Unposted retainage", FieldType.Money, false),
            new FieldMetadata("PA01101", "PA_Write_Off_Tax_Amount", "Write off tax amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAActualWOTaxAmt", "Actual Write off tax amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PA_Terms_Taken_Tax_Amt", "Terms taken amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAActualTermsTakenTax", "Actual terms taken amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAUnpostedLossAmount", "Unposted loss amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAActualLossAmount", "Actual loss amount", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAPosted_Earnings", "Actual earnings", FieldType.Money, false),
            new FieldMetadata("PA01101", "PAActualCostofEarnings", "Actual cost of earnings", FieldType.Money, false),

                new FieldMetadata("PA01101", "PAProjectType", "Project type", FieldType.ListItem, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "Time and materials"),
                        new FieldListItemMetadata(2, "Cost plus"),
                        new FieldListItemMetadata(3, "Fixed price")
                    }
                },

                new FieldMetadata("PA01101", "PAAcctgMethod", "Accounting method", FieldType.ListItem, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "When performed"),
                        new FieldListItemMetadata(2, "When billed"),
                        new FieldListItemMetadata(3, "Cost-to-cost"),
                        new FieldListItemMetadata(4, "Effort-expended"),
                        new FieldListItemMetadata(5, "Completed"),
                        new FieldListItemMetadata(6, "Effort expended - labor only")
                    }
                },

                new FieldMetadata("PA01101", "PASTAT", "Status", FieldType.ListItem, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "Open"),
                        new FieldListItemMetadata(2, "On Hold"),
                        new FieldListItemMetadata(3, "Closed"),
                        new FieldListItemMetadata(4, "Estimate"),
                        new FieldListItemMetadata(5, "Completed"),
                    }
                },

                new FieldMetadata("", "Commission percent", FieldType.Number, false) { Script = "PA01101.COMPRCNT / 10000.0", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },

                new FieldMetadata("PA01101", "COMAPPTO", "Commission applied to", FieldType.ListItem, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(0, "Billings only"),
                        new FieldListItemMetadata(1, "Contract total")
                    }
                },

                new FieldMetadata("", "Cost percent completed", FieldType.Number, false) { Script = "PA01101.PACostPcntCompleted / 10000.0", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },
                new FieldMetadata("", "Quantity percent completed", FieldType.Number, false) { Script = "PA01101.PAQuantityPcntCompleted / 10000.0", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },
                new FieldMetadata("", "Discount percent", FieldType.Number, false) { Script = "PA01101.DSCPCTAM / 10000.0", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },
                new FieldMetadata("PA01101", "PA_RestrictCustomerList", "Restrict to customer list", FieldType.Boolean, false),
                new FieldMetadata("PA01141", "PAchangeorderdocounter", "Next change order number", FieldType.String, false),
                new FieldMetadata("PA01141", "PATRKCHGORDS", "Track change orders", FieldType.Boolean, false),
                new FieldMetadata("PA01141", "PATRKCOBDGADDFLY", "Track change orders for new budget add on the fly", FieldType.Boolean, false),
                new FieldMetadata("PA01141", "PACOTRKBASELINE", "Create CO baseline", FieldType.Boolean, false),
                new FieldMetadata("PA01141", "PATOTCHGORDAMT", "Total change order amount", FieldType.Money, false),
                new FieldMetadata("PA01141", "PANOPENDCO", "Pending change orders", FieldType.Decimal, false),
                new FieldMetadata("PA01141", "PANUMCO", "Total change orders", FieldType.Decimal, false),
                new FieldMetadata("PA01101", "PAbillnoteidx", "Default billing note index", FieldType.Quantity, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("", "Default billing note", FieldType.Text, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = PA01101.PAbillnoteidx),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },
                new FieldMetadata("PA01101", "PAbillnoteidxts", "Default timesheet note index", FieldType.Quantity, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("", "Default timesheet note", FieldType.Text, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = PA01101.PAbillnoteidxts),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },
                new FieldMetadata("PA01101", "PAELbillniteidx", "Default equipment log note index", FieldType.Quantity, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("", "Default equipment log note", FieldType.Text, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = PA01101.PAELbillniteidx),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },
                new FieldMetadata("PA01101", "PAbillnoteidxML", "Default miscellaneous log note index", FieldType.Quantity, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("", "Default miscellaneous log note", FieldType.Text, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = PA01101.PAbillnoteidxML),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },
                new FieldMetadata("PA01101", "PAbillnoteidxvi", "Default purchasing invoice note index", FieldType.Quantity, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("", "Default purchasing invoice note", FieldType.Text, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = PA01101.PAbillnoteidxvi),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },
                new FieldMetadata("PA01101", "PAbillnoteidxee", "Default employee expense note index", FieldType.Quantity, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("", "Default employee expense note", FieldType.Text, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = PA01101.PAbillnoteidxee),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },
                new FieldMetadata("PA01101", "PAbillnoteidxinv", "Default inventory note index", FieldType.Quantity, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("", "Default inventory note", FieldType.Text, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = PA01101.PAbillnoteidxinv),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },
                new FieldMetadata("PA01101", "NOTEINDX", "Note index", FieldType.Quantity, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("", "Note", FieldType.Text, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = PA01101.NOTEINDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },
                new FieldMetadata("RM00101", "CUSTNAME", "Customer name", FieldType.String, false),
            };

            // The list is wrapped in a new response on every call, so the field set is rebuilt
            // each time rather than shared.
            return new FieldMetadataResponse { Fields = fields };
        }

        /// <summary>
        /// Forms offered for contracts. The only one edits a contract's note, built by the shared
        /// note form helper from a title, the record type "pa-contract" and the form key
        /// "pa-contract-note".
        /// </summary>
        public static List<FormMetadata> GetForms()
        {
            // A new list is returned on every call. The keys passed here have to match the ones
            // the shared helper and the client use to route to the form.
            return new List<FormMetadata>
            {
                ModuleHelper.GetEditNoteForm("Edit project contract note", "pa-contract", "pa-contract-note"),
            };
        }
    }
}
