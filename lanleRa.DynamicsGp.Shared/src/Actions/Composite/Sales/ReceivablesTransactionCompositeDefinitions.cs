/*
 * Describes four receivables transaction actions (add, update, void and note) for a caller, as two
 * kinds of object: field metadata listing the inputs each action accepts, and action definitions
 * saying what runs with those inputs. The field methods and the definition methods pair by action
 * name. Each field list starts with the two required key fields, DOCNUMBR and RMDTYPAL. The add,
 * update and void definitions each name a single action. The note definition instead carries a
 * script produced by ModuleHelper from a table name, those same two key fields and a note index
 * column. Every method builds fresh objects on each call, so nothing is shared or cached between
 * calls.
 */
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.DynamicsGp.Shared.Models;
using System.Collections.Generic;
using lanleRa.DynamicsGp.Shared.Helpers;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Provides access to the receivables transaction composite definitions.
/// </summary>
internal static class ReceivablesTransactionCompositeDefinitions
{
    /// <summary>
    /// Gets the add action fields for the receivables transaction composite definitions.
    /// </summary>
    /// <returns>The add action fields for the receivables transaction composite definitions.</returns>
    public static FieldMetadataResponse GetAddActionFields()
    {
        // Builds the full input list for adding a transaction. Only DOCNUMBR and RMDTYPAL are
        // required; every other field is optional. List fields carry integer values with display
        // labels, so picking "Credit memo" sends 7 for RMDTYPAL and picking "Next date" sends 1
        // for TRXDTDEF. The value ranges differ between lists: RMDTYPAL and RATEEXPR run from 1 to
        // 9, while TRXDTDEF, RTCLCMTD, PRVDSLMT, DATELMTS and COMAPPTO start at 0. Amounts use the
        // Currency type. XCHGRATE is the only field given an explicit precision, five decimal
        // places, and RATEVARC is Real with no precision set. The document type list is written
        // out again in the void and note field methods, so a change to its values or labels has to
        // be made in all three places to keep the actions consistent.
        return new FieldMetadataResponse
        {
            Fields = new List<FieldMetadata>
            {
                new FieldMetadata("DOCNUMBR", "Document number", FieldType.Text) { Required = true },
                new FieldMetadata("RMDTYPAL", "Document type", FieldType.List) { Required = true, ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Sales/invoices"),
                    new FieldListItemMetadata(2, "Scheduled payments"),
                    new FieldListItemMetadata(3, "Debit memos"),
                    new FieldListItemMetadata(4, "Finance charges"),
                    new FieldListItemMetadata(5, "Service/repairs"),
                    new FieldListItemMetadata(6, "Warranty"),
                    new FieldListItemMetadata(7, "Credit memo"),
                    new FieldListItemMetadata(8, "Returns"),
                    new FieldListItemMetadata(9, "Payments"),
                } },
                new FieldMetadata("DOCDATE", "Document date", FieldType.Date),
                new FieldMetadata("BACHNUMB", "Batch number", FieldType.Text),
                new FieldMetadata("CUSTNMBR", "Customer ID", FieldType.Text),
                new FieldMetadata("DOCAMNT", "Document amount", FieldType.Currency),
                new FieldMetadata("SLSAMNT", "Sales amount", FieldType.Currency),
                new FieldMetadata("DOCDESCR", "Description", FieldType.Text),
                new FieldMetadata("SLPRSNID", "Salesperson ID", FieldType.Text),
                new FieldMetadata("SALSTERR", "Sales territory ID", FieldType.Text),
                new FieldMetadata("SHIPMTHD", "Shipping method", FieldType.Text),
                new FieldMetadata("TAXSCHID", "Tax schedule ID", FieldType.Text),
                new FieldMetadata("CSTPONBR", "Customer PO number", FieldType.Text),
                new FieldMetadata("COSTAMNT", "Cost amount", FieldType.Currency),
                new FieldMetadata("TRDISAMT", "Trade discount amount", FieldType.Currency),
                new FieldMetadata("TRDDISCT", "Trade discount", FieldType.Numeric),
                new FieldMetadata("FRTAMNT", "Freight amount", FieldType.Currency),
                new FieldMetadata("MISCAMNT", "Miscellaneous amount", FieldType.Currency),
                new FieldMetadata("TAXAMNT", "Tax amount", FieldType.Currency),
                new FieldMetadata("BKTSLSAM", "Backout sales amount", FieldType.Currency),
                new FieldMetadata("BKTFRTAM", "Backout freight amount", FieldType.Currency),
                new FieldMetadata("BKTMSCAM", "Backout miscellaneous amount", FieldType.Currency),
                new FieldMetadata("CASHAMNT", "Cash amount", FieldType.Currency),
                new FieldMetadata("CBKIDCSH", "Checkbook ID - cash", FieldType.Text),
                new FieldMetadata("CASHDATE", "Cash date", FieldType.Date),
                new FieldMetadata("DCNUMCSH", "Document number - cash", FieldType.Text),
                new FieldMetadata("CHEKAMNT", "Check amount", FieldType.Currency),
                new FieldMetadata("CBKIDCHK", "Checkbook ID - check", FieldType.Text),
                new FieldMetadata("CBKIDCRD", "Checkbook ID - credit card", FieldType.Text),
                new FieldMetadata("CHEKNMBR", "Check number", FieldType.Text),
                new FieldMetadata("CHEKDATE", "Check date", FieldType.Date),
                new FieldMetadata("DCNUMCHK", "Document number - check", FieldType.Text),
                new FieldMetadata("CRCRDAMT", "Credit card amount", FieldType.Currency),
                new FieldMetadata("CRCRDNAM", "Credit card name", FieldType.Text),
                new FieldMetadata("RCTNCCRD", "Receipt number - credit card", FieldType.Text),
                new FieldMetadata("CRCARDDT", "Credit card date", FieldType.Date),
                new FieldMetadata("DCNUMCRD", "Document number - credit card", FieldType.Text),
                new FieldMetadata("DISCRTND", "Discount returned", FieldType.Currency),
                new FieldMetadata("DISTKNAM", "Discount taken amount", FieldType.Currency),
                new FieldMetadata("WROFAMNT", "Write off amount", FieldType.Currency),
                new FieldMetadata("PPSAMDED", "PPS amount deducted", FieldType.Currency),
                new FieldMetadata("GSTDSAMT", "GST discount amount", FieldType.Currency),
                new FieldMetadata("PYMTRMID", "Payment terms ID", FieldType.Text),
                new FieldMetadata("DISAVAMT", "Discount available amount", FieldType.Currency),
                new FieldMetadata("DSCDLRAM", "Discount amount", FieldType.Currency),
                new FieldMetadata("DSCPCTAM", "Discount percent amount", FieldType.Currency),
                new FieldMetadata("LSTUSRED", "Last user to edit", FieldType.Text),
                new FieldMetadata("PTDUSRID", "Posted user ID", FieldType.Text),
                new FieldMetadata("DistRef", "Distribution reference", FieldType.Text),
                new FieldMetadata("BatchCHEKBKID", "Checkbook ID for the batch", FieldType.Text),
                new FieldMetadata("DUEDATE", "Due date", FieldType.Date),
                new FieldMetadata("DISCDATE", "Discount date", FieldType.Date),
                new FieldMetadata("CURNCYID", "Currency ID", FieldType.Text),
                new FieldMetadata("XCHGRATE", "Exchange rate", FieldType.Real) { DecimalPlaces = 5 },
                new FieldMetadata("RATETPID", "Rate type ID", FieldType.Text),
                new FieldMetadata("EXPNDATE", "Expiration date", FieldType.Date),
                new FieldMetadata("EXCHDATE", "Exchange date", FieldType.Date),
                new FieldMetadata("EXGTBDSC", "Exchange table description", FieldType.Text),
                new FieldMetadata("EXTBLSRC", "Exchange table source", FieldType.Text),
                new FieldMetadata("RATEEXPR", "Rate expiration", FieldType.List) { ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Daily"),
                    new FieldListItemMetadata(2, "Weekly"),
                    new FieldListItemMetadata(3, "Bi-Weekly"),
                    new FieldListItemMetadata(4, "Semi-Monthly"),
                    new FieldListItemMetadata(5, "Monthly"),
                    new FieldListItemMetadata(6, "Quarterly"),
                    new FieldListItemMetadata(7, "Annually"),
                    new FieldListItemMetadata(8, "Miscellaneous"),
                    new FieldListItemMetadata(9, "None"),
                } },
                new FieldMetadata("DYSTINCR", "Days to increment", FieldType.Numeric),
                new FieldMetadata("RATEVARC", "Rate variance", FieldType.Real),
                new FieldMetadata("TRXDTDEF", "Trx date default", FieldType.List) { ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, "Exact date"),
                    new FieldListItemMetadata(1, "Next date"),
                    new FieldListItemMetadata(2, "Previous date"),
                } },
                new FieldMetadata("RTCLCMTD", "Rate calculation method", FieldType.List) { ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, ""),
                    new FieldListItemMetadata(1, "Multiply"),
                    new FieldListItemMetadata(2, "Divide"),
                } },
                new FieldMetadata("PRVDSLMT", "Previous days limits", FieldType.List) { ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, "Unlimited"),
                    new FieldListItemMetadata(1, "Limited"),
                } },
                new FieldMetadata("DATELMTS", "Date limits", FieldType.List) { ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, "Unlimited"),
                    new FieldListItemMetadata(1, "Limited"),
                } },
                new FieldMetadata("TIME1", "Exchange time", FieldType.Time),
                new FieldMetadata("COMDLRAM", "Commission amount", FieldType.Currency),
                new FieldMetadata("COMAPPTO", "Commission applied to", FieldType.List) { ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, "Sales"),
                    new FieldListItemMetadata(1, "Total Invoice"),
                } },
                new FieldMetadata("CREATEDIST", "Create distributions", FieldType.Checkbox),
            },
        };
    }

    /// <summary>
    /// Gets the void action fields for the receivables transaction composite definitions.
    /// </summary>
    /// <returns>The void action fields for the receivables transaction composite definitions.</returns>
    public static FieldMetadataResponse GetVoidActionFields()
    {
        // Builds the void inputs, which consist of only the two key fields. The same document
        // number can appear under different document types, so both are needed to pick out a
        // single transaction. The RMDTYPAL items are a separate copy of the list used by the add
        // fields; they are not shared with it.
        return new FieldMetadataResponse
        {
            Fields = new List<FieldMetadata>
            {
                new FieldMetadata("DOCNUMBR", "Document number", FieldType.Text) { Required = true },
                new FieldMetadata("RMDTYPAL", "Document type", FieldType.List) { Required = true, ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Sales/invoices"),
                    new FieldListItemMetadata(2, "Scheduled payments"),
                    new FieldListItemMetadata(3, "Debit memos"),
                    new FieldListItemMetadata(4, "Finance charges"),
                    new FieldListItemMetadata(5, "Service/repairs"),
                    new FieldListItemMetadata(6, "Warranty"),
                    new FieldListItemMetadata(7, "Credit memo"),
                    new FieldListItemMetadata(8, "Returns"),
                    new FieldListItemMetadata(9, "Payments"),
                } },
            },
        };
    }

    /// <summary>
    /// Gets the note action fields for the receivables transaction composite definitions.
    /// </summary>
    /// <returns>The note action fields for the receivables transaction composite definitions.</returns>
    public static FieldMetadataResponse GetNoteActionFields()
    {
        // Builds the note inputs: the two required key fields, a multi-line Note and two
        // checkboxes, Append and AddDate. Only the key fields are required, so a request may leave
        // the note and both flags unset. What happens to each of these values depends on the
        // script that ModuleHelper produces for the note action definition. The key field names
        // here match the keyFields list passed to that script, and the two must stay aligned or
        // the script and the form would not refer to the same values.
        return new FieldMetadataResponse
        {
            Fields = new List<FieldMetadata>
            {
                new FieldMetadata("DOCNUMBR", "Document number", FieldType.Text) { Required = true },
                new FieldMetadata("RMDTYPAL", "Document type", FieldType.List) { Required = true, ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Sales/invoices"),
                    new FieldListItemMetadata(2, "Scheduled payments"),
                    new FieldListItemMetadata(3, "Debit memos"),
                    new FieldListItemMetadata(4, "Finance charges"),
                    new FieldListItemMetadata(5, "Service/repairs"),
                    new FieldListItemMetadata(6, "Warranty"),
                    new FieldListItemMetadata(7, "Credit memo"),
                    new FieldListItemMetadata(8, "Returns"),
                    new FieldListItemMetadata(9, "Payments"),
                } },
                new FieldMetadata("Note", "Note", FieldType.MultipleText),
                new FieldMetadata("Append", "Append to existing note", FieldType.Checkbox),
                new FieldMetadata("AddDate", "Add date and time", FieldType.Checkbox),
            },
        };
    }

    /// <summary>
    /// Gets the add action definition for the receivables transaction composite definitions.
    /// </summary>
    /// <returns>The add action definition for the receivables transaction composite definitions.</returns>
    public static ActionDefinition GetAddActionDefinition()
    {
        // Returns a definition holding only the action name taRMTransaction. No default values are
        // attached, so every value sent comes from the fields the caller fills in from the add
        // field list.
        return new ActionDefinition("taRMTransaction");
    }

    /// <summary>
    /// Gets the update action definition for the receivables transaction composite definitions.
    /// </summary>
    /// <returns>The update action definition for the receivables transaction composite definitions.</returns>
    public static ActionDefinition GetUpdateActionDefinition()
    {
        // Built exactly like the add definition: the same action name taRMTransaction and no
        // default values. Anything that should make this behave differently from an add is not set
        // on this object.
        return new ActionDefinition("taRMTransaction");
    }

    /// <summary>
    /// Gets the void action definition for the receivables transaction composite definitions.
    /// </summary>
    /// <returns>The void action definition for the receivables transaction composite definitions.</returns>
    public static ActionDefinition GetVoidActionDefinition()
    {
        // Names taRMVoidTransaction and attaches no default values. The void field list gives this
        // action only DOCNUMBR and RMDTYPAL to work with.
        return new ActionDefinition("taRMVoidTransaction");
    }

    /// <summary>
    /// Gets the note action definition for the receivables transaction composite definitions.
    /// </summary>
    /// <returns>The note action definition for the receivables transaction composite definitions.</returns>
    public static ActionDefinition GetNoteActionDefinition()
    {
        // Lists the columns that pick out one transaction for its note. They are the same two
        // fields that GetNoteActionFields marks as required. They are passed in this order to
        // ModuleHelper.GetNoteActionScript, so adding, removing or renaming a key field here must
        // be matched in the note field list.
        var keyFields = new List<string> { "DOCNUMBR", "RMDTYPAL" };

        // Uses the parameterless constructor, so no action name is set. Type is Script, which
        // marks this as a script action, and the script text comes from ModuleHelper. The helper
        // receives the table RM10301, the two key fields and the column NOTEINDX.
        return new ActionDefinition()
        {
            Script = ModuleHelper.GetNoteActionScript("RM10301", keyFields, "NOTEINDX"),
            Type = ActionDefinition.ActionType.Script,
        };
    }
}
