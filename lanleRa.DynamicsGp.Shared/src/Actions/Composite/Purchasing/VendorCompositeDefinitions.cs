/*
 * Supplies the definitions and input-field metadata for three vendor operations: add, update and
 * note. Each action getter returns an ActionDefinition, and each field getter returns a
 * FieldMetadataResponse listing the inputs a caller may supply for the matching action. Add and
 * update share the operation name "taUpdateCreateVendorRcd". They differ in that update carries a
 * constant default setting UpdateIfExists to true, and its field list leaves that field out. Every
 * method builds new objects on each call and reads no stored state, so the getters can be called
 * in any order and any number of times.
 */
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using Action = lanleRa.DynamicsGp.Shared.Models.ActionDefinition;
using ActionDefaultValue = lanleRa.DynamicsGp.Shared.Models.ActionDefinitionDefaultValue;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Purchasing;

/// <summary>
/// Holds no fields, so every result is built from the literals inside each method. The add and
/// update field lists are written out twice rather than shared, so a change to a vendor field has
/// to be made in both lists to keep them in step.
/// </summary>
internal static class VendorCompositeDefinitions
{
    #region actions
    /// <summary>
    /// Pairs with GetAddActionFields. No default values are attached here, so UpdateIfExists is set
    /// only by whatever the caller supplies through the field of that name in the add field list.
    /// </summary>
    public static Action GetAddActionDefinition()
    {
        // Uses the same operation name as the update definition. The two definitions are told
        // apart only by the DefaultValues set in GetUpdateActionDefinition.
        return new Action("taUpdateCreateVendorRcd");
    }

    /// <summary>
    /// Pairs with GetUpdateActionFields, which does not offer UpdateIfExists as an input. The value
    /// for that name comes only from the constant default attached here.
    /// </summary>
    public static Action GetUpdateActionDefinition()
    {
        // The default is typed as Constant with the value true, so it is a fixed literal rather
        // than something taken from another field. A caller cannot switch this action into
        // create-only behaviour through the field list, because that field is not listed for
        // update.
        return new Action("taUpdateCreateVendorRcd")
        {
            DefaultValues =
            [
                new ActionDefaultValue("UpdateIfExists", ActionDefaultValue.ActionDefinitionDefaultValueType.Constant, true)
            ]
        };
    }

    /// <summary>
    /// Pairs with GetNoteActionFields, whose inputs are a vendor ID, note text and two flags.
    /// </summary>
    public static Action GetNoteActionDefinition()
    {
        // Built with the parameterless constructor, so unlike the add and update definitions no
        // operation name and no default values are set here.
        return new Action();
    }
    #endregion

    #region fields
    /// <summary>
    /// Describes every input the add action accepts. Each entry is built from a field name, a
    /// display label and a FieldType. The names are passed exactly as written, in mixed case, for
    /// example "CCode" and "Revalue_Vendor". VENDORID is the only entry marked Required, so every
    /// other field may be omitted. The ListItem fields carry their own choices as integer-and-label
    /// pairs. The last three entries, UseVendorClass, CreateAddress and UpdateIfExists, appear only
    /// in this list and not in the update list.
    /// </summary>
    public static FieldMetadataResponse GetAddActionFields()
    {
        // ListItem integers are not zero-based positions, and the lists do not share a starting
        // value. VENDSTTS, TEN99TYPE and FREEONBOARD start at 1, while MINPYTYP, MXIAFVND,
        // CREDTLMT, WRITEOFF, Post_Results_To and PTCSHACF start at 0. For example, "Temporary"
        // under VENDSTTS is the third item but carries 3, whereas "Amount" under MINPYTYP is also
        // third but carries 2. Several amount fields come in pairs with a ListItem selector, such
        // as MINPYTYP with MINPYDLR and MINPYPCT, CREDTLMT with CRLMTDLR, and WRITEOFF with
        // MXWOFAMT. This list only describes them side by side and does not link them.
        var fields = new List<FieldMetadata>
        {
            new ("VENDORID", "Vendor ID", FieldType.Text) { Required = true },
            new ("VENDNAME", "Vendor name", FieldType.Text),
            new ("VENDSHNM", "Vendor short name", FieldType.Text),
            new ("VNDCHKNM", "Vendor check name", FieldType.Text),
            new ("HOLD", "Hold", FieldType.Boolean),
            new ("VENDSTTS", "Vendor status", FieldType.ListItem)
            {
                ListItems =
                [
                    new (1, "Active"),
                    new (2, "Inactive"),
                    new (3, "Temporary")
                ]
            },
            new ("VNDCLSID", "Vendor class ID", FieldType.Text),
            new ("VADDCDPR", "Vendor address code - primary", FieldType.Text),
            new ("VNDCNTCT", "Vendor contact", FieldType.Text),
            new ("ADDRESS1", "Address 1", FieldType.Text),
            new ("ADDRESS2", "Address 2", FieldType.Text),
            new ("ADDRESS3", "Address 3", FieldType.Text),
            new ("CITY", "City", FieldType.Text),
            new ("STATE", "State", FieldType.Text),
            new ("ZIPCODE", "ZIP code", FieldType.Text),
            new ("CCode", "Country code", FieldType.Text),
            new ("COUNTRY", "Country", FieldType.Text),
            new ("PHNUMBR1", "Phone number 1", FieldType.Text),
            new ("PHNUMBR2", "Phone number 2", FieldType.Text),
            new ("PHNUMBR3", "Phone number 3", FieldType.Text),
            new ("FAXNUMBR", "Fax number", FieldType.Text),
            new ("TAXSCHID", "Tax schedule ID", FieldType.Text),
            new ("SHIPMTHD", "Shipping method", FieldType.Text),
            new ("UPSZONE", "UPS zone", FieldType.Text),
            new ("VADCDPAD", "Vendor address code - purchase address", FieldType.Text),
            new ("VADCDTRO", "Vendor address code - remit to", FieldType.Text),
            new ("VADCDSFR", "Vendor address code - ship from", FieldType.Text),
            new ("ACNMVNDR", "Account number with vendor", FieldType.Text),
            new ("COMMENT1", "Comment 1", FieldType.Text),
            new ("COMMENT2", "Comment 2", FieldType.Text),
            new ("CURNCYID", "Currency ID", FieldType.Text),
            new ("RATETPID", "Rate type ID", FieldType.Text),
            new ("PYMTRMID", "Payment terms ID", FieldType.Text),
            new ("DISGRPER", "Discount grace period", FieldType.Integer),
            new ("DUEGRPER", "Due date grace period", FieldType.Integer),
            new ("PYMNTPRI", "Payment priority", FieldType.Text),
            new ("MINORDER", "Minimum order", FieldType.Decimal),
            new ("TRDDISCT", "Trade discount", FieldType.Decimal),
            new ("TXIDNMBR", "Tax ID number", FieldType.Text),
            new ("TXRGNNUM", "Tax registration number", FieldType.Text),
            new ("CHEKBKID", "Checkbook ID", FieldType.Text),
            new ("USERDEF1", "User defined 1", FieldType.Text),
            new ("USERDEF2", "User defined 2", FieldType.Text),
            new ("TEN99TYPE", "1099 type", FieldType.ListItem)
            {
                ListItems =
                [
                    new (1, "Not a 1099 vendor"),
                    new (2, "Dividend"),
                    new (3, "Interest"),
                    new (4, "Miscellaneous")
                ]
            },
            new ("TEN99BOXNUMBER", "1099 box number", FieldType.Integer),
            new ("FREEONBOARD", "Free on board", FieldType.ListItem)
            {
                ListItems =
                [
                    new (1, "None"),
                    new (2, "Origin"),
                    new (3, "Destination")
                ]
            },
            new ("USERLANG", "User language ID", FieldType.Integer),
            new ("MINPYTYP", "Minimum payment type", FieldType.ListItem)
            {
                ListItems =
                [
                    new (0, "No minimum"),
                    new (1, "Percent"),
                    new (2, "Amount")
                ]
            },
            new ("MINPYDLR", "Minimum payment amount", FieldType.Decimal),
            new ("MINPYPCT", "Minimum payment percent", FieldType.Percent),
            new ("MXIAFVND", "Maximum invoice amount for vendors", FieldType.ListItem)
            {
                ListItems =
                [
                    new (0, "No maximum"),
                    new (1, "Amount")
                ]
            },
            new ("MAXINDLR", "Maximum invoice amount", FieldType.Decimal),
            new ("CREDTLMT", "Credit limit", FieldType.ListItem)
            {
                ListItems =
                [
                    new (0, "No credit"),
                    new (1, "Unlimited"),
                    new (2, "Amount")
                ]
            },
            new ("CRLMTDLR", "Credit limit amount", FieldType.Decimal),
            new ("WRITEOFF", "Writeoff", FieldType.ListItem)
            {
                ListItems =
                [
                    new (0, "Not allowed"),
                    new (1, "Unlimited"),
                    new (2, "Maximum")
                ]
            },
            new ("MXWOFAMT", "Maximum write off amount", FieldType.Decimal),
            new ("Revalue_Vendor", "Revalue vendor", FieldType.Boolean),
            new ("Post_Results_To", "Post results to", FieldType.ListItem)
            {
                ListItems =
                [
                    new (0, "Payables/discount account"),
                    new (1, "Purchasing offset account")
                ]
            },
            new ("KPCALHST", "Keep calendar history", FieldType.Boolean),
            new ("KPERHIST", "Keep period history", FieldType.Boolean),
            new ("KPTRXHST", "Keep transaction history", FieldType.Boolean),
            new ("KGLDSTHS", "Keep GL distribution history", FieldType.Boolean),
            new ("PTCSHACF", "Post to cash account from", FieldType.ListItem)
            {
                ListItems =
                [
                    new (0, "Checkbook"),
                    new (1, "Vendor")
                ]
            },
            new ("PMCSHACTNUMST", "Cash account number", FieldType.Text),
            new ("PMAPACTNUMST", "Accounts payable account number", FieldType.Text),
            new ("PMDAVACTNUMST", "Discount available account number", FieldType.Text),
            new ("PMDTKACTNUMST", "Discount taken account number", FieldType.Text),
            new ("PMFINACTNUMST", "Finance charge account number", FieldType.Text),
            new ("PMPRCHACTNUMST", "Purchases account number", FieldType.Text),
            new ("PMTDSCACTNUMST", "Trade discount account number", FieldType.Text),
            new ("PMMSCHACTNUMST", "Misc charges account number", FieldType.Text),
            new ("PMFRTACTNUMST", "Freight account number", FieldType.Text),
            new ("PMTAXACTNUMST", "Tax account number", FieldType.Text),
            new ("PMWRTACTNUMST", "Write offs account number", FieldType.Text),
            new ("ACPURACTNUMST", "Accrued purchases account number", FieldType.Text),
            new ("PURPVACTNUMST", "Purchase price variance account number", FieldType.Text),
            new ("UseVendorClass", "Use vendor class", FieldType.Boolean),
            new ("CreateAddress", "Create address", FieldType.Boolean),
            new ("UpdateIfExists", "Update if exists", FieldType.Boolean)
        };
        // The response keeps the order of the list above, so fields reach the caller in the order
        // they are declared.
        return new FieldMetadataResponse { Fields = fields };
    }

    /// <summary>
    /// Describes the inputs for the update action. The entries match the add list one for one, from
    /// VENDORID down to PURPVACTNUMST, with the same names, labels, types and list items. The
    /// update list leaves out UseVendorClass, CreateAddress and UpdateIfExists. For UpdateIfExists,
    /// GetUpdateActionDefinition supplies a constant true instead.
    /// </summary>
    public static FieldMetadataResponse GetUpdateActionFields()
    {
        // This list is a separate copy, not derived from the add list. Editing an entry here, such
        // as adding a list item to VENDSTTS or changing a FieldType, has no effect on
        // GetAddActionFields.
        var fields = new List<FieldMetadata>
        {
            new ("VENDORID", "Vendor ID", FieldType.Text) { Required = true },
            new ("VENDNAME", "Vendor name", FieldType.Text),
            new ("VENDSHNM", "Vendor short name", FieldType.Text),
            new ("VNDCHKNM", "Vendor check name", FieldType.Text),
            new ("HOLD", "Hold", FieldType.Boolean),
            new ("VENDSTTS", "Vendor status", FieldType.ListItem)
            {
                ListItems =
                [
                    new (1, "Active"),
                    new (2, "Inactive"),
                    new (3, "Temporary")
                ]
            },
            new ("VNDCLSID", "Vendor class ID", FieldType.Text),
            new ("VADDCDPR", "Vendor address code - primary", FieldType.Text),
            new ("VNDCNTCT", "Vendor contact", FieldType.Text),
            new ("ADDRESS1", "Address 1", FieldType.Text),
            new ("ADDRESS2", "Address 2", FieldType.Text),
            new ("ADDRESS3", "Address 3", FieldType.Text),
            new ("CITY", "City", FieldType.Text),
            new ("STATE", "State", FieldType.Text),
            new ("ZIPCODE", "ZIP code", FieldType.Text),
            new ("CCode", "Country code", FieldType.Text),
            new ("COUNTRY", "Country", FieldType.Text),
            new ("PHNUMBR1", "Phone number 1", FieldType.Text),
            new ("PHNUMBR2", "Phone number 2", FieldType.Text),
            new ("PHNUMBR3", "Phone number 3", FieldType.Text),
            new ("FAXNUMBR", "Fax number", FieldType.Text),
            new ("TAXSCHID", "Tax schedule ID", FieldType.Text),
            new ("SHIPMTHD", "Shipping method", FieldType.Text),
            new ("UPSZONE", "UPS zone", FieldType.Text),
            new ("VADCDPAD", "Vendor address code - purchase address", FieldType.Text),
            new ("VADCDTRO", "Vendor address code - remit to", FieldType.Text),
            new ("VADCDSFR", "Vendor address code - ship from", FieldType.Text),
            new ("ACNMVNDR", "Account number with vendor", FieldType.Text),
            new ("COMMENT1", "Comment 1", FieldType.Text),
            new ("COMMENT2", "Comment 2", FieldType.Text),
            new ("CURNCYID", "Currency ID", FieldType.Text),
            new ("RATETPID", "Rate type ID", FieldType.Text),
            new ("PYMTRMID", "Payment terms ID", FieldType.Text),
            new ("DISGRPER", "Discount grace period", FieldType.Integer),
            new ("DUEGRPER", "Due date grace period", FieldType.Integer),
            new ("PYMNTPRI", "Payment priority", FieldType.Text),
            new ("MINORDER", "Minimum order", FieldType.Decimal),
            new ("TRDDISCT", "Trade discount", FieldType.Decimal),
            new ("TXIDNMBR", "Tax ID number", FieldType.Text),
            new ("TXRGNNUM", "Tax registration number", FieldType.Text),
            new ("CHEKBKID", "Checkbook ID", FieldType.Text),
            new ("USERDEF1", "User defined 1", FieldType.Text),
            new ("USERDEF2", "User defined 2", FieldType.Text),
            new ("TEN99TYPE", "1099 type", FieldType.ListItem)
            {
                ListItems =
                [
                    new (1, "Not a 1099 vendor"),
                    new (2, "Dividend"),
                    new (3, "Interest"),
                    new (4, "Miscellaneous")
                ]
            },
            new ("TEN99BOXNUMBER", "1099 box number", FieldType.Integer),
            new ("FREEONBOARD", "Free on board", FieldType.ListItem)
            {
                ListItems =
                [
                    new (1, "None"),
                    new (2, "Origin"),
                    new (3, "Destination")
                ]
            },
            new ("USERLANG", "User language ID", FieldType.Integer),
            new ("MINPYTYP", "Minimum payment type", FieldType.ListItem)
            {
                ListItems =
                [
                    new (0, "No minimum"),
                    new (1, "Percent"),
                    new (2, "Amount")
                ]
            },
            new ("MINPYDLR", "Minimum payment amount", FieldType.Decimal),
            new ("MINPYPCT", "Minimum payment percent", FieldType.Percent),
            new ("MXIAFVND", "Maximum invoice amount for vendors", FieldType.ListItem)
            {
                ListItems =
                [
                    new (0, "No maximum"),
                    new (1, "Amount")
                ]
            },
            new ("MAXINDLR", "Maximum invoice amount", FieldType.Decimal),
            new ("CREDTLMT", "Credit limit", FieldType.ListItem)
            {
                ListItems =
                [
                    new (0, "No credit"),
                    new (1, "Unlimited"),
                    new (2, "Amount")
                ]
            },
            new ("CRLMTDLR", "Credit limit amount", FieldType.Decimal),
            new ("WRITEOFF", "Writeoff", FieldType.ListItem)
            {
                ListItems =
                [
                    new (0, "Not allowed"),
                    new (1, "Unlimited"),
                    new (2, "Maximum")
                ]
            },
            new ("MXWOFAMT", "Maximum write off amount", FieldType.Decimal),
            new ("Revalue_Vendor", "Revalue vendor", FieldType.Boolean),
            new ("Post_Results_To", "Post results to", FieldType.ListItem)
            {
                ListItems =
                [
                    new (0, "Payables/discount account"),
                    new (1, "Purchasing offset account")
                ]
            },
            new ("KPCALHST", "Keep calendar history", FieldType.Boolean),
            new ("KPERHIST", "Keep period history", FieldType.Boolean),
            new ("KPTRXHST", "Keep transaction history", FieldType.Boolean),
            new ("KGLDSTHS", "Keep GL distribution history", FieldType.Boolean),
            new ("PTCSHACF", "Post to cash account from", FieldType.ListItem)
            {
                ListItems =
                [
                    new (0, "Checkbook"),
                    new (1, "Vendor")
                ]
            },
            new ("PMCSHACTNUMST", "Cash account number", FieldType.Text),
            new ("PMAPACTNUMST", "Accounts payable account number", FieldType.Text),
            new ("PMDAVACTNUMST", "Discount available account number", FieldType.Text),
            new ("PMDTKACTNUMST", "Discount taken account number", FieldType.Text),
            new ("PMFINACTNUMST", "Finance charge account number", FieldType.Text),
            new ("PMPRCHACTNUMST", "Purchases account number", FieldType.Text),
            new ("PMTDSCACTNUMST", "Trade discount account number", FieldType.Text),
            new ("PMMSCHACTNUMST", "Misc charges account number", FieldType.Text),
            new ("PMFRTACTNUMST", "Freight account number", FieldType.Text),
            new ("PMTAXACTNUMST", "Tax account number", FieldType.Text),
            new ("PMWRTACTNUMST", "Write offs account number", FieldType.Text),
            new ("ACPURACTNUMST", "Accrued purchases account number", FieldType.Text),
            new ("PURPVACTNUMST", "Purchase price variance account number", FieldType.Text)
        };
        // Wrapped the same way as the add fields, so both responses keep their declared order.
        return new FieldMetadataResponse { Fields = fields };
    }

    /// <summary>
    /// Describes the inputs for the note action. VENDORID is again the only required entry and
    /// keeps the same name, label and type as in the other two lists. Note is the only
    /// MultiLineText field in this class. Append and AddDate are plain Booleans with no list items.
    /// None of these three names occurs in the add or update lists.
    /// </summary>
    public static FieldMetadataResponse GetNoteActionFields()
    {
        // An empty or omitted Note is allowed by this metadata, since only VENDORID is marked
        // Required.
        var fields = new List<FieldMetadata>
        {
            new("VENDORID", "Vendor ID", FieldType.Text) { Required = true },
            new("Note", "Note", FieldType.MultiLineText),
            new("Append", "Append to existing note", FieldType.Boolean),
            new("AddDate", "Add date and time", FieldType.Boolean)
        };
        // Returned in the same shape as the other two field getters, so a caller can handle all
        // three responses the same way.
        return new FieldMetadataResponse { Fields = fields };
    }
    #endregion
}
