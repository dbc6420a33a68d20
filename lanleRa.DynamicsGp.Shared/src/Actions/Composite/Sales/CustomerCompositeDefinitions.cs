/*
 * Supplies the field metadata and action definitions for the customer composite's add, update,
 * delete and note actions. Each Get...ActionFields method builds a fresh list of FieldMetadata
 * entries and wraps it in a FieldMetadataResponse. Together these lists tell a caller which
 * columns it may send, their labels and types, and, for option fields, which integer values are
 * allowed. The matching Get...ActionDefinition methods say how a submitted record is carried out.
 * Add and update both name taUpdateCreateCustomerRcd and differ only by a constant UpdateIfExists
 * default. Delete names taDeleteCustomerRcd, and note builds a script through ModuleHelper. The
 * class holds no state, so field and definition methods can be called in any order and are paired
 * only by action.
 */
using lanleRa.DynamicsGp.Shared.Helpers;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Composite succeeds if CUSTNMBR and ADRSCODE are unique records. For all other fields, taUpdateCreateCustomerRcd uses the new value in the stored procedure parameter. Set UpdateIfExists to 1 to instead treat CUSTNMBR and ADRSCODE as the record key only and revert to standard update functionality for all other fields.
/// </summary>
internal static class CustomerCompositeDefinitions
{

    #region Metadata

    /// <summary>
    /// Builds the field list for the add action. Only CUSTNMBR and CUSTNAME are marked Required;
    /// every other entry may be left out of a record. The list ends with UseCustomerClass,
    /// CreateAddress and UpdateIfExists, which appear only in this list. Because
    /// GetAddActionDefinition sets no defaults, a caller controls UpdateIfExists for add solely
    /// through this field.
    /// </summary>
    public static FieldMetadataResponse GetAddActionFields()
    {
        // Option fields pair each stored integer with a label in ListItems. Most option lists
        // start at 0, but ORDERFULFILLDEFAULT and STMTCYCL start at 1. For example, picking
        // Monthly for STMTCYCL stores 5, and picking None for ORDERFULFILLDEFAULT stores 1 rather
        // than 0. Every customer column here is repeated entry for entry in GetUpdateActionFields,
        // so a change to a type, label or ListItems here needs the same change there to keep add
        // and update consistent.
        List<FieldMetadata> fields =
        [
            //Customer Summary
        new ("CUSTNMBR", "Customer ID", FieldType.String, false) { Required = true },
        new ("CUSTNAME", "Customer name", FieldType.String, false) { Required = true },
        new ("HOLD", "Hold", FieldType.Boolean, false),
        new ("INACTIVE", "Inactive", FieldType.Boolean, false),
        new ("SHRTNAME", "Short name", FieldType.String, false),
        new ("STMTNAME", "Statement name", FieldType.String, false),
        new ("CUSTCLAS", "Customer class", FieldType.String, false),
        new ("CUSTPRIORITY", "Priority", FieldType.Number, false),

            //Address
        new ("ADRSCODE", "Address code", FieldType.String, false),
        new ("CNTCPRSN", "Contact person", FieldType.String, false),
        new ("ADDRESS1", "Address 1", FieldType.String, false),
        new ("ADDRESS2", "Address 2", FieldType.String, false),
        new ("ADDRESS3", "Address 3", FieldType.String, false),
        new ("CITY", "City", FieldType.String, false),
        new ("STATE", "State", FieldType.String, false),
        new ("ZIPCODE", "ZIP code", FieldType.String, false),
        new ("CCode", "Country code", FieldType.String, false),
        new ("COUNTRY", "Country", FieldType.String, false),
        new ("PHNUMBR1", "Phone 1", FieldType.String, false),
        new ("PHNUMBR2", "Phone 2", FieldType.String, false),
        new ("PHNUMBR3", "Phone 3", FieldType.String, false),
        new ("FAX", "Fax number", FieldType.String, false),
        new ("UPSZONE", "UPS zone", FieldType.String, false),
        new ("SHIPMTHD", "Shipping method", FieldType.String, false),
        new ("TAXSCHID", "Tax schedule ID", FieldType.String, false),
        new ("SHIPCOMPLETE", "Ship complete", FieldType.Boolean, false),
        new ("PRSTADCD", "Primary ship to address code", FieldType.String, false),
        new ("PRBTADCD", "Primary bill to address code", FieldType.String, false),
        new ("STADDRCD", "Statement address code", FieldType.String, false),
        new ("SLPRSNID", "Salesperson ID", FieldType.String, false),
        new ("SALSTERR", "Sales territory ID", FieldType.String, false),
        new ("USERDEF1", "User defined 1", FieldType.String, false),
        new ("USERDEF2", "User defined 2", FieldType.String, false),
        new ("COMMENT1", "Comment 1", FieldType.String, false),
        new ("COMMENT2", "Comment 2", FieldType.String, false),

            //Payment Info
        new ("CUSTDISC", "Customer discount", FieldType.Percent, false),
        new ("PYMTRMID", "Payment terms ID", FieldType.String, false),
        new ("DISGRPER", "Discount grace period", FieldType.Number, false),
        new ("DUEGRPER", "Due date grace period", FieldType.Number, false),
        new ("PRCLEVEL", "Price level", FieldType.String, false),
        new ("BALNCTYP", "Balance type", FieldType.Option, false)
        {
            ListItems =
            [
                new(0, "Open item"),
                new(1, "Balance forward")
            ]
        },
        new ("FNCHATYP", "Finance charge amount type", FieldType.Option, false)
        {
            ListItems =
            [
                new(0, "None"),
                new(1, "Percent"),
                new(2, "Amount")
            ]
        },
        new ("FNCHPCNT", "Finance charge percent", FieldType.Percent, false),
        new ("FINCHDLR", "Finance charge amount", FieldType.Money, false),
        new ("MINPYTYP", "Minimum payment type", FieldType.Option, false)
        {
            ListItems =
            [
                new(0, "No minimum"),
                new(1, "Percent"),
                new(2, "Amount")
            ]
        },
        new ("MINPYPCT", "Minimum payment percent", FieldType.Percent, false),
        new ("MINPYDLR", "Minimum payment amount", FieldType.Money, false),
        new ("CRLMTTYP", "Credit limit type", FieldType.Option, false)
        {
            ListItems =
            [
                new(0, "No Credit"),
                new(1, "Unlimited"),
                new(2, "Amount")
            ]
        },
        new ("CRLMTAMT", "Credit limit amount", FieldType.Money, false),
        new ("CRLMTPER", "Credit limit period", FieldType.Number, false),
        new ("CRLMTPAM", "Credit limit period amount", FieldType.Money, false),
        new ("MXWOFTYP", "Maxiumum writeoff type", FieldType.Option, false)
        {
            ListItems =
            [
                new(0, "Not allowed"),
                new(1, "Unlimited"),
                new(2, "Maximum")
            ]
        },
        new ("MXWROFAM", "Maxiumum writeoff amount", FieldType.Money, false),

        
            //Advanced
        new ("Revalue_Customer", "Revalue customer", FieldType.Boolean, false),
        new ("Post_Results_To", "Post results to", FieldType.Option, false)
        {
            ListItems =
            [
                new(0, "Receivables/discount account"),
                new(1, "Sales offset account")
            ]
        },
        new ("ORDERFULFILLDEFAULT", "Order fulfillment shortage default", FieldType.Option, false)
        {
            ListItems =
            [
                new(1, "None"),
                new(2, "Back order remaining"),
                new(3, "Cancel remaining")
            ]
        },
        new ("INCLUDEINDP", "Include in demand planning", FieldType.Boolean, false),
        new ("CRCARDID", "Credit card ID", FieldType.String, false),
        new ("CRCRDNUM", "Credit card number", FieldType.String, false),
        new ("CCRDXPDT", "Credit card expiry date", FieldType.Date, false),
        new ("BANKNAME", "Bank name", FieldType.String, false),
        new ("BNKBRNCH", "Bank branch", FieldType.String, false),
        new ("USERLANG", "User language ID", FieldType.Number, false),
        new ("TAXEXMT1", "Tax exempt 1", FieldType.String, false),
        new ("TAXEXMT2", "Tax exempt 2", FieldType.String, false),
        new ("TXRGNNUM", "Tax registration number", FieldType.String, false),
        new ("CURNCYID", "Currency ID", FieldType.String, false),
        new ("RATETPID", "Rate type ID", FieldType.String, false),
        new ("STMTCYCL", "Statement cycle", FieldType.Option, false)
        {
            ListItems =
            [
                new(1, "No statement"),
                new(2, "Weekly"),
                new(3, "Biweekly"),
                new(4, "Semimonthly"),
                new(5, "Monthly"),
                new(6, "Bimonthly"),
                new(7, "Quarterly")
            ]
        },
        new ("KPCALHST", "Keep calendar history", FieldType.Boolean, false),
        new ("KPERHIST", "Keep period history", FieldType.Boolean, false),
        new ("KPTRXHST", "Keep transaction history", FieldType.Boolean, false),
        new ("KPDSTHST", "Keep distribution history", FieldType.Boolean, false),
        new ("Send_Email_Statements", "Send email statements", FieldType.Boolean, false),
        new ("ToEmail_Recipient", "Email to address", FieldType.String, false),
        new ("CcEmail_Recipient", "Email CC address", FieldType.String, false),
        new ("BccEmail_Recipient", "Email BCC address", FieldType.String, false),
        new ("CHEKBKID", "Checkbook ID", FieldType.String, false),
        new ("DEFCACTY", "Default cash account type", FieldType.Option, false)
        {
            ListItems =
            [
                new(0, "Checkbook"),
                new(1, "Customer"),
            ]
        },
        new ("RMCSHACTNUMST", "Cash account number", FieldType.String, false),
        new ("RMARACTNUMST", "Accounts receivable account number", FieldType.String, false),
        new ("RMSLSACTNUMST", "Sales account number", FieldType.String, false),
        new ("RMCOSACTNUMST", "COGS account number", FieldType.String, false),
        new ("RMIVACTNUMST", "Inventory account number", FieldType.String, false),
        new ("RMTAKACTNUMST", "Discounts taken account number", FieldType.String, false),
        new ("RMAVACTNUMST", "Discounts available account number", FieldType.String, false),
        new ("RMFCGACTNUMST", "Finance charge account number", FieldType.String, false),
        new ("RMWRACTNUMST", "Writeoff account number", FieldType.String, false),
        new ("RMSORACTNUMST", "Sales order returns account number", FieldType.String, false),
        new ("RMOvrpymtWrtoffACTNUMST", "Overpayment writeoff account number", FieldType.String, false),

            //Composite specific parameters
        new ("UseCustomerClass", "Use customer class", FieldType.Boolean, false),
        new ("CreateAddress", "Create address", FieldType.Boolean, false),
        new ("UpdateIfExists", "Update if exists", FieldType.Boolean, false),
];

        // Wraps the list as built, without filtering or sorting. Because the collection expression
        // creates a new list on each call, a caller that edits the returned Fields does not change
        // what later calls return.
        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }

    /// <summary>
    /// Builds the field list for the update action. It has the same customer columns as add, but
    /// only CUSTNMBR is Required. A record can therefore carry just the key and the columns being
    /// changed, with CUSTNAME optional here. The three composite switches are absent.
    /// UseCustomerClass and CreateAddress cannot be sent through this list, and UpdateIfExists is
    /// fixed by GetUpdateActionDefinition instead.
    /// </summary>
    public static FieldMetadataResponse GetUpdateActionFields()
    {
        // Mirrors the add list in order, grouping and option values from CUSTNMBR through
        // RMOvrpymtWrtoffACTNUMST. The one difference is the Required flag on CUSTNAME. Both
        // actions name the same procedure, so an option value that differed between the two lists
        // would let the same column take different stored values depending on the action.
        List<FieldMetadata> fields =
        [
            //Customer Summary
        new ("CUSTNMBR", "Customer ID", FieldType.String, false) { Required = true },
        new ("CUSTNAME", "Customer name", FieldType.String, false),
        new ("HOLD", "Hold", FieldType.Boolean, false),
        new ("INACTIVE", "Inactive", FieldType.Boolean, false),
        new ("SHRTNAME", "Short name", FieldType.String, false),
        new ("STMTNAME", "Statement name", FieldType.String, false),
        new ("CUSTCLAS", "Customer class", FieldType.String, false),
        new ("CUSTPRIORITY", "Priority", FieldType.Number, false),

            //Address
        new ("ADRSCODE", "Address code", FieldType.String, false),
        new ("CNTCPRSN", "Contact person", FieldType.String, false),
        new ("ADDRESS1", "Address 1", FieldType.String, false),
        new ("ADDRESS2", "Address 2", FieldType.String, false),
        new ("ADDRESS3", "Address 3", FieldType.String, false),
        new ("CITY", "City", FieldType.String, false),
        new ("STATE", "State", FieldType.String, false),
        new ("ZIPCODE", "ZIP code", FieldType.String, false),
        new ("CCode", "Country code", FieldType.String, false),
        new ("COUNTRY", "Country", FieldType.String, false),
        new ("PHNUMBR1", "Phone 1", FieldType.String, false),
        new ("PHNUMBR2", "Phone 2", FieldType.String, false),
        new ("PHNUMBR3", "Phone 3", FieldType.String, false),
        new ("FAX", "Fax number", FieldType.String, false),
        new ("UPSZONE", "UPS zone", FieldType.String, false),
        new ("SHIPMTHD", "Shipping method", FieldType.String, false),
        new ("TAXSCHID", "Tax schedule ID", FieldType.String, false),
        new ("SHIPCOMPLETE", "Ship complete", FieldType.Boolean, false),
        new ("PRSTADCD", "Primary ship to address code", FieldType.String, false),
        new ("PRBTADCD", "Primary bill to address code", FieldType.String, false),
        new ("STADDRCD", "Statement address code", FieldType.String, false),
        new ("SLPRSNID", "Salesperson ID", FieldType.String, false),
        new ("SALSTERR", "Sales territory ID", FieldType.String, false),
        new ("USERDEF1", "User defined 1", FieldType.String, false),
        new ("USERDEF2", "User defined 2", FieldType.String, false),
        new ("COMMENT1", "Comment 1", FieldType.String, false),
        new ("COMMENT2", "Comment 2", FieldType.String, false),

            //Payment Info
        new ("CUSTDISC", "Customer discount", FieldType.Percent, false),
        new ("PYMTRMID", "Payment terms ID", FieldType.String, false),
        new ("DISGRPER", "Discount grace period", FieldType.Number, false),
        new ("DUEGRPER", "Due date grace period", FieldType.Number, false),
        new ("PRCLEVEL", "Price level", FieldType.String, false),
        new ("BALNCTYP", "Balance type", FieldType.Option, false)
        {
            ListItems =
            [
                new(0, "Open item"),
                new(1, "Balance forward")
            ]
        },
        new ("FNCHATYP", "Finance charge amount type", FieldType.Option, false)
        {
            ListItems =
            [
                new(0, "None"),
                new(1, "Percent"),
                new(2, "Amount")
            ]
        },
        new ("FNCHPCNT", "Finance charge percent", FieldType.Percent, false),
        new ("FINCHDLR", "Finance charge amount", FieldType.Money, false),
        new ("MINPYTYP", "Minimum payment type", FieldType.Option, false)
        {
            ListItems =
            [
                new(0, "No minimum"),
                new(1, "Percent"),
                new(2, "Amount")
            ]
        },
        new ("MINPYPCT", "Minimum payment percent", FieldType.Percent, false),
        new ("MINPYDLR", "Minimum payment amount", FieldType.Money, false),
        new ("CRLMTTYP", "Credit limit type", FieldType.Option, false)
        {
            ListItems =
            [
                new(0, "No Credit"),
                new(1, "Unlimited"),
                new(2, "Amount")
            ]
        },
        new ("CRLMTAMT", "Credit limit amount", FieldType.Money, false),
        new ("CRLMTPER", "Credit limit period", FieldType.Number, false),
        new ("CRLMTPAM", "Credit limit period amount", FieldType.Money, false),
        new ("MXWOFTYP", "Maxiumum writeoff type", FieldType.Option, false)
        {
            ListItems =
            [
                new(0, "Not allowed"),
                new(1, "Unlimited"),
                new(2, "Maximum")
            ]
        },
        new ("MXWROFAM", "Maxiumum writeoff amount", FieldType.Money, false),

        
            //Advanced
        new ("Revalue_Customer", "Revalue customer", FieldType.Boolean, false),
        new ("Post_Results_To", "Post results to", FieldType.Option, false)
        {
            ListItems =
            [
                new(0, "Receivables/discount account"),
                new(1, "Sales offset account")
            ]
        },
        new ("ORDERFULFILLDEFAULT", "Order fulfillment shortage default", FieldType.Option, false)
        {
            ListItems =
            [
                new(1, "None"),
                new(2, "Back order remaining"),
                new(3, "Cancel remaining")
            ]
        },
        new ("INCLUDEINDP", "Include in demand planning", FieldType.Boolean, false),
        new ("CRCARDID", "Credit card ID", FieldType.String, false),
        new ("CRCRDNUM", "Credit card number", FieldType.String, false),
        new ("CCRDXPDT", "Credit card expiry date", FieldType.Date, false),
        new ("BANKNAME", "Bank name", FieldType.String, false),
        new ("BNKBRNCH", "Bank branch", FieldType.String, false),
        new ("USERLANG", "User language ID", FieldType.Number, false),
        new ("TAXEXMT1", "Tax exempt 1", FieldType.String, false),
        new ("TAXEXMT2", "Tax exempt 2", FieldType.String, false),
        new ("TXRGNNUM", "Tax registration number", FieldType.String, false),
        new ("CURNCYID", "Currency ID", FieldType.String, false),
        new ("RATETPID", "Rate type ID", FieldType.String, false),
        new ("STMTCYCL", "Statement cycle", FieldType.Option, false)
        {
            ListItems =
            [
                new(1, "No statement"),
                new(2, "Weekly"),
                new(3, "Biweekly"),
                new(4, "Semimonthly"),
                new(5, "Monthly"),
                new(6, "Bimonthly"),
                new(7, "Quarterly")
            ]
        },
        new ("KPCALHST", "Keep calendar history", FieldType.Boolean, false),
        new ("KPERHIST", "Keep period history", FieldType.Boolean, false),
        new ("KPTRXHST", "Keep transaction history", FieldType.Boolean, false),
        new ("KPDSTHST", "Keep distribution history", FieldType.Boolean, false),
        new ("Send_Email_Statements", "Send email statements", FieldType.Boolean, false),
        new ("ToEmail_Recipient", "Email to address", FieldType.String, false),
        new ("CcEmail_Recipient", "Email CC address", FieldType.String, false),
        new ("BccEmail_Recipient", "Email BCC address", FieldType.String, false),
        new ("CHEKBKID", "Checkbook ID", FieldType.String, false),
        new ("DEFCACTY", "Default cash account type", FieldType.Option, false)
        {
            ListItems =
            [
                new(0, "Checkbook"),
                new(1, "Customer"),
            ]
        },
        new ("RMCSHACTNUMST", "Cash account number", FieldType.String, false),
        new ("RMARACTNUMST", "Accounts receivable account number", FieldType.String, false),
        new ("RMSLSACTNUMST", "Sales account number", FieldType.String, false),
        new ("RMCOSACTNUMST", "COGS account number", FieldType.String, false),
        new ("RMIVACTNUMST", "Inventory account number", FieldType.String, false),
        new ("RMTAKACTNUMST", "Discounts taken account number", FieldType.String, false),
        new ("RMAVACTNUMST", "Discounts available account number", FieldType.String, false),
        new ("RMFCGACTNUMST", "Finance charge account number", FieldType.String, false),
        new ("RMWRACTNUMST", "Writeoff account number", FieldType.String, false),
        new ("RMSORACTNUMST", "Sales order returns account number", FieldType.String, false),
        new ("RMOvrpymtWrtoffACTNUMST", "Overpayment writeoff account number", FieldType.String, false),
];


        // Same wrapping as the add action: a fresh list per call, returned without changes.
        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }

    /// <summary>
    /// Builds the field list for the delete action. It holds only the customer key, because
    /// GetDeleteActionDefinition names taDeleteCustomerRcd and no other column is collected for it.
    /// </summary>
    public static FieldMetadataResponse GetDeleteActionFields()
    {
        // CUSTNMBR is the single entry and is marked Required. An empty list would leave the
        // delete action with nothing to identify the customer by.
        List<FieldMetadata> fields =
        [
            new ("CUSTNMBR", "Customer ID", FieldType.String, false) { Required = true }
        ];

        // Wrapped the same way as the other actions, with a new list on every call.
        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }

    /// <summary>
    /// Builds the field list for the note action: the customer key, the note text and two Boolean
    /// switches. Unlike the other actions, CUSTNMBR here uses the constructor overload that takes
    /// an extra integer argument, and it is not marked Required.
    /// </summary>
    public static FieldMetadataResponse GetNoteActionFields()
    {
        // Note is typed Memo, unlike the String entries elsewhere. Append and AddDate are optional
        // Booleans. The key name CUSTNMBR is the same string passed in the key field list of
        // GetNoteActionDefinition, so renaming it in one place needs the same change in the other.
        List<FieldMetadata> fields =
        [
            new ("CUSTNMBR", "Customer ID", FieldType.String, 1, false),
            new ("Note", "Note", FieldType.Memo, false),
            new ("Append", "Append to existing note", FieldType.Boolean, false),
            new ("AddDate", "Add date and time", FieldType.Boolean, false)
        ];

        // Returned like the other field lists, with a fresh list per call.
        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }

    #endregion

    #region Action Definition

    /// <summary>
    /// Add names taUpdateCreateCustomerRcd with no DefaultValues. Whatever the record sends for
    /// UpdateIfExists, UseCustomerClass and CreateAddress is all that decides how the composite
    /// behaves. If UpdateIfExists is left out, the record is handled by the unique-record rule in
    /// the class summary.
    /// </summary>
    public static ActionDefinition GetAddActionDefinition() => new("taUpdateCreateCustomerRcd");

    /// <summary>
    /// Update names the same procedure as add. The only thing that sets it apart is the
    /// DefaultValues entry below, so the field list and this default together make up the update
    /// behaviour.
    /// </summary>
    public static ActionDefinition GetUpdateActionDefinition()
    {
        // The Constant default sets UpdateIfExists to true on every update. This makes CUSTNMBR
        // and ADRSCODE act as the record key while the other fields are updated.
        // GetUpdateActionFields does not list UpdateIfExists, so a caller has no field through
        // which to send a different value for this action.
        return new ActionDefinition("taUpdateCreateCustomerRcd")
        {
            DefaultValues =
            [
                new ("UpdateIfExists", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Constant, true)
            ]
        };
    }
    
    /// <summary>
    /// Delete names taDeleteCustomerRcd with no defaults, so only the CUSTNMBR collected by
    /// GetDeleteActionFields goes with it.
    /// </summary>
    public static ActionDefinition GetDeleteActionDefinition() => new("taDeleteCustomerRcd");

    /// <summary>
    /// The note action runs as a script rather than a named procedure.
    /// ModuleHelper.GetNoteActionScript builds the script text on each call from the module file
    /// path constant, the key field list and the string NOTEINDX.
    /// </summary>
    public static ActionDefinition GetNoteActionDefinition()
    {
        // Kept as a local constant, so the value is fixed at compile time and used only by this
        // method.
        const string ModuleFilePath = "RM00101";
        // Holds one key field. The parameter takes a list, so further keys would be added here,
        // and each entry must match a field name in GetNoteActionFields.
        List<string> keyFields = ["CUSTNMBR"];

        // Unlike the other three definitions, this one is built with the parameterless constructor
        // and given Script and Type instead of a procedure name. Both properties are set together
        // here so that the script text and the Script action type go out as one definition.
        return new ActionDefinition
        {
            Script = ModuleHelper.GetNoteActionScript(ModuleFilePath, keyFields, "NOTEINDX"),
            Type = ActionDefinition.ActionType.Script
        };
    }

    #endregion

}
