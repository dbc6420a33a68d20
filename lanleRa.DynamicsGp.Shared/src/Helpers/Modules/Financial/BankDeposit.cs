/*
 * Describes the bank deposit entity to the connector from the single table CM10100. GetFields
 * returns a fixed list in which checkbook ID and deposit number carry key positions 1 and 2, and
 * its script fields read CM10100 columns by table name. GetForms offers the note-editing form.
 * GetSplitQueryRestrictions reads the earliest and latest DEPDATE through the connection and turns
 * that range into month slices for splitting a query.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Filters;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Financial;

/// <summary>
/// Metadata for the bank deposit entity: one row per CM10100 deposit, keyed by checkbook and
/// deposit number like the deposit actions and their note script.
/// </summary>
public static class BankDeposit
{
    /// <summary>
    /// No joins are declared, so every field, including the script fields, resolves against CM10100
    /// alone. A script that needs another table reaches it through a subquery, as the Note field
    /// does with SY03900.
    /// </summary>
    public static List<TableMetadata> GetTables()
    {
        var tables = new List<TableMetadata>
        {
            new TableMetadata("CM10100")
        };

        return tables;
    }

    /// <summary>
    /// The lowercase "depositnumber" is the column's own spelling. Fields without a table name are
    /// computed columns whose script reads CM10100 under that name.
    /// </summary>
    public static FieldMetadataResponse GetFields()
    {
        // The Decimal places currency script subtracts one from DECPLCUR, so a stored 3 is shown
        // as 2. Both exchange rate fields get seven decimal places. The numeric status fields stay
        // raw numbers with no list labels and are averaged when summarised. The Note script
        // returns an empty string when no SY03900 row matches the deposit's NOTEINDX.
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("CM10100", "CHEKBKID", "Checkbook ID", FieldType.Text, 1, true),
            new FieldMetadata("CM10100", "depositnumber", "Deposit number", FieldType.Text, 2, true),
            new FieldMetadata("CM10100", "DEPDATE", "Deposit date", FieldType.Date, true),
            new FieldMetadata("CM10100", "DEPTYPE", "Deposit type", FieldType.List, true)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Deposit with receipts"),
                    new FieldListItemMetadata(2, "Deposit without receipts"),
                    new FieldListItemMetadata(3, "Clearing deposit")
                }
            },
            new FieldMetadata("CM10100", "DSCRIPTN", "Description", FieldType.Text, true),
            new FieldMetadata("CM10100", "DepAmt", "Deposit amount", FieldType.Decimal, true),
            new FieldMetadata("CM10100", "GLPOSTDT", "GL posting date", FieldType.Date),
            new FieldMetadata("CM10100", "DEPWTHRCT", "Deposit with receipts", FieldType.Boolean),
            new FieldMetadata("CM10100", "CURNCYID", "Currency ID", FieldType.Text),
            new FieldMetadata("CM10100", "CURRNIDX", "Currency index", FieldType.Numeric) { SummaryMethod = nameof(SummaryMethod.Average) },
            new FieldMetadata("", "Decimal places currency", FieldType.Numeric)
            {
                Script = "CM10100.DECPLCUR - 1",
                ScriptLanguage = nameof(ScriptLanguage.SqlServer),
                SummaryMethod = nameof(SummaryMethod.Average)
            },
            new FieldMetadata("CM10100", "RATETPID", "Rate type ID", FieldType.Text),
            new FieldMetadata("CM10100", "EXGTBLID", "Exchange table ID", FieldType.Text),
            new FieldMetadata("CM10100", "XCHGRATE", "Exchange rate", FieldType.Decimal)
            {
                DecimalPlaces = 7,
                SummaryMethod = nameof(SummaryMethod.Average)
            },
            new FieldMetadata("CM10100", "EXCHDATE", "Exchange date", FieldType.Date),
            new FieldMetadata("CM10100", "TIME1", "Exchange time", FieldType.Time),
            new FieldMetadata("CM10100", "RTCLCMTD", "Rate calculation method", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, "Multiply"),
                    new FieldListItemMetadata(1, "Divide")
                }
            },
            new FieldMetadata("CM10100", "EXPNDATE", "Expiration date", FieldType.Date),
            new FieldMetadata("CM10100", "DENXRATE", "Denomination exchange rate", FieldType.Decimal)
            {
                DecimalPlaces = 7,
                SummaryMethod = nameof(SummaryMethod.Average)
            },
            new FieldMetadata("CM10100", "MCTRXSTT", "Multicurrency transaction state", FieldType.Numeric) { SummaryMethod = nameof(SummaryMethod.Average) },
            new FieldMetadata("CM10100", "RCRDSTTS", "Record status", FieldType.Numeric) { SummaryMethod = nameof(SummaryMethod.Average) },
            new FieldMetadata("CM10100", "USERDEF1", "User defined 1", FieldType.Text),
            new FieldMetadata("CM10100", "USERDEF2", "User defined 2", FieldType.Text),
            new FieldMetadata("CM10100", "MDFUSRID", "Modified user ID", FieldType.Text),
            new FieldMetadata("CM10100", "MODIFDT", "Modified date", FieldType.Date),
            new FieldMetadata("CM10100", "NOTEINDX", "Note index", FieldType.Quantity)
            {
                DecimalPlaces = 0,
                SummaryMethod = nameof(SummaryMethod.Average)
            },
            new FieldMetadata("", "Note", FieldType.MultipleLines)
            {
                Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = CM10100.NOTEINDX),'')",
                ScriptLanguage = nameof(ScriptLanguage.SqlServer)
            }
        };

        // Fields are returned in list order, with the two key fields first.
        return new FieldMetadataResponse { Fields = fields };
    }

    /// <summary>
    /// Returns only the note-editing form, for the gl-bank-deposit-note action.
    /// </summary>
    public static List<FormMetadata> GetForms()
    {
        // A new list is built on each call, holding the one form ModuleHelper creates.
        return new List<FormMetadata>
        {
            ModuleHelper.GetEditNoteForm("Edit bank deposit note", "gl-bank-deposit", "gl-bank-deposit-note")
        };
    }

    /// <summary>
    /// Splits queries into one restriction per month of DEPDATE. Returns null when the table yields
    /// no dates.
    /// </summary>
    public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
    {
        // Reading the date range is the only database work here; Item1 is used as the start of the
        // range and Item2 as its end.
        var dates = await QueryHelper.GetStartEndDates(db, "CM10100", "DEPDATE");
        // This check comes before Item1 and Item2 are read, so a missing range ends here instead
        // of dereferencing null.
        if (dates == null)
        {
            return null;
        }

        // The restrictions are built on CM10100.DEPDATE, the same table and column the range was
        // read from, so the slices cover the dates that were found.
        return SplitRestrictionHelper.GetMonthRestrictions(dates.Item1, dates.Item2, "DEPDATE", "CM10100");
    }
}
