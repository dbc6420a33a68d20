/*
 * Describes a composite general-ledger journal entry as three operations: adding a header, adding
 * lines and attaching a note. Each operation has a definition method and a field-metadata method.
 * The definition says what runs, either a single procedure name string or a generated script. The
 * field list tells callers which named inputs are accepted, their types, which are required and
 * which coded choices exist. BACHNUMB and JRNENTRY are required in both the header and line lists,
 * so every line names the same batch and journal keys as its header. The class keeps no state and
 * every call builds fresh objects.
 */
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Financial;

/// <summary>
/// Internal and static, so it is visible only inside this assembly, and callers use it without
/// creating an instance.
/// </summary>
internal static class AccountTransactionCompositeDefinitions
{
    /// <summary>
    /// Only the name taGLTransactionHeaderInsert is carried here. Its inputs are described
    /// separately by GetAddActionFields, so the two must be kept in step when either one changes.
    /// </summary>
    public static ActionDefinition GetAddActionDefinition()
    {
        return new ActionDefinition("taGLTransactionHeaderInsert");
    }

    /// <summary>
    /// Counterpart of GetAddActionDefinition for single journal lines. Its inputs are listed by
    /// GetAddLineActionFields, and each line links back to its header through BACHNUMB and
    /// JRNENTRY.
    /// </summary>
    public static ActionDefinition GetAddLineActionDefinition()
    {
        return new ActionDefinition("taGLTransactionLineInsert");
    }

    /// <summary>
    /// Unlike the two add definitions, this one does not pass a name to the constructor. It fills
    /// Script from ModuleHelper.GetNoteActionScript and sets Type to
    /// ActionDefinition.ActionType.Script explicitly.
    /// </summary>
    public static ActionDefinition GetNoteActionDefinition()
    {
        // JRNENTRY is the only key, and it is the only required field in GetNoteActionFields. Keep
        // the key list and that field list matched when either one changes.
        var primaryKeys = new List<string> { "JRNENTRY" };
        // The table name GL10000, the key list and the note column name NOTEINDX are passed to the
        // script builder in that order.
        return new ActionDefinition
        {
            Script = Helpers.ModuleHelper.GetNoteActionScript("GL10000", primaryKeys, "NOTEINDX"),
            Type = ActionDefinition.ActionType.Script
        };
    }

    /// <summary>
    /// Lists the header inputs. Five are marked Required: BACHNUMB, JRNENTRY, REFRENCE, TRXDATE and
    /// TRXTYPE. Every other field is optional.
    /// </summary>
    public static FieldMetadataResponse GetAddActionFields()
    {
        // Each single-choice field pairs an integer code with a label. A reversing entry uses
        // TRXTYPE 1 and a standard entry uses 0, while the SERIES codes start at 1 for All, so 0
        // is not one of its choices. XCHGRATE allows five decimal places, as in 1.23456. RATEVARC
        // sets no DecimalPlaces and keeps the FieldMetadata default.
        var fields = new List<FieldMetadata>
        {
            new("BACHNUMB", "Batch number", FieldType.Text) { Required = true },
            new("JRNENTRY", "Journal entry", FieldType.Number) { Required = true },
            new("REFRENCE", "Reference", FieldType.Text) { Required = true },
            new("TRXDATE", "Transaction date", FieldType.Date) { Required = true },
            new("RVRSNGDT", "Reversing date", FieldType.Date),
            new("TRXTYPE", "Transaction type", FieldType.SingleChoice) { Required = true, ListItems = new List<FieldListItemMetadata> 
                {
                    new FieldListItemMetadata(0, "Standard"),
                    new FieldListItemMetadata(1, "Reversing")
                }
            },
            new("SQNCLINE", "Sequence line", FieldType.Number),
            new("SERIES", "Series", FieldType.SingleChoice) { ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "All"),
                    new FieldListItemMetadata(2, "Financial"),
                    new FieldListItemMetadata(3, "Sales"),
                    new FieldListItemMetadata(4, "Purchasing"),
                    new FieldListItemMetadata(5, "Inventory"),
                    new FieldListItemMetadata(6, "Payroll"),
                    new FieldListItemMetadata(7, "Project")
                }
            },
            new("CURNCYID", "Currency ID", FieldType.Text),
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
            new("SOURCDOC", "Source document", FieldType.Text),
            new("Ledger_ID", "Ledger ID", FieldType.SingleChoice) { ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Base"),
                    new FieldListItemMetadata(2, "IFRS"),
                    new FieldListItemMetadata(3, "Local")
                }
            },
            new("USERID", "User ID", FieldType.Text),
            new("Adjustment_Transaction", "Adjustment transaction", FieldType.Boolean)
        };

        // The list is handed to the response in the same order it was built, so fields appear in
        // that order.
        return new FieldMetadataResponse { Fields = fields };
    }

    /// <summary>
    /// Lists the inputs for one journal line. Required are BACHNUMB, JRNENTRY, CRDTAMNT and
    /// DEBITAMT. Neither ACTINDX nor ACTNUMST is marked required, so this metadata alone does not
    /// force a line to name its account.
    /// </summary>
    public static FieldMetadataResponse GetAddLineActionFields()
    {
        // Both amount fields are required, so a pure credit line still supplies a debit value, for
        // example CRDTAMNT 250.00 with DEBITAMT 0. The exchange block from CURNCYID through TIME1
        // repeats the header's entries with the same codes. A change to one of those choice lists
        // has to be copied to both methods.
        var fields = new List<FieldMetadata>
        {
            new("BACHNUMB", "Batch number", FieldType.Text) { Required = true },
            new("JRNENTRY", "Journal entry", FieldType.Number) { Required = true },
            new("SQNCLINE", "Sequence line", FieldType.Number),
            new("ACTINDX", "Account index", FieldType.Number),
            new("CRDTAMNT", "Credit amount", FieldType.Currency) { Required = true },
            new("DEBITAMT", "Debit amount", FieldType.Currency) { Required = true },
            new("ACTNUMST", "Account number", FieldType.Text),
            new("DSCRIPTN", "Description", FieldType.Text),
            new("ORCTRNUM", "Originating control number", FieldType.Text),
            new("ORDOCNUM", "Originating document number", FieldType.Text),
            new("ORMSTRID", "Originating master ID", FieldType.Text),
            new("ORMSTRNM", "Originating master number", FieldType.Text),
            new("ORTRXTYP", "Originating transaction type", FieldType.Number),
            new("OrigSeqNum", "Originating sequence number", FieldType.Number),
            new("ORTRXDESC", "Originating transaction description", FieldType.Text),
            new("TAXDTLID", "Tax detail ID", FieldType.Text),
            new("TAXAMNT", "Tax amount", FieldType.Currency),
            new("TAXACTNUMST", "Tax account number", FieldType.Text),
            new("DOCDATE", "Document date", FieldType.Date),
            new("CURNCYID", "Currency ID", FieldType.Text),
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
            new("TIME1", "Exchange time", FieldType.TimeOfDay)
        };

        return new FieldMetadataResponse { Fields = fields };
    }

    /// <summary>
    /// Lists the note inputs. Only the key JRNENTRY is required, while the note text and the Append
    /// and AddDate flags may be omitted.
    /// </summary>
    public static FieldMetadataResponse GetNoteActionFields()
    {
        // The field name JRNENTRY matches the key list that GetNoteActionDefinition passes to the
        // script builder.
        var fields = new List<FieldMetadata>
        {
            new("JRNENTRY", "Journal entry", FieldType.Text) { Required = true },
            new("Note", "Note", FieldType.Note),
            new("Append", "Append to existing note", FieldType.Boolean),
            new("AddDate", "Add date and time", FieldType.Boolean)
        };

        return new FieldMetadataResponse { Fields = fields };
    }
}
