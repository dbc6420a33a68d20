/*
 * Describes two actions on purchase receipts, adding a receipt header and attaching a note to one.
 * Each action pairs an ActionDefinition with a FieldMetadataResponse that lists its input fields.
 * The methods share no state: each call builds and returns new objects, nothing is cached, and the
 * definition and field methods can be called in any order. Every field is one FieldMetadata built
 * from an identifier, a readable label and a FieldType, with Required, ListItems or DecimalPlaces
 * set only on the fields that use them.
 */
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Purchasing;

/// <summary>
/// Static holder for the header-level add and note actions; the line-level add action lives in
/// ReceivingsTransactionLineCompositeDefinitions, whose definition is built with the name
/// taPopRcptLineInsert.
/// </summary>
internal static class ReceivingsTransactionCompositeDefinitions {
    /// <summary>
    /// Built with the parameterless constructor, so unlike the line action no name string is passed
    /// and callers get whatever ActionDefinition sets by default.
    /// </summary>
    public static ActionDefinition GetAddActionDefinition() {
        return new ActionDefinition();
    }

    /// <summary>
    /// Built the same way as the add definition, so the two definitions are constructed
    /// identically; what sets the note action apart is the field list from GetNoteActionFields.
    /// </summary>
    public static ActionDefinition GetNoteActionDefinition() {
        return new ActionDefinition();
    }

    /// <summary>
    /// Lists the header fields in a fixed order. Exactly five are marked Required: POPRCTNM,
    /// POPTYPE, receiptdate, BACHNUMB and VENDORID, and every other field is optional. The Bool
    /// fields are AUTOCOST, USINGHEADERLEVELTAXES and CREATEDIST.
    /// </summary>
    public static FieldMetadataResponse GetAddActionFields() {
        // Dropdown values are explicit integers, not list positions. POPTYPE offers only 1 and 3,
        // so choosing Blanket yields 3 and no item has the value 2. RATEEXPR runs from 1 for Daily
        // to 9 for None, while TRXDTDEF, RTCLCMTD, PRVDSLMT and DATELMTS start at 0. Changing a
        // number changes the value that a choice stands for, not just where it appears.
        // Purchase_Freight_Taxable and Purchase_Misc_Taxable each build their own copy of the same
        // three-item list, so editing one list leaves the other unchanged.
        var taPopRcptHdrInsert = new FieldMetadataResponse {
            Fields = [
                new FieldMetadata("POPRCTNM", "POP receipt number", FieldType.String) { Required = true },
                new FieldMetadata("POPTYPE", "POP type", FieldType.Dropdown) {
                    Required = true,
                    ListItems = [new FieldListItemMetadata(1, "Standard"), new FieldListItemMetadata(3, "Blanket")]
                },
                new FieldMetadata("VNDDOCNM", "Vendor document number", FieldType.String),
                new FieldMetadata("receiptdate", "Receipt date", FieldType.Date) { Required = true },
                new FieldMetadata("ACTLSHIP", "Actual ship date", FieldType.Date),
                new FieldMetadata("BACHNUMB", "Batch number", FieldType.String) { Required = true },
                new FieldMetadata("VENDORID", "Vendor ID", FieldType.String) { Required = true },
                new FieldMetadata("VENDNAME", "Vendor name", FieldType.String),
                new FieldMetadata("SUBTOTAL", "Subtotal", FieldType.Decimal),
                new FieldMetadata("TRDISAMT", "Trade discount amount", FieldType.Decimal),
                new FieldMetadata("FRTAMNT", "Freight amount", FieldType.Decimal),
                new FieldMetadata("MISCAMNT", "Miscellaneous amount", FieldType.Decimal),
                new FieldMetadata("TAXAMNT", "Tax amount", FieldType.Decimal),
                new FieldMetadata("TEN99AMNT", "1099 amount", FieldType.Decimal),
                new FieldMetadata("PYMTRMID", "Payment terms ID", FieldType.String),
                new FieldMetadata("DSCPCTAM", "Discount percent amount", FieldType.Decimal),
                new FieldMetadata("DSCDLRAM", "Discount amount", FieldType.Decimal),
                new FieldMetadata("DISAVAMT", "Discount available amount", FieldType.Decimal),
                new FieldMetadata("REFRENCE", "Reference", FieldType.String),
                new FieldMetadata("USER2ENT", "User to enter", FieldType.String),
                new FieldMetadata("VCHRNMBR", "Voucher number", FieldType.String),
                new FieldMetadata("Tax_Date", "Tax date", FieldType.Date),
                new FieldMetadata("WITHHAMT", "Withholding amount", FieldType.Decimal),
                new FieldMetadata("TXRGNNUM", "Tax registration number", FieldType.String),
                new FieldMetadata("AUTOCOST", "Auto fill cost based on PO", FieldType.Bool),
                new FieldMetadata("TAXSCHID", "Tax schedule ID", FieldType.String),
                new FieldMetadata("Purchase_Freight_Taxable", "Purchase freight taxable", FieldType.Dropdown) {
                    ListItems = [
                        new FieldListItemMetadata(1, "Taxable"), new FieldListItemMetadata(2, "Nontaxable"),
                        new FieldListItemMetadata(3, "Base on vendor")
                    ]
                },
                new FieldMetadata("Purchase_Misc_Taxable", "Purchase misc taxable", FieldType.Dropdown) {
                    ListItems = [
                        new FieldListItemMetadata(1, "Taxable"), new FieldListItemMetadata(2, "Nontaxable"),
                        new FieldListItemMetadata(3, "Base on vendor")
                    ]
                },
                new FieldMetadata("FRTSCHID", "Freight schedule ID", FieldType.String),
                new FieldMetadata("MSCSCHID", "Misc schedule ID", FieldType.String),
                new FieldMetadata("FRTTXAMT", "Freight tax amount", FieldType.Decimal),
                new FieldMetadata("MSCTXAMT", "Misc tax amount", FieldType.Decimal),
                new FieldMetadata("BCKTXAMT", "Backout tax amount", FieldType.Decimal),
                new FieldMetadata("BackoutTradeDiscTax", "Backout trade discount tax amount", FieldType.Decimal),
                new FieldMetadata("SHIPMTHD", "Shipping method", FieldType.String),
                new FieldMetadata("USINGHEADERLEVELTAXES", "Using header level taxes", FieldType.Bool),
                new FieldMetadata("CREATEDIST", "Create distributions", FieldType.Bool),
                new FieldMetadata("CURNCYID", "Currency ID", FieldType.String),
                new FieldMetadata("XCHGRATE", "Exchange rate", FieldType.Fixed) { DecimalPlaces = 5 },
                new FieldMetadata("RATETPID", "Rate type ID", FieldType.String),
                new FieldMetadata("EXPNDATE", "Expiration date", FieldType.Date),
                new FieldMetadata("EXCHDATE", "Exchange date", FieldType.Date),
                new FieldMetadata("EXGTBDSC", "Exchange table description", FieldType.String),
                new FieldMetadata("EXTBLSRC", "Exchange table source", FieldType.String),
                new FieldMetadata("RATEEXPR", "Rate expiration", FieldType.Dropdown) {
                    ListItems = [
                        new FieldListItemMetadata(1, "Daily"), new FieldListItemMetadata(2, "Weekly"),
                        new FieldListItemMetadata(3, "Bi-Weekly"), new FieldListItemMetadata(4, "Semi-Monthly"),
                        new FieldListItemMetadata(5, "Monthly"), new FieldListItemMetadata(6, "Quarterly"),
                        new FieldListItemMetadata(7, "Annually"), new FieldListItemMetadata(8, "Miscellaneous"),
                        new FieldListItemMetadata(9, "None")
                    ]
                },
                new FieldMetadata("DYSTINCR", "Days to increment", FieldType.Number),
                new FieldMetadata("RATEVARC", "Rate variance", FieldType.Fixed),
                new FieldMetadata("TRXDTDEF", "Trx date default", FieldType.Dropdown) {
                    ListItems = [
                        new FieldListItemMetadata(0, "Exact date"), new FieldListItemMetadata(1, "Next date"),
                        new FieldListItemMetadata(2, "Previous date")
                    ]
                },
                new FieldMetadata("RTCLCMTD", "Rate calculation method", FieldType.Dropdown) {
                    ListItems = [
                        new FieldListItemMetadata(0, ""), new FieldListItemMetadata(1, "Multiply"),
                        new FieldListItemMetadata(2, "Divide")
                    ]
                },
                new FieldMetadata("PRVDSLMT", "Previous days limits", FieldType.Dropdown) {
                    ListItems = [
                        new FieldListItemMetadata(0, "Unlimited"), new FieldListItemMetadata(1, "Limited")
                    ]
                },
                new FieldMetadata("DATELMTS", "Date limits", FieldType.Dropdown) {
                    ListItems = [new FieldListItemMetadata(0, "Unlimited"), new FieldListItemMetadata(1, "Limited")]
                },
                new FieldMetadata("TIME1", "Exchange time", FieldType.Time),
                new FieldMetadata("DUEDATE", "Due date", FieldType.Date),
                new FieldMetadata("DISCDATE", "Discount date", FieldType.Date),
                new FieldMetadata("VADCDTRO", "Vendor address code - remit to", FieldType.String),
                new FieldMetadata("CASHAMNT", "Cash amount", FieldType.Decimal),
                new FieldMetadata("CAMCBKID", "Cash amount checkbook ID", FieldType.String),
                new FieldMetadata("CDOCNMBR", "Cash document number", FieldType.String),
                new FieldMetadata("CAMTDATE", "Cash amount date", FieldType.Date),
                new FieldMetadata("CAMPMTNM", "Cash amount payment number", FieldType.String),
                new FieldMetadata("CHEKAMNT", "Check amount", FieldType.Decimal),
                new FieldMetadata("CHAMCBID", "Check amount checkbook ID", FieldType.String),
                new FieldMetadata("CHEKNMBR", "Check number", FieldType.String),
                new FieldMetadata("CHEKDATE", "Check date", FieldType.Date),
                new FieldMetadata("CAMPYNBR", "Check amount payment number", FieldType.String),
                new FieldMetadata("CRCRDAMT", "Credit card amount", FieldType.Decimal),
                new FieldMetadata("CARDNAME", "Credit card name", FieldType.String),
                new FieldMetadata("CCRCTNUM", "Credit card number", FieldType.String),
                new FieldMetadata("CRCARDDT", "Credit card date", FieldType.Date),
                new FieldMetadata("CCAMPYNM", "credit card amount payment number", FieldType.String),
                new FieldMetadata("DISTKNAM", "Discount taken amount", FieldType.Decimal)
            ]
        };
        // XCHGRATE is the only field here with DecimalPlaces set, to 5; RATEVARC is also Fixed but
        // leaves DecimalPlaces unset. Only the filled response object leaves the method.
        return taPopRcptHdrInsert;
    }

    /// <summary>
    /// Fields for attaching a note to a receipt. POPRCTNM is the only required field, Note holds
    /// the text as a Note-typed field, and Append and AddDate are optional Bool flags. How those
    /// flags are applied is not decided by this list.
    /// </summary>
    public static FieldMetadataResponse GetNoteActionFields() {
        // POPRCTNM repeats the identifier, label, type and Required setting used in
        // GetAddActionFields, so both actions name the receipt in the same way.
        var response = new FieldMetadataResponse {
            Fields = [
                new FieldMetadata("POPRCTNM", "POP receipt number", FieldType.String) { Required = true },
                new FieldMetadata("Note", "Note", FieldType.Note),
                new FieldMetadata("Append", "Append to existing note", FieldType.Bool),
                new FieldMetadata("AddDate", "Add date and time", FieldType.Bool)
            ]
        };
        return response;
    }
}
