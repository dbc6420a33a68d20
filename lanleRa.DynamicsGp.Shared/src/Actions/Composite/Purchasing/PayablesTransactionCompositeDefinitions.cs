/*
 * Builds the field lists and action definitions for adding a payables transaction and for adding
 * or updating its note. The two payables action classes call these methods and pass the results on
 * unchanged. Every method creates new objects on each call, so no state is shared and no call
 * order is needed. A caller can change what it receives without affecting later calls.
 */
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Purchasing;

/// <summary>
/// The class is static and internal, so it holds no instance state and is reachable only within
/// this assembly. The add and note action classes call it directly.
/// </summary>
internal static class PayablesTransactionCompositeDefinitions
{
    /// <summary>
    /// PmPayablesTrxAddAction.GetDefinition returns this result unchanged.
    /// </summary>
    public static ActionDefinition GetAddActionDefinition()
    {
        // Returns a new definition on each call carrying the name taPMTransactionInsert. This
        // string is the only input that distinguishes it from the note definition.
        return new ActionDefinition("taPMTransactionInsert");
    }

    /// <summary>
    /// PmPayablesTrxNoteAction.GetDefinition returns this result unchanged.
    /// </summary>
    public static ActionDefinition GetNoteActionDefinition()
    {
        // Built with the parameterless constructor, so unlike the add definition no name string is
        // passed in.
        return new ActionDefinition();
    }

    /// <summary>
    /// Defines the inputs for adding a payables transaction. PmPayablesTrxAddAction.GetFields reads
    /// only the Fields list from the response.
    /// </summary>
    public static FieldMetadataResponse GetAddActionFields()
    {
        // Each entry takes a key, a display label, a field type and a false flag. Seven entries
        // are marked required: batch number, voucher number, vendor ID, document number, document
        // type, document amount and document date. Every other field is optional. List fields pair
        // an explicit integer with each label, so Return sits at 4. The numbering differs between
        // lists: DOCTYPE and RATEEXPR start at 1, while TRXDTDEF, RTCLCMTD, PRVDSLMT and DATELMTS
        // start at 0. New items must therefore keep explicit numbers rather than rely on their
        // position. XCHGRATE is the only entry that sets DecimalPlaces (five). RATEVARC is also
        // Decimal but sets no places.
        var fields = new List<FieldMetadata>
        {
            new("BACHNUMB", "Batch number", FieldType.Text, false) { Required = true },
            new("VCHNUMWK", "Voucher number", FieldType.Text, false) { Required = true },
            new("VENDORID", "Vendor ID", FieldType.Text, false) { Required = true },
            new("DOCNUMBR", "Document number", FieldType.Text, false) { Required = true },
            new("DOCTYPE", "Document type", FieldType.List, false)
            {
                Required = true,
                ListItems =
                [
                    new(1, "Invoice"),
                    new(2, "Finance charge"),
                    new(3, "Misc charge"),
                    new(4, "Return"),
                    new(5, "Credit memo"),
                    new(6, "Payment")
                ]
            },
            new("DOCAMNT", "Document amount", FieldType.Currency, false) { Required = true },
            new("DOCDATE", "Document date", FieldType.Date, false) { Required = true },
            new("PSTGDATE", "Posting date", FieldType.Date, false),
            new("VADCDTRO", "Vendor address code - remit to", FieldType.Text, false),
            new("VADDCDPR", "Vendor address code - primary", FieldType.Text, false),
            new("PYMTRMID", "Payment terms ID", FieldType.Text, false),
            new("TAXSCHID", "Tax schedule ID", FieldType.Text, false),
            new("DUEDATE", "Due date", FieldType.Date, false),
            new("DSCDLRAM", "Discount dollar amount", FieldType.Currency, false),
            new("DISCDATE", "Discount date", FieldType.Date, false),
            new("PRCHAMNT", "Purchases amount", FieldType.Currency, false),
            new("CHRGAMNT", "Charge amount", FieldType.Currency, false),
            new("CASHAMNT", "Card amount", FieldType.Currency, false),
            new("CAMCBKID", "Cash amount checkbook ID", FieldType.Text, false),
            new("CDOCNMBR", "Cash document number", FieldType.Text, false),
            new("CAMTDATE", "Cash amount date", FieldType.Date, false),
            new("CAMPMTNM", "Cash amount payment number", FieldType.Text, false),
            new("CHEKAMNT", "Check amount", FieldType.Currency, false),
            new("CHAMCBID", "Check amount checkbook ID", FieldType.Text, false),
            new("CHEKDATE", "Check date", FieldType.Date, false),
            new("CAMPYNBR", "Check amount payment number", FieldType.Text, false),
            new("CRCRDAMT", "Credit card amount", FieldType.Currency, false),
            new("CCAMPYNM", "Credit card amount payment number", FieldType.Text, false),
            new("CHEKNMBR", "Check number", FieldType.Text, false),
            new("CARDNAME", "Card name", FieldType.Text, false),
            new("CCRCTNUM", "Credit card receipt number", FieldType.Text, false),
            new("CRCARDDT", "Credit card date", FieldType.Date, false),
            new("CHEKBKID", "Checkbook ID", FieldType.Text, false),
            new("TRXDSCRN", "Transaction description", FieldType.Text, false),
            new("TRDISAMT", "Trade discount amount", FieldType.Currency, false),
            new("TAXAMNT", "Tax amount", FieldType.Currency, false),
            new("FRTAMNT", "Freight amount", FieldType.Currency, false),
            new("TEN99AMNT", "1099 amount", FieldType.Currency, false),
            new("MSCCHAMT", "Misc charges amount", FieldType.Currency, false),
            new("PORDNMBR", "Purchase order number", FieldType.Text, false),
            new("SHIPMTHD", "Shipping method", FieldType.Text, false),
            new("DISAMTAV", "Discount amount available", FieldType.Currency, false),
            new("DISTKNAM", "Discount taken amount", FieldType.Currency, false),
            new("APDSTKAM", "Applied discount taken amount", FieldType.Currency, false),
            new("MDFUSRID", "Modifed user ID", FieldType.Text, false),
            new("POSTEDDT", "Posted date", FieldType.Date, false),
            new("PTDUSRID", "Posted user ID", FieldType.Text, false),
            new("PCHSCHID", "Purchase schedule ID", FieldType.Text, false),
            new("FRTSCHID", "Freight schedule ID", FieldType.Text, false),
            new("MSCSCHID", "Misc schedule ID", FieldType.Text, false),
            new("PRCTDISC", "Percent discount", FieldType.Percent, false),
            new("Tax_Date", "Tax date", FieldType.Date, false),
            new("CURNCYID", "Currency ID", FieldType.Text, false),
            new("XCHGRATE", "Exchange rate", FieldType.Decimal, false) { DecimalPlaces = 5 },
            new("RATETPID", "Rate type ID", FieldType.Text, false),
            new("EXPNDATE", "Expiration date", FieldType.Date, false),
            new("EXCHDATE", "Exchange date", FieldType.Date, false),
            new("EXGTBDSC", "Exchange table description", FieldType.Text, false),
            new("EXTBLSRC", "Exchange table source", FieldType.Text, false),
            new("RATEEXPR", "Rate expiration", FieldType.List, false)
            {
                ListItems =
                [
                    new(1, "Daily"),
                    new(2, "Weekly"),
                    new(3, "Bi-Weekly"),
                    new(4, "Semi-Monthly"),
                    new(5, "Monthly"),
                    new(6, "Quarterly"),
                    new(7, "Annually"),
                    new(8, "Miscellaneous"),
                    new(9, "None")
                ]
            },
            new("DYSTINCR", "Days to increment", FieldType.Int, false),
            new("RATEVARC", "Rate variance", FieldType.Decimal, false),
            new("TRXDTDEF", "Trx date default", FieldType.List, false)
            {
                ListItems =
                [
                    new(0, "Exact date"),
                    new(1, "Next date"),
                    new(2, "Previous date")
                ]
            },
            new("RTCLCMTD", "Rate calculation method", FieldType.List, false)
            {
                ListItems =
                [
                    new(0, string.Empty),
                    new(1, "Multiply"),
                    new(2, "Divide")
                ]
            },
            new("PRVDSLMT", "Previous days limits", FieldType.List, false)
            {
                ListItems =
                [
                    new(0, "Unlimited"),
                    new(1, "Limited")
                ]
            },
            new("DATELMTS", "Date limits", FieldType.List, false)
            {
                ListItems =
                [
                    new(0, "Unlimited"),
                    new(1, "Limited")
                ]
            },
            new("TIME1", "Exchange time", FieldType.Time, false),
            new("BatchCHEKBKID", "Batch checkbook ID", FieldType.Text, false),
            new("CREATEDIST", "Create distributions", FieldType.Boolean, false)
        };

        // Wraps the list in a response object. The action classes use only its Fields property, so
        // any other property set here would not reach them.
        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }

    /// <summary>
    /// Defines the note inputs. The voucher number is the only required field and the note text is
    /// multi-line. Two booleans choose whether to append to an existing note and whether to add the
    /// date and time.
    /// </summary>
    public static FieldMetadataResponse GetNoteActionFields()
    {
        // The voucher key here is VCHRNMBR, while the add list uses VCHNUMWK for the same label.
        // Code that moves values between the two actions must use each list's own key.
        var fields = new List<FieldMetadata>
        {
            new("VCHRNMBR", "Voucher number", FieldType.Text, false) { Required = true },
            new("Note", "Note", FieldType.MultiLineText, false),
            new("Append", "Append to existing note", FieldType.Boolean, false),
            new("AddDate", "Add date and time", FieldType.Boolean, false)
        };

        // Both the list and the response are created fresh on each call, as in GetAddActionFields.
        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }
}
