/*
 * Describes purchase order headers to the connector. It builds a SQL view that stacks POP10100 and
 * POP30100 header rows under one alias, and lists the fields read from it with their types, list
 * labels and computed scripts. It also links each header one-to-many to purchase order lines on
 * PONUMBER, offers one edit-note form, and builds split restrictions from the DOCDATE range of
 * both tables. GetTables gets the view text from GetPopHeaderView, which calls GetPopHeaderSelect
 * once per table. Every field, every script and the split restrictions refer to the alias
 * svPopHeader that GetTables assigns. All members are static and keep no state, so calls can come
 * in any order.
 */
using System.Data.Common;
using System.Text;
using lanleRa.ConnectorLib.Filters;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Purchasing
{
    /// <summary>
    /// GP Purchase Order helper: the work headers in POP10100 and the history headers in POP30100,
    /// read as one view under the alias svPopHeader that the purchase order lines also use.
    /// </summary>
    public static class PurchaseOrder
    {
        /// <summary>
        /// No SmartList field numbers are held for purchase orders, so every number is unknown and
        /// gives null, as unknown numbers do in the other modules.
        /// </summary>
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            // Every field number takes this branch, zero and negative numbers included, so a
            // caller that looks a field up here must handle a null tuple rather than read Item1 or
            // Item2 from it.
            return null;
        }

        /// <summary>
        /// Returns the purchase order header view. The router passes no version, so the view reads
        /// only the columns every version has.
        /// </summary>
        /// <returns>List of Table Metadata.</returns>
        public static List<TableMetadata> GetTables()
        {
            // The list holds one table entry. Its alias, svPopHeader, is the name every field in
            // GetFields and every Script there refers to, for example svPopHeader.PONOTIDS_1 and
            // svPopHeader.DSCPCTAM, and the split restrictions pass the same alias. Changing the
            // alias here without changing those strings leaves the fields pointing at a name the
            // query no longer defines. A new list and a new view string are built on each call.
            return new List<TableMetadata>
            {
                new TableMetadata(GetPopHeaderView(), "svPopHeader")
            };
        }

        /// <summary>
        /// Union all keeps every row from both halves and removes no duplicates, so a PONUMBER
        /// present in POP10100 and POP30100 at once comes back as two rows. Each half is wrapped as
        /// a derived table with its own alias, because a subquery in a from clause needs one. The
        /// work half comes first in the text, but union all on its own does not promise any row
        /// order.
        /// </summary>
        private static string GetPopHeaderView()
        {
            // Union all matches columns by position: both selects read the same column list, and
            // the work table, which has no TRXSORCE, supplies an empty one in the same place.
            return $"select * from ({GetPopHeaderSelect("POP10100", "'' as TRXSORCE")}) svPopHeaderWork union all select * from ({GetPopHeaderSelect("POP30100", "TRXSORCE")}) svPopHeaderHist";
        }

        /// <summary>
        /// Builds one plain select over the named table with a fixed column list, then appends the
        /// caller's TRXSORCE expression and the from clause. The table name and the expression are
        /// joined into the text as given, with no quoting, and the only calls shown pass fixed
        /// literals. No where clause is added, so every row of the table is read, and any filtering
        /// or splitting has to come from the query that wraps the view.
        /// </summary>
        private static string GetPopHeaderSelect(string table, string trxSource)
        {
            var sb = new StringBuilder();

            // Each chunk ends in a comma and a space, so the chunks join into one comma-separated
            // list with no extra separators. A chunk edited to drop its trailing comma would run
            // two column names together and break the select. Both halves of the union are built
            // from this same text, so a column added here is added to both and their positions
            // stay aligned.
            sb.Append("select PONUMBER, POSTATUS, STATGRP, POTYPE, USER2ENT, CONFIRM1, DOCDATE, LSTEDTDT, LSTPRTDT, PRMDATE, ");
            sb.Append("PRMSHPDTE, REQDATE, REQTNDT, SHIPMTHD, TXRGNNUM, REMSUBTO, SUBTOTAL, TRDISAMT, FRTAMNT, MSCCHAMT, ");
            sb.Append("TAXAMNT, VENDORID, VENDNAME, MINORDER, VADCDPAD, CMPANYID, PRBTADCD, PRSTADCD, CMPNYNAM, CONTACT, ");
            sb.Append("ADDRESS1, ADDRESS2, ADDRESS3, CITY, STATE, ZIPCODE, CCode, COUNTRY, PHONE1, PHONE2, PHONE3, FAX, ");
            // DSCPCTAM and TRDPCTPR in this chunk have no plain field in GetFields. They are
            // selected so the two percent scripts there, which divide svPopHeader.DSCPCTAM and
            // svPopHeader.TRDPCTPR by 10000.0, can read them. Dropping either column would leave
            // its script naming a column the view does not have.
            sb.Append("PYMTRMID, DSCDLRAM, DSCPCTAM, DISAMTAV, DISCDATE, DUEDATE, TRDPCTPR, CUSTNMBR, TIMESPRT, CREATDDT, ");
            // PONOTIDS_1 to PONOTIDS_6 back both the note index fields and the note Scripts in
            // GetFields, which look up SY03900 through svPopHeader.PONOTIDS_1 and onward. They
            // have to stay in this list for those scripts to resolve.
            sb.Append("MODIFDT, PONOTIDS_1, PONOTIDS_2, PONOTIDS_3, PONOTIDS_4, PONOTIDS_5, PONOTIDS_6, PONOTIDS_7, ");
            sb.Append("PONOTIDS_8, PONOTIDS_9, PONOTIDS_10, PONOTIDS_11, PONOTIDS_12, PONOTIDS_13, PONOTIDS_14, ");
            // CURNCYID, CURRNIDX, XCHGRATE, EXCHDATE and TIME1 are the currency columns GetFields
            // exposes. RATECALC and MCTRXSTT on the next line are read there as coded lists, so
            // their stored integers are shown through the labels listed in those fields.
            sb.Append("PONOTIDS_15, COMMNTID, CANCSUB, CURNCYID, CURRNIDX, RATETPID, EXGTBLID, XCHGRATE, EXCHDATE, TIME1, ");
            sb.Append("RATECALC, DENXRATE, MCTRXSTT, OREMSUBT, ORSUBTOT, Originating_Canceled_Sub, ORTDISAM, ORFRTAMT, ");
            sb.Append("OMISCAMT, ORTAXAMT, ORDDLRAT, ODISAMTAV, BUYERID, ALLOWSOCMTS, DISGRPER, DUEGRPER, Revision_Number, ");
            sb.Append("TAXSCHID, TXSCHSRC, BSIVCTTL, Purchase_Freight_Taxable, Purchase_Misc_Taxable, FRTSCHID, MSCSCHID, ");
            sb.Append("FRTTXAMT, ORFRTTAX, MSCTXAMT, ORMSCTAX, BCKTXAMT, OBTAXAMT, BackoutFreightTaxAmt, ");
            sb.Append("OrigBackoutFreightTaxAmt, BackoutMiscTaxAmt, OrigBackoutMiscTaxAmt, Flags, POPCONTNUM, CONTENDDTE, ");
            sb.Append("CNTRLBLKTBY, PURCHCMPNYNAM, PURCHCONTACT, PURCHADDRESS1, PURCHADDRESS2, PURCHADDRESS3, PURCHCITY, ");
            sb.Append("PURCHSTATE, PURCHZIPCODE, PURCHCCode, PURCHCOUNTRY, PURCHPHONE1, PURCHPHONE2, PURCHPHONE3, ");
            sb.Append("PURCHFAX, BLNKTLINEEXTQTYSUM, ");
            // This must stay the last Append. The chunk before it ends in a comma, so the TRXSORCE
            // expression becomes the final column and the from clause follows it directly. For
            // POP10100 the expression is a literal, so every work-table row reports the same empty
            // TRXSORCE, while POP30100 rows report their stored value.
            sb.Append(trxSource + " from " + table);

            return sb.ToString();
        }

        /// <summary>
        /// Gets a list of split query restrictions on DOCDATE over both header tables. The
        /// purchase order lines split on the same alias and field.
        /// </summary>
        /// <param name="db">The connection to the database to determine the min and max dates for our queries.</param>
        /// <returns>Query restrictions to use for splitting queries, or null.</returns>
        public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
        {
            // The two range lookups are awaited one after the other on the same connection, work
            // table first. Each passes its table and the DOCDATE column to
            // QueryHelper.GetStartEndDates. Its result is read below only through Item1, which
            // feeds the minimum, and Item2, which feeds the maximum.
            var workStartEnd = await QueryHelper.GetStartEndDates(db, "POP10100", "DOCDATE");
            var histStartEnd = await QueryHelper.GetStartEndDates(db, "POP30100", "DOCDATE");

            // The null-conditional reads let either lookup return null without an exception. A
            // null tuple reaches DateRangeHelper as a null date for that table, and the same
            // happens for the ends on the next line.
            DateTime? minDate = DateRangeHelper.GetMinDate(workStartEnd?.Item1, histStartEnd?.Item1);
            DateTime? maxDate = DateRangeHelper.GetMaxDate(workStartEnd?.Item2, histStartEnd?.Item2);

            // Null means neither table gave a date range, so the query is not split.
            if (!minDate.HasValue || !maxDate.HasValue)
            {
                return null;
            }

            // Splits run on DOCDATE against the svPopHeader alias, the alias GetTables gives the
            // view. DOCDATE is in the column list of both halves, so a restriction built here
            // applies to rows from either table once they are stacked. The range passed is the one
            // combined from both lookups above.
            return SplitRestrictionHelper.GetMonthRestrictions(minDate.Value, maxDate.Value, "DOCDATE", "svPopHeader");
        }

        /// <summary>
        /// Each purchase order is the parent of its lines, joined on PONUMBER.
        /// </summary>
        public static RelationshipMetadataResponse GetRelationships()
        {
            // The relationship joins PONUMBER on this header to PONUMBER on the target named
            // pm-purchase-order-line. The line field catalogue exposes PONUMBER on svPOPLine, so a
            // line belongs to the header whose number it carries, and OneToMany allows several
            // lines per header.
            return new RelationshipMetadataResponse
            {
                Relationships = new List<RelationshipMetadata>
                {
                    new RelationshipMetadata("Lines", "pm-purchase-order-line", RelationshipType.OneToMany, true, "PONUMBER", "PONUMBER")
                }
            };
        }

        /// <summary>
        /// Returns the purchase order fields. PONUMBER is the key field; fields with an empty table
        /// name are computed by their script, and the percentages are stored in hundredths of a
        /// percent.
        /// </summary>
        /// <returns>Purchase Order Field Metadata.</returns>
        public static FieldMetadataResponse GetFields()
        {
            // PONUMBER is the only entry given the extra integer argument 1. The trailing true is
            // passed on PONUMBER, POTYPE, VENDORID, DOCDATE, SUBTOTAL, VENDNAME and POSTATUS, and
            // every other entry passes false. Integer codes such as CMPANYID, CURRNIDX, the grace
            // periods, Revision_Number and the note indexes set SummaryMethod None here. Both
            // exchange rates keep five decimal places.
            List<FieldMetadata> fields = new List<FieldMetadata>
            {
                new FieldMetadata("svPopHeader", "PONUMBER", "PO number", FieldType.String, 1, true),
                new FieldMetadata("svPopHeader", "POTYPE", "PO type", FieldType.List, true)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata(1, "Standard"),
                        new FieldListItemMetadata(2, "Drop-ship"),
                        new FieldListItemMetadata(3, "Blanket"),
                        new FieldListItemMetadata(4, "Blanket drop-ship")
                    }
                },
                new FieldMetadata("svPopHeader", "VENDORID", "Vendor ID", FieldType.String, true),
                new FieldMetadata("svPopHeader", "USER2ENT", "User to enter", FieldType.String, false),
                new FieldMetadata("svPopHeader", "CONFIRM1", "Confirm with", FieldType.String, false),
                new FieldMetadata("svPopHeader", "DOCDATE", "Document date", FieldType.DateTime, true),
                new FieldMetadata("svPopHeader", "LSTEDTDT", "Last edit date", FieldType.DateTime, false),
                new FieldMetadata("svPopHeader", "LSTPRTDT", "Last printed date", FieldType.DateTime, false),
                new FieldMetadata("svPopHeader", "PRMDATE", "Promised date", FieldType.DateTime, false),
                new FieldMetadata("svPopHeader", "PRMSHPDTE", "Promised ship date", FieldType.DateTime, false),
                new FieldMetadata("svPopHeader", "REQDATE", "Required date", FieldType.DateTime, false),
                new FieldMetadata("svPopHeader", "REQTNDT", "Requisition date", FieldType.DateTime, false),
                new FieldMetadata("svPopHeader", "SHIPMTHD", "Shipping method", FieldType.String, false),
                new FieldMetadata("svPopHeader", "TXRGNNUM", "Tax registration number", FieldType.String, false),
                new FieldMetadata("svPopHeader", "REMSUBTO", "Remaining subtotal", FieldType.Currency, false),
                new FieldMetadata("svPopHeader", "SUBTOTAL", "Subtotal", FieldType.Currency, true),
                new FieldMetadata("svPopHeader", "CANCSUB", "Canceled subtotal", FieldType.Currency, false),
                new FieldMetadata("svPopHeader", "TRDISAMT", "Trade discount amount", FieldType.Currency, false),
                new FieldMetadata("svPopHeader", "FRTAMNT", "Freight amount", FieldType.Currency, false),
                new FieldMetadata("svPopHeader", "MSCCHAMT", "Misc charges amount", FieldType.Currency, false),
                new FieldMetadata("svPopHeader", "TAXAMNT", "Tax amount", FieldType.Currency, false),
                new FieldMetadata("svPopHeader", "VENDNAME", "Vendor name", FieldType.String, true),
                new FieldMetadata("svPopHeader", "MINORDER", "Minimum order", FieldType.Currency, false),
                new FieldMetadata("svPopHeader", "VADCDPAD", "Vendor address code - purchase address", FieldType.String, false),
                new FieldMetadata("svPopHeader", "CMPANYID", "Company ID", FieldType.Integer, false) { SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("svPopHeader", "PRBTADCD", "Primary bill to address code", FieldType.String, false),
                new FieldMetadata("svPopHeader", "PRSTADCD", "Primary ship to address code", FieldType.String, false),
                new FieldMetadata("svPopHeader", "CMPNYNAM", "Company name", FieldType.String, false),
                new FieldMetadata("svPopHeader", "CONTACT", "Contact", FieldType.String, false),
                new FieldMetadata("svPopHeader", "ADDRESS1", "Address 1", FieldType.String, false),
                new FieldMetadata("svPopHeader", "ADDRESS2", "Address 2", FieldType.String, false),
                new FieldMetadata("svPopHeader", "ADDRESS3", "Address 3", FieldType.String, false),
                new FieldMetadata("svPopHeader", "CITY", "City", FieldType.String, false),
                new FieldMetadata("svPopHeader", "STATE", "State", FieldType.String, false),
                new FieldMetadata("svPopHeader", "ZIPCODE", "Zip code", FieldType.String, false),
                new FieldMetadata("svPopHeader", "COUNTRY", "Country", FieldType.String, false),
                new FieldMetadata("svPopHeader", "PHONE1", "Phone 1", FieldType.Text, false),
                new FieldMetadata("svPopHeader", "PHONE2", "Phone 2", FieldType.Text, false),
                new FieldMetadata("svPopHeader", "FAX", "Fax", FieldType.String, false),
                new FieldMetadata("svPopHeader", "PYMTRMID", "Payment terms ID", FieldType.String, false),
                new FieldMetadata("svPopHeader", "DSCDLRAM", "Discount dollar amount", FieldType.Currency, false),
                new FieldMetadata("svPopHeader", "DISAMTAV", "Discount amount available", FieldType.Currency, false),
                new FieldMetadata("svPopHeader", "DISCDATE", "Discount date", FieldType.DateTime, false),
                new FieldMetadata("svPopHeader", "DUEDATE", "Due date", FieldType.DateTime, false),
                new FieldMetadata("svPopHeader", "CUSTNMBR", "Customer ID", FieldType.String, false),
                new FieldMetadata("svPopHeader", "TIMESPRT", "Times printed", FieldType.Integer, false),
                new FieldMetadata("svPopHeader", "CREATDDT", "Created date", FieldType.DateTime, false),
                new FieldMetadata("svPopHeader", "MODIFDT", "Modified date", FieldType.DateTime, false),
                new FieldMetadata("svPopHeader", "COMMNTID", "Comment ID", FieldType.String, false),
                new FieldMetadata("svPopHeader", "CURNCYID", "Currency ID", FieldType.String, false),
                new FieldMetadata("svPopHeader", "CURRNIDX", "Currency Index", FieldType.Integer, false) { SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("svPopHeader", "RATETPID", "Rate type ID", FieldType.String, false),
                new FieldMetadata("svPopHeader", "EXGTBLID", "Exchange table ID", FieldType.String, false),
                new FieldMetadata("svPopHeader", "XCHGRATE", "Exchange rate", FieldType.Currency, false) { DecimalPlaces = 5, SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("svPopHeader", "EXCHDATE", "Exchange date", FieldType.DateTime, false),
                new FieldMetadata("svPopHeader", "TIME1", "Exchange time", FieldType.Time, false),
                new FieldMetadata("svPopHeader", "DENXRATE", "Denomination exchange rate", FieldType.Number, false) { DecimalPlaces = 5, SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("svPopHeader", "OREMSUBT", "Originating remaining subtotal", FieldType.Currency, false),
                new FieldMetadata("svPopHeader", "ORSUBTOT", "Originating subtotal", FieldType.Currency, false),
                new FieldMetadata("svPopHeader", "Originating_Canceled_Sub", "Originating canceled subtotal", FieldType.Currency, false),
                new FieldMetadata("svPopHeader", "ORTDISAM", "Originating Trade discount amount", FieldType.Currency, false),
                new FieldMetadata("svPopHeader", "ORFRTAMT", "Originating freight amount", FieldType.Currency, false),
                new FieldMetadata("svPopHeader", "OMISCAMT", "Originating misc charges amount", FieldType.Currency, false),
                new FieldMetadata("svPopHeader", "ORTAXAMT", "Originating tax amount", FieldType.Currency, false),
                new FieldMetadata("svPopHeader", "ORDDLRAT", "Originating discount aollar amount", FieldType.Currency, false),
                new FieldMetadata("svPopHeader", "ODISAMTAV", "Originating discount amount available", FieldType.Currency, false),
                new FieldMetadata("svPopHeader", "BUYERID", "Buyer ID", FieldType.String, false),
                new FieldMetadata("svPopHeader", "ALLOWSOCMTS", "Allow SO commitments", FieldType.Boolean, false),
                new FieldMetadata("svPopHeader", "PONOTIDS_1", "Note ID - PO", FieldType.Number, false) { DecimalPlaces = 0, SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("", "Note - PO", FieldType.Note, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = svPopHeader.PONOTIDS_1),'')", ScriptLanguage = nameof(ScriptLanguage.SQL) },
                new FieldMetadata("svPopHeader", "PONOTIDS_2", "Note ID - site", FieldType.Number, false) { DecimalPlaces = 0, SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("", "Note - site", FieldType.Note, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = svPopHeader.PONOTIDS_2),'')", ScriptLanguage = nameof(ScriptLanguage.SQL) },
                new FieldMetadata("svPopHeader", "PONOTIDS_3", "Note ID - vendor", FieldType.Number, false) { DecimalPlaces = 0, SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("", "Note - vendor", FieldType.Note, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = svPopHeader.PONOTIDS_3),'')", ScriptLanguage = nameof(ScriptLanguage.SQL) },
                new FieldMetadata("svPopHeader", "PONOTIDS_4", "Note ID - comment", FieldType.Number, false) { DecimalPlaces = 0, SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("", "Note - comment", FieldType.Note, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = svPopHeader.PONOTIDS_4),'')", ScriptLanguage = nameof(ScriptLanguage.SQL) },
                new FieldMetadata("svPopHeader", "PONOTIDS_5", "Note ID - payment terms", FieldType.Number, false) { DecimalPlaces = 0, SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("", "Note - payment terms", FieldType.Note, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = svPopHeader.PONOTIDS_5),'')", ScriptLanguage = nameof(ScriptLanguage.SQL) },
                new FieldMetadata("svPopHeader", "PONOTIDS_6", "Note ID - shipping method", FieldType.Number, false) { DecimalPlaces = 0, SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("", "Note - shipping method", FieldType.Note, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = svPopHeader.PONOTIDS_6),'')", ScriptLanguage = nameof(ScriptLanguage.SQL) },
                new FieldMetadata("svPopHeader", "DISGRPER", "Discount grace period", FieldType.Integer, false) { SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("svPopHeader", "DUEGRPER", "Due Date grace period", FieldType.Integer, false) { SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("svPopHeader", "PHONE3", "Phone 3", FieldType.Text, false),
                new FieldMetadata("svPopHeader", "Revision_Number", "Revision number", FieldType.Integer, false) { SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("svPopHeader", "TRXSORCE", "TRX source", FieldType.String, false),
                new FieldMetadata("svPopHeader", "POSTATUS", "PO status", FieldType.List, true)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata(1, "New"),
                        new FieldListItemMetadata(2, "Released"),
                        new FieldListItemMetadata(3, "Change order"),
                        new FieldListItemMetadata(4, "Received"),
                        new FieldListItemMetadata(5, "Closed"),
                        new FieldListItemMetadata(6, "Canceled")
                    }
                },
                new FieldMetadata("svPopHeader", "RATECALC", "Rate calculation method", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata(0, "(None)"),
                        new FieldListItemMetadata(1, "Multiply"),
                        new FieldListItemMetadata(2, "Divide")
                    }
                },
                new FieldMetadata("svPopHeader", "MCTRXSTT", "Multicurrency transaction state", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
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
                    }
                },
                new FieldMetadata("svPopHeader", "STATGRP", "Status group", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata(1, "Active"),
                        new FieldListItemMetadata(2, "Closed")
                    }
                },
                new FieldMetadata("", "Discount percent amount", FieldType.Decimal, false) { Script = "svPopHeader.DSCPCTAM / 10000.0", ScriptLanguage = nameof(ScriptLanguage.SQL) },
                new FieldMetadata("", "Trade discount percent (precise)", FieldType.Decimal, false) { Script = "svPopHeader.TRDPCTPR / 10000.0", ScriptLanguage = nameof(ScriptLanguage.SQL) }
            };

            // The response carries the list built above as its Fields. The list is created inside
            // this call, so no other caller holds a reference to it.
            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }

        /// <summary>
        /// Returns one form, built by ModuleHelper.GetEditNoteForm from a title and two
        /// identifiers. The first, pm-purchase-order, is the prefix the relationship target
        /// pm-purchase-order-line also uses; the second is pm-purchase-order-note. The list is
        /// rebuilt on each call.
        /// </summary>
        public static List<FormMetadata> GetForms()
        {
            return new List<FormMetadata>
            {
                ModuleHelper.GetEditNoteForm("Edit purchase order note", "pm-purchase-order", "pm-purchase-order-note")
            };
        }
    }
}
