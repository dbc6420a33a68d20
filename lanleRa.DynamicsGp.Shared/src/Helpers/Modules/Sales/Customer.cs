/*
 * Describes Dynamics GP customers as metadata: the tables to read and how they join, the columns
 * and computed fields, the child entities of a customer, two saved customer lists and the note
 * form. GetTables roots everything at RM00101 and left-joins the RM00103 summary and an email
 * subquery named Email. GetFields and GetFavorites refer to columns by those table names, and the
 * SQL scripts name RM00101 directly, so renaming a table or the alias means changing all three
 * methods. Every method builds new objects on each call and no state is shared, so the calls can
 * come in any order.
 */
using System.Data.Common;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Sales;

/// <summary>
/// Metadata for customers: the customer master RM00101 with its summary RM00103 and the email
/// address of the customer's main address.
/// </summary>
public static class Customer
{
    /// <summary>
    /// No SmartList field numbers are held for customers, so every number is unknown and gives
    /// null, as unknown numbers do in the other modules.
    /// </summary>
    public static Tuple<string, string> GetFieldName(int fieldNumber)
    {
        // fieldNumber is never read, so 0, negative and unknown numbers alike give null. A caller
        // must test for null before reading the tuple's items.
        return null;
    }

    /// <summary>
    /// RM00101 is the root; the summary and the email table join to it on CUSTNMBR.
    /// </summary>
    public static List<TableMetadata> GetTables()
    {
        // The email entry passes a SQL subquery over SY01200 in place of a table name and joins it
        // under the name Email, which GetFields uses as the table for INET1. Its key columns pair
        // up in order: Master_ID with CUSTNMBR, and the subquery's ADRSCODE with RM00101.ADRSCODE,
        // the address code held on the customer row. Each customer therefore gets only the email
        // filed under that one address, not one per address. Master_Type = 'CUS' keeps vendor rows
        // ('VEN') out when a vendor ID equals a customer ID. NOLOCK has SQL Server read SY01200
        // without taking shared locks.
        return new List<TableMetadata>
        {
            new TableMetadata("RM00101"),
            // Left joins, so a customer with no summary row or no email row still appears.
            new TableMetadata("RM00103", "RM00101", JoinMethod.Left, "CUSTNMBR", "CUSTNMBR"),
            new TableMetadata("select * from SY01200 with (NOLOCK) where Master_Type = 'CUS'", "Email", "RM00101", JoinMethod.Left, "Master_ID", "CUSTNMBR", "ADRSCODE", "ADRSCODE")
        };
    }

    /// <summary>
    /// Each customer is the parent of its addresses and documents, joined on CUSTNMBR, and of its
    /// note and attachments, joined on NOTEINDX.
    /// </summary>
    public static RelationshipMetadataResponse GetRelationships()
    {
        // Each entry gives a label, the child entity key, the relationship type, a flag that is
        // true in all five, and the column to match on each side, which has the same name here.
        // Addresses, sales transactions and receivables transactions are matched by CUSTNMBR.
        // Notes and attachments are matched by NOTEINDX, the column that GetFields exposes as Note
        // index and that the Note script reads.
        return new RelationshipMetadataResponse
        {
            Relationships = new List<RelationshipMetadata>
            {
                new RelationshipMetadata("Addresses", "rm-customer-address", RelationshipType.OneToMany, true, "CUSTNMBR", "CUSTNMBR"),
                new RelationshipMetadata("Sales transactions", "rm-sales-trx", RelationshipType.OneToMany, true, "CUSTNMBR", "CUSTNMBR"),
                new RelationshipMetadata("Receivables transactions", "rm-trx", RelationshipType.OneToMany, true, "CUSTNMBR", "CUSTNMBR"),
                new RelationshipMetadata("Notes", "cmp-note", RelationshipType.OneToMany, true, "NOTEINDX", "NOTEINDX"),
                new RelationshipMetadata("Attachments", "cmp-attachment", RelationshipType.OneToMany, true, "NOTEINDX", "NOTEINDX")
            }
        };
    }

    /// <summary>
    /// Two ready-made customer lists: customers on hold, and customers with an open balance.
    /// </summary>
    public static FavoriteMetadataResponse GetFavorites()
    {
        // The list is bound to the rm-customer entity, the same key GetForms passes for the note
        // form. The numbers 1 to 3 on the columns set their positions, and the first two columns
        // come from the root table RM00101.
        var onHold = new FavoriteMetadata("Customers on hold") { EntityName = "rm-customer" };
        onHold.Columns.Add(new FavoriteColumnMetadata(1, "RM00101", "CUSTNMBR"));
        onHold.Columns.Add(new FavoriteColumnMetadata(2, "RM00101", "CUSTNAME"));
        // CUSTBLNC lives in RM00103, which the query reaches only through the left join in
        // GetTables. Sum asks for the shown balances to be totalled. A customer with no summary
        // row still appears, with an empty balance.
        onHold.Columns.Add(new FavoriteColumnMetadata(3, "RM00103", "CUSTBLNC", SummaryMethod.Sum));
        // The value is passed as text. HOLD is a Boolean field in GetFields, and "1" selects the
        // rows where it is set, so customers with HOLD 0 are left out.
        onHold.Restrictions.Add(new FavoriteRestrictionMetadata("RM00101", "HOLD", RestrictionType.Equals, "1"));
        // Sorted by customer ID, using the constructor without the third argument that the balance
        // list passes as true.
        onHold.Sorting.Add(new FavoriteSortingMetadata("RM00101", "CUSTNMBR"));

        // The same three columns as the on-hold list are built again as new objects rather than
        // shared, so changing one favorite's columns leaves the other unchanged.
        var withBalance = new FavoriteMetadata("Customers with a balance") { EntityName = "rm-customer" };
        withBalance.Columns.Add(new FavoriteColumnMetadata(1, "RM00101", "CUSTNMBR"));
        withBalance.Columns.Add(new FavoriteColumnMetadata(2, "RM00101", "CUSTNAME"));
        withBalance.Columns.Add(new FavoriteColumnMetadata(3, "RM00103", "CUSTBLNC", SummaryMethod.Sum));
        // DoesNotEqual "0" keeps positive balances and negative ones alike, such as a customer
        // with a credit of -50.00. A customer whose balance is exactly 0 is left out.
        withBalance.Restrictions.Add(new FavoriteRestrictionMetadata("RM00103", "CUSTBLNC", RestrictionType.DoesNotEqual, "0"));
        // Sorted on the balance rather than the ID, with the extra true argument that the on-hold
        // list leaves out.
        withBalance.Sorting.Add(new FavoriteSortingMetadata("RM00103", "CUSTBLNC", true));

        // The favorites are returned in this order, on-hold first.
        return new FavoriteMetadataResponse
        {
            Favorites = new List<FavoriteMetadata> { onHold, withBalance }
        };
    }

    /// <summary>
    /// CUSTNMBR is the key field. Fields with an empty table name are computed by their script: the
    /// account numbers are looked up in GL00105 and the note text in SY03900. The connection the
    /// router passes is to the system database; the customer fields are fixed, so it is not read.
    /// </summary>
    public static FieldMetadataResponse GetFields(DbConnection db)
    {
        // CUSTNMBR gets the extra argument 1, its place in the key. Entries with table "" have
        // only a label and a Script, a SQL expression that refers to the current row as RM00101.
        // The account scripts look up an index such as RMARACC in GL00105 and return one trimmed
        // ACTNUMST, or '' when no account has that index. Priority turns CUSTPRIORITY 1 into
        // 'None' and any other value n into the text of n - 1, so 4 reads '3'. The percent scripts
        // divide by 10000.0 to keep the fraction: FNCHPCNT 150 gives 0.015, where integer division
        // would give 0.
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("RM00101", "CUSTNMBR", "Customer ID", FieldType.String, 1, true),
            new FieldMetadata("RM00101", "CUSTNAME", "Customer name", FieldType.String, true),
            new FieldMetadata("RM00101", "CUSTCLAS", "Customer class", FieldType.String, true),
            new FieldMetadata("RM00101", "CPRCSTNM", "Corporate customer ID", FieldType.String, false),
            new FieldMetadata("RM00101", "CNTCPRSN", "Contact person", FieldType.String, true),
            new FieldMetadata("RM00101", "STMTNAME", "Statement name", FieldType.String, false),
            new FieldMetadata("RM00101", "SHRTNAME", "Short name", FieldType.String, false),
            new FieldMetadata("RM00101", "ADRSCODE", "Address code", FieldType.String, false),
            new FieldMetadata("RM00101", "UPSZONE", "UPS zone", FieldType.String, false),
            new FieldMetadata("RM00101", "SHIPMTHD", "Shipping method", FieldType.String, false),
            new FieldMetadata("RM00101", "TAXSCHID", "Tax schedule ID", FieldType.String, false),
            new FieldMetadata("RM00101", "ADDRESS1", "Address 1", FieldType.String, false),
            new FieldMetadata("RM00101", "ADDRESS2", "Address 2", FieldType.String, false),
            new FieldMetadata("RM00101", "ADDRESS3", "Address 3", FieldType.String, false),
            new FieldMetadata("RM00101", "COUNTRY", "Country", FieldType.String, false),
            new FieldMetadata("RM00101", "CITY", "City", FieldType.String, false),
            new FieldMetadata("RM00101", "STATE", "State", FieldType.String, false),
            new FieldMetadata("RM00101", "ZIP", "Zip", FieldType.String, false),
            new FieldMetadata("RM00101", "PHONE1", "Phone 1", FieldType.Phone, true),
            new FieldMetadata("RM00101", "PHONE2", "Phone 2", FieldType.Phone, false),
            new FieldMetadata("RM00101", "FAX", "Fax", FieldType.String, false),
            new FieldMetadata("RM00101", "PRBTADCD", "Primary bill to address code", FieldType.String, false),
            new FieldMetadata("RM00101", "PRSTADCD", "Primary ship to address code", FieldType.String, false),
            new FieldMetadata("RM00101", "STADDRCD", "Statement address code", FieldType.String, false),
            new FieldMetadata("RM00101", "SLPRSNID", "Salesperson ID", FieldType.String, false),
            new FieldMetadata("RM00101", "CHEKBKID", "Checkbook ID", FieldType.String, false),
            new FieldMetadata("RM00101", "PYMTRMID", "Payment terms ID", FieldType.String, false),
            new FieldMetadata("RM00101", "CRLMTAMT", "Credit limit amount", FieldType.Currency, false),
            new FieldMetadata("RM00101", "CRLMTPER", "Credit limit period", FieldType.Integer, false) { SummaryMethod = SummaryMethod.Sum.ToString() },
            new FieldMetadata("RM00101", "CRLMTPAM", "Credit limit period amount", FieldType.Currency, false),
            new FieldMetadata("RM00101", "CURNCYID", "Currency ID", FieldType.String, false),
            new FieldMetadata("RM00101", "RATETPID", "Rate type ID", FieldType.String, false),
            new FieldMetadata("RM00101", "PRCLEVEL", "Price level", FieldType.String, false),
            new FieldMetadata("RM00101", "MINPYDLR", "Minimum payment amount", FieldType.Currency, false),
            new FieldMetadata("RM00101", "FINCHDLR", "Finance charge amount", FieldType.Currency, false),
            new FieldMetadata("RM00101", "MXWROFAM", "Max writeoff amount", FieldType.Currency, false),
            new FieldMetadata("RM00101", "COMMENT1", "Comment 1", FieldType.String, false),
            new FieldMetadata("RM00101", "COMMENT2", "Comment 2", FieldType.String, false),
            new FieldMetadata("RM00101", "USERDEF1", "User defined 1", FieldType.String, false),
            new FieldMetadata("RM00101", "USERDEF2", "User defined 2", FieldType.String, false),
            new FieldMetadata("RM00101", "TAXEXMT1", "Tax exempt 1", FieldType.String, false),
            new FieldMetadata("RM00101", "TAXEXMT2", "Tax exempt 2", FieldType.String, false),
            new FieldMetadata("RM00101", "TXRGNNUM", "Tax registration number", FieldType.String, false),
            new FieldMetadata("RM00101", "BANKNAME", "Bank name", FieldType.String, false),
            new FieldMetadata("RM00101", "BNKBRNCH", "Bank branch", FieldType.String, false),
            new FieldMetadata("RM00101", "SALSTERR", "Sales territory", FieldType.String, false),
            new FieldMetadata("", "Cash account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RM00101.RMCSHACC),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },
            new FieldMetadata("", "Accounts receivable account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RM00101.RMARACC),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },
            new FieldMetadata("", "Sales account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RM00101.RMSLSACC),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },
            new FieldMetadata("", "Inventory account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RM00101.RMIVACC),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },
            new FieldMetadata("", "COGS account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RM00101.RMCOSACC),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },
            new FieldMetadata("", "Discounts taken account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RM00101.RMTAKACC),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },
            new FieldMetadata("", "Discounts available account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RM00101.RMAVACC),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },
            new FieldMetadata("", "Finance charge account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RM00101.RMFCGACC),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },
            new FieldMetadata("", "Writeoff account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RM00101.RMWRACC),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },
            new FieldMetadata("RM00101", "FRSTINDT", "First invoice date", FieldType.Date, false),
            new FieldMetadata("RM00101", "INACTIVE", "Inactive", FieldType.Boolean, false),
            new FieldMetadata("RM00101", "HOLD", "Hold", FieldType.Boolean, false),
            new FieldMetadata("RM00101", "CRCARDID", "Credit card ID", FieldType.String, false),
            new FieldMetadata("RM00101", "CCRDXPDT", "Credit card expiry date", FieldType.Date, false),
            new FieldMetadata("RM00101", "KPDSTHST", "Keep distribution history", FieldType.Boolean, false),
            new FieldMetadata("RM00101", "KPCALHST", "Keep calendar history", FieldType.Boolean, false),
            new FieldMetadata("RM00101", "KPERHIST", "Keep period history", FieldType.Boolean, false),
            new FieldMetadata("RM00101", "KPTRXHST", "Keep transaction history", FieldType.Boolean, false),
            new FieldMetadata("RM00101", "NOTEINDX", "Note index", FieldType.Number, false) { DecimalPlaces = 0, SummaryMethod = SummaryMethod.None.ToString() },
            new FieldMetadata("", "Note", FieldType.Note, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = RM00101.NOTEINDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },
            new FieldMetadata("RM00101", "CREATDDT", "Created date", FieldType.Date, false),
            new FieldMetadata("RM00101", "MODIFDT", "Modified date", FieldType.Date, false),
            new FieldMetadata("RM00103", "TNSFCLIF", "Total amount of NSF checks - life", FieldType.Currency, false),
            new FieldMetadata("RM00103", "NONSFLIF", "Number of NSF checks - life", FieldType.Integer, false),
            new FieldMetadata("RM00103", "CUSTBLNC", "Customer balance", FieldType.Currency, true),
            new FieldMetadata("RM00103", "AGPERAMT_1", "Aging period amount 1", FieldType.Currency, false),
            new FieldMetadata("RM00103", "AGPERAMT_2", "Aging period amount 2", FieldType.Currency, false),
            new FieldMetadata("RM00103", "AGPERAMT_3", "Aging period amount 3", FieldType.Currency, false),
            new FieldMetadata("RM00103", "AGPERAMT_4", "Aging period amount 4", FieldType.Currency, false),
            new FieldMetadata("RM00103", "AGPERAMT_5", "Aging period amount 5", FieldType.Currency, false),
            new FieldMetadata("RM00103", "AGPERAMT_6", "Aging period amount 6", FieldType.Currency, false),
            new FieldMetadata("RM00103", "AGPERAMT_7", "Aging period amount 7", FieldType.Currency, false),
            new FieldMetadata("RM00103", "LASTAGED", "Last aged", FieldType.Date, false),
            new FieldMetadata("RM00103", "LSTNSFCD", "Last NSF check date", FieldType.Date, false),
            new FieldMetadata("RM00103", "LPYMTAMT", "Last payment amount", FieldType.Currency, false),
            new FieldMetadata("RM00103", "LASTPYDT", "Last payment date", FieldType.Date, false),
            new FieldMetadata("RM00103", "LSTTRXDT", "Last transaction date", FieldType.Date, false),
            new FieldMetadata("RM00103", "LSTTRXAM", "Last transaction amount", FieldType.Currency, false),
            new FieldMetadata("RM00103", "LSTFCHAM", "Last finance charge amount", FieldType.Currency, false),
            new FieldMetadata("RM00103", "UPFCHYTD", "Unpaid finance charges - year to date", FieldType.Currency, false),
            new FieldMetadata("RM00103", "AVDTPLYR", "Average days to pay - last year", FieldType.Integer, false) { SummaryMethod = SummaryMethod.Minimum.ToString() },
            new FieldMetadata("RM00103", "AVDTPLIF", "Average days to pay - life", FieldType.Integer, false) { SummaryMethod = SummaryMethod.Minimum.ToString() },
            new FieldMetadata("RM00103", "AVGDTPYR", "Average days to pay - year to date", FieldType.Integer, false) { SummaryMethod = SummaryMethod.Minimum.ToString() },
            new FieldMetadata("RM00103", "NUMADTPL", "Number of ADTP documents - life", FieldType.Integer, false),
            new FieldMetadata("RM00103", "NUMADTPY", "Number of ADTP documents - year to date", FieldType.Integer, false),
            new FieldMetadata("RM00103", "NUMADTPR", "Number of ADTP documents - last year", FieldType.Integer, false),
            new FieldMetadata("RM00103", "TDTKNYTD", "Total discounts taken - year to date", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TDTKNLYR", "Total discounts taken - last year", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TDTKNLTD", "Total discounts taken - life", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TDISAYTD", "Total discounts available - year to date", FieldType.Currency, false),
            new FieldMetadata("RM00103", "RETAINAG", "Retainage", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TNSFCYTD", "Total amount of NSF checks - year to date", FieldType.Currency, false),
            new FieldMetadata("RM00103", "NONSFYTD", "Number of NSF checks - year to date", FieldType.Integer, false),
            new FieldMetadata("RM00103", "UNPSTDSA", "Unposted sales amount", FieldType.Currency, false),
            new FieldMetadata("RM00103", "UNPSTDCA", "Unposted cash amount", FieldType.Currency, false),
            new FieldMetadata("RM00103", "UNPSTOSA", "Unposted other sales amount", FieldType.Currency, false),
            new FieldMetadata("RM00103", "UNPSTOCA", "Unposted other cash amount", FieldType.Currency, false),
            new FieldMetadata("RM00103", "NCSCHPMT", "Non current scheduled payments", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TTLSLYTD", "Total sales - year to date", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TTLSLLTD", "Total sales - life", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TTLSLLYR", "Total sales - last year", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TCOSTYTD", "Total costs - year to date", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TCOSTLTD", "Total costs - life", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TCOSTLYR", "Total costs - last year", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TCSHRYTD", "Total cash received - year to date", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TCSHRLTD", "Total cash received - life", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TCSHRLYR", "Total cash received - last year", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TFNCHYTD", "Total finance charges - year to date", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TFNCHLTD", "Total finance charges - life", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TFNCHLYR", "Total finance charges - last year", FieldType.Currency, false),
            new FieldMetadata("RM00103", "FNCHCYTD", "Finance charges - calendar year to date", FieldType.Currency, false),
            new FieldMetadata("RM00103", "FNCHLYRC", "Finance charges - last calendar year", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TBDDTYTD", "Total bad debt - year to date", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TBDDTLYR", "Total bad debt - last year", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TBDDTLTD", "Total bad debt - life", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TWVFCYTD", "Total waived finance charges - year to date", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TWVFCLTD", "Total waived finance charges - life", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TWVFCLYR", "Total waived finance charges LYR", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TWROFYTD", "Total writeoffs - year to date", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TWROFLTD", "Total writeoffs - life", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TWROFLYR", "Total writeoffs - last year", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TTLINYTD", "Total number of invoices - year to date", FieldType.Integer, false),
            new FieldMetadata("RM00103", "TTLINLTD", "Total number of invoices - life", FieldType.Integer, false),
            new FieldMetadata("RM00103", "TTLINLYR", "Total number of invoices - last year", FieldType.Integer, false),
            new FieldMetadata("RM00103", "TTLFCYTD", "Total number of finance charges - year to date", FieldType.Integer, false),
            new FieldMetadata("RM00103", "TTLFCLTD", "Total number of finance charges - life", FieldType.Integer, false),
            new FieldMetadata("RM00103", "TTLFCLYR", "Total number of finance charges - last year", FieldType.Integer, false),
            new FieldMetadata("RM00103", "WROFSLIF", "Write offs - life", FieldType.Currency, false),
            new FieldMetadata("RM00103", "WROFSLYR", "Write offs - last year", FieldType.Currency, false),
            new FieldMetadata("RM00103", "WROFSYTD", "Write offs - year to date", FieldType.Currency, false),
            new FieldMetadata("RM00103", "HIBALLYR", "High balance - last year", FieldType.Currency, false),
            new FieldMetadata("RM00103", "HIBALYTD", "High balance - year to date", FieldType.Currency, false),
            new FieldMetadata("RM00103", "HIBALLTD", "High balance - life", FieldType.Currency, false),
            new FieldMetadata("RM00103", "LASTSTDT", "Last statement date", FieldType.Date, false),
            new FieldMetadata("RM00103", "LSTSTAMT", "Last statement amount", FieldType.Currency, false),
            new FieldMetadata("RM00103", "DEPRECV", "Deposits received", FieldType.Currency, false),
            new FieldMetadata("RM00103", "ONORDAMT", "On order amount", FieldType.Currency, false),
            new FieldMetadata("RM00101", "Revalue_Customer", "Revalue customer", FieldType.Boolean, false),
            new FieldMetadata("RM00101", "FINCHID", "Finance charge ID", FieldType.String, false),
            new FieldMetadata("RM00101", "GOVCRPID", "Governmental corporate ID", FieldType.String, false),
            new FieldMetadata("RM00101", "GOVINDID", "Governmental individual ID", FieldType.String, false),
            new FieldMetadata("RM00101", "DISGRPER", "Discount grace period", FieldType.Integer, false) { SummaryMethod = SummaryMethod.Sum.ToString() },
            new FieldMetadata("RM00101", "DOCFMTID", "Document format ID", FieldType.String, false),
            new FieldMetadata("RM00101", "DUEGRPER", "Due date grace period", FieldType.Integer, false) { SummaryMethod = SummaryMethod.Sum.ToString() },
            new FieldMetadata("RM00101", "PHONE3", "Phone 3", FieldType.Phone, false),
            new FieldMetadata("RM00103", "TTLRTLTD", "Total returns - life", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TTLRTLYR", "Total returns - last year", FieldType.Currency, false),
            new FieldMetadata("RM00103", "TTLRTYTD", "Total returns - year to date", FieldType.Currency, false),
            new FieldMetadata("RM00101", "SHIPCOMPLETE", "Ship complete document", FieldType.Boolean, false),
            new FieldMetadata("RM00101", "CRLMTTYP", "Credit limit type", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, "No credit"), new FieldListItemMetadata(1, "Unlimited"), new FieldListItemMetadata(2, "Amount") } },
            new FieldMetadata("RM00101", "MINPYTYP", "Minimum payment type", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, "No minimum"), new FieldListItemMetadata(1, "Percent"), new FieldListItemMetadata(2, "Amount") } },
            new FieldMetadata("RM00101", "FNCHATYP", "Finance charge amount type", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, "None"), new FieldListItemMetadata(1, "Percent"), new FieldListItemMetadata(2, "Amount") } },
            new FieldMetadata("RM00101", "MXWOFTYP", "Maximum writeoff type", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, "Not allowed"), new FieldListItemMetadata(1, "Unlimited"), new FieldListItemMetadata(2, "Maximum") } },
            new FieldMetadata("RM00101", "BALNCTYP", "Balance type", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, "Open item"), new FieldListItemMetadata(1, "Balance forward") } },
            new FieldMetadata("RM00101", "STMTCYCL", "Statement cycle", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(1, "No statement"), new FieldListItemMetadata(2, "Weekly"), new FieldListItemMetadata(3, "Biweekly"), new FieldListItemMetadata(4, "Semimonthly"), new FieldListItemMetadata(5, "Monthly"), new FieldListItemMetadata(6, "Bimonthly"), new FieldListItemMetadata(7, "Quarterly") } },
            new FieldMetadata("RM00101", "DEFCACTY", "Default cash account type", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, "Checkbook"), new FieldListItemMetadata(1, "Customer") } },
            new FieldMetadata("RM00101", "Post_Results_To", "Post results to", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, "Receivables/discount account"), new FieldListItemMetadata(1, "Sales offset account") } },
            new FieldMetadata("RM00101", "ORDERFULFILLDEFAULT", "Order fulfillment shortage default", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(1, "None"), new FieldListItemMetadata(2, "Back order remaining"), new FieldListItemMetadata(3, "Cancel remaining") } },
            new FieldMetadata("", "Priority", FieldType.String, false) { Script = "case RM00101.CUSTPRIORITY when 1 then 'None' else cast(RM00101.CUSTPRIORITY - 1 as varchar(3)) end", ScriptLanguage = ScriptLanguage.SQL.ToString() },
            new FieldMetadata("", "Minimum payment percent", FieldType.Percent, false) { Script = "RM00101.MINPYPCT / 10000.0", ScriptLanguage = ScriptLanguage.SQL.ToString() },
            new FieldMetadata("", "Finance charge percent", FieldType.Percent, false) { Script = "RM00101.FNCHPCNT / 10000.0", ScriptLanguage = ScriptLanguage.SQL.ToString() },
            new FieldMetadata("", "Customer discount", FieldType.Percent, false) { Script = "RM00101.CUSTDISC / 10000.0", ScriptLanguage = ScriptLanguage.SQL.ToString() },
            new FieldMetadata("Email", "INET1", "Email address", FieldType.Email, false)
        };

        // Summary methods travel as text: SummaryMethod.Sum.ToString() gives "Sum", the same text
        // nameof gives in the vendor metadata. CRLMTPER, DISGRPER and DUEGRPER are summed, and the
        // three average-days-to-pay fields take the minimum. NOTEINDX gets None, and the rest keep
        // the FieldMetadata default. List fields map stored integers to labels. Most start from 0,
        // but STMTCYCL and ORDERFULFILLDEFAULT start from 1, so STMTCYCL 5 reads Monthly. A new
        // list is built on each call.
        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }

    /// <summary>
    /// Returns one form from ModuleHelper.GetEditNoteForm, given a title, the customer entity key
    /// rm-customer and the key rm-customer-note. The list is new on each call.
    /// </summary>
    public static List<FormMetadata> GetForms()
    {
        return new List<FormMetadata>
        {
            ModuleHelper.GetEditNoteForm("Edit customer note", "rm-customer", "rm-customer-note")
        };
    }
}
