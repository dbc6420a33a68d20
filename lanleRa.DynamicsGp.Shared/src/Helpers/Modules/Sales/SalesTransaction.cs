/*
 * Describes sales transactions as static metadata for the connector: the SQL sources, the fields
 * on them, their links to other records, the forms, and how to split large reads. GetTables and
 * GetFields take the same version string and apply the same version test, so for a given version
 * the EmailDetails fields and the EmailDetails table are added together. GetTables builds the
 * svSOPTrx source from GetSopTrxView, which unions one select over the work table and one over the
 * history table, both built by GetSopTrxSelect, and tags each row with a document status column.
 * Only GetSplitQueryRestrictions takes a database connection, and the class holds no fields or
 * static state.
 */
using System.Data.Common;
using System.Text;
using lanleRa.ConnectorLib.Filters;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Sales;

/// <summary>
/// Metadata for sales transactions: the work headers in SOP10100 and the history headers in
/// SOP30200, read as one view under the alias svSOPTrx that the sales line items also use.
/// </summary>
public static class SalesTransaction
{
    /// <summary>
    /// No SmartList field numbers are held for sales transactions, so every number is unknown and
    /// gives null, as unknown numbers do in the other modules.
    /// </summary>
    public static Tuple<string, string> GetFieldName(int fieldNumber)
    {
        // The fieldNumber argument is never read, so the result does not depend on it, and callers
        // have to handle a null return for every input.
        return null;
    }

    /// <summary>
    /// The header view comes first; on versions above 9.0.281 the email details of the document
    /// join to it, with a left join that keeps documents that have no email details.
    /// </summary>
    public static List<TableMetadata> GetTables(string version)
    {
        // The header view goes in first with only its SQL text and alias. The email entry added
        // after it names svSOPTrx as the table it joins to, so the alias cannot change here
        // without changing that entry.
        var tables = new List<TableMetadata>
        {
            new TableMetadata(GetSopTrxView(), "svSOPTrx")
        };

        // GetFields guards the email fields with this same test and the same version string. If
        // the two drift apart, fields aliased EmailDetails could be listed with no EmailDetails
        // table to read from, or the table could be joined with no fields on it.
        if (VersionHelper.GreaterThan(version, "9.0.281"))
        {
            // The SQL filters SY04910 on DICTRYID and MODULE1 before the join, so only rows
            // meeting both conditions can match a header. The pairs match DOCTYPE to SOPTYPE and
            // DOCNUMBR to SOPNUMBE, and both must match: a header with SOPTYPE 3 and number INV100
            // takes only email rows with DOCTYPE 3 and DOCNUMBR INV100. Under the left join, a
            // header with no such row keeps null email columns.
            tables.Add(new TableMetadata("select * from SY04910 where DICTRYID = 0 and MODULE1 = 11",
                "EmailDetails", "svSOPTrx", JoinMethod.Left, "DOCTYPE", "SOPTYPE", "DOCNUMBR", "SOPNUMBE"));
        }

        // A new list is built on each call, so a caller that adds to it does not change what later
        // calls return.
        return tables;
    }

    /// <summary>
    /// Wraps the work and history selects as derived tables named svSOPTrxWork and svSOPTrxHist,
    /// because SQL Server requires every derived table to have an alias. Union all keeps every row
    /// from both sides without a de-duplication step. The status column each side carries is what
    /// tells a work row from a history row.
    /// </summary>
    private static string GetSopTrxView()
    {
        // Union all matches columns by position, so both selects read the same column list.
        // ASI_Document_Status is 0 for work and 2 for history, as in the sales line item view.
        return $"select * from ({GetSopTrxSelect("SOP10100", 0)}) svSOPTrxWork union all select * from ({GetSopTrxSelect("SOP30200", 2)}) svSOPTrxHist";
    }

    /// <summary>
    /// Returns one select over the given header table, with a fixed column list and a constant
    /// status column. The table name is placed into the SQL text as given, and its only caller
    /// passes fixed table names. For example, ("SOP30200", 2) ends in "TRDISPCT, 2 as
    /// ASI_Document_Status from SOP30200 with (NOLOCK)".
    /// </summary>
    private static string GetSopTrxSelect(string table, int documentStatus)
    {
        // The fragments are appended in order, and each one ends with a comma and a space so the
        // next fragment starts a new column. Dropping that tail would merge two column names into
        // one in the SQL.
        var sql = new StringBuilder();

        // SOPTYPE and SOPNUMBE lead the list. They are the key fields in GetFields and the columns
        // that the Lines relationship and the email join match on. DOCDATE is the column that
        // GetSplitQueryRestrictions splits on, so it has to stay selected.
        sql.Append("select SOPTYPE, SOPNUMBE, CUSTNMBR, ORIGNUMB, DOCID, DOCDATE, GLPOSTDT, QUOTEDAT, QUOEXPDA, ORDRDATE, ");
        sql.Append("INVODATE, BACKDATE, RETUDATE, ReqShipDate, FUFILDAT, ACTLSHIP, DISCDATE, DUEDATE, DTLSTREP, ");
        // Every name must exist in both SOP10100 and SOP30200, because the same list is read from
        // each. A name that is present in only one table makes that select fail, and with it the
        // whole union.
        sql.Append("DSTBTCH1, DSTBTCH2, USDOCID1, USDOCID2, DISCFRGT, DISCMISC, DISAVAMT, DISCRTND, DISTKNAM, DSCDLRAM, ");
        sql.Append("DISAVTKN, PYMTRMID, PRCLEVEL, LOCNCODE, BCHSOURC, BACHNUMB, CUSTNAME, CSTPONBR, PROSPECT, MSTRNUMB, ");
        sql.Append("PCKSLPNO, PICTICNU, MRKDNAMT, PRBTADCD, PRSTADCD, CNTCPRSN, ShipToName, ADDRESS1, ADDRESS2, CITY, ");
        sql.Append("STATE, ZIPCODE, COUNTRY, PHNUMBR1, PHNUMBR2, FAXNUMBR, COMMAMNT, CMMSLAMT, NCOMAMNT, SHIPMTHD, ");
        sql.Append("SUBTOTAL, REMSUBTO, EXTDCOST, FRTAMNT, MISCAMNT, TAXEXMT1, TAXEXMT2, TXRGNNUM, TAXSCHID, FRTSCHID, ");
        sql.Append("MSCSCHID, MSCTXAMT, BKTFRTAM, BKTMSCAM, BCKTXAMT, TXBTXAMT, TAXAMNT, DOCAMNT, PYMTRCVD, DEPRECVD, ");
        sql.Append("CODAMNT, ACCTAMNT, SALSTERR, SLPRSNID, UPSZONE, TRXSORCE, COMMNTID, REFRENCE, POSTEDDT, PTDUSRID, ");
        // From ORDAVFRT onward, most columns are the originating-currency counterparts of the
        // amounts above, each labelled Originating in GetFields.
        sql.Append("USER2ENT, CREATDDT, MODIFDT, ORDAVFRT, ORDAVMSC, ORDAVAMT, ORDISRTD, ORDISTKN, ORDDLRAT, ORDATKN, ");
        sql.Append("ORMRKDAM, OCOMMAMT, ORCOSAMT, ORNCMAMT, ORTDISAM, ORSUBTOT, OREMSUBT, OREXTCST, ORFRTAMT, ");
        sql.Append("ORMISCAMT, BSIVCTTL, ORFRTTAX, ORMSCTAX, ORBKTFRT, ORBKTMSC, OBTAXAMT, OTAXTAMT, ORTAXAMT, ECTRX, ");
        sql.Append("ORDOCAMT, ORPMTRVD, ORDEPRVD, ORCODAMT, ORACTAMT, CURNCYID, RATETPID, EXGTBLID, XCHGRATE, DENXRATE, ");
        // NOTEINDX must stay selected: the Notes and Attachments relationships match on it, and
        // the Note field's script reads svSOPTrx.NOTEINDX.
        sql.Append("EXCHDATE, Tax_Date, REPTING, TIMEREPD, TIMETREP, DYSTINCR, TXENGCLD, FRTTXAMT, TIMESPRT, NOTEINDX, ");
        sql.Append("CURRNIDX, TIME1, SOPHDRE1, SOPHDRE2, SOPHDRFL, SOPLNERR, ADDRESS3, APLYWITH, CORRCTN, DOCNCORR, ");
        sql.Append("PHONE3, SALEDATE, SEQNCORR, SHPPGDOC, SIMPLIFD, WITHHAMT, SHIPCOMPLETE, ORIGTYPE, VOIDSTTS, ");
        sql.Append("RTCLCMTD, TRXFREQU, TXSCHSRC, COMAPPTO, MISCTXBL, PSTGSTUS, ALLOCABY, MCTRXSTT, FRGTTXBL, TRDISAMT, ");
        // DSCPCTAM and TRDISPCT have no plain field of their own. The two percent fields in
        // GetFields read them through scripts as svSOPTrx.DSCPCTAM and svSOPTrx.TRDISPCT, so
        // removing them here breaks those scripts.
        sql.Append("DSCPCTAM, TRDISPCT, ");
        // The status is an integer literal aliased ASI_Document_Status, so every row of one select
        // carries the same value: 0 for SOP10100 and 2 for SOP30200, as passed by GetSopTrxView.
        // These match the Work and History items of the Document status field. The NOLOCK hint
        // reads the table at the read-uncommitted level.
        sql.Append($"{documentStatus} as ASI_Document_Status from {table} with (NOLOCK)");

        // The text has no trailing semicolon, because GetSopTrxView nests it in parentheses, where
        // a semicolon would be a syntax error.
        return sql.ToString();
    }

    /// <summary>
    /// Splits by DOCDATE on svSOPTrx over the range of both header tables. The sales line items are
    /// split with these same restrictions, so the alias must stay svSOPTrx.
    /// </summary>
    public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
    {
        // Item1 of each result is used below as a start date and Item2 as an end date. The two
        // calls are awaited one after the other, so their queries never overlap on db.
        var workStartEnd = await QueryHelper.GetStartEndDates(db, "SOP10100", "DOCDATE");
        // The history table is read with the same DOCDATE column as the work table, so both ranges
        // are measured on the column the restrictions filter.
        var historyStartEnd = await QueryHelper.GetStartEndDates(db, "SOP30200", "DOCDATE");

        // The ?. operator turns a null result from either table into a null date, and the two
        // helpers combine the starts and the ends into one range covering both tables. For
        // example, work dated in months 10 to 12 and history dated in months 1 to 9 of one year
        // give one range over months 1 to 12.
        var startDate = DateRangeHelper.GetMinDate(workStartEnd?.Item1, historyStartEnd?.Item1);
        var endDate = DateRangeHelper.GetMaxDate(workStartEnd?.Item2, historyStartEnd?.Item2);

        // Null means neither table gave a date range, so the query is not split.
        if (!startDate.HasValue || !endDate.HasValue)
        {
            // The result is null rather than an empty list, so callers have to test for null to
            // tell an unsplit query apart.
            return null;
        }

        // The alias passed here must match the alias given to the view in GetTables, because the
        // restrictions name DOCDATE on svSOPTrx.
        return SplitRestrictionHelper.GetMonthRestrictions(startDate.Value, endDate.Value, "DOCDATE", "svSOPTrx");
    }

    /// <summary>
    /// Each document is the parent of its lines, joined on SOPTYPE and SOPNUMBE, and of its note
    /// and attachments, joined on NOTEINDX.
    /// </summary>
    public static RelationshipMetadataResponse GetRelationships()
    {
        // Lines match on both SOPTYPE and SOPNUMBE, so a line attaches only to a header with the
        // same type and the same number. Notes and attachments match on NOTEINDX alone. Every
        // column named here is selected by GetSopTrxSelect, so it must stay in that list.
        return new RelationshipMetadataResponse
        {
            Relationships = new List<RelationshipMetadata>
            {
                new RelationshipMetadata("Lines", "rm-sales-line-item", RelationshipType.OneToMany, true, "SOPTYPE", "SOPTYPE", "SOPNUMBE", "SOPNUMBE"),
                new RelationshipMetadata("Notes", "cmp-note", RelationshipType.OneToMany, true, "NOTEINDX", "NOTEINDX"),
                new RelationshipMetadata("Attachments", "cmp-attachment", RelationshipType.OneToMany, true, "NOTEINDX", "NOTEINDX")
            }
        };
    }

    /// <summary>
    /// SOPTYPE and SOPNUMBE are the key fields. Fields with an empty table name are computed by
    /// their script; the percentages are stored in hundredths of a percent. The email detail
    /// fields exist only on versions above 9.0.281, like their table.
    /// </summary>
    public static FieldMetadataResponse GetFields(string version)
    {
        // Each entry pairs a view column with a label and a type. List fields map a stored integer
        // to a label: an SOPTYPE of 2 shows as Order, while a value with no item, such as 7, has
        // no label here. ORIGTYPE and several other lists add a 0 item with an empty label, which
        // SOPTYPE lacks. The last entry, Document status, carries items 0 and 2, matching the
        // literals that GetSopTrxView passes.
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("svSOPTrx", "SOPTYPE", "SOP type", FieldType.List, 1, true) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(1, "Quote"), new FieldListItemMetadata(2, "Order"), new FieldListItemMetadata(3, "Invoice"), new FieldListItemMetadata(4, "Return"), new FieldListItemMetadata(5, "Back order"), new FieldListItemMetadata(6, "Fulfillment order") } },
            new FieldMetadata("svSOPTrx", "SOPNUMBE", "SOP number", FieldType.String, 2, true),
            new FieldMetadata("svSOPTrx", "CUSTNMBR", "Customer ID", FieldType.String, true),
            new FieldMetadata("svSOPTrx", "ORIGNUMB", "Original number", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "DOCID", "Document ID", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "DOCDATE", "Document date", FieldType.Date, true),
            new FieldMetadata("svSOPTrx", "GLPOSTDT", "GL posting date", FieldType.Date, false),
            new FieldMetadata("svSOPTrx", "QUOTEDAT", "Quote date", FieldType.Date, false),
            new FieldMetadata("svSOPTrx", "QUOEXPDA", "Quote expiration date", FieldType.Date, false),
            new FieldMetadata("svSOPTrx", "ORDRDATE", "Order date", FieldType.Date, false),
            new FieldMetadata("svSOPTrx", "INVODATE", "Invoice date", FieldType.Date, false),
            new FieldMetadata("svSOPTrx", "BACKDATE", "Back order date", FieldType.Date, false),
            new FieldMetadata("svSOPTrx", "RETUDATE", "Return date", FieldType.Date, false),
            new FieldMetadata("svSOPTrx", "ReqShipDate", "Requested ship date", FieldType.Date, false),
            new FieldMetadata("svSOPTrx", "FUFILDAT", "Fulfillment date", FieldType.Date, false),
            new FieldMetadata("svSOPTrx", "ACTLSHIP", "Actual ship date", FieldType.Date, false),
            new FieldMetadata("svSOPTrx", "DISCDATE", "Discount date", FieldType.Date, false),
            new FieldMetadata("svSOPTrx", "DUEDATE", "Due date", FieldType.Date, false),
            new FieldMetadata("svSOPTrx", "DTLSTREP", "Date last repeated", FieldType.Date, false),
            new FieldMetadata("svSOPTrx", "DSTBTCH1", "Destination batch 1", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "DSTBTCH2", "Destination batch 2", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "USDOCID1", "Use document ID 1", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "USDOCID2", "Use document ID 2", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "DISCFRGT", "Discount available freight", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "DISCMISC", "Discount available misc", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "DISAVAMT", "Discount available amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "DISCRTND", "Discount returned", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "DISTKNAM", "Discount taken amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "DSCDLRAM", "Discount amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "DISAVTKN", "Discount Available Taken", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "PYMTRMID", "Payment terms ID", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "PRCLEVEL", "Price level", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "LOCNCODE", "Location code", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "BCHSOURC", "Batch source", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "BACHNUMB", "Batch number", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "CUSTNAME", "Customer name", FieldType.String, true),
            new FieldMetadata("svSOPTrx", "CSTPONBR", "Customer PO number", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "PROSPECT", "Prospect", FieldType.Boolean, false),
            new FieldMetadata("svSOPTrx", "MSTRNUMB", "Master number", FieldType.Integer, false) { SummaryMethod = SummaryMethod.Sum.ToString() },
            new FieldMetadata("svSOPTrx", "PCKSLPNO", "Packing slip number", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "PICTICNU", "Picking ticket number", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "MRKDNAMT", "Markdown amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "PRBTADCD", "Primary bill to address code", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "PRSTADCD", "Primary ship to address code", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "CNTCPRSN", "Contact person", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "ShipToName", "Ship to name", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "ADDRESS1", "Address 1", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "ADDRESS2", "Address 2", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "CITY", "City", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "STATE", "State", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "ZIPCODE", "Zip Code", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "COUNTRY", "Country", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "PHNUMBR1", "Phone number 1", FieldType.Phone, false),
            new FieldMetadata("svSOPTrx", "PHNUMBR2", "Phone number 2", FieldType.Phone, false),
            new FieldMetadata("svSOPTrx", "FAXNUMBR", "Fax number", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "COMMAMNT", "Commission amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "CMMSLAMT", "Commission sale amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "NCOMAMNT", "Non-commissioned amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "SHIPMTHD", "Shipping method", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "SUBTOTAL", "Subtotal", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "REMSUBTO", "Remaining subtotal", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "EXTDCOST", "Extended cost", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "FRTAMNT", "Freight amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "MISCAMNT", "Misc amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "TAXEXMT1", "Tax exempt 1", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "TAXEXMT2", "Tax exempt 2", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "TXRGNNUM", "Tax registration number", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "TAXSCHID", "Tax schedule ID", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "FRTSCHID", "Freight schedule ID", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "MSCSCHID", "Misc schedule ID", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "MSCTXAMT", "Misc tax amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "BKTFRTAM", "Backout freight amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "BKTMSCAM", "Backout misc amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "BCKTXAMT", "Backout tax amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "TXBTXAMT", "Taxable tax amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "TAXAMNT", "Tax amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "DOCAMNT", "Document amount", FieldType.Currency, true),
            new FieldMetadata("svSOPTrx", "PYMTRCVD", "Payment received", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "DEPRECVD", "Deposit received", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "CODAMNT", "COD amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "ACCTAMNT", "Account amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "SALSTERR", "Sales territory", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "SLPRSNID", "Salesperson ID", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "UPSZONE", "UPS zone", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "TRXSORCE", "Transaction source", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "COMMNTID", "Comment ID", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "REFRENCE", "Reference", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "POSTEDDT", "Posted date", FieldType.Date, false),
            new FieldMetadata("svSOPTrx", "PTDUSRID", "Posted user ID", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "USER2ENT", "User to enter", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "CREATDDT", "Created date", FieldType.Date, false),
            new FieldMetadata("svSOPTrx", "MODIFDT", "Modified date", FieldType.Date, false),
            new FieldMetadata("svSOPTrx", "ORDAVFRT", "Originating discount available freight", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "ORDAVMSC", "Originating discount available misc", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "ORDAVAMT", "Originating discount available amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "ORDISRTD", "Originating discount returned", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "ORDISTKN", "Originating discount taken amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "ORDDLRAT", "Originating discount amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "ORDATKN", "Originating discount available taken", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "ORMRKDAM", "Originating markdown amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "OCOMMAMT", "Originating commission amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "ORCOSAMT", "Originating commission sales amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "ORNCMAMT", "Originating non-commissioned amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "ORTDISAM", "Originating trade discount amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "ORSUBTOT", "Originating subtotal", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "OREMSUBT", "Originating remaining subtotal", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "OREXTCST", "Originating extended cost", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "ORFRTAMT", "Originating freight amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "ORMISCAMT", "Originating misc amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "BSIVCTTL", "Based on invoice total", FieldType.Boolean, false),
            new FieldMetadata("svSOPTrx", "ORFRTTAX", "Originating freight tax amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "ORMSCTAX", "Originating misc tax amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "ORBKTFRT", "Originating backout freight amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "ORBKTMSC", "Originating backout misc amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "OBTAXAMT", "Originating backout tax amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "OTAXTAMT", "Originating taxable tax amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "ORTAXAMT", "Originating tax amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "ECTRX", "EC Transaction", FieldType.Boolean, false),
            new FieldMetadata("svSOPTrx", "ORDOCAMT", "Originating document amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "ORPMTRVD", "Originating payment received", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "ORDEPRVD", "Originating deposit received", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "ORCODAMT", "Originating COD amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "ORACTAMT", "Originating account amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "CURNCYID", "Currency ID", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "RATETPID", "Rate type ID", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "EXGTBLID", "Exchange table ID", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "XCHGRATE", "Exchange rate", FieldType.Quantity, false) { DecimalPlaces = 5, SummaryMethod = SummaryMethod.Sum.ToString() },
            new FieldMetadata("svSOPTrx", "DENXRATE", "Denomination exchange rate", FieldType.Quantity, false) { DecimalPlaces = 5, SummaryMethod = SummaryMethod.Sum.ToString() },
            new FieldMetadata("svSOPTrx", "EXCHDATE", "Exchange date", FieldType.Date, false),
            new FieldMetadata("svSOPTrx", "Tax_Date", "Tax date", FieldType.Date, false),
            new FieldMetadata("svSOPTrx", "REPTING", "Repeating", FieldType.Boolean, false),
            new FieldMetadata("svSOPTrx", "TIMEREPD", "Times repeated", FieldType.Integer, false),
            new FieldMetadata("svSOPTrx", "TIMETREP", "Times to repeat", FieldType.Integer, false),
            new FieldMetadata("svSOPTrx", "DYSTINCR", "Days to increment", FieldType.Integer, false),
            new FieldMetadata("svSOPTrx", "TXENGCLD", "Tax engine called", FieldType.Boolean, false),
            new FieldMetadata("svSOPTrx", "FRTTXAMT", "Freight tax amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "TIMESPRT", "Times printed", FieldType.Integer, false),
            new FieldMetadata("svSOPTrx", "NOTEINDX", "Note index", FieldType.Number, false) { DecimalPlaces = 0, SummaryMethod = SummaryMethod.None.ToString() },
            new FieldMetadata("", "Note", FieldType.Note, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = svSOPTrx.NOTEINDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },
            new FieldMetadata("svSOPTrx", "CURRNIDX", "Currency index", FieldType.Integer, false) { SummaryMethod = SummaryMethod.Sum.ToString() },
            new FieldMetadata("svSOPTrx", "TIME1", "Exchange time", FieldType.Time, false),
            new FieldMetadata("svSOPTrx", "SOPHDRE1", "SOP header errors 1", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "SOPHDRE2", "SOP header errors 2", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "SOPHDRFL", "SOP header Flags", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "SOPLNERR", "SOP line Errors", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "ADDRESS3", "Address 3", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "APLYWITH", "Apply withholding", FieldType.Boolean, false),
            new FieldMetadata("svSOPTrx", "CORRCTN", "Correction", FieldType.Boolean, false),
            new FieldMetadata("svSOPTrx", "DOCNCORR", "Document number corrected", FieldType.String, false),
            new FieldMetadata("svSOPTrx", "PHONE3", "Phone 3", FieldType.Phone, false),
            new FieldMetadata("svSOPTrx", "SALEDATE", "Sale date", FieldType.Date, false),
            new FieldMetadata("svSOPTrx", "SEQNCORR", "Sequence number corrected", FieldType.Integer, false) { SummaryMethod = SummaryMethod.Sum.ToString() },
            new FieldMetadata("svSOPTrx", "SHPPGDOC", "Shipping document", FieldType.Boolean, false),
            new FieldMetadata("svSOPTrx", "SIMPLIFD", "Simplified", FieldType.Boolean, false),
            new FieldMetadata("svSOPTrx", "WITHHAMT", "Withholding amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "SHIPCOMPLETE", "Ship complete document", FieldType.Boolean, false),
            new FieldMetadata("svSOPTrx", "ORIGTYPE", "Original type", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, ""), new FieldListItemMetadata(1, "Quote"), new FieldListItemMetadata(2, "Order"), new FieldListItemMetadata(3, "Invoice"), new FieldListItemMetadata(4, "Return"), new FieldListItemMetadata(5, "Back order"), new FieldListItemMetadata(6, "Fulfillment order") } },
            new FieldMetadata("svSOPTrx", "VOIDSTTS", "Void status", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, "Normal"), new FieldListItemMetadata(1, "Voided") } },
            new FieldMetadata("svSOPTrx", "RTCLCMTD", "Rate calculation method", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, ""), new FieldListItemMetadata(1, "Multiply"), new FieldListItemMetadata(2, "Divide") } },
            new FieldMetadata("svSOPTrx", "TRXFREQU", "Transaction frequency", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, ""), new FieldListItemMetadata(1, "Weekly"), new FieldListItemMetadata(2, "Biweekly"), new FieldListItemMetadata(3, "Semimonthly"), new FieldListItemMetadata(4, "Monthly"), new FieldListItemMetadata(5, "Bimonthly"), new FieldListItemMetadata(6, "Quarterly"), new FieldListItemMetadata(7, "Miscellaneous") } },
            new FieldMetadata("svSOPTrx", "TXSCHSRC", "Tax schedule source", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(1, "No Error"), new FieldListItemMetadata(2, "Using site schedule ID"), new FieldListItemMetadata(3, "Using ship to schedule ID"), new FieldListItemMetadata(4, "Using single schedule"), new FieldListItemMetadata(5, "Schedule ID empty"), new FieldListItemMetadata(6, "Schedule ID not found"), new FieldListItemMetadata(7, "Shipping method not found"), new FieldListItemMetadata(8, "Setup file missing/damaged"), new FieldListItemMetadata(9, "Site location not found"), new FieldListItemMetadata(10, "Address record not found")} },
            new FieldMetadata("svSOPTrx", "COMAPPTO", "Commission applied to", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, "Sales"), new FieldListItemMetadata(1, "Total invoice") } },
            new FieldMetadata("svSOPTrx", "MISCTXBL", "Misc taxable", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(1, "Taxable"), new FieldListItemMetadata(2, "Nontaxable"), new FieldListItemMetadata(3, "Base on customers") } },
            new FieldMetadata("svSOPTrx", "PSTGSTUS", "Posting status", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, ""), new FieldListItemMetadata(1, "Unposted"), new FieldListItemMetadata(2, "Posted"), new FieldListItemMetadata(3, "Posted with error") } },
            new FieldMetadata("svSOPTrx", "ALLOCABY", "Allocate By", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, "Line item"), new FieldListItemMetadata(1, "Document/batch") } },
            new FieldMetadata("svSOPTrx", "MCTRXSTT", "Multicurrency transaction state", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, ""), new FieldListItemMetadata(1, "No Euro"), new FieldListItemMetadata(2, "Non-Denomination to non-denomination"), new FieldListItemMetadata(3, "Non-denomination to Euro"), new FieldListItemMetadata(4, "Non-Denomination to denomination"), new FieldListItemMetadata(5, "Denomination to non-denomination"), new FieldListItemMetadata(6, "Denomination to denomination"), new FieldListItemMetadata(7, "Denomination to Euro"), new FieldListItemMetadata(8, "Euro to denomination"), new FieldListItemMetadata(9, "Euro to non-denomination") } },
            new FieldMetadata("svSOPTrx", "FRGTTXBL", "Freight taxable", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(1, "Taxable"), new FieldListItemMetadata(2, "Nontaxable"), new FieldListItemMetadata(3, "Base on customers") } },
            new FieldMetadata("", "Discount percent amount", FieldType.Percent, false) { Script = "svSOPTrx.DSCPCTAM / 10000.0", ScriptLanguage = ScriptLanguage.SQL.ToString() },
            new FieldMetadata("", "Trade discount percent", FieldType.Percent, false) { Script = "svSOPTrx.TRDISPCT / 10000.0", ScriptLanguage = ScriptLanguage.SQL.ToString() },
            new FieldMetadata("svSOPTrx", "TRDISAMT", "Trade discount amount", FieldType.Currency, false),
            new FieldMetadata("svSOPTrx", "ASI_Document_Status", "Document status", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, "Work"), new FieldListItemMetadata(2, "History") } }
        };

        // The email fields are appended only after all header fields, so when present they come
        // last in the list.
        if (VersionHelper.GreaterThan(version, "9.0.281"))
        {
            // EmailDetails is the alias that GetTables gives the SY04910 query. These columns come
            // from its select *, so they rely on that table having columns with exactly these
            // names.
            fields.Add(new FieldMetadata("EmailDetails", "EmailToAddress", "To email", FieldType.Email, false));
            fields.Add(new FieldMetadata("EmailDetails", "EmailCcAddress", "CC email", FieldType.Email, false));
            fields.Add(new FieldMetadata("EmailDetails", "EmailBccAddress", "BCC email", FieldType.Email, false));
            fields.Add(new FieldMetadata("EmailDetails", "EmailReplyToAddress", "Reply to email", FieldType.Email, false));
            fields.Add(new FieldMetadata("EmailDetails", "EmailMessageFrom", "From email", FieldType.Email, false));
            // Only the subject and the message ID are plain strings; the five address fields above
            // use the Email type.
            fields.Add(new FieldMetadata("EmailDetails", "EmailSubject", "Email subject", FieldType.String, false));
            fields.Add(new FieldMetadata("EmailDetails", "EmailMessageID", "Email message ID", FieldType.String, false));
        }

        // The list is wrapped in a new response on every call, so changes a caller makes to it do
        // not carry over to later calls.
        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }

    /// <summary>
    /// Returns a list with a single entry: the edit-note form that ModuleHelper.GetEditNoteForm
    /// builds from a title and the two ids rm-sales-trx and rm-sales-trx-note.
    /// </summary>
    public static List<FormMetadata> GetForms()
    {
        return new List<FormMetadata>
        {
            ModuleHelper.GetEditNoteForm("Edit sales transaction note", "rm-sales-trx", "rm-sales-trx-note")
        };
    }
}
