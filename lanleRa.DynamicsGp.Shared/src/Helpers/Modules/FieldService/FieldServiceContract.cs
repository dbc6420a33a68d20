/*
 * Describes service contracts to a generic query layer: where contract rows come from, which
 * fields they expose, how they link to child records, and how a large read can be split by month.
 * GetTables registers the union of the open and history contract tables under the alias
 * srvContract, built by GetContractView from the two column-list methods. It also adds a left join
 * to the customer master and six e-mail lookups. GetFields names columns on those aliases or
 * defines SQL expressions over srvContract columns. GetFieldName maps numeric identifiers onto the
 * same alias and column or display-name pairs. GetSplitQueryRestrictions reads entry-date bounds
 * from both underlying tables and turns them into monthly restrictions on srvContract.
 */
using lanleRa.ConnectorLib.Filters;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Query;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.FieldService
{
    /// <summary>
    /// Every member is static and the class has no fields, so nothing has to be set up and calls
    /// may come in any order. The members depend on one another only through shared strings. The
    /// aliases srvContract and RM00101 and the six e-mail aliases registered in GetTables must be
    /// the ones GetFields and GetFieldName name. The column lists in the two view builders must
    /// cover every column those methods reference.
    /// </summary>
    public static class FieldServiceContract
    {
        /// <summary>
        /// Translates a numeric field identifier into a pair of table alias and column or field
        /// name. An unknown number returns null, so callers must check for null before using the
        /// result.
        /// </summary>
        public static Tuple<string,string> GetFieldName(int fieldNumber)
        {
            // Declared without a value. C# definite-assignment rules then require every branch,
            // default included, to set it before the return, so a case that forgets the assignment
            // is a compile error rather than a silent null.
            Tuple<string, string> fieldName;

            // There is no range check ahead of the switch: zero, negative numbers and numbers just
            // outside the listed block all reach default. For example, GetFieldName(26401) returns
            // (srvContract, CONTNBR), GetFieldName(26580) returns (RM00101, CUSTNAME),
            // GetFieldName(26435) returns an empty alias with "Commission percent", and
            // GetFieldName(0) returns null.
            switch (fieldNumber)
            {
                // Case order carries no meaning; each number maps to exactly one pair. A number
                // listed twice would not compile, so new entries cannot silently override old
                // ones.
                case 26445:
                    {
                        // Item1 is srvContract, RM00101 or an empty string in every case shown.
                        // Item2 is a column on that alias or, when the alias is empty, a display
                        // name from GetFields. Each call allocates a new Tuple, and Tuple is
                        // immutable, so a caller cannot change the mapping through the object it
                        // receives.
                        fieldName = new Tuple<string, string>("srvContract", "ACTCAL");
                        // The braces only scope each block. C# forbids falling through from one
                        // non-empty case to the next, so every case needs its break.
                        break;
                    }
                case 26406:
                    {
                        // ADRSCODE is also one of the two columns the Email lookup in GetTables
                        // joins on, so the view has to keep selecting it whether or not this
                        // number maps to it.
                        fieldName = new Tuple<string, string>("srvContract", "ADRSCODE");
                        break;
                    }
                case 26477:
                    {
                        // Amount_To_Invoice is matched by name, so its mixed-case, underscored
                        // spelling has to be the same here, in both view column lists and in
                        // GetFields.
                        fieldName = new Tuple<string, string>("srvContract", "Amount_To_Invoice");
                        break;
                    }
                case 26457:
                    {
                        // AUTOREN, BILFRRET (26460) and PREPAID (26462) are YesNo fields in
                        // GetFields. The mapping returns only the column name; any yes/no
                        // treatment comes from that field's type.
                        fieldName = new Tuple<string, string>("srvContract", "AUTOREN");
                        break;
                    }
                // An empty alias and empty name mark a known number that has no column to read.
                // This is distinct from the null returned for unknown numbers.
                case 26556:
                    {
                        fieldName = new Tuple<string, string>("", "");
                        break;
                    }
                case 26437:
                    {
                        // The tuple carries no field type. BILEND is a Date field only because its
                        // GetFields entry, with the same alias and column, says so.
                        fieldName = new Tuple<string, string>("srvContract", "BILEND");
                        break;
                    }
                case 26460:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "BILFRRET");
                        break;
                    }
                case 26438:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "BILLNGTH");
                        break;
                    }
                case 26463:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "BILONDY");
                        break;
                    }
                case 26439:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "BILPRD");
                        break;
                    }
                case 26436:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "BILSTRT");
                        break;
                    }
                case 26502:
                    {
                        // Bill_To_Customer is a plain text column on the contract and is not
                        // joined to RM00101. The customer name at 26580 therefore comes from
                        // CUSTNMBR, not from this bill-to customer.
                        fieldName = new Tuple<string, string>("srvContract", "Bill_To_Customer");
                        break;
                    }
                case 26581:
                    {
                        // This is the same empty pair as 26556. A caller that tests only for null
                        // will treat this number as found and then receive two empty strings.
                        fieldName = new Tuple<string, string>("", "");
                        break;
                    }
                case 26464:
                    {
                        // BILCYC and BILPRD are list fields whose values are decoded in GetFields:
                        // BILCYC 3 shows as Months, while BILPRD 3 shows as Years. The mapping
                        // returns the raw column, so decoding happens only through those field
                        // definitions.
                        fieldName = new Tuple<string, string>("srvContract", "BILCYC");
                        break;
                    }
                case 26466:
                    {
                        // BILSTAT decodes 2 as Cancelled and 5 as Evergreen terminated in
                        // GetFields. A value of 0 has its own entry with an empty label.
                        fieldName = new Tuple<string, string>("srvContract", "BILSTAT");
                        break;
                    }
                case 26416:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "BLKTIM");
                        break;
                    }
                case 26434:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "COMMCODE");
                        break;
                    }
                case 26419:
                    {
                        // COMDLRAM is the column GetFields shows as Commission dollar amount.
                        // 26435 below points at the scripted Commission percent instead, so the
                        // two commission numbers resolve to different kinds of target.
                        fieldName = new Tuple<string, string>("srvContract", "COMDLRAM");
                        break;
                    }
                case 26435:
                    {
                        // An empty alias with a display name points at a scripted field in
                        // GetFields, such as "Commission percent", rather than a raw column. The
                        // name must match that field's display name exactly.
                        fieldName = new Tuple<string, string>("", "Commission percent");
                        break;
                    }
                case 26447:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "CONTACT");
                        break;
                    }
                case 26471:
                    {
                        // 26470, 26471 and 26472 all return the empty pair. Repeated results are
                        // allowed; only repeated case labels are not.
                        fieldName = new Tuple<string, string>("", "");
                        break;
                    }
                case 26470:
                    {
                        fieldName = new Tuple<string, string>("", "");
                        break;
                    }
                case 26473:
                    {
                        // Contract_Length and Contract_Period (26473 and 26474) are adjacent
                        // numbers. Contract_Period uses the same Days, Months, Years list as
                        // BILPRD, with no entry for 0.
                        fieldName = new Tuple<string, string>("srvContract", "Contract_Length");
                        break;
                    }
                case 26401:
                    {
                        // CONTNBR, together with CONSTS at 26400, is what the Lines relationship
                        // joins on. These two are also the only fields given position numbers in
                        // GetFields.
                        fieldName = new Tuple<string, string>("srvContract", "CONTNBR");
                        break;
                    }
                case 26474:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "Contract_Period");
                        break;
                    }
                case 26409:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "CONTPRC");
                        break;
                    }
                case 26400:
                    {
                        // CONSTS holds the record type that GetFields decodes as 1 Quote, 2
                        // Contract, 3 Template and 4 History. It is a stored column, apart from
                        // the synthetic Status column that marks which of the two tables a row
                        // came from. Nothing in this code ties one of these two values to the
                        // other.
                        fieldName = new Tuple<string, string>("srvContract", "CONSTS");
                        break;
                    }
                case 26487:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "Contract_Renewal_Contact");
                        break;
                    }
                case 26490:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "Contract_Response_Time");
                        break;
                    }
                case 26403:
                    {
                        // Contract_Transfer_Date (26403) and Contract_Transfer_Status (26402) are
                        // read from the same row. The status list in GetFields decodes 1 as Not
                        // transferred, 2 as Transferred and 3 as Auto-renewed, with 0 shown as an
                        // empty label.
                        fieldName = new Tuple<string, string>("srvContract", "Contract_Transfer_Date");
                        break;
                    }
                case 26402:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "Contract_Transfer_Status");
                        break;
                    }
                case 26450:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "CNTTYPE");
                        break;
                    }
                case 26420:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "COUNTRY");
                        break;
                    }
                case 26483:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "Credit_Hold");
                        break;
                    }
                case 26448:
                    {
                        // CURNCYID is the currency code as text, while CURRNIDX (26515) is its
                        // numeric index. Both are selected by the view, and the number decides
                        // which one a caller reads.
                        fieldName = new Tuple<string, string>("srvContract", "CURNCYID");
                        break;
                    }
                case 26515:
                    {
                        // CURRNIDX opens the block of exchange columns: RATETPID, EXGTBLID,
                        // XCHGRATE, EXCHDATE, TIME1 and RATECALC. XCHGRATE and DENXRATE are the
                        // only fields in GetFields given five decimal places.
                        fieldName = new Tuple<string, string>("srvContract", "CURRNIDX");
                        break;
                    }
                case 26580:
                    {
                        // Customer name is read from the customer master through the left join, so
                        // it can be null for a contract whose customer number has no master row.
                        fieldName = new Tuple<string, string>("RM00101", "CUSTNAME");
                        break;
                    }
                case 26452:
                    {
                        // CUSTNMBR is the join key for RM00101 and for all six e-mail lookups. It
                        // must stay in both view column lists even if no number mapped to it.
                        fieldName = new Tuple<string, string>("srvContract", "CUSTNMBR");
                        break;
                    }
                case 26520:
                    {
                        // Resolves to the scripted "Decimal places" field, which shifts the stored
                        // DECPLACS value down by one.
                        fieldName = new Tuple<string, string>("", "Decimal places");
                        break;
                    }
                case 26526:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "DENXRATE");
                        break;
                    }
                case 26423:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "DSCRIPTN");
                        break;
                    }
                case 26510:
                    {
                        // DSCDLRAM is the raw discount amount column (Currency). It is separate
                        // from the scripted Discount percent amount at 26418.
                        fieldName = new Tuple<string, string>("srvContract", "DSCDLRAM");
                        break;
                    }
                case 26418:
                    {
                        // Discount percent amount is the scripted field that divides DSCPCTAM by
                        // 10000.0. GetFields has no raw field for DSCPCTAM, so this scaled value
                        // is the only form of that column that gets exposed.
                        fieldName = new Tuple<string, string>("", "Discount percent amount");
                        break;
                    }
                case 26469:

                    {
                        // ENDDATE, like STRTDATE at 26468, is a Date field. The entry date at
                        // 26453 is a different column.
                        fieldName = new Tuple<string, string>("srvContract", "ENDDATE");
                        break;
                    }
                case 26453:
                    {
                        // ENTDTE is also the column that GetSplitQueryRestrictions turns into
                        // monthly ranges on srvContract. Dropping it from either view column list
                        // would break split queries as well as this mapping.
                        fieldName = new Tuple<string, string>("srvContract", "ENTDTE");
                        break;
                    }
                case 26467:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "ENTTME");
                        break;
                    }
                case 26558:
                    {
                        // The three evergreen columns (26558 to 26560) sit together near the end
                        // of the view column lists. SVC_Evergreen_RenewLimit and
                        // SVC_Evergreen_Renewals are whole numbers with Sum as their summary
                        // method.
                        fieldName = new Tuple<string, string>("srvContract", "SVC_Evergreen_Contract");
                        break;
                    }
                case 26559:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "SVC_Evergreen_RenewLimit");
                        break;
                    }
                case 26560:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "SVC_Evergreen_Renewals");
                        break;
                    }
                case 26519:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "EXCHDATE");
                        break;
                    }
                case 26518:
                    {
                        // Numbers and column names share no pattern; 26518 resolves to XCHGRATE
                        // only because this case says so. A new field needs its own case, and
                        // nothing derives one from the other.
                        fieldName = new Tuple<string, string>("srvContract", "XCHGRATE");
                        break;
                    }
                case 26517:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "EXGTBLID");
                        break;
                    }
                case 26525:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "EXPNDATE");
                        break;
                    }
                case 26441:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "FRSTBLDTE");
                        break;
                    }
                case 26413:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "FRZEND");
                        break;
                    }
                case 26414:
                    {
                        // FRXSTRT is spelled this way in both view column lists and in GetFields.
                        // The pair has to match the selected column, not the display name Frozen
                        // start.
                        fieldName = new Tuple<string, string>("srvContract", "FRXSTRT");
                        break;
                    }
                case 26475:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "Invoiced_Amount");
                        break;
                    }
                case 26524:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "ISMCTRX");
                        break;
                    }
                case 26425:
                    {
                        // Labor percent resolves to the script srvContract.LABPCT / 10000.0.
                        // Because the script names srvContract explicitly, it works only while the
                        // union view stays registered under that alias.
                        fieldName = new Tuple<string, string>("", "Labor percent");
                        break;
                    }
                case 26442:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "Last_Amount_Billed");
                        break;
                    }
                case 26443:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "LSTBLDTE");
                        break;
                    }
                case 26493:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "Last_Liability_Date");
                        break;
                    }
                case 26478:
                    {
                        // Liability_Amount, Total_Liability_Amount (26479) and
                        // Total_Liability_Billed (26494) are three separate Currency columns. The
                        // mapping never computes one from another.
                        fieldName = new Tuple<string, string>("srvContract", "Liability_Amount");
                        break;
                    }
                case 26491:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "Liability_Months");
                        break;
                    }
                case 26476:
                    {
                        // "Liabiltiy_Reduction" is spelled as it appears in the view's column list
                        // and in GetFields. All three places must keep the same spelling.
                        fieldName = new Tuple<string, string>("srvContract", "Liabiltiy_Reduction");
                        break;
                    }
                case 26501:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "Location_Segment");
                        break;
                    }
                case 26458:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "MSTCNTRCT");
                        break;
                    }
                case 26456:
                    {
                        // MAXBILL (26456) and MAXBIL (26455) differ by one letter and are two
                        // different columns, shown as Max billable and Max billable call. A
                        // one-letter slip between them still compiles and still reads a real
                        // column.
                        fieldName = new Tuple<string, string>("srvContract", "MAXBILL");
                        break;
                    }
                case 26455:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "MAXBIL");
                        break;
                    }
                case 26415:
                    {
                        // Max increase percentage is scaled from MXINCPCT by the same
                        // divide-by-10000.0 rule as the other percentage scripts. A stored 50000
                        // yields 5.0.
                        fieldName = new Tuple<string, string>("", "Max increase percentage");
                        break;
                    }
                case 26444:
                    {
                        // NBRCAL and ACTCAL (26444 and 26445) are labelled Max number of calls and
                        // Actual number of calls. Both are whole numbers with Sum as their summary
                        // method, so a summary over many contracts adds them together.
                        fieldName = new Tuple<string, string>("srvContract", "NBRCAL");
                        break;
                    }
                case 26527:
                    {
                        // MCTRXSTT is a list field with ten entries in GetFields, 0 through 9,
                        // where 0 has an empty label.
                        fieldName = new Tuple<string, string>("srvContract", "MCTRXSTT");
                        break;
                    }
                case 26454:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "MINBIL");
                        break;
                    }
                case 26426:
                    {
                        fieldName = new Tuple<string, string>("", "");
                        break;
                    }
                case 26486:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "New_PO_Required");
                        break;
                    }
                case 26449:
                    {
                        // NXTBLDTE, FRSTBLDTE (26441) and LSTBLDTE (26443) are three separate Date
                        // columns. Next_Liability_Date and Last_Liability_Date (26492 and 26493)
                        // are a different pair of dates.
                        fieldName = new Tuple<string, string>("srvContract", "NXTBLDTE");
                        break;
                    }
                case 26492:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "Next_Liability_Date");
                        break;
                    }
                case 26407:
                    {
                        // NOTEINDX is the key for the Notes and Attachments relationships and for
                        // the Note script in GetFields. That script returns an empty string when
                        // SY03900 has no matching row. The mapped column is the raw index, not the
                        // note text.
                        fieldName = new Tuple<string, string>("srvContract", "NOTEINDX");
                        break;
                    }
                case 26480:
                    {
                        // NUMOFINV is the one whole-number field in GetFields defined without a
                        // summary method.
                        fieldName = new Tuple<string, string>("srvContract", "NUMOFINV");
                        break;
                    }
                case 26540:
                    {
                        // Every number from 26528 to 26548 maps to a column that GetFields labels
                        // as Originating. Most of them sit beside a plain counterpart selected by
                        // the same view, so the number decides which of the two amounts a caller
                        // reads.
                        fieldName = new Tuple<string, string>("srvContract", "Orig_Amount_To_Invoice");
                        break;
                    }
                case 26529:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "ORCOMAMT");
                        break;
                    }
                case 26545:
                    {
                        // ORDDLRAT is shown in GetFields as Originating discount dollar amount,
                        // beside DSCDLRAM at 26510.
                        fieldName = new Tuple<string, string>("srvContract", "ORDDLRAT");
                        break;
                    }
                case 26548:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "OrigDiscountNext");
                        break;
                    }
                case 26546:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "OrigDiscountReceived");
                        break;
                    }
                case 26547:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "OrigDiscountRemaining");
                        break;
                    }
                case 26539:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "Orig_Invoiced_Amount");
                        break;
                    }
                case 26533:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "ORIGLASTAmountBilled");
                        break;
                    }
                case 26541:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "Orig_Liability_Amount");
                        break;
                    }
                case 26537:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "Originating_Max_Billable");
                        break;
                    }
                case 26536:
                    {
                        // ORIGMAXBIL and Originating_Max_Billable are separate columns with
                        // separate numbers, 26536 and 26537, in the same way as MAXBIL and
                        // MAXBILL.
                        fieldName = new Tuple<string, string>("srvContract", "ORIGMAXBIL");
                        break;
                    }
                case 26535:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "ORIGMINBIL");
                        break;
                    }
                case 26530:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "ORIGRETNAGAM");
                        break;
                    }
                case 26531:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "ORIGRTNBILLD");
                        break;
                    }
                case 26532:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "ORIGTOTAL");
                        break;
                    }
                case 26554:
                    {
                        // Orig_SVC_Invoiced_Cost (26554) lies outside the 26528 to 26548 run and
                        // sits next to SVC_Invoiced_Cost at 26553.
                        fieldName = new Tuple<string, string>("srvContract", "Orig_SVC_Invoiced_Cost");
                        break;
                    }
                case 26538:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "ORIGTOTBIL");
                        break;
                    }
                case 26542:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "OrigTotLiabilityAmount");
                        break;
                    }
                case 26543:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "OrigTotLiabBilled");
                        break;
                    }
                case 26544:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "Originating_Total_Unit");
                        break;
                    }
                case 26534:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "ORIGTOTVALCAL");
                        break;
                    }
                case 26528:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "ORIGVALTIM");
                        break;
                    }
                case 26424:
                    {
                        // Part percent, PM part percent and PM labor percent all return an empty
                        // alias. The empty alias is what separates a scripted display name from a
                        // raw column name in Item2.
                        fieldName = new Tuple<string, string>("", "Part percent");
                        break;
                    }
                case 26412:
                    {
                        // Worked example: a stored PCTCRYFWD of 125000 gives 12.5 through its
                        // script. The .0 in 10000.0 makes SQL divide in decimal; 125000 / 10000 in
                        // integer arithmetic would truncate to 12.
                        fieldName = new Tuple<string, string>("", "Percentage carried forward");
                        break;
                    }
                case 26429:
                    {
                        fieldName = new Tuple<string, string>("", "PM labor percent");
                        break;
                    }
                case 26427:
                    {
                        fieldName = new Tuple<string, string>("", "PM misc percent");
                        break;
                    }
                case 26428:
                    {
                        fieldName = new Tuple<string, string>("", "PM part percent");
                        break;
                    }
                case 26462:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "PREPAID");
                        break;
                    }
                case 26451:
                    {
                        // PRICSHED and RENPRCSCHD (26411) are the two price-schedule columns,
                        // shown as Price schedule and Renewing price schedule, and both are plain
                        // text.
                        fieldName = new Tuple<string, string>("srvContract", "PRICSHED");
                        break;
                    }
                case 26405:
                    {
                        // priorityLevel is the only mapped column that starts with a lowercase
                        // letter. It is written in that exact casing here, in both view column
                        // lists and in GetFields.
                        fieldName = new Tuple<string, string>("srvContract", "priorityLevel");
                        break;
                    }
                case 26422:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "PORDNMBR");
                        break;
                    }
                case 26482:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "QUOEXPDA");
                        break;
                    }
                case 26481:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "Quote_Status");
                        break;
                    }
                case 26522:
                    {
                        // RATECALC is decoded in GetFields as 0 (None), 1 Multiply and 2 Divide.
                        // The mapping hands back the stored number's column, not the label.
                        fieldName = new Tuple<string, string>("srvContract", "RATECALC");
                        break;
                    }
                case 26516:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "RATETPID");
                        break;
                    }
                case 26410:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "RENCNTTYP");
                        break;
                    }
                case 26411:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "RENPRCSCHD");
                        break;
                    }
                case 26431:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "RETNAGAM");
                        break;
                    }
                case 26432:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "RTNBILLD");
                        break;
                    }
                case 26433:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "SLPRSNID");
                        break;
                    }
                case 26459:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "SRVTYPE");
                        break;
                    }
                case 26549:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "SmoothInvoiceCalc");
                        break;
                    }
                case 26550:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "SmoothRevenueCalc");
                        break;
                    }
                case 26488:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "Source_Contract_Number");
                        break;
                    }
                case 26489:
                    {
                        // Source_Contract_Type uses the record-type labels of CONSTS plus a 0
                        // entry with an empty label.
                        fieldName = new Tuple<string, string>("srvContract", "Source_Contract_Type");
                        break;
                    }
                case 26497:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "Source_User_ID");
                        break;
                    }
                case 26468:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "STRTDATE");
                        break;
                    }
                case 26421:
                    {
                        // 26421 resolves to PRCSTAT, shown in GetFields as the text field Status
                        // of price. It is unrelated to the synthetic Status column, which no
                        // number in this switch maps to.
                        fieldName = new Tuple<string, string>("srvContract", "PRCSTAT");
                        break;
                    }
                case 26509:
                    {
                        // SVC_Bill_To_Address_Code is also the second join column of the
                        // BillToEmail lookup in GetTables, so the code and its e-mail address come
                        // from the same contract row.
                        fieldName = new Tuple<string, string>("srvContract", "SVC_Bill_To_Address_Code");
                        break;
                    }
                case 26514:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "SVC_Discount_Next");
                        break;
                    }
                case 26512:
                    {
                        // The three SVC_Discount columns (26512 to 26514) have originating
                        // counterparts at 26546 to 26548, in the order Recognized, Remaining and
                        // Next against Received, Remaining and Next.
                        fieldName = new Tuple<string, string>("srvContract", "SVC_Discount_Recognized");
                        break;
                    }
                case 26513:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "SVC_Discount_Remaining");
                        break;
                    }
                case 26552:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "SVC_FO_ID");
                        break;
                    }
                case 26503:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "SVC_Invoice_Detail");
                        break;
                    }
                case 26553:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "SVC_Invoiced_Cost");
                        break;
                    }
                case 26557:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "SVC_New_Contract_Number");
                        break;
                    }
                case 26511:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "SVC_Paid_Contract");
                        break;
                    }
                case 26500:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "RETTYPE");
                        break;
                    }
                case 26551:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "SVC_Use_Same_Number");
                        break;
                    }
                case 26498:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "SVC_Contract_Signed");
                        break;
                    }
                case 26555:
                    {
                        fieldName = new Tuple<string, string>("", "");
                        break;
                    }
                case 26496:
                    {
                        // Created_User_ID (26496) and Source_User_ID (26497) are plain text
                        // columns. The mapping joins neither of them to any other table.
                        fieldName = new Tuple<string, string>("srvContract", "Created_User_ID");
                        break;
                    }
                case 26499:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "SVC_Liability_Type");
                        break;
                    }
                case 26484:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "TAXEXMT1");
                        break;
                    }
                case 26485:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "TAXEXMT2");
                        break;
                    }
                case 26404:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "TAXSCHID");
                        break;
                    }
                case 26521:
                    {
                        // TIME1 is shown in GetFields as Exchange time and belongs to the exchange
                        // block. It is distinct from ENTTME, the entry time at 26467.
                        fieldName = new Tuple<string, string>("srvContract", "TIME1");
                        break;
                    }
                case 26408:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "TIMEZONE");
                        break;
                    }
                case 26440:
                    {
                        // TOTAL (26440) and TOTBIL (26461) are separate Currency columns, Total
                        // and Total billed. ORIGTOTAL and ORIGTOTBIL are their originating
                        // counterparts at 26532 and 26538.
                        fieldName = new Tuple<string, string>("srvContract", "TOTAL");
                        break;
                    }
                case 26461:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "TOTBIL");
                        break;
                    }
                case 26479:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "Total_Liability_Amount");
                        break;
                    }
                case 26494:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "Total_Liability_Billed");
                        break;
                    }
                case 26495:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "Total_Unit");
                        break;
                    }
                case 26446:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "TOTVALCAL");
                        break;
                    }
                case 26465:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "UOFM");
                        break;
                    }
                case 26472:
                    {
                        fieldName = new Tuple<string, string>("", "");
                        break;
                    }
                case 26504:
                    {
                        // The five user-defined columns are spelled USERDEF1 and USERDEF2, then
                        // USRDEF03 to USRDEF05. Each case must use the spelling the view selects.
                        fieldName = new Tuple<string, string>("srvContract", "USERDEF1");
                        break;
                    }
                case 26505:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "USERDEF2");
                        break;
                    }
                case 26506:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "USRDEF03");
                        break;
                    }
                case 26507:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "USRDEF04");
                        break;
                    }
                case 26508:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "USRDEF05");
                        break;
                    }
                case 26417:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "VALTIM");
                        break;
                    }
                case 26430:
                    {
                        fieldName = new Tuple<string, string>("srvContract", "VENDORID");
                        break;
                    }
                case 26523:
                    {
                        // VIEWMODE, like ISMCTRX and CURRNIDX, is exposed as a whole number with
                        // Sum as its summary method.
                        fieldName = new Tuple<string, string>("srvContract", "VIEWMODE");
                        break;
                    }

                // Unlisted numbers fall through to null rather than throwing.
                default:
                    {
                        // Because default assigns a value instead of throwing, a caller can run
                        // many numbers through this method and skip the unknown ones without
                        // handling exceptions.
                        fieldName = null;
                        break;
                    }
            }

            // Whichever case ran, its value is returned unchanged. Nothing here checks that the
            // alias is registered or that the column exists.
            return fieldName;
        }

        /// <summary>
        /// Declares the sources a contract query can draw from: the combined contract view first,
        /// then the customer master, then the e-mail lookups.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            // A new list is built on every call, so a caller can change it without affecting later
            // calls. Entries are appended in dependency order: each source is added after the
            // alias it joins to.
            var tables = new List<TableMetadata>();

            // The combined view is registered under the alias srvContract. The left join and every
            // e-mail lookup below reference that alias, so it has to be registered first.
            tables.Add(new TableMetadata(GetContractView(), "srvContract"));
            // A left join keeps contracts whose customer number has no RM00101 row; CUSTNAME then
            // comes back null instead of the contract disappearing. The array pairs the contract's
            // CUSTNMBR with the customer's CUSTNMBR.
            tables.Add(new TableMetadata("RM00101", "srvContract", JoinMethod.Left, new string[] { "CUSTNMBR", "CUSTNMBR" }));

            // Required for email address resolution when joining email tables
            tables.Add(ModuleHelper.GetEmailTableMetadata("CUS", "Email", "srvContract", "CUSTNMBR", "ADRSCODE"));
            // The bill-to address code on the contract can differ from ADRSCODE, so it gets a
            // separate e-mail lookup with its own alias.
            tables.Add(ModuleHelper.GetEmailTableMetadata("CUS", "BillToEmail", "srvContract", "CUSTNMBR", "SVC_Bill_To_Address_Code"));
            // These four lookups hang off the customer master rather than the contract. That makes
            // them depend on the RM00101 join above, and they return nothing when the customer row
            // is missing.
            tables.Add(ModuleHelper.GetEmailTableMetadata("CUS", "CustomerMainEmail", "RM00101", "CUSTNMBR", "ADRSCODE"));
            // PRBTADCD is the customer master column used here for the bill-to address code.
            tables.Add(ModuleHelper.GetEmailTableMetadata("CUS", "CustomerBillToEmail", "RM00101", "CUSTNMBR", "PRBTADCD"));
            // PRSTADCD is the customer master column used here for the ship-to address code.
            tables.Add(ModuleHelper.GetEmailTableMetadata("CUS", "CustomerShipToEmail", "RM00101", "CUSTNMBR", "PRSTADCD"));
            // STADDRCD is the customer master column used here for the statement address code.
            tables.Add(ModuleHelper.GetEmailTableMetadata("CUS", "CustomerStatementEmail", "RM00101", "CUSTNMBR", "STADDRCD"));

            // Eight entries come back: the union view, the customer join and six e-mail lookups.
            return tables;
        }

        /// <summary>
        /// Builds the single srvContract source by stacking open and historical contracts. The
        /// alias srvContract is what every field, join and script in this class refers to.
        /// </summary>
        private static string GetContractView()
        {
            // The union is returned as SQL text and is not run here. GetTables passes it to
            // TableMetadata as the source behind srvContract, and the inner aliases
            // srvContractWork and srvContractHistory exist only inside this text.
            var query = new StringBuilder();

            // Union all relies on both inner selects returning the same columns in the same order.
            // Any column added to or reordered in one view must be changed identically in the
            // other, or the union will fail or misalign values.
            query.Append("select * from (" + GetContractWorkView() + ") srvContractWork ");
            // Union all keeps every row from both tables without a duplicate-removing pass. The
            // added Status column (0 or 1) is what tells the two sources apart.
            query.Append("union all select * from (" + GetContractHistoryView() + ") srvContractHistory");

            // The result has the shape: select * from (work select) srvContractWork union all
            // select * from (history select) srvContractHistory. The trailing space after
            // srvContractWork keeps it from running into union. Output column names, Status
            // included, come from the first select.
            return query.ToString();
        }

        /// <summary>
        /// Selects open contracts with a constant Status of 0, which the Status field in GetFields
        /// labels "Work".
        /// </summary>
        private static string GetContractWorkView()
        {
            // Each column fragment ends with a comma and a space, so the pieces join into one
            // valid list. The last fragment ends with a plain space, so from does not run into
            // COMPRCNT.
            var query = new StringBuilder();

            // Service contract work - open transactions
            query.Append("select 0 as Status, CONSTS, CONTNBR, ADRSCODE, BILSTRT, BILEND, BILLNGTH, BILPRD, TOTAL, CUSTNMBR, BILONDY, BILCYC, STRTDATE, ENDDATE, ");
            // NOTEINDX in this fragment feeds the Note script and both note-based relationships.
            query.Append("SVC_Liability_Type, Contract_Transfer_Date, TAXSCHID, priorityLevel, NOTEINDX, TIMEZONE, CONTPRC, RENPRCSCHD, FRZEND, FRXSTRT, ");
            // SLPRSNID, COMMCODE and COMDLRAM here are the columns GetFieldName returns for 26433,
            // 26434 and 26419.
            query.Append("BLKTIM, VALTIM, COMDLRAM, COUNTRY, PRCSTAT, PORDNMBR, DSCRIPTN, VENDORID, RETNAGAM, RTNBILLD, SLPRSNID, COMMCODE, FRSTBLDTE, ");
            // ENTDTE in this fragment is the column the month split filters on through
            // srvContract.
            query.Append("Last_Amount_Billed, LSTBLDTE, NBRCAL, ACTCAL, TOTVALCAL, CONTACT, CURNCYID, NXTBLDTE, CNTTYPE, PRICSHED, ENTDTE, MINBIL, MAXBIL, ");
            query.Append("MAXBILL, AUTOREN, MSTCNTRCT, SRVTYPE, BILFRRET, TOTBIL, PREPAID, UOFM, ENTTME, Contract_Length, Invoiced_Amount, Liabiltiy_Reduction, ");
            // Credit_Hold and New_PO_Required are YesNo fields in GetFields. The view passes their
            // stored values through without conversion.
            query.Append("Amount_To_Invoice, Liability_Amount, Total_Liability_Amount, NUMOFINV, Quote_Status, QUOEXPDA, Credit_Hold, TAXEXMT1, TAXEXMT2, ");
            query.Append("New_PO_Required, Contract_Renewal_Contact, Source_Contract_Number, Contract_Response_Time, Liability_Months, Next_Liability_Date, ");
            query.Append("Last_Liability_Date, Total_Liability_Billed, Total_Unit, Created_User_ID, Source_User_ID, SVC_Contract_Signed, RETTYPE, ");
            query.Append("Location_Segment, Bill_To_Customer, SVC_Invoice_Detail, USERDEF1, USERDEF2, USRDEF03, USRDEF04, USRDEF05, SVC_Bill_To_Address_Code, ");
            query.Append("DSCDLRAM, SVC_Paid_Contract, SVC_Discount_Recognized, SVC_Discount_Remaining, SVC_Discount_Next, CURRNIDX, RATETPID, EXGTBLID, ");
            // From ORIGVALTIM onward, most columns are the originating copies of amounts listed
            // earlier. They pass through the union like any other column.
            query.Append("XCHGRATE, EXCHDATE, TIME1, RATECALC, VIEWMODE, ISMCTRX, EXPNDATE, DENXRATE, MCTRXSTT, ORIGVALTIM, ORCOMAMT, ORIGRETNAGAM, ORIGRTNBILLD, ");
            query.Append("ORIGTOTAL, ORIGLASTAmountBilled, ORIGTOTVALCAL, ORIGMINBIL, ORIGMAXBIL, Originating_Max_Billable, ORIGTOTBIL, Orig_Invoiced_Amount, ");
            query.Append("Orig_Amount_To_Invoice, Orig_Liability_Amount, OrigTotLiabilityAmount, OrigTotLiabBilled, Originating_Total_Unit, ORDDLRAT, ");
            query.Append("OrigDiscountReceived, OrigDiscountRemaining, OrigDiscountNext, SmoothInvoiceCalc, SmoothRevenueCalc, SVC_Use_Same_Number, SVC_FO_ID, ");
            query.Append("SVC_Invoiced_Cost, Orig_SVC_Invoiced_Cost, SVC_New_Contract_Number, SVC_Evergreen_Contract, SVC_Evergreen_RenewLimit, ");
            // DECPLACS and PCTCRYFWD begin the run of raw columns that no GetFields entry exposes
            // directly; scripted fields are the only thing that reads them.
            query.Append("SVC_Evergreen_Renewals, Contract_Transfer_Status, RENCNTTYP, BILSTAT, Contract_Period, Source_Contract_Type, DECPLACS, PCTCRYFWD, ");
            // Each of these percentage columns feeds exactly one scripted field: COMPRCNT only
            // Commission percent, LABPCT only Labor percent, MISCPCT only Misc percent, and so on.
            query.Append("MXINCPCT, DSCPCTAM, PARTPCT, LABPCT, MISCPCT, PMMSCPCT, PMPRTPCT, PMLABPCT, COMPRCNT ");
            // The column list must stay in step with GetContractHistoryView. It also has to
            // include every raw column that the scripted fields in GetFields read, such as
            // DECPLACS and the percentage columns.
            query.Append("from SVC00600");

            // Only GetContractView calls this private method, so the select runs only as one
            // branch of the union.
            return query.ToString();
        }

        /// <summary>
        /// Selects historical contracts with a constant Status of 1, which the Status field in
        /// GetFields labels "History". The column list mirrors GetContractWorkView one for one.
        /// </summary>
        private static string GetContractHistoryView()
        {
            // Only the leading constant and the source table differ from the work view: 1 instead
            // of 0, and SVC30600 instead of SVC00600.
            var query = new StringBuilder();

            // Service contract history
            query.Append("select 1 as Status, CONSTS, CONTNBR, ADRSCODE, BILSTRT, BILEND, BILLNGTH, BILPRD, TOTAL, CUSTNMBR, BILONDY, BILCYC, STRTDATE, ENDDATE, ");
            query.Append("SVC_Liability_Type, Contract_Transfer_Date, TAXSCHID, priorityLevel, NOTEINDX, TIMEZONE, CONTPRC, RENPRCSCHD, FRZEND, FRXSTRT, ");
            query.Append("BLKTIM, VALTIM, COMDLRAM, COUNTRY, PRCSTAT, PORDNMBR, DSCRIPTN, VENDORID, RETNAGAM, RTNBILLD, SLPRSNID, COMMCODE, FRSTBLDTE, ");
            query.Append("Last_Amount_Billed, LSTBLDTE, NBRCAL, ACTCAL, TOTVALCAL, CONTACT, CURNCYID, NXTBLDTE, CNTTYPE, PRICSHED, ENTDTE, MINBIL, MAXBIL, ");
            // Contract_Length, Invoiced_Amount and every other column here must sit at the same
            // position as in the work view. The union pairs columns by position, so a swap would
            // place one column's value under another's name when their types are compatible.
            query.Append("MAXBILL, AUTOREN, MSTCNTRCT, SRVTYPE, BILFRRET, TOTBIL, PREPAID, UOFM, ENTTME, Contract_Length, Invoiced_Amount, Liabiltiy_Reduction, ");
            query.Append("Amount_To_Invoice, Liability_Amount, Total_Liability_Amount, NUMOFINV, Quote_Status, QUOEXPDA, Credit_Hold, TAXEXMT1, TAXEXMT2, ");
            query.Append("New_PO_Required, Contract_Renewal_Contact, Source_Contract_Number, Contract_Response_Time, Liability_Months, Next_Liability_Date, ");
            query.Append("Last_Liability_Date, Total_Liability_Billed, Total_Unit, Created_User_ID, Source_User_ID, SVC_Contract_Signed, RETTYPE, ");
            query.Append("Location_Segment, Bill_To_Customer, SVC_Invoice_Detail, USERDEF1, USERDEF2, USRDEF03, USRDEF04, USRDEF05, SVC_Bill_To_Address_Code, ");
            query.Append("DSCDLRAM, SVC_Paid_Contract, SVC_Discount_Recognized, SVC_Discount_Remaining, SVC_Discount_Next, CURRNIDX, RATETPID, EXGTBLID, ");
            // The exchange block that starts at XCHGRATE must keep the same order here as in the
            // work view, so exchange values from history rows land in the same columns as those
            // from open rows.
            query.Append("XCHGRATE, EXCHDATE, TIME1, RATECALC, VIEWMODE, ISMCTRX, EXPNDATE, DENXRATE, MCTRXSTT, ORIGVALTIM, ORCOMAMT, ORIGRETNAGAM, ORIGRTNBILLD, ");
            query.Append("ORIGTOTAL, ORIGLASTAmountBilled, ORIGTOTVALCAL, ORIGMINBIL, ORIGMAXBIL, Originating_Max_Billable, ORIGTOTBIL, Orig_Invoiced_Amount, ");
            query.Append("Orig_Amount_To_Invoice, Orig_Liability_Amount, OrigTotLiabilityAmount, OrigTotLiabBilled, Originating_Total_Unit, ORDDLRAT, ");
            query.Append("OrigDiscountReceived, OrigDiscountRemaining, OrigDiscountNext, SmoothInvoiceCalc, SmoothRevenueCalc, SVC_Use_Same_Number, SVC_FO_ID, ");
            query.Append("SVC_Invoiced_Cost, Orig_SVC_Invoiced_Cost, SVC_New_Contract_Number, SVC_Evergreen_Contract, SVC_Evergreen_RenewLimit, ");
            query.Append("SVC_Evergreen_Renewals, Contract_Transfer_Status, RENCNTTYP, BILSTAT, Contract_Period, Source_Contract_Type, DECPLACS, PCTCRYFWD, ");
            // The percentage and decimal-place columns close this list in the same order as in the
            // work view. The scripts then read the same columns whichever branch a row came from.
            query.Append("MXINCPCT, DSCPCTAM, PARTPCT, LABPCT, MISCPCT, PMMSCPCT, PMPRTPCT, PMLABPCT, COMPRCNT ");
            // Keep this column list identical in content and order to the open-contract view
            // above; the union matches columns by position.
            query.Append("from SVC30600");

            // The same builder and spacing rules apply as in the work view. Only the union in
            // GetContractView ever uses this text.
            return query.ToString();
        }

        /// <summary>
        /// Declares child records reachable from a contract. Lines join on both contract number and
        /// record type, so a quote and a contract that share a number do not pick up each other's
        /// lines.
        /// </summary>
        public static RelationshipMetadataResponse GetRelationships()
        {
            // A new response object is built on every call, and only its Relationships list is
            // filled here.
            var response = new RelationshipMetadataResponse();

            // Each key array is read as consecutive pairs of column names: Lines has two pairs,
            // CONTNBR and CONSTS, while Notes and Attachments have one NOTEINDX pair each. All
            // three are one-to-many. Notes and Attachments match on the same value and differ only
            // in their target identifier.
            response.Relationships = new List<RelationshipMetadata>()
            {
                new RelationshipMetadata("Lines", "srv-contract-line", RelationshipType.OneToMany, true, new string[] { "CONTNBR", "CONTNBR", "CONSTS", "CONSTS" } ),
                new RelationshipMetadata("Notes", "cmp-note", RelationshipType.OneToMany, true, new string[] { "NOTEINDX", "NOTEINDX" } ),
                new RelationshipMetadata("Attachments", "cmp-attachment", RelationshipType.OneToMany, true, new string[] { "NOTEINDX", "NOTEINDX" } )
            };

            // The list is fixed and depends on neither the database nor any input.
            return response;
        }

        /// <summary>
        /// Defines every field exposed for contracts. Table aliases must match those registered in
        /// GetTables, and column names must exist in both union branches.
        /// </summary>
        public static FieldMetadataResponse GetFields()
        {
            // Scripted entries have an empty alias and a Script string. DECPLACS - 1 turns a
            // stored 3 into 2. Each percentage script divides by 10000.0, so a stored 7500 becomes
            // 0.75 rather than an integer-truncated 0. The Note script wraps a top 1 subquery in
            // isnull, so a contract with no note row shows an empty string. Each SummaryMethod is
            // set to the text Sum through Enum.GetName. The Status list decodes the constant that
            // each union branch adds.
            var fields = new List<FieldMetadata>()
            {
                new FieldMetadata("srvContract", "CONSTS", "Contract record type", FieldType.ListItem, 1, true) { ListItems = new List<FieldListItemMetadata>() {
                    new FieldListItemMetadata(1, "Quote"),
                    new FieldListItemMetadata(2, "Contract"),
                    new FieldListItemMetadata(3, "Template"),
                    new FieldListItemMetadata(4, "History")
                } },
                new FieldMetadata("srvContract", "CONTNBR", "Contract number", FieldType.Text, 2, true),
                new FieldMetadata("srvContract", "ADRSCODE", "Address code", FieldType.Text, true),
                new FieldMetadata("srvContract", "BILSTRT", "Bill start", FieldType.Date, true),
                new FieldMetadata("srvContract", "BILEND", "Bill end", FieldType.Date, true),
                new FieldMetadata("srvContract", "BILLNGTH", "Bill length", FieldType.WholeNumber, true) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum) },
                new FieldMetadata("srvContract", "BILPRD", "Bill period", FieldType.ListItem, true) { ListItems = new List<FieldListItemMetadata>() {
                    new FieldListItemMetadata(1, "Days"),
                    new FieldListItemMetadata(2, "Months"),
                    new FieldListItemMetadata(3, "Years")
                } },
                new FieldMetadata("srvContract", "TOTAL", "Total", FieldType.Currency, true),
                new FieldMetadata("srvContract", "CUSTNMBR", "Customer ID", FieldType.Text, true),
                new FieldMetadata("srvContract", "BILONDY", "Bill on day", FieldType.WholeNumber, true) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum) },
                new FieldMetadata("srvContract", "BILCYC", "Billing cycle", FieldType.ListItem, true) { ListItems = new List<FieldListItemMetadata>() {
                    new FieldListItemMetadata(1, "Days"),
                    new FieldListItemMetadata(2, "Weeks"),
                    new FieldListItemMetadata(3, "Months"),
                    new FieldListItemMetadata(4, "Years")
                } },
                new FieldMetadata("srvContract", "STRTDATE", "Start date", FieldType.Date, true),
                new FieldMetadata("srvContract", "ENDDATE", "End date", FieldType.Date, true),
                new FieldMetadata("srvContract", "SVC_Liability_Type", "Liability type", FieldType.ListItem, true) { ListItems = new List<FieldListItemMetadata>() {
                    new FieldListItemMetadata(1, "Straight-line"),
                    new FieldListItemMetadata(2, "Block time"),
                    new FieldListItemMetadata(3, "Retainage"),
                    new FieldListItemMetadata(4, "Based on calls"),
                    new FieldListItemMetadata(5, "Metered")
                } },
                new FieldMetadata("srvContract", "Contract_Transfer_Date", "Contract transfer date", FieldType.Date),
                new FieldMetadata("srvContract", "TAXSCHID", "Tax schedule ID", FieldType.Text),
                new FieldMetadata("srvContract", "priorityLevel", "Priority level", FieldType.WholeNumber) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum) },
                new FieldMetadata("srvContract", "NOTEINDX", "Note index", FieldType.Decimal) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum) },
                new FieldMetadata("", "Note", FieldType.ScriptExpression) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = srvContract.NOTEINDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SqlExpression)},
                new FieldMetadata("srvContract", "TIMEZONE", "Timezone", FieldType.Text),
                new FieldMetadata("srvContract", "CONTPRC", "Contract price", FieldType.Currency),
                new FieldMetadata("srvContract", "RENPRCSCHD", "Renewing price schedule", FieldType.Text),
                new FieldMetadata("srvContract", "FRZEND", "Frozen end", FieldType.Date),
                new FieldMetadata("srvContract", "FRXSTRT", "Frozen start", FieldType.Date),
                new FieldMetadata("srvContract", "BLKTIM", "Blocked time", FieldType.Currency),
                new FieldMetadata("srvContract", "VALTIM", "Value of time", FieldType.Currency),
                new FieldMetadata("srvContract", "COMDLRAM", "Commission dollar amount", FieldType.Currency),
                new FieldMetadata("srvContract", "COUNTRY", "Country", FieldType.Text),
                new FieldMetadata("srvContract", "PRCSTAT", "Status of price", FieldType.Text),
                new FieldMetadata("srvContract", "PORDNMBR", "Purchase order number", FieldType.Text),
                new FieldMetadata("srvContract", "DSCRIPTN", "Description", FieldType.Text),
                new FieldMetadata("srvContract", "VENDORID", "Vendor ID", FieldType.Text),
                new FieldMetadata("srvContract", "RETNAGAM", "Retainage amount", FieldType.Currency),
                new FieldMetadata("srvContract", "RTNBILLD", "Retainage billed", FieldType.Currency),
                new FieldMetadata("srvContract", "SLPRSNID", "Salesperson ID", FieldType.Text),
                new FieldMetadata("srvContract", "COMMCODE", "Commission code", FieldType.Text),
                new FieldMetadata("srvContract", "FRSTBLDTE", "First bill date", FieldType.Date),
                new FieldMetadata("srvContract", "Last_Amount_Billed", "Last amount billed", FieldType.Currency),
                new FieldMetadata("srvContract", "LSTBLDTE", "Last bill date", FieldType.Date),
                new FieldMetadata("srvContract", "NBRCAL", "Max number of calls", FieldType.WholeNumber) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum) },
                new FieldMetadata("srvContract", "ACTCAL", "Actual number of calls", FieldType.WholeNumber) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum) },
                new FieldMetadata("srvContract", "TOTVALCAL", "Total value of calls", FieldType.Currency),
                new FieldMetadata("srvContract", "CONTACT", "Contact", FieldType.Text),
                new FieldMetadata("srvContract", "CURNCYID", "Currency ID", FieldType.Text),
                new FieldMetadata("srvContract", "NXTBLDTE", "Next bill date", FieldType.Date),
                new FieldMetadata("srvContract", "CNTTYPE", "Contract type", FieldType.Text),
                new FieldMetadata("srvContract", "PRICSHED", "Price schedule", FieldType.Text),
                new FieldMetadata("srvContract", "ENTDTE", "Entry date", FieldType.Date),
                new FieldMetadata("srvContract", "MINBIL", "Min billable call", FieldType.Currency),
                new FieldMetadata("srvContract", "MAXBIL", "Max billable call", FieldType.Currency),
                new FieldMetadata("srvContract", "MAXBILL", "Max billable", FieldType.Currency),
                new FieldMetadata("srvContract", "AUTOREN", "Auto renewing", FieldType.YesNo),
                new FieldMetadata("srvContract", "MSTCNTRCT", "Master contract number", FieldType.Text),
                new FieldMetadata("srvContract", "SRVTYPE", "Service type", FieldType.Text),
                new FieldMetadata("srvContract", "BILFRRET", "Bill for retainer", FieldType.YesNo),
                new FieldMetadata("srvContract", "TOTBIL", "Total billed", FieldType.Currency),
                new FieldMetadata("srvContract", "PREPAID", "Pre-paid", FieldType.YesNo),
                new FieldMetadata("srvContract", "UOFM", "U of M", FieldType.Text),
                new FieldMetadata("srvContract", "ENTTME", "Entry time", FieldType.Time),
                new FieldMetadata("srvContract", "Contract_Length", "Contract length", FieldType.WholeNumber) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum) },
                new FieldMetadata("srvContract", "Invoiced_Amount", "Invoiced amount", FieldType.Currency),
                new FieldMetadata("srvContract", "Liabiltiy_Reduction", "Liability reduction", FieldType.YesNo),
                new FieldMetadata("srvContract", "Amount_To_Invoice", "Amount to invoice", FieldType.Currency),
                new FieldMetadata("srvContract", "Liability_Amount", "Liability amount", FieldType.Currency),
                new FieldMetadata("srvContract", "Total_Liability_Amount", "Total liability amount", FieldType.Currency),
                new FieldMetadata("srvContract", "NUMOFINV", "Number of invoices", FieldType.WholeNumber),
                new FieldMetadata("srvContract", "Quote_Status", "Quote status", FieldType.WholeNumber) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum) },
                new FieldMetadata("srvContract", "QUOEXPDA", "Quote expiration date", FieldType.Date),
                new FieldMetadata("srvContract", "Credit_Hold", "Credit hold", FieldType.YesNo),
                new FieldMetadata("srvContract", "TAXEXMT1", "Tax exempt 1", FieldType.Text),
                new FieldMetadata("srvContract", "TAXEXMT2", "Tax exempt 2", FieldType.Text),
                new FieldMetadata("srvContract", "New_PO_Required", "New PO required", FieldType.YesNo),
                new FieldMetadata("srvContract", "Contract_Renewal_Contact", "Contract renewal contact", FieldType.Text),
                new FieldMetadata("srvContract", "Source_Contract_Number", "Source contract number", FieldType.Text),
                new FieldMetadata("srvContract", "Contract_Response_Time", "Contract response time", FieldType.Text),
                new FieldMetadata("srvContract", "Liability_Months", "Liability months", FieldType.WholeNumber) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum) },
                new FieldMetadata("srvContract", "Next_Liability_Date", "Next liability date", FieldType.Date),
                new FieldMetadata("srvContract", "Last_Liability_Date", "Last liability date", FieldType.Date),
                new FieldMetadata("srvContract", "Total_Liability_Billed", "Total liability billed", FieldType.Currency),
                new FieldMetadata("srvContract", "Total_Unit", "Total unit", FieldType.Currency),
                new FieldMetadata("srvContract", "Created_User_ID", "Created user ID", FieldType.Text),
                new FieldMetadata("srvContract", "Source_User_ID", "Source user ID", FieldType.Text),
                new FieldMetadata("srvContract", "SVC_Contract_Signed", "Contract signed", FieldType.Date),
                new FieldMetadata("srvContract", "RETTYPE", "Return type", FieldType.Text),
                new FieldMetadata("srvContract", "Location_Segment", "Location segment", FieldType.Text),
                new FieldMetadata("srvContract", "Bill_To_Customer", "Bill to customer ID", FieldType.Text),
                new FieldMetadata("srvContract", "SVC_Invoice_Detail", "Invoice detail", FieldType.YesNo),
                new FieldMetadata("srvContract", "USERDEF1", "User defined 1", FieldType.Text),
                new FieldMetadata("srvContract", "USERDEF2", "User defined 2", FieldType.Text),
                new FieldMetadata("srvContract", "USRDEF03", "User defined 3", FieldType.Text),
                new FieldMetadata("srvContract", "USRDEF04", "User defined 4", FieldType.Text),
                new FieldMetadata("srvContract", "USRDEF05", "User defined 5", FieldType.Text),
                new FieldMetadata("srvContract", "SVC_Bill_To_Address_Code", "Bill to address code", FieldType.Text),
                new FieldMetadata("srvContract", "DSCDLRAM", "Discount dollar amount", FieldType.Currency),
                new FieldMetadata("srvContract", "SVC_Paid_Contract", "Paid contract", FieldType.YesNo),
                new FieldMetadata("srvContract", "SVC_Discount_Recognized", "Discount recognized", FieldType.Currency),
                new FieldMetadata("srvContract", "SVC_Discount_Remaining", "Discount remaining", FieldType.Currency),
                new FieldMetadata("srvContract", "SVC_Discount_Next", "Discount next", FieldType.Currency),
                new FieldMetadata("srvContract", "CURRNIDX", "Currency index", FieldType.WholeNumber) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum) },
                new FieldMetadata("srvContract", "RATETPID", "Rate type ID", FieldType.Text),
                new FieldMetadata("srvContract", "EXGTBLID", "Exchange table ID", FieldType.Text),
                new FieldMetadata("srvContract", "XCHGRATE", "Exchange rate", FieldType.Decimal) { DecimalPlaces = 5, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum) },
                new FieldMetadata("srvContract", "EXCHDATE", "Exchange date", FieldType.Date),
                new FieldMetadata("srvContract", "TIME1", "Exchange time", FieldType.Time),
                new FieldMetadata("srvContract", "RATECALC", "Rate calculation method", FieldType.ListItem) { ListItems = new List<FieldListItemMetadata>() {
                    new FieldListItemMetadata(0, "(None)"),
                    new FieldListItemMetadata(1, "Multiply"),
                    new FieldListItemMetadata(2, "Divide")
                } },
                new FieldMetadata("srvContract", "VIEWMODE", "View mode", FieldType.WholeNumber) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum) },
                new FieldMetadata("srvContract", "ISMCTRX", "IS MC trx", FieldType.WholeNumber) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum) },
                new FieldMetadata("srvContract", "EXPNDATE", "Expiration date", FieldType.Date),
                new FieldMetadata("srvContract", "DENXRATE", "Denomination exchange rate", FieldType.Decimal) { DecimalPlaces = 5, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum) },
                new FieldMetadata("srvContract", "MCTRXSTT", "Multicurrency transaction state", FieldType.ListItem) { ListItems = new List<FieldListItemMetadata>() {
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
                } },
                new FieldMetadata("srvContract", "ORIGVALTIM", "Originating value of time", FieldType.Currency),
                new FieldMetadata("srvContract", "ORCOMAMT", "Originating commission dollar amount", FieldType.Currency),
                new FieldMetadata("srvContract", "ORIGRETNAGAM", "Originating retainage amount", FieldType.Currency),
                new FieldMetadata("srvContract", "ORIGRTNBILLD", "Originating retainage billed", FieldType.Currency),
                new FieldMetadata("srvContract", "ORIGTOTAL", "Originating service total", FieldType.Currency),
                new FieldMetadata("srvContract", "ORIGLASTAmountBilled", "Originating last amount billed", FieldType.Currency),
                new FieldMetadata("srvContract", "ORIGTOTVALCAL", "Originating total value of calls", FieldType.Currency),
                new FieldMetadata("srvContract", "ORIGMINBIL", "Originating min billable call", FieldType.Currency),
                new FieldMetadata("srvContract", "ORIGMAXBIL", "Originating max billable call", FieldType.Currency),
                new FieldMetadata("srvContract", "Originating_Max_Billable", "Originating max billable", FieldType.Currency),
                new FieldMetadata("srvContract", "ORIGTOTBIL", "Originating total billed", FieldType.Currency),
                new FieldMetadata("srvContract", "Orig_Invoiced_Amount", "Originating invoiced amount", FieldType.Currency),
                new FieldMetadata("srvContract", "Orig_Amount_To_Invoice", "Originating amount to invoice", FieldType.Currency),
                new FieldMetadata("srvContract", "Orig_Liability_Amount", "Originating liability amount", FieldType.Currency),
                new FieldMetadata("srvContract", "OrigTotLiabilityAmount", "Originating total liability amount", FieldType.Currency),
                new FieldMetadata("srvContract", "OrigTotLiabBilled", "Originating total liability billed", FieldType.Currency),
                new FieldMetadata("srvContract", "Originating_Total_Unit", "Originating total unit", FieldType.Currency),
                new FieldMetadata("srvContract", "ORDDLRAT", "Originating discount dollar amount", FieldType.Currency),
                new FieldMetadata("srvContract", "OrigDiscountReceived", "Originating discount recognized", FieldType.Currency),
                new FieldMetadata("srvContract", "OrigDiscountRemaining", "Originating discount remaining", FieldType.Currency),
                new FieldMetadata("srvContract", "OrigDiscountNext", "Originating discount next", FieldType.Currency),
                new FieldMetadata("srvContract", "SmoothInvoiceCalc", "Smooth invoice calculation", FieldType.YesNo),
                new FieldMetadata("srvContract", "SmoothRevenueCalc", "Smooth revenue calculation", FieldType.YesNo),
                new FieldMetadata("srvContract", "SVC_Use_Same_Number", "Use same number", FieldType.YesNo),
                new FieldMetadata("srvContract", "SVC_FO_ID", "FO ID", FieldType.Text),
                new FieldMetadata("srvContract", "SVC_Invoiced_Cost", "Invoiced cost", FieldType.Currency),
                new FieldMetadata("srvContract", "Orig_SVC_Invoiced_Cost", "Originating SVC invoiced cost", FieldType.Currency),
                new FieldMetadata("srvContract", "SVC_New_Contract_Number", "New contract number", FieldType.Text),
                new FieldMetadata("srvContract", "SVC_Evergreen_Contract", "Evergreen contract", FieldType.YesNo),
                new FieldMetadata("srvContract", "SVC_Evergreen_RenewLimit", "Evergreen renew Limit", FieldType.WholeNumber) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum) },
                new FieldMetadata("srvContract", "SVC_Evergreen_Renewals", "Evergreen renewals", FieldType.WholeNumber) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum) },
                new FieldMetadata("RM00101", "CUSTNAME", "Customer name", FieldType.Text),
                new FieldMetadata("srvContract", "Contract_Transfer_Status", "Contract transfer status", FieldType.ListItem) { ListItems = new List<FieldListItemMetadata>() {
                    new FieldListItemMetadata(0, ""),
                    new FieldListItemMetadata(1, "Not transferred"),
                    new FieldListItemMetadata(2, "Transferred"),
                    new FieldListItemMetadata(3, "Auto-renewed")
                } },
                new FieldMetadata("srvContract", "RENCNTTYP", "Renewing contract type", FieldType.ListItem) { ListItems = new List<FieldListItemMetadata>() {
                    new FieldListItemMetadata(0, ""),
                    new FieldListItemMetadata(1, "Quote"),
                    new FieldListItemMetadata(2, "Contract"),
                    new FieldListItemMetadata(3, "Template"),
                    new FieldListItemMetadata(4, "History")
                } },
                new FieldMetadata("srvContract", "BILSTAT", "Billing status", FieldType.ListItem) { ListItems = new List<FieldListItemMetadata>() {
                    new FieldListItemMetadata(0, ""),
                    new FieldListItemMetadata(1, "Invoiced"),
                    new FieldListItemMetadata(2, "Cancelled"),
                    new FieldListItemMetadata(3, "On hold"),
                    new FieldListItemMetadata(4, "Pending cancellation"),
                    new FieldListItemMetadata(5, "Evergreen terminated")
                } },
                new FieldMetadata("srvContract", "Contract_Period", "Contract period", FieldType.ListItem) { ListItems = new List<FieldListItemMetadata>() {
                    new FieldListItemMetadata(1, "Days"),
                    new FieldListItemMetadata(2, "Months"),
                    new FieldListItemMetadata(3, "Years")
                } },
                new FieldMetadata("srvContract", "Source_Contract_Type", "Source contract type", FieldType.ListItem) { ListItems = new List<FieldListItemMetadata>() {
                    new FieldListItemMetadata(0, ""),
                    new FieldListItemMetadata(1, "Quote"),
                    new FieldListItemMetadata(2, "Contract"),
                    new FieldListItemMetadata(3, "Template"),
                    new FieldListItemMetadata(4, "History")
                } },
                new FieldMetadata("", "Decimal places", FieldType.WholeNumber) { Script = "DECPLACS - 1", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SqlExpression), SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum) },
                new FieldMetadata("", "Percentage carried forward", FieldType.Tenths) { Script = "srvContract.PCTCRYFWD / 10000.0", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SqlExpression)},
                new FieldMetadata("", "Max increase percentage", FieldType.Tenths) { Script = "srvContract.MXINCPCT / 10000.0", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SqlExpression)},
                new FieldMetadata("", "Discount percent amount", FieldType.Tenths) { Script = "srvContract.DSCPCTAM / 10000.0", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SqlExpression)},
                new FieldMetadata("", "Part percent", FieldType.Tenths) { Script = "srvContract.PARTPCT / 10000.0", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SqlExpression)},
                new FieldMetadata("", "Labor percent", FieldType.Tenths) { Script = "srvContract.LABPCT / 10000.0", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SqlExpression)},
                new FieldMetadata("", "Misc percent", FieldType.Tenths) { Script = "srvContract.MISCPCT / 10000.0", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SqlExpression)},
                new FieldMetadata("", "PM misc percent", FieldType.Tenths) { Script = "srvContract.PMMSCPCT / 10000.0", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SqlExpression)},
                new FieldMetadata("", "PM part percent", FieldType.Tenths) { Script = "srvContract.PMPRTPCT / 10000.0", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SqlExpression)},
                new FieldMetadata("", "PM labor percent", FieldType.Tenths) { Script = "srvContract.PMLABPCT / 10000.0", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SqlExpression)},
                new FieldMetadata("", "Commission percent", FieldType.Tenths) { Script = "srvContract.COMPRCNT / 10000.0", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SqlExpression)},
                new FieldMetadata("srvContract", "Status", "Status", FieldType.ListItem) { ListItems = new List<FieldListItemMetadata>() {
                    new FieldListItemMetadata(0, "Work"),
                    new FieldListItemMetadata(1, "History"),
                } },
                new FieldMetadata("Email", "INET1", "Email address", FieldType.EmailAddress),
                new FieldMetadata("BillToEmail", "INET1", "Bill to email address", FieldType.EmailAddress),
                new FieldMetadata("CustomerMainEmail", "INET1", "Main email address from customer master", FieldType.EmailAddress),
                new FieldMetadata("CustomerBillToEmail", "INET1", "Bill to email address from customer master", FieldType.EmailAddress),
                new FieldMetadata("CustomerShipToEmail", "INET1", "Ship to email address from customer master", FieldType.EmailAddress),
                new FieldMetadata("CustomerStatementEmail", "INET1", "Statement email address from customer master", FieldType.EmailAddress)
            };

            // Fields are returned in list order. The two fields given a position number, CONSTS as
            // 1 and CONTNBR as 2, lead it.
            return new FieldMetadataResponse()
            {
                Fields = fields
            };
        }

        /// <summary>
        /// Computes month-sized query restrictions on ENTDTE across both open and historical
        /// contracts, so a large extract can run as one query per month instead of one query over
        /// the whole combined view.
        /// </summary>
        public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
        {
            // The open and history tables are scanned separately because each sits on its own side
            // of the union view. Rows whose ENTDTE equals 1900-01-01 are left out of the min and
            // max.
            var workStartEnd = await QueryHelper.GetStartEndDates(db, "select min(ENTDTE) as StartDate, max(ENTDTE) as EndDate from SVC00600 where ENTDTE <> '1900-01-01'");
            // Same bounds as above, taken from the history table. Either result may be null, for
            // example when a table has no qualifying rows, and the null-conditional access below
            // allows for that.
            var historyStartEnd = await QueryHelper.GetStartEndDates(db, "select min(ENTDTE) as StartDate, max(ENTDTE) as EndDate from SVC30600 where ENTDTE <> '1900-01-01'");

            // The earliest start over both tables wins. For example, an open minimum of March 2019
            // and a history minimum of June 2015 give June 2015, so history months are never cut
            // off.
            var earliest = DateRangeHelper.GetMinDate(workStartEnd?.Item1, historyStartEnd?.Item1);
            // The latest end over both tables wins, so the month ranges reach the newest entry in
            // either table.
            var latest = DateRangeHelper.GetMaxDate(workStartEnd?.Item2, historyStartEnd?.Item2);

            // With no usable bounds there is nothing to split, and the caller receives null rather
            // than an empty list.
            if (!earliest.HasValue || !latest.HasValue) { return null; }

            // Restrictions are expressed against the srvContract alias, the alias the union view
            // is registered under in GetTables, so they apply to open and history rows alike.
            return SplitRestrictionHelper.GetMonthRestrictions(earliest.Value, latest.Value, "ENTDTE", "srvContract");
        }
    }
}
