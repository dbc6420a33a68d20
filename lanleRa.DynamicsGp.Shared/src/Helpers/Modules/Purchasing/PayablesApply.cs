/*
 * Describes a dataset of non-voided payments and the documents they were applied to, for a query
 * layer to join and read. GetTables returns four table entries whose SQL text comes from the
 * private view builders, and GetFields returns the columns exposed through the same aliases. PmTrx
 * is added first with no parent. PM00200 and PmApply join to it, and PmApplyDoc joins to PmApply,
 * so each entry's parent is already in the list. Both public methods take a version string that
 * controls both the PmApplyDoc column list and whether the purchase order field is offered, so
 * callers should pass the same value to both.
 */
using System.Collections.Generic;
using System.Text;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Purchasing
{
    /// <summary>
    /// GP Payables Apply helper.
    /// </summary>
    public static class PayablesApply
    {

        /// <summary>
        /// Returns the payables apply tables and their join relationships.
        /// </summary>
        /// <param name="version">The GP version.</param>
        /// <returns>List of Table Metadata.</returns>
        public static List<TableMetadata> GetTables(string version)
        {
            // Entries are added parent first: PmTrx, then the tables that name it, then
            // PmApplyDoc, which names PmApply. The left join to PM00200 keeps a payment even when
            // no vendor row matches its VENDORID.
            List<TableMetadata> tables = new List<TableMetadata>();

            // TABLE: PmTrx (Parent)
            tables.Add(new TableMetadata(GetTransactionView(), "PmTrx"));

            // TABLE: PM00200
            tables.Add(new TableMetadata("PM00200", "PmTrx", JoinMethod.Left, "VENDORID", "VENDORID"));

            // TABLE: PmApply
            tables.Add(new TableMetadata(GetApplyView(), "PmApply", "PmTrx", JoinMethod.Inner, "VCHRNMBR", "VCHRNMBR", "VENDORID", "VENDORID", "DOCTYPE", "DOCTYPE"));

            // TABLE: PmApplyDoc
            tables.Add(new TableMetadata(GetApplyDocView(version), "PmApplyDoc", "PmApply", JoinMethod.Inner, "DOCTYPE", "APTODCTY", "VCHRNMBR", "APTVCHNM"));

            // The inner joins drop any payment with no PmApply row matching on VCHRNMBR, VENDORID
            // and DOCTYPE. They also drop any apply row whose target isn't in the PmApplyDoc view,
            // matched as DOCTYPE to APTODCTY and VCHRNMBR to APTVCHNM.
            return tables;
        }

        /// <summary>
        /// Returns the view that joins both the open and history PmTrx tables.
        /// </summary>
        /// <returns>The view that joins both the open and history PmTrx tables.</returns>
        private static string GetTransactionView()
        {
            // Reads only rows with DOCTYPE 6 that are not voided, from both PM30200 and PM20000.
            // The distribution field list in PayablesDistribution labels type 6 as Payment.
            StringBuilder sb = new StringBuilder();

            // HIST
            sb.Append("select VENDORID, DOCTYPE, DOCDATE, VCHRNMBR, DOCNUMBR, DOCAMNT, VOIDED, TRXSORCE, CHEKBKID, PSTGDATE, PYENTTYP, CARDNAME, TRXDSCRN ");
            // Each fragment ends with a space so that the next appended piece doesn't run into it
            // and form one token.
            sb.Append("from PM30200 where DOCTYPE = 6 and VOIDED = 0 ");

            // Plain union removes rows that are identical in every selected column, so a voucher
            // found in both tables with the same values comes back once. Both select lists must
            // keep the same columns in the same order.
            sb.Append("union ");

            // OPEN
            sb.Append("select VENDORID, DOCTYPE, DOCDATE, VCHRNMBR, DOCNUMBR, DOCAMNT, VOIDED, TRXSORCE, CHEKBKID, PSTGDATE, PYENTTYP, CARDNAME, TRXDSCRN ");
            sb.Append("from PM20000 where DOCTYPE = 6 and VOIDED = 0");

            return sb.ToString();
        }

        /// <summary>
        /// Returns the view that joins both the open and history PmApply tables.
        /// </summary>
        /// <returns>The view that joins both the open and history PmApply tables.</returns>
        private static string GetApplyView()
        {
            // Reads applications from PM10200 and PM30300 with the same ten columns. PmApply joins
            // to PmTrx on VCHRNMBR, VENDORID and DOCTYPE, so those columns must stay in both
            // select lists.
            StringBuilder sb = new StringBuilder();

            // OPEN
            sb.Append("select VENDORID, VCHRNMBR, DOCTYPE, APTVCHNM, APTODCTY,APTODCNM, APTODCDT, ApplyToGLPostDate, APPLDAMT, DISTKNAM from PM10200 ");

            // Here too, union collapses a row that appears identically in both tables into one.
            sb.Append("union ");

            // HIST
            sb.Append("select VENDORID, VCHRNMBR, DOCTYPE, APTVCHNM, APTODCTY,APTODCNM, APTODCDT, ApplyToGLPostDate, APPLDAMT, DISTKNAM from PM30300");

            return sb.ToString();
        }

        /// <summary>
        /// Returns the view that joins both the open and history PmApplyDoc tables.
        /// </summary>
        /// <param name="version">The version of GP.</param>
        /// <returns>The view that joins both the open and history PmApplyDoc tables.</returns>
        private static string GetApplyDocView(string version)
        {
            // This version check decides whether PONUMBER is selected. GetFields repeats the same
            // check before adding a script that reads PmApplyDoc.PONUMBER, so the threshold has to
            // match in both places or the script names a column the view doesn't select.
            if (VersionHelper.GreaterThan(version, "11.0.2351"))
            {
                StringBuilder sb = new StringBuilder();

                // HIST
                sb.Append("select DOCTYPE, VCHRNMBR, DUEDATE, TRXDSCRN, PONUMBER, PORDNMBR from PM30200 ");
                // DOCTYPE below 6 keeps the target documents and leaves out payments themselves.
                // Voided documents are excluded too, so an apply row pointing at one is dropped by
                // the inner join.
                sb.Append("where DOCTYPE < 6 and VOIDED = 0 ");

                sb.Append("union ");

                // OPEN
                sb.Append("select DOCTYPE, VCHRNMBR, DUEDATE, TRXDSCRN, PONUMBER, PORDNMBR from PM20000 ");
                sb.Append("where DOCTYPE < 6 and VOIDED = 0");

                return sb.ToString();
            }
            else
            {
                // Same tables, filters and union as the branch above, just without PONUMBER.
                StringBuilder sb = new StringBuilder();

                // HIST
                sb.Append("select DOCTYPE, VCHRNMBR, DUEDATE, TRXDSCRN, PORDNMBR from PM30200 ");
                sb.Append("where DOCTYPE < 6 and VOIDED = 0 ");

                sb.Append("union ");

                // OPEN
                sb.Append("select DOCTYPE, VCHRNMBR, DUEDATE, TRXDSCRN, PORDNMBR from PM20000 ");
                sb.Append("where DOCTYPE < 6 and VOIDED = 0");

                return sb.ToString();
            }
        }

        /// <summary>
        /// Returns the Payables Apply Fields that will be returned by this microservice.
        /// </summary>
        /// <returns>Payables Transaction Field Metadata.</returns>
        public static FieldMetadataResponse GetFields(string version)
        {
            // Each entry names the GetTables alias whose column it reads. TRXDSCRN appears twice,
            // once through PmTrx and once through PmApplyDoc. PM00200 fields are null for payments
            // that the left join kept without a vendor row.
            List<FieldMetadata> fields = new List<FieldMetadata>
            {
                // PM Trx
                new FieldMetadata("PmTrx", "VENDORID", "Vendor ID", FieldType.String, true),
                new FieldMetadata("PM00200", "VENDNAME", "Vendor name", FieldType.String, true),
                new FieldMetadata("PM00200", "VNDCHKNM", "Vendor check name", FieldType.String, false),
                new FieldMetadata("PmTrx", "PYENTTYP", "Payment type", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata(0, "Check"),
                        new FieldListItemMetadata(1, "Cash"),
                        new FieldListItemMetadata(2, "Credit card"),
                        new FieldListItemMetadata(3, "EFT"),
                    }
                },
                new FieldMetadata("PmTrx", "DOCDATE", "Payment date", FieldType.Date, true),
                new FieldMetadata("PmTrx", "PSTGDATE", "Posting date", FieldType.Date, false),
                new FieldMetadata("PmTrx", "VCHRNMBR", "Voucher number", FieldType.String, true),
                new FieldMetadata("PmTrx", "DOCNUMBR", "Document number", FieldType.String, false),
                new FieldMetadata("PmTrx", "DOCAMNT", "Payment amount", FieldType.Currency, true),
                new FieldMetadata("PmTrx", "TRXDSCRN", "Payment description", FieldType.String, false),
                new FieldMetadata("PmTrx", "CHEKBKID", "Checkbook ID", FieldType.String, false),
                new FieldMetadata("PmTrx", "CARDNAME", "Credit card name", FieldType.String, false),

                // PM Apply
                new FieldMetadata("PmApply", "APTVCHNM", "Apply to voucher number", FieldType.String, true),
                new FieldMetadata("PmApply", "APTODCTY", "Apply to document type", FieldType.List, true)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata(1, "Invoice"),
                        new FieldListItemMetadata(2, "Finance charge"),
                        new FieldListItemMetadata(3, "Misc charge"),
                    }
                },
                new FieldMetadata("PmApply", "APTODCNM", "Apply to document number", FieldType.String, true),
                new FieldMetadata("PmApply", "APTODCDT", "Apply to document date", FieldType.Date, false),
                new FieldMetadata("PmApply", "ApplyToGLPostDate", "Apply to document posting date", FieldType.Date, false),
                new FieldMetadata("PmApply", "APPLDAMT", "Applied amount", FieldType.Currency, true),
                new FieldMetadata("PmApply", "DISTKNAM", "Discount taken amount", FieldType.Currency, false),

                // PM Apply Doc
                new FieldMetadata("PmApplyDoc", "DUEDATE", "Apply to document due date", FieldType.Date, false),
                new FieldMetadata("PmApplyDoc", "TRXDSCRN", "Apply to document description", FieldType.String, false),
            };

            // Must match the check in GetApplyDocView, because only that branch selects PONUMBER.
            if (VersionHelper.GreaterThan(version, "11.0.2351"))
            {
                // The script prefers PONUMBER and falls back to PORDNMBR when PONUMBER is null or
                // blank, trimming trailing spaces either way. For example, PONUMBER '' with
                // PORDNMBR 'PO100  ' gives 'PO100', and both null gives ''.
                fields.Add(new FieldMetadata("", "Apply to purchase order number", FieldType.String, false)
                {
                    Script = "case when coalesce(PmApplyDoc.PONUMBER,'') = '' then rtrim(coalesce(PmApplyDoc.PORDNMBR,'')) else rtrim(PmApplyDoc.PONUMBER) end",
                    ScriptLanguage = ScriptLanguage.SQL.ToString()
                });
            }


            // The list is returned in the order built above, with the version-dependent field
            // last.
            FieldMetadataResponse response = new FieldMetadataResponse()
            {
                Fields = fields
            };

            return response;
        }
    }
}
