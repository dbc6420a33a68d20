/*
 * Describes three bank deposit operations, adding, deleting and attaching a note, each with a
 * definition method and a field-metadata method. Add and delete each carry a single procedure
 * name. The note action carries a generated script over CM10100 keyed by CHEKBKID and
 * depositnumber. The note and delete field lists require exactly those two keys, while the add
 * list marks no field as required. The class holds no state and every call builds new objects.
 */
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Financial;

/// <summary>
/// Internal and static, so its factory methods are used only within this assembly and need no
/// instance.
/// </summary>
internal static class BankDepositCompositeDefinitions
{
    /// <summary>
    /// Carries only the name taBRBankDepositsHeader. Its inputs are listed by GetAddActionFields,
    /// and the two must change together.
    /// </summary>
    public static ActionDefinition GetAddActionDefinition()
    {
        return new ActionDefinition("taBRBankDepositsHeader");
    }

    /// <summary>
    /// Builds a script-type definition rather than passing a name. It sets Type to
    /// ActionDefinition.ActionType.Script explicitly next to the generated Script.
    /// </summary>
    public static ActionDefinition GetNoteActionDefinition()
    {
        // The deposit is identified by two keys, CHEKBKID and then depositnumber. Both are spelled
        // the same way in this list and in the note and delete field lists.
        var primaryKeys = new List<string> { "CHEKBKID", "depositnumber" };
        // The script builder receives the table name CM10100, the two-key list and the note column
        // name NOTEINDX.
        return new ActionDefinition
        {
            Script = Helpers.ModuleHelper.GetNoteActionScript("CM10100", primaryKeys, "NOTEINDX"),
            Type = ActionDefinition.ActionType.Script
        };
    }

    /// <summary>
    /// Carries only the name taBRDeleteBankDeposits. GetDeleteActionFields lists the two keys it is
    /// given.
    /// </summary>
    public static ActionDefinition GetDeleteActionDefinition()
    {
        return new ActionDefinition("taBRDeleteBankDeposits");
    }

    /// <summary>
    /// No field here sets Required, so this metadata does not mark even CHEKBKID or depositnumber
    /// as mandatory, although the note and delete lists do.
    /// </summary>
    public static FieldMetadataResponse GetAddActionFields()
    {
        // Totals use Currency and counts use Number, set out in pairs such as CheckTotal with
        // CheckCount and CreditCardTotal with CreditCardCount. The exchange block from XCHGRATE
        // through TIME1 uses the same codes as the journal-entry definitions, but it is written
        // out separately here, so any change must be copied.
        var fields = new List<FieldMetadata>
        {
            new("DEPTYPE", "Deposit type", FieldType.SingleChoice)
            {
                // Deposit type is coded 1 with receipts and 2 without. 0 is not offered.
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Deposit with Receipts"),
                    new FieldListItemMetadata(2, "Deposit without Receipts")
                }
            },
            new("DEPDATE", "Deposit date", FieldType.Date),
            new("GLPOSTDT", "GL posting date", FieldType.Date),
            new("CHEKBKID", "Checkbook ID", FieldType.Text),
            new("depositnumber", "Deposit number", FieldType.Text),
            new("DSCRIPTN", "Description", FieldType.Text),
            new("DepAmt", "Deposit amount", FieldType.Currency),
            new("CheckTotal", "Check total", FieldType.Currency),
            new("CheckCount", "Check count", FieldType.Number),
            new("CreditCardTotal", "Credit card total", FieldType.Currency),
            new("CreditCardCount", "Credit card count", FieldType.Number),
            new("CurrencyAmount", "Currency total", FieldType.Currency),
            new("CurrencyCount", "Currency count", FieldType.Number),
            new("CoinAmount", "Coin amount", FieldType.Currency),
            new("XCHGRATE", "Exchange rate", FieldType.Decimal) { DecimalPlaces = 5 },
            new("RATETPID", "Rate type ID", FieldType.Text),
            new("EXPNDATE", "Expiration date", FieldType.Date),
            new("EXCHDATE", "Exchange date", FieldType.Date),
            new("EXGTBDSC", "Exchange table description", FieldType.Text),
            new("EXTBLSRC", "Exchange table source", FieldType.Text),
            new("RATEEXPR", "Rate expiration", FieldType.SingleChoice) { ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Daily"),
                    new FieldListItemMetadata(2, "Weekly"),
                    new FieldListItemMetadata(3, "Bi-Weekly"),
                    new FieldListItemMetadata(4, "Semi-Monthly"),
                    new FieldListItemMetadata(5, "Monthly"),
                    new FieldListItemMetadata(6, "Quarterly"),
                    new FieldListItemMetadata(7, "Annually"),
                    new FieldListItemMetadata(8, "Miscellaneous"),
                    new FieldListItemMetadata(9, "None")
                }
            },
            new("DYSTINCR", "Days to increment", FieldType.Number),
            new("RATEVARC", "Rate variance", FieldType.Decimal),
            new("TRXDTDEF", "Trx date default", FieldType.SingleChoice) { ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, "Exact date"),
                    new FieldListItemMetadata(1, "Next date"),
                    new FieldListItemMetadata(2, "Previous date")
                }
            },
            new("RTCLCMTD", "Rate calculation method", FieldType.SingleChoice) { ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, ""),
                    new FieldListItemMetadata(1, "Multiply"),
                    new FieldListItemMetadata(2, "Divide")
                }
            },
            new("PRVDSLMT", "Previous days limits", FieldType.SingleChoice) { ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, "Unlimited"),
                    new FieldListItemMetadata(1, "Limited")
                }
            },
            new("DATELMTS", "Date limits", FieldType.SingleChoice) { ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, "Unlimited"),
                    new FieldListItemMetadata(1, "Limited")
                }
            },
            new("TIME1", "Exchange time", FieldType.TimeOfDay),
            new("MDFUSRID", "Modified user ID", FieldType.Text)
        };

        return new FieldMetadataResponse { Fields = fields };
    }

    /// <summary>
    /// Only the two deposit keys are required. The note text and the Append and AddDate flags are
    /// optional.
    /// </summary>
    public static FieldMetadataResponse GetNoteActionFields()
    {
        var fields = new List<FieldMetadata>
        {
            new("CHEKBKID", "Checkbook ID", FieldType.Text) { Required = true },
            new("depositnumber", "Deposit number", FieldType.Text) { Required = true },
            new("Note", "Note", FieldType.Note),
            new("Append", "Append to existing note", FieldType.Boolean),
            new("AddDate", "Add date and time", FieldType.Boolean)
        };

        return new FieldMetadataResponse { Fields = fields };
    }

    /// <summary>
    /// Deletion needs nothing but the two keys that identify the deposit.
    /// </summary>
    public static FieldMetadataResponse GetDeleteActionFields()
    {
        var fields = new List<FieldMetadata>
        {
            new("CHEKBKID", "Checkbook ID", FieldType.Text) { Required = true },
            new("depositnumber", "Deposit number", FieldType.Text) { Required = true }
        };

        return new FieldMetadataResponse { Fields = fields };
    }
}
