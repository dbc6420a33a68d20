/*
 * Describes Dynamics GP vendors as metadata: which tables to read and how they join, which columns
 * and computed fields to expose, which other entities belong to a vendor, and which form edits its
 * note. GetTables makes PM00200 the root and left-joins the PM00201 summary and an email subquery
 * named Email. GetFields names its columns by those same table names or that alias, and its SQL
 * scripts refer to PM00200 by name, so the table list and the field list have to change together.
 * Every method builds new objects on each call and no state is shared, so the calls can come in
 * any order.
 */
using System.Data.Common;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Purchasing
{
    /// <summary>
    /// GP Vendor helper: the vendor master PM00200 with its summary PM00201 and the email address of
    /// the vendor's primary address.
    /// </summary>
    public static class Vendor
    {
        /// <summary>
        /// No SmartList field numbers are held for vendors, so every number is unknown and gives
        /// null, as unknown numbers do in the other modules.
        /// </summary>
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            // The parameter is never read, so zero, negative and unknown numbers all give the same
            // null. Callers have to test for null before reading either item of the tuple.
            return null;
        }

        /// <summary>
        /// Returns the vendor tables; the summary and the email table join to PM00200 on VENDORID.
        /// </summary>
        /// <returns>List of Table Metadata.</returns>
        public static List<TableMetadata> GetTables()
        {
            // The first entry, a bare table name, is the root the others join to. The email entry
            // passes a SQL subquery instead of a table and joins it under the name Email.
            // GetFields uses that same name as the table for INET1, so the two strings must match.
            // Its key columns pair up in order: Master_ID with VENDORID, and the subquery's
            // ADRSCODE with VADDCDPR. A vendor therefore picks up only the email filed under its
            // primary address code. Master_Type = 'VEN' keeps customer rows ('CUS') out when a
            // vendor ID equals a customer ID. NOLOCK has SQL Server read SY01200 without taking
            // shared locks.
            return new List<TableMetadata>
            {
                new TableMetadata("PM00200"),
                // Left joins, so a vendor with no summary row or no email row still appears.
                new TableMetadata("PM00201", "PM00200", JoinMethod.Left, "VENDORID", "VENDORID"),
                new TableMetadata("select * from SY01200 with (NOLOCK) where Master_Type = 'VEN'", "Email", "PM00200", JoinMethod.Left, "Master_ID", "VENDORID", "ADRSCODE", "VADDCDPR")
            };
        }

        /// <summary>
        /// Each vendor is the parent of its addresses and documents, joined on VENDORID, and of its
        /// note and attachments, joined on NOTEINDX.
        /// </summary>
        public static RelationshipMetadataResponse GetRelationships()
        {
            // Each entry gives a label, the child entity key, the relationship type, a flag that
            // is true in all six, and the column to match on each side, which has the same name
            // here. The address link matches on VENDORID alone, although VendorAddress keys its
            // rows by VENDORID and ADRSCODE, so every address of the vendor is a child. Notes and
            // attachments match on NOTEINDX, the column that GetFields exposes as Note index and
            // that the Note script reads.
            return new RelationshipMetadataResponse
            {
                Relationships = new List<RelationshipMetadata>
                {
                    new RelationshipMetadata("Addresses", "pm-vendor-address", RelationshipType.OneToMany, true, "VENDORID", "VENDORID"),
                    new RelationshipMetadata("Purchase orders", "pm-purchase-order", RelationshipType.OneToMany, true, "VENDORID", "VENDORID"),
                    new RelationshipMetadata("Payables transactions", "pm-payables-trx", RelationshipType.OneToMany, true, "VENDORID", "VENDORID"),
                    new RelationshipMetadata("Receivings transactions", "pm-receivings-trx", RelationshipType.OneToMany, true, "VENDORID", "VENDORID"),
                    new RelationshipMetadata("Notes", "cmp-note", RelationshipType.OneToMany, true, "NOTEINDX", "NOTEINDX"),
                    new RelationshipMetadata("Attachments", "cmp-attachment", RelationshipType.OneToMany, true, "NOTEINDX", "NOTEINDX")
                }
            };
        }

        /// <summary>
        /// Returns the vendor fields. VENDORID is the key field; fields with an empty table name
        /// are computed by their script. The connection the router passes is to the system
        /// database; the vendor fields are fixed, so it is not read.
        /// </summary>
        /// <returns>Vendor Field Metadata.</returns>
        public static FieldMetadataResponse GetFields(DbConnection db)
        {
            // VENDORID gets the extra argument 1, its place in the key; VendorAddress passes 1 and
            // 2 for its two-part key. Entries with table "" have no column, only a label, and take
            // their value from Script, a SQL expression that refers to the root row as PM00200.
            // The account scripts look up an index such as PMAPINDX in GL00105 and return one
            // trimmed ACTNUMST, or '' when none matches. Minimum payment percent divides the
            // stored integer by 10000.0. A MINPYPCT of 250 gives 0.025; the decimal literal stops
            // SQL Server dividing as integers, which would give 0.
            List<FieldMetadata> fields = new List<FieldMetadata>
            {
                new FieldMetadata("PM00200", "VENDORID", "Vendor ID", FieldType.String, 1, true),
                new FieldMetadata("PM00200", "VENDNAME", "Vendor name", FieldType.String, true),
                new FieldMetadata("PM00200", "VNDCHKNM", "Vendor check name", FieldType.String, false),
                new FieldMetadata("PM00200", "VENDSHNM", "Vendor short name", FieldType.String, false),
                new FieldMetadata("PM00200", "VADDCDPR", "Vendor address code - primary", FieldType.String, false),
                new FieldMetadata("PM00200", "VADCDPAD", "Vendor address code - purchase address", FieldType.String, false),
                new FieldMetadata("PM00200", "VADCDSFR", "Vendor address code - ship from", FieldType.String, false),
                new FieldMetadata("PM00200", "VADCDTRO", "Vendor address code - remit to", FieldType.String, false),
                new FieldMetadata("PM00200", "VNDCLSID", "Vendor class ID", FieldType.String, true),
                new FieldMetadata("PM00200", "VNDCNTCT", "Vendor contact", FieldType.String, true),
                new FieldMetadata("PM00200", "ADDRESS1", "Address 1", FieldType.String, false),
                new FieldMetadata("PM00200", "ADDRESS2", "Address 2", FieldType.String, false),
                new FieldMetadata("PM00200", "ADDRESS3", "Address 3", FieldType.String, false),
                new FieldMetadata("PM00200", "CITY", "City", FieldType.String, false),
                new FieldMetadata("PM00200", "STATE", "State", FieldType.String, false),
                new FieldMetadata("PM00200", "ZIPCODE", "Zip code", FieldType.String, false),
                new FieldMetadata("PM00200", "COUNTRY", "Country", FieldType.String, false),
                new FieldMetadata("PM00200", "PHNUMBR1", "Phone number 1", FieldType.Text, true),
                new FieldMetadata("PM00200", "PHNUMBR2", "Phone number 2", FieldType.Text, false),
                new FieldMetadata("PM00200", "FAXNUMBR", "Fax number", FieldType.String, false),
                new FieldMetadata("PM00200", "UPSZONE", "UPS zone", FieldType.String, false),
                new FieldMetadata("PM00200", "SHIPMTHD", "Shipping method", FieldType.String, false),
                new FieldMetadata("PM00200", "TAXSCHID", "Tax schedule ID", FieldType.String, false),
                new FieldMetadata("PM00200", "ACNMVNDR", "Account number with vendor", FieldType.String, false),
                new FieldMetadata("PM00200", "TXIDNMBR", "Tax ID number", FieldType.String, false),
                new FieldMetadata("PM00200", "CURNCYID", "Currency ID", FieldType.String, false),
                new FieldMetadata("PM00200", "TXRGNNUM", "Tax registration number", FieldType.String, false),
                new FieldMetadata("PM00200", "PARVENID", "Parent vendor ID", FieldType.String, false),
                new FieldMetadata("PM00200", "TRDDISCT", "Trade discount", FieldType.Integer, false) { SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("PM00200", "MINORDER", "Minimum order", FieldType.Currency, false),
                new FieldMetadata("PM00200", "PYMTRMID", "Payment terms ID", FieldType.String, false),
                new FieldMetadata("PM00200", "MINPYDLR", "Minimum payment dollar", FieldType.Currency, false),
                new FieldMetadata("PM00200", "MAXINDLR", "Maximum invoice dollar", FieldType.Currency, false),
                new FieldMetadata("PM00200", "COMMENT1", "Comment 1", FieldType.String, false),
                new FieldMetadata("PM00200", "COMMENT2", "Comment 2", FieldType.String, false),
                new FieldMetadata("PM00200", "USERDEF1", "User defined 1", FieldType.String, false),
                new FieldMetadata("PM00200", "USERDEF2", "User defined 2", FieldType.String, false),
                new FieldMetadata("PM00200", "CRLMTDLR", "Credit limit dollar", FieldType.Currency, false),
                new FieldMetadata("PM00200", "PYMNTPRI", "Payment priority", FieldType.String, false),
                new FieldMetadata("PM00200", "KPCALHST", "Keep calendar history", FieldType.Boolean, false),
                new FieldMetadata("PM00200", "KGLDSTHS", "Keep GL dist history", FieldType.Boolean, false),
                new FieldMetadata("PM00200", "KPERHIST", "Keep period history", FieldType.Boolean, false),
                new FieldMetadata("PM00200", "KPTRXHST", "Keep Trx history", FieldType.Boolean, false),
                new FieldMetadata("PM00200", "HOLD", "Hold", FieldType.Boolean, false),
                new FieldMetadata("PM00200", "MXWOFAMT", "Maximum write off amount", FieldType.Currency, false),
                new FieldMetadata("PM00200", "SBPPSDED", "Subject to PPS deductions", FieldType.Boolean, false),
                new FieldMetadata("PM00200", "PPSTAXRT", "PPS tax rate", FieldType.Integer, false) { SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("PM00200", "DXVARNUM", "Deduction exemption/variation number", FieldType.String, false),
                new FieldMetadata("PM00200", "CRTCOMDT", "Certificate commencing date", FieldType.DateTime, false),
                new FieldMetadata("PM00200", "CRTEXPDT", "Certificate expiration date", FieldType.DateTime, false),
                new FieldMetadata("PM00200", "RTOBUTKN", "Reporting obligation undertaken", FieldType.Boolean, false),
                new FieldMetadata("PM00200", "XPDTOBLG", "Expiration date obligation", FieldType.Boolean, false),
                new FieldMetadata("PM00200", "PRSPAYEE", "Prescribed payee", FieldType.Boolean, false),
                new FieldMetadata("", "Accounts payable account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.PMAPINDX),'')", ScriptLanguage = nameof(ScriptLanguage.SQL) },
                new FieldMetadata("", "Cash account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.PMCSHIDX),'')", ScriptLanguage = nameof(ScriptLanguage.SQL) },
                new FieldMetadata("", "Discount available account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.PMDAVIDX),'')", ScriptLanguage = nameof(ScriptLanguage.SQL) },
                new FieldMetadata("", "Discount taken account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.PMDTKIDX),'')", ScriptLanguage = nameof(ScriptLanguage.SQL) },
                new FieldMetadata("", "Finance charge account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.PMFINIDX),'')", ScriptLanguage = nameof(ScriptLanguage.SQL) },
                new FieldMetadata("", "Misc charges account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.PMMSCHIX),'')", ScriptLanguage = nameof(ScriptLanguage.SQL) },
                new FieldMetadata("", "Freight account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.PMFRTIDX),'')", ScriptLanguage = nameof(ScriptLanguage.SQL) },
                new FieldMetadata("", "Tax account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.PMTAXIDX),'')", ScriptLanguage = nameof(ScriptLanguage.SQL) },
                new FieldMetadata("", "Write offs account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.PMWRTIDX),'')", ScriptLanguage = nameof(ScriptLanguage.SQL) },
                new FieldMetadata("", "Purchases account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.PMPRCHIX),'')", ScriptLanguage = nameof(ScriptLanguage.SQL) },
                new FieldMetadata("", "Retainage account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.PMRTNGIX),'')", ScriptLanguage = nameof(ScriptLanguage.SQL) },
                new FieldMetadata("", "Trade discount account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.PMTDSCIX),'')", ScriptLanguage = nameof(ScriptLanguage.SQL) },
                new FieldMetadata("", "Accrued purchases account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.ACPURIDX),'')", ScriptLanguage = nameof(ScriptLanguage.SQL) },
                new FieldMetadata("", "Purchase price variance account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.PURPVIDX),'')", ScriptLanguage = nameof(ScriptLanguage.SQL) },
                new FieldMetadata("PM00200", "NOTEINDX", "Note index", FieldType.Number, false) { DecimalPlaces = 0, SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("", "Note", FieldType.Note, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = PM00200.NOTEINDX),'')", ScriptLanguage = nameof(ScriptLanguage.SQL) },
                new FieldMetadata("PM00200", "CHEKBKID", "Checkbook ID", FieldType.String, false),
                new FieldMetadata("PM00200", "MODIFDT", "Modified date", FieldType.DateTime, false),
                new FieldMetadata("PM00200", "CREATDDT", "Created date", FieldType.DateTime, false),
                new FieldMetadata("PM00200", "RATETPID", "Rate type ID", FieldType.String, false),
                new FieldMetadata("PM00201", "HIESTBAL", "Highest balance", FieldType.Currency, false),
                new FieldMetadata("PM00201", "CURRBLNC", "Current balance", FieldType.Currency, true),
                new FieldMetadata("PM00201", "NOINVYTD", "Number of invoices YTD", FieldType.Integer, false),
                new FieldMetadata("PM00201", "NOINVLIF", "Number of invoices LIFE", FieldType.Integer, false),
                new FieldMetadata("PM00201", "NOINVLYR", "Number of invoices LYR", FieldType.Integer, false),
                new FieldMetadata("PM00201", "NOPINYTD", "Number of paid invoices YTD", FieldType.Integer, false),
                new FieldMetadata("PM00201", "NOPILIFE", "Number of paid invoices LIFE", FieldType.Integer, false),
                new FieldMetadata("PM00201", "AMBLDTYD", "Amount billed YTD", FieldType.Currency, false),
                new FieldMetadata("PM00201", "AMBLDLIF", "Amount billed LIFE", FieldType.Currency, false),
                new FieldMetadata("PM00201", "AMBLDLYR", "Amount billed LYR", FieldType.Currency, false),
                new FieldMetadata("PM00201", "AMTPDYTD", "Amount paid YTD", FieldType.Currency, false),
                new FieldMetadata("PM00201", "AMTPDLIF", "Amount paid LIFE", FieldType.Currency, false),
                new FieldMetadata("PM00201", "AMTPDLYR", "Amount paid LYR", FieldType.Currency, false),
                new FieldMetadata("PM00201", "TEN99AYTD", "1099 amount YTD", FieldType.Currency, false),
                new FieldMetadata("PM00201", "TEN99ALIF", "1099 amount LIFE", FieldType.Currency, false),
                new FieldMetadata("PM00201", "TEN99ALYR", "1099 amount LYR", FieldType.Currency, false),
                new FieldMetadata("PM00201", "DISAVYTD", "Discount available YTD", FieldType.Currency, false),
                new FieldMetadata("PM00201", "DISAVLIF", "Discount available LIFE", FieldType.Currency, false),
                new FieldMetadata("PM00201", "DISAVLYR", "Discount available LYR", FieldType.Currency, false),
                new FieldMetadata("PM00201", "DISTKYTD", "Discount taken YTD", FieldType.Currency, false),
                new FieldMetadata("PM00201", "DISTKNLF", "Discount taken LIFE", FieldType.Currency, false),
                new FieldMetadata("PM00201", "DISTKLYR", "Discount taken LYR", FieldType.Currency, false),
                new FieldMetadata("PM00201", "DISLSYTD", "Discount lost YTD", FieldType.Currency, false),
                new FieldMetadata("PM00201", "DISLSTLF", "Discount lost LIFE", FieldType.Currency, false),
                new FieldMetadata("PM00201", "DISLSLYR", "Discount lost LYR", FieldType.Currency, false),
                new FieldMetadata("PM00201", "FINCHLIF", "Finance charge LIFE", FieldType.Currency, false),
                new FieldMetadata("PM00201", "FINCHLYR", "Finance charge LYR", FieldType.Currency, false),
                new FieldMetadata("PM00201", "FINCHYTD", "Finance charge YTD", FieldType.Currency, false),
                new FieldMetadata("PM00201", "WROFSYTD", "Write offs YTD", FieldType.Currency, false),
                new FieldMetadata("PM00201", "WROFSLIF", "Write offs LIFE", FieldType.Currency, false),
                new FieldMetadata("PM00201", "WROFSLYR", "Write offs LYR", FieldType.Currency, false),
                new FieldMetadata("PM00201", "RTRNSYTD", "Returns YTD", FieldType.Currency, false),
                new FieldMetadata("PM00201", "RTRNSLIF", "Returns LIFE", FieldType.Currency, false),
                new FieldMetadata("PM00201", "RTRNSLYR", "Returns LYR", FieldType.Currency, false),
                new FieldMetadata("PM00201", "TRDTKLIF", "Trade discounts Taken LIFE", FieldType.Currency, false),
                new FieldMetadata("PM00201", "TRDTLYR", "Trade discounts Taken LYR", FieldType.Currency, false),
                new FieldMetadata("PM00201", "TRDTYTD", "Trade discounts Taken YTD", FieldType.Currency, false),
                new FieldMetadata("PM00201", "NFNCHLIF", "Number of finance charges LIFE", FieldType.Integer, false),
                new FieldMetadata("PM00201", "NFNCHLYR", "Number of finance charges LYR", FieldType.Integer, false),
                new FieldMetadata("PM00201", "NFNCHYTD", "Number of finance charges YTD", FieldType.Integer, false),
                new FieldMetadata("PM00201", "RTNGOWED", "Retainage owed", FieldType.Currency, false),
                new FieldMetadata("PM00201", "LSTCHNUM", "Last check number", FieldType.String, false),
                new FieldMetadata("PM00201", "LSTCHKDT", "Last check date", FieldType.DateTime, false),
                new FieldMetadata("PM00201", "LSTCHAMT", "Last check amount", FieldType.Currency, false),
                new FieldMetadata("PM00201", "LSTINNUM", "Last invoice number", FieldType.String, false),
                new FieldMetadata("PM00201", "LSTINVAM", "Last invoice amount", FieldType.Currency, false),
                new FieldMetadata("PM00201", "LSTPURDT", "Last purchase date", FieldType.DateTime, false),
                new FieldMetadata("PM00201", "FSTPURDT", "First purchase date", FieldType.DateTime, false),
                new FieldMetadata("PM00201", "CURUNPBN", "Current unapplied payment balance", FieldType.Currency, false),
                new FieldMetadata("PM00201", "UNPDFNCH", "Unpaid finance charges", FieldType.Currency, false),
                new FieldMetadata("PM00201", "DYCHTCLR", "Days checks To clear", FieldType.Integer, false) { SummaryMethod = nameof(SummaryMethod.Sum) },
                new FieldMetadata("PM00201", "AVGDTPYR", "Average days to pay - Year", FieldType.Integer, false) { SummaryMethod = nameof(SummaryMethod.Sum) },
                new FieldMetadata("PM00201", "AVDTPLIF", "Average days to pay - Life", FieldType.Integer, false) { SummaryMethod = nameof(SummaryMethod.Sum) },
                new FieldMetadata("PM00201", "ONORDAMT", "On order amount", FieldType.Currency, false),
                new FieldMetadata("PM00200", "Revalue_Vendor", "Revalue vendor", FieldType.Boolean, false),
                new FieldMetadata("PM00200", "DISGRPER", "Discount grace period", FieldType.Integer, false) { SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("PM00200", "DOCFMTID", "Document format ID", FieldType.String, false),
                new FieldMetadata("PM00200", "DUEGRPER", "Due date grace period", FieldType.Integer, false) { SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("PM00200", "GOVCRPID", "Governmental corporate ID", FieldType.String, false),
                new FieldMetadata("PM00200", "GOVINDID", "Governmental individual ID", FieldType.String, false),
                new FieldMetadata("PM00200", "PHONE3", "Phone 3", FieldType.Text, false),
                new FieldMetadata("PM00200", "TaxInvRecvd", "Tax invoice received", FieldType.Boolean, false),
                new FieldMetadata("PM00201", "Withholding_LIFE", "Withholding LIFE", FieldType.Currency, false),
                new FieldMetadata("PM00201", "WITHLYR", "Withholding LYR", FieldType.Currency, false),
                new FieldMetadata("PM00201", "WITHYTD", "Withholding YTD", FieldType.Currency, false),
                new FieldMetadata("PM00200", "VENDSTTS", "Vendor status", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata(1, "Active"),
                        new FieldListItemMetadata(2, "Inactive"),
                        new FieldListItemMetadata(3, "Temporary")
                    }
                },
                new FieldMetadata("PM00200", "TEN99TYPE", "1099 type", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata(1, "Not a 1099 vendor"),
                        new FieldListItemMetadata(2, "Dividend"),
                        new FieldListItemMetadata(3, "Interest"),
                        new FieldListItemMetadata(4, "Miscellaneous")
                    }
                },
                new FieldMetadata("PM00200", "MINPYTYP", "Minimum payment type", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata(0, "No minimum"),
                        new FieldListItemMetadata(1, "Percent"),
                        new FieldListItemMetadata(2, "Amount")
                    }
                },
                new FieldMetadata("PM00200", "MXIAFVND", "Maximum invoice amount for vendors", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata(0, "No maximum"),
                        new FieldListItemMetadata(1, "Amount")
                    }
                },
                new FieldMetadata("PM00200", "PTCSHACF", "Post to cash account from", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata(0, "Checkbook"),
                        new FieldListItemMetadata(1, "Vendor")
                    }
                },
                new FieldMetadata("PM00200", "CREDTLMT", "Credit limit", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata(0, "No credit"),
                        new FieldListItemMetadata(1, "Unlimited"),
                        new FieldListItemMetadata(2, "Amount")
                    }
                },
                new FieldMetadata("PM00200", "WRITEOFF", "Writeoff", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata(0, "Not allowed"),
                        new FieldListItemMetadata(1, "Unlimited"),
                        new FieldListItemMetadata(2, "Maximum")
                    }
                },
                new FieldMetadata("PM00200", "Post_Results_To", "Post results to", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata(0, "Payables/discount account"),
                        new FieldListItemMetadata(1, "Purchasing offset account")
                    }
                },
                new FieldMetadata("PM00200", "FREEONBOARD", "Free on board", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata(1, "None"),
                        new FieldListItemMetadata(2, "Origin"),
                        new FieldListItemMetadata(3, "Destination")
                    }
                },
                new FieldMetadata("", "Minimum payment percent", FieldType.Decimal, false) { Script = "PM00200.MINPYPCT / 10000.0", ScriptLanguage = nameof(ScriptLanguage.SQL) },
                new FieldMetadata("Email", "INET1", "Email address", FieldType.Email, false)
            };

            // The list goes out in the order written above. SummaryMethod is a string, and
            // nameof(SummaryMethod.None) is the text "None". TRDDISCT, PPSTAXRT, DISGRPER,
            // DUEGRPER and NOTEINDX get None, while DYCHTCLR, AVGDTPYR and AVDTPLIF get Sum; the
            // other fields keep whatever FieldMetadata sets by default. List fields store integer
            // codes that ListItems turns into labels, some starting at 0 and some at 1: VENDSTTS 2
            // reads Inactive, MINPYTYP 2 reads Amount. Nothing is cached, so each call returns new
            // objects.
            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }

        /// <summary>
        /// Returns one form, built by ModuleHelper.GetEditNoteForm from a title, the vendor entity
        /// key pm-vendor and the key pm-vendor-note. A new list is made on each call.
        /// </summary>
        public static List<FormMetadata> GetForms()
        {
            return new List<FormMetadata>
            {
                ModuleHelper.GetEditNoteForm("Edit vendor note", "pm-vendor", "pm-vendor-note")
            };
        }
    }
}
