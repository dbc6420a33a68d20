/*
 * Describes the checkbook entity for a query builder: the tables to read and how they join, and
 * the fields a user can pick, with labels, types, list values and summary rules. GetTables and
 * GetFields must agree, because each field names its source table. The account alias and
 * description fields only have a source once GL00100 is joined. Some fields are computed by SQL
 * Server subqueries rather than read from a column.
 */
using System;
using System.Collections.Generic;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;


namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Financial;

public static class Checkbook
{
    public static List<TableMetadata> GetTables()
    {
        // CM00100 is the base table. GL00100 is left-joined on ACTINDX, so a checkbook whose cash
        // account index has no matching row is still returned, with the GL00100 columns null.
        var tables = new List<TableMetadata>
        {
            new TableMetadata("CM00100"),
            new TableMetadata("GL00100", "CM00100", JoinMethod.Left, "ACTINDX", "ACTINDX")
        };

        return tables;
    }

    /// <summary>
    /// Builds a new list on every call, and callers receive the fields in the order written below.
    /// Index columns such as ACTINDX, NOTEINDX and CashInTransAcctIdx get Average as their summary
    /// method.
    /// </summary>
    public static FieldMetadataResponse GetFields()
    {
        // A field with an empty table name is computed: its script runs as a correlated subquery
        // against the current CM00100 row, and isnull turns a missing match into an empty string.
        // For ACTINDX 5, for example, the cash account number is the trimmed ACTNUMST of the first
        // GL00105 row with ACTINDX 5, or '' if there is none. The note works the same way through
        // SY03900. The checkbook type list maps 0 to a blank label, 1 to Checking and 2 to
        // Savings.
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("CM00100", "CHEKBKID", "Checkbook ID", FieldType.Text, 1, true),
            new FieldMetadata("CM00100", "DSCRIPTN", "Description", FieldType.Text, true),
            new FieldMetadata("CM00100", "CURNCYID", "Currency ID", FieldType.Text, true),
            new FieldMetadata("CM00100", "CURRBLNC", "Current balance", FieldType.Decimal, true),
            new FieldMetadata("CM00100", "BANKID", "Bank ID", FieldType.Text),
            new FieldMetadata("CM00100", "ACTINDX", "Cash account index", FieldType.Numeric){SummaryMethod = nameof(SummaryMethod.Average)},
            new FieldMetadata("", "Cash account number", FieldType.Text)
            {
                Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = CM00100.ACTINDX),'')",
                ScriptLanguage = nameof(ScriptLanguage.SqlServer)
            },
            new FieldMetadata("CM00100", "BNKACTNM", "Bank account number", FieldType.Text),
            new FieldMetadata("CM00100", "NXTCHNUM", "Next check number", FieldType.Text),
            new FieldMetadata("CM00100", "Next_Deposit_Number", "Next deposit number", FieldType.Text),
            new FieldMetadata("CM00100", "INACTIVE", "Inactive", FieldType.Boolean),
            new FieldMetadata("CM00100", "DYDEPCLR", "Days deposit to clear", FieldType.Numeric),
            new FieldMetadata("CM00100", "MXCHDLR", "Maximum check amount", FieldType.Decimal),
            new FieldMetadata("CM00100", "DUPCHNUM", "Duplicate check numbers", FieldType.Boolean),
            new FieldMetadata("CM00100", "OVCHNUM1", "Override check numbers", FieldType.Boolean),
            new FieldMetadata("CM00100", "LOCATNID", "Company address ID", FieldType.Text),
            new FieldMetadata("CM00100", "NOTEINDX", "Note index", FieldType.Quantity)
            {
                DecimalPlaces = 0,
                SummaryMethod = nameof(SummaryMethod.Average)
            },
            new FieldMetadata("", "Note", FieldType.MultipleLines)
            {
                Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = CM00100.NOTEINDX),'')",
                ScriptLanguage = nameof(ScriptLanguage.SqlServer)
            },
            new FieldMetadata("CM00100", "CMUSRDF1", "User defined 1", FieldType.Text),
            new FieldMetadata("CM00100", "CMUSRDF2", "User defined 2", FieldType.Text),
            new FieldMetadata("CM00100", "Last_Reconciled_Date", "Last reconciled date", FieldType.Date),
            new FieldMetadata("CM00100", "Last_Reconciled_Balance", "Last reconciled balance", FieldType.Decimal),
            new FieldMetadata("CM00100", "CREATDDT", "Created date", FieldType.Date),
            new FieldMetadata("CM00100", "MODIFDT", "Modified date", FieldType.Date),
            new FieldMetadata("CM00100", "Recond", "Reconciled", FieldType.Boolean),
            new FieldMetadata("CM00100", "DYCHTCLR", "Days check to clear", FieldType.Numeric),
            new FieldMetadata("CM00100", "CMPANYID", "Company ID", FieldType.Numeric),
            new FieldMetadata("CM00100", "CHKBKTYP", "Checkbook type", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, ""),
                    new FieldListItemMetadata(1, "Checking"),
                    new FieldListItemMetadata(2, "Savings")
                }
            },
            new FieldMetadata("CM00100", "DDACTNUM", "Direct debit account number", FieldType.Text),
            new FieldMetadata("CM00100", "DDINDNAM", "Direct debit individual name", FieldType.Text),
            new FieldMetadata("CM00100", "DDTRANS", "Direct debit transaction code", FieldType.Text),
            new FieldMetadata("CM00100", "PaymentRateTypeID", "Payment rate type ID", FieldType.Text),
            new FieldMetadata("CM00100", "DepositRateTypeID", "Deposit rate type ID", FieldType.Text),
            new FieldMetadata("CM00100", "CashInTransAcctIdx", "Cash in transit account index", FieldType.Numeric){SummaryMethod = nameof(SummaryMethod.Average)},
            new FieldMetadata("", "Cash in transit account number", FieldType.Text)
            {
                Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = CM00100.CashInTransAcctIdx),'')",
                ScriptLanguage = nameof(ScriptLanguage.SqlServer)
            },
            new FieldMetadata("GL00100", "ACTALIAS", "Cash account alias", FieldType.Text),
            new FieldMetadata("GL00100", "ACTDESCR", "Cash account description", FieldType.Text)
        };

        // Only the Fields property is set on the response.
        return new FieldMetadataResponse { Fields = fields };
    }
}
