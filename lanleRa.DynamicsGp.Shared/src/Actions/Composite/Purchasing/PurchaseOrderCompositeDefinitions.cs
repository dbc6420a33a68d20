/*
 * Supplies the fixed metadata for the purchase order composite actions add, update, delete, void
 * and note. Each action has one method that returns an ActionDefinition and one that returns the
 * FieldMetadataResponse listing the fields the action accepts. Add and update share a definition
 * name and nearly identical field lists. Update differs by a constant UpdateIfExists default and
 * by requiring only PONUMBER. Delete and void each take PONUMBER alone, and note takes PONUMBER
 * plus note text and two flags. The methods hold no state, may be called in any order, and build
 * new objects on every call.
 */
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Purchasing;

/// <summary>
/// Being internal and static, this class is reachable only from within its assembly and is never
/// instantiated. For each action, the definition method and the fields method describe two sides of
/// the same action: the definition gives the target name and any defaults, and the field list gives
/// the inputs.
/// </summary>
internal static class PurchaseOrderCompositeDefinitions
{
    /// <summary>
    /// Add uses the same definition name as update but sets no default values, so no UpdateIfExists
    /// constant is attached here. The field of that name stays an ordinary optional input in
    /// GetAddActionFields.
    /// </summary>
    public static ActionDefinition GetAddActionDefinition()
    {
        // The target-typed new builds an ActionDefinition from the return type. Only the name
        // argument is set, leaving every other property at the value the type gives it.
        return new("taPoHdr");
    }

    /// <summary>
    /// Update reuses the add name and differs from add only by carrying one default value. If the
    /// name changes in either method, it has to change in the other as well, or add and update will
    /// point at different targets.
    /// </summary>
    public static ActionDefinition GetUpdateActionDefinition()
    {
        // DefaultValues holds a single entry made of the name UpdateIfExists, the type Constant
        // and the value true. GetUpdateActionFields still lists UpdateIfExists as an optional
        // Boolean, so how a supplied value relates to this constant is settled by the code that
        // consumes ActionDefinition, not here.
        return new("taPoHdr")
        {
            DefaultValues =
            [
                new("UpdateIfExists", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Constant, true)
            ]
        };
    }

    /// <summary>
    /// Delete and void each name their own target and carry no defaults, and their matching field
    /// methods ask only for PONUMBER.
    /// </summary>
    public static ActionDefinition GetDeleteActionDefinition()
    {
        // A fresh definition is returned on every call, so a caller that adds default values to
        // one result does not change what later calls return.
        return new("taPopPoDelete");
    }

    /// <summary>
    /// Void has the same shape as delete: a distinct name, no default values, and a field list
    /// holding only PONUMBER. The name passed here is therefore the only thing that tells the two
    /// apart.
    /// </summary>
    public static ActionDefinition GetVoidActionDefinition()
    {
        // As with the other definitions, a new object is created on each call.
        return new("taPopPoVoid");
    }

    /// <summary>
    /// Note is the only action built with the parameterless constructor, so no name is set here and
    /// every property keeps the ActionDefinition type's own default.
    /// </summary>
    public static ActionDefinition GetNoteActionDefinition()
    {
        // Nothing is set on this instance, unlike update, which adds a default value.
        return new();
    }

    /// <summary>
    /// Lists every header field the add action accepts, in declaration order. Each entry gives the
    /// field key, a display label, a FieldType and a fourth Boolean argument that is false
    /// throughout this file. List fields add ListItems that pair an integer code with a label, and
    /// a few fields set Required or DecimalPlaces, such as XCHGRATE with 5 while RATEVARC, also a
    /// Rate field, leaves it unset. Apart from the Required flags and the position of POTYPE, this
    /// body is repeated in GetUpdateActionFields, so a field added, removed or relabelled here must
    /// be changed there too.
    /// </summary>
    public static FieldMetadataResponse GetAddActionFields()
    {
        // The collection expressions create new lists for Fields and for every ListItems on each
        // call, so results from separate calls never share a list.
        return new()
        {
            /* Header fields */

            Fields =
            [
                new("POTYPE", "PO type", FieldType.List, false)
                {
                    // Add marks three fields Required: POTYPE, PONUMBER and VENDORID. Codes are
                    // not uniform across the lists. Print_Phone_NumberGB, TRXDTDEF, RTCLCMTD,
                    // PRVDSLMT and DATELMTS start at 0, while POTYPE, the two taxable lists,
                    // RATEEXPR and POSTATUS start at 1. So 0 is a listed code only in the first
                    // group; for POTYPE the codes run 1 to 4, with 4 paired to Drop-ship blanket.
                    Required = true,
                    ListItems =
                    [
                        new(1, "Standard"),
                        new(2, "Drop-ship"),
                        new(3, "Blanket"),
                        new(4, "Drop-ship blanket")
                    ]
                },

                new("PONUMBER", "PO number", FieldType.Text, false)
                {
                    Required = true
                },

                new("VENDORID", "Vendor ID", FieldType.Text, false)
                {
                    Required = true
                },

                new("VENDNAME", "Vendor name",FieldType.Text, false),
                new("DOCDATE", "Document date", FieldType.Date, false),
                new("BUYERID", "Buyer ID", FieldType.Text, false),
                new("ALLOWSOCMTS", "Allow sales order commitments", FieldType.Boolean, false),
                new("TRDISAMT", "Trade discount amount", FieldType.Value, false),
                new("FRTAMNT", "Freight amount", FieldType.Value, false),
                new("MSCCHAMT", "Misc charges amount", FieldType.Value, false),
                new("TAXAMNT", "Tax amount", FieldType.Value, false),
                new("SUBTOTAL", "Subtotal", FieldType.Value, false),
                new("CUSTNMBR", "Cutomer ID", FieldType.Text, false),
                new("PRSTADCD", "Primary ship to address code", FieldType.Text, false),
                new("CMPNYNAM", "Company name", FieldType.Text, false),
                new("CONTACT", "Contact name", FieldType.Text, false),
                new("ADDRESS1", "Address 1", FieldType.Text, false),
                new("ADDRESS2", "Address 2", FieldType.Text, false),
                new("ADDRESS3", "Address 3", FieldType.Text, false),
                new("CITY", "City", FieldType.Text, false),
                new("STATE", "State", FieldType.Text, false),
                new("ZIPCODE", "ZIP code", FieldType.Text, false),
                new("CCode", "Country code", FieldType.Text, false),
                new("COUNTRY", "Country", FieldType.Text, false),
                new("PHONE1", "Phone 1", FieldType.Text, false),
                new("PHONE2", "Phone 2", FieldType.Text, false),
                new("PHONE3", "Phone 3", FieldType.Text, false),
                new("FAX", "Fax number", FieldType.Text, false),

                new("Print_Phone_NumberGB", "Print phone/fax number", FieldType.List, false)
                {
                    ListItems =
                    [
                        new(0, "Do not print"),
                        new(1, "Phone 1"),
                        new(2, "Phone 2"),
                        new(3, "Phone 3"),
                        new(4, "Fax")
                    ]
                },

                new("VADCDPAD", "Vendor address code - purchase address", FieldType.Text, false),
                new("PURCHCMPNYNAM", "Purchase company name", FieldType.Text, false),
                new("PURCHCONTACT", "Purchase contact", FieldType.Text, false),
                new("PURCHADDRESS1", "Purchase address 1", FieldType.Text, false),
                new("PURCHADDRESS2", "Purchase address 2", FieldType.Text, false),
                new("PURCHADDRESS3", "Purchase address 3", FieldType.Text, false),
                new("PURCHCITY", "Purchase city", FieldType.Text, false),
                new("PURCHSTATE", "Purchase state", FieldType.Text, false),
                new("PURCHZIPCODE", "Purchase ZIP code", FieldType.Text, false),
                new("PURCHCCode", "Purchase country code", FieldType.Text, false),
                new("PURCHCOUNTRY", "Purchase country", FieldType.Text, false),
                new("PURCHPHONE1", "Purchase phone 1", FieldType.Text, false),
                new("PURCHPHONE2", "Purchase phone 2", FieldType.Text, false),
                new("PURCHPHONE3", "Purchase phone 3", FieldType.Text, false),
                new("PURCHFAX", "Purchase fax number", FieldType.Text, false),
                new("PRBTADCD", "Primary bill to address code", FieldType.Text, false),
                new("SHIPMTHD", "Shipping method", FieldType.Text, false),
                new("PYMTRMID", "Payment terms ID", FieldType.Text, false),
                new("DSCPCTAM", "Discount percent amount", FieldType.Value, false),
                new("DSCDLRAM", "Discount amount", FieldType.Value, false),
                new("DISAMTAV", "Discount amount available", FieldType.Value, false),
                new("DUEDATE", "Due date", FieldType.Date, false),
                new("DISCDATE", "Discount date", FieldType.Date, false),
                new("TXRGNNUM", "Tax registration number", FieldType.Text, false),
                new("CONFIRM1", "Confirm with", FieldType.Text, false),
                new("COMMNTID", "Comment ID", FieldType.Text, false),
                new("COMMENT_1", "Comment 1", FieldType.Text, false),
                new("COMMENT_2", "Comment 2", FieldType.Text, false),
                new("COMMENT_3", "Comment 3", FieldType.Text, false),
                new("COMMENT_4", "Comment 4", FieldType.Text, false),
                new("HOLD", "Hold", FieldType.Boolean, false),
                new("TAXSCHID", "Tax schedule ID", FieldType.Text, false),

                new("Purchase_Freight_Taxable", "Purchase freight taxable", FieldType.List, false)
                {
                    ListItems =
                    [
                        new(1, "Taxable"),
                        new(2, "Nontaxable"),
                        new(3, "Base on vendor")
                    ]
                },

                new("Purchase_Misc_Taxable", "Purchase misc taxable", FieldType.List, false)
                {
                    ListItems =
                    [
                        new(1, "Taxable"),
                        new(2, "Nontaxable"),
                        new(3, "Base on vendor")
                    ]
                },

                new("FRTSCHID", "Freight schedule ID", FieldType.Text, false),
                new("MSCSCHID", "Misc schedule ID", FieldType.Text, false),
                new("FRTTXAMT", "Freight tax amount", FieldType.Value, false),
                new("MSCTXAMT", "Misc tax amount", FieldType.Value, false),
                new("BCKTXAMT", "Backout tax amount", FieldType.Value, false),
                new("BackoutFreightTaxAmt", "Backout freight tax amount", FieldType.Value, false),
                new("BackoutMiscTaxAmt", "Backout misc tax amount", FieldType.Value, false),
                new("BackoutTradeDiscTax", "Backout trade discount tax amount", FieldType.Value, false),
                new("USINGHEADERLEVELTAXES", "Using header level taxes", FieldType.Boolean, false),
                new("CURNCYID", "Currency ID", FieldType.Text, false),

                new("XCHGRATE", "Exchange rate", FieldType.Rate, false)
                {
                    DecimalPlaces = 5
                },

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

                new("DYSTINCR", "Days to increment", FieldType.Integer, false),
                new("RATEVARC", "Rate variance",  FieldType.Rate, false),

                new("TRXDTDEF", "Trx date default", FieldType.List, false)
                {
                    ListItems =
                    [
                        new(0, "Exact date"),
                        new(1, "Next date"),
                        new(2, "Previous date")
                    ]
                },

                new ("RTCLCMTD", "Rate calculation method", FieldType.List, false)
                {
                    ListItems =
                    [
                        new(0, ""),
                        new(1, "Multiply"),
                        new(2, "Divide")
                    ]
                },

                new ("PRVDSLMT", "Previous days limits", FieldType.List, false)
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

                new("TIME1", "Exchange time", FieldType.ShortTime, false),
                new("USERID", "User ID", FieldType.Text, false),

                new("POSTATUS", "PO status", FieldType.List, false)
                {
                    ListItems =
                    [
                        new(1, "New"),
                        new(2, "Released"),
                        new(3, "Change order"),
                        new(4, "Received"),
                        new(5, "Closed"),
                        new(6, "Canceled")
                    ]
                },

                new("CMMTTEXT", "Comment text", FieldType.Note, false),
                new("PRMDATE", "Promised date", FieldType.Date, false),
                new("PRMSHPDTE", "Promised ship date", FieldType.Date, false),
                new("REQDATE", "Required date", FieldType.Date, false),
                new("CONTENDDTE", "Contract expiration date", FieldType.Date, false),
                new("CNTRLBLKTBY", "Control blanket by", FieldType.Integer, false),
                new("REQTNDT", "Requisition date", FieldType.Date, false),
                new("UpdateIfExists", "Update if exists", FieldType.Boolean, false)
            ]
        };
    }

    /// <summary>
    /// Update repeats the add field list with two differences: PONUMBER comes first and is the only
    /// Required field, while POTYPE and VENDORID lose their Required flag. Every other entry
    /// matches GetAddActionFields one for one, including list codes, XCHGRATE's five decimal places
    /// and the trailing UpdateIfExists Boolean. The two lists therefore have to be edited together.
    /// </summary>
    public static FieldMetadataResponse GetUpdateActionFields()
    {
        // Field count and order match add except that PONUMBER and POTYPE swap the first two
        // positions. Any code that reads these fields by index rather than by key would see that
        // difference.
        return new()
        {
            /* Header fields */

            Fields =
            [
                new("PONUMBER", "PO number", FieldType.Text, false)
                {
                    // Only PONUMBER is required for update, so a request may leave out POTYPE and
                    // VENDORID, both of which are mandatory on add.
                    Required = true
                },

                new("POTYPE", "PO type", FieldType.List, false)
                {
                    ListItems =
                    [
                        new(1, "Standard"),
                        new(2, "Drop-ship"),
                        new(3, "Blanket"),
                        new(4, "Drop-ship blanket")
                    ]
                },

                new("VENDORID", "Vendor ID", FieldType.Text, false),
                new("VENDNAME", "Vendor name",FieldType.Text, false),
                new("DOCDATE", "Document date", FieldType.Date, false),
                new("BUYERID", "Buyer ID", FieldType.Text, false),
                new("ALLOWSOCMTS", "Allow sales order commitments", FieldType.Boolean, false),
                new("TRDISAMT", "Trade discount amount", FieldType.Value, false),
                new("FRTAMNT", "Freight amount", FieldType.Value, false),
                new("MSCCHAMT", "Misc charges amount", FieldType.Value, false),
                new("TAXAMNT", "Tax amount", FieldType.Value, false),
                new("SUBTOTAL", "Subtotal", FieldType.Value, false),
                new("CUSTNMBR", "Cutomer ID", FieldType.Text, false),
                new("PRSTADCD", "Primary ship to address code", FieldType.Text, false),
                new("CMPNYNAM", "Company name", FieldType.Text, false),
                new("CONTACT", "Contact name", FieldType.Text, false),
                new("ADDRESS1", "Address 1", FieldType.Text, false),
                new("ADDRESS2", "Address 2", FieldType.Text, false),
                new("ADDRESS3", "Address 3", FieldType.Text, false),
                new("CITY", "City", FieldType.Text, false),
                new("STATE", "State", FieldType.Text, false),
                new("ZIPCODE", "ZIP code", FieldType.Text, false),
                new("CCode", "Country code", FieldType.Text, false),
                new("COUNTRY", "Country", FieldType.Text, false),
                new("PHONE1", "Phone 1", FieldType.Text, false),
                new("PHONE2", "Phone 2", FieldType.Text, false),
                new("PHONE3", "Phone 3", FieldType.Text, false),
                new("FAX", "Fax number", FieldType.Text, false),

                new("Print_Phone_NumberGB", "Print phone/fax number", FieldType.List, false)
                {
                    ListItems =
                    [
                        new(0, "Do not print"),
                        new(1, "Phone 1"),
                        new(2, "Phone 2"),
                        new(3, "Phone 3"),
                        new(4, "Fax")
                    ]
                },

                new("VADCDPAD", "Vendor address code - purchase address", FieldType.Text, false),
                new("PURCHCMPNYNAM", "Purchase company name", FieldType.Text, false),
                new("PURCHCONTACT", "Purchase contact", FieldType.Text, false),
                new("PURCHADDRESS1", "Purchase address 1", FieldType.Text, false),
                new("PURCHADDRESS2", "Purchase address 2", FieldType.Text, false),
                new("PURCHADDRESS3", "Purchase address 3", FieldType.Text, false),
                new("PURCHCITY", "Purchase city", FieldType.Text, false),
                new("PURCHSTATE", "Purchase state", FieldType.Text, false),
                new("PURCHZIPCODE", "Purchase ZIP code", FieldType.Text, false),
                new("PURCHCCode", "Purchase country code", FieldType.Text, false),
                new("PURCHCOUNTRY", "Purchase country", FieldType.Text, false),
                new("PURCHPHONE1", "Purchase phone 1", FieldType.Text, false),
                new("PURCHPHONE2", "Purchase phone 2", FieldType.Text, false),
                new("PURCHPHONE3", "Purchase phone 3", FieldType.Text, false),
                new("PURCHFAX", "Purchase fax number", FieldType.Text, false),
                new("PRBTADCD", "Primary bill to address code", FieldType.Text, false),
                new("SHIPMTHD", "Shipping method", FieldType.Text, false),
                new("PYMTRMID", "Payment terms ID", FieldType.Text, false),
                new("DSCPCTAM", "Discount percent amount", FieldType.Value, false),
                new("DSCDLRAM", "Discount amount", FieldType.Value, false),
                new("DISAMTAV", "Discount amount available", FieldType.Value, false),
                new("DUEDATE", "Due date", FieldType.Date, false),
                new("DISCDATE", "Discount date", FieldType.Date, false),
                new("TXRGNNUM", "Tax registration number", FieldType.Text, false),
                new("CONFIRM1", "Confirm with", FieldType.Text, false),
                new("COMMNTID", "Comment ID", FieldType.Text, false),
                new("COMMENT_1", "Comment 1", FieldType.Text, false),
                new("COMMENT_2", "Comment 2", FieldType.Text, false),
                new("COMMENT_3", "Comment 3", FieldType.Text, false),
                new("COMMENT_4", "Comment 4", FieldType.Text, false),
                new("HOLD", "Hold", FieldType.Boolean, false),
                new("TAXSCHID", "Tax schedule ID", FieldType.Text, false),

                new("Purchase_Freight_Taxable", "Purchase freight taxable", FieldType.List, false)
                {
                    ListItems =
                    [
                        new(1, "Taxable"),
                        new(2, "Nontaxable"),
                        new(3, "Base on vendor")
                    ]
                },

                new("Purchase_Misc_Taxable", "Purchase misc taxable", FieldType.List, false)
                {
                    ListItems =
                    [
                        new(1, "Taxable"),
                        new(2, "Nontaxable"),
                        new(3, "Base on vendor")
                    ]
                },

                new("FRTSCHID", "Freight schedule ID", FieldType.Text, false),
                new("MSCSCHID", "Misc schedule ID", FieldType.Text, false),
                new("FRTTXAMT", "Freight tax amount", FieldType.Value, false),
                new("MSCTXAMT", "Misc tax amount", FieldType.Value, false),
                new("BCKTXAMT", "Backout tax amount", FieldType.Value, false),
                new("BackoutFreightTaxAmt", "Backout freight tax amount", FieldType.Value, false),
                new("BackoutMiscTaxAmt", "Backout misc tax amount", FieldType.Value, false),
                new("BackoutTradeDiscTax", "Backout trade discount tax amount", FieldType.Value, false),
                new("USINGHEADERLEVELTAXES", "Using header level taxes", FieldType.Boolean, false),
                new("CURNCYID", "Currency ID", FieldType.Text, false),

                new("XCHGRATE", "Exchange rate", FieldType.Rate, false)
                {
                    DecimalPlaces = 5
                },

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

                new("DYSTINCR", "Days to increment", FieldType.Integer, false),
                new("RATEVARC", "Rate variance",  FieldType.Rate, false),

                new("TRXDTDEF", "Trx date default", FieldType.List, false)
                {
                    ListItems =
                    [
                        new(0, "Exact date"),
                        new(1, "Next date"),
                        new(2, "Previous date")
                    ]
                },

                new ("RTCLCMTD", "Rate calculation method", FieldType.List, false)
                {
                    ListItems =
                    [
                        new(0, ""),
                        new(1, "Multiply"),
                        new(2, "Divide")
                    ]
                },

                new ("PRVDSLMT", "Previous days limits", FieldType.List, false)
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

                new("TIME1", "Exchange time", FieldType.ShortTime, false),
                new("USERID", "User ID", FieldType.Text, false),

                new("POSTATUS", "PO status", FieldType.List, false)
                {
                    ListItems =
                    [
                        new(1, "New"),
                        new(2, "Released"),
                        new(3, "Change order"),
                        new(4, "Received"),
                        new(5, "Closed"),
                        new(6, "Canceled")
                    ]
                },

                new("CMMTTEXT", "Comment text", FieldType.Note, false),
                new("PRMDATE", "Promised date", FieldType.Date, false),
                new("PRMSHPDTE", "Promised ship date", FieldType.Date, false),
                new("REQDATE", "Required date", FieldType.Date, false),
                new("CONTENDDTE", "Contract expiration date", FieldType.Date, false),
                new("CNTRLBLKTBY", "Control blanket by", FieldType.Integer, false),
                new("REQTNDT", "Requisition date", FieldType.Date, false),
                new("UpdateIfExists", "Update if exists", FieldType.Boolean, false)
            ]
        };
    }

    /// <summary>
    /// Void needs only the order number: the list holds one entry, a required Text field keyed
    /// PONUMBER.
    /// </summary>
    public static FieldMetadataResponse GetVoidActionFields()
    {
        // As elsewhere, the Fields list is newly built on each call.
        return new()
        {
            /* Header fields */

            Fields =
            [
                new("PONUMBER", "PO number", FieldType.Text, false)
                {
                    // Required is the only setting beyond the constructor arguments. The key,
                    // label and type match PONUMBER in the add and update lists, so the same value
                    // shape serves every purchase order action.
                    Required = true
                }
            ]
        };
    }

    /// <summary>
    /// Delete's field list is identical to void's, a single required PONUMBER, so the two actions
    /// differ only by the name in their definitions.
    /// </summary>
    public static FieldMetadataResponse GetDeleteActionFields()
    {
        // Each call again returns its own FieldMetadataResponse and Fields list.
        return new()
        {
            /* Header fields */

            Fields =
            [
                new("PONUMBER", "PO number", FieldType.Text, false)
                {
                    // PONUMBER is the only input, and it is required, so a delete request without
                    // it fails the Required check carried in this metadata.
                    Required = true
                }
            ]
        };
    }

    /// <summary>
    /// Note takes the order number plus three optional inputs: the note text as a Note field, and
    /// two Booleans labelled as appending to an existing note and adding date and time. Its
    /// definition has no name set, so these keys are not tied to a named target anywhere in this
    /// class.
    /// </summary>
    public static FieldMetadataResponse GetNoteActionFields()
    {
        // A new response is built per call, matching the other field methods.
        return new()
        {
            /* Header fields */

            Fields =
            [
                new("PONUMBER", "PO number", FieldType.Text, false)
                {
                    // PONUMBER is the only required input. Note, Append and AddDate may all be
                    // absent, and no default value is set on any of them in this list.
                    Required = true
                },

                new("Note", "Note", FieldType.Note, false),
                new("Append", "Append to existing note", FieldType.Boolean, false),
                new("AddDate", "Add date and time", FieldType.Boolean, false)
            ]
        };
    }
}
