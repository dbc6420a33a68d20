/*
 * Supplies both an add variant and an update variant for field-service RTV lines, each made of an
 * ActionDefinition naming taFSRTVLine and a field metadata list. The add definition has no
 * defaults and exposes UpdateIfExists as a caller field. The update definition fixes
 * UpdateIfExists to a constant true, and its field list leaves that key out. The two lists are
 * otherwise written out separately and also differ in that ITEMNMBR is required only for add. Any
 * change that should apply to both lists has to be copied by hand. Every method builds new objects
 * per call and keeps no state.
 */
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.FieldService;

/// <summary>
/// Defines the composite operation metadata and GP fields for the
/// srv-rtv-line / taFSRTVLine entity.
/// </summary>
internal static class FieldServiceRtvLineCompositeDefinitions
{
    /// <summary>
    /// Creates the composite operation definition for adding a field-service
    /// RTV line through taFSRTVLine.
    /// </summary>
    /// <returns>An <see cref="ActionDefinition"/> for taFSRTVLine add.</returns>
    public static ActionDefinition GetAddActionDefinition()
    {
        // No DefaultValues are set, so UpdateIfExists is left to the caller's input.
        // GetAddActionFields lists it as a Boolean for that purpose.
        return new ActionDefinition("taFSRTVLine");
    }

    /// <summary>
    /// Creates the composite operation definition for updating a field-service
    /// RTV line through taFSRTVLine with UpdateIfExists set to true.
    /// </summary>
    /// <returns>An <see cref="ActionDefinition"/> for taFSRTVLine update.</returns>
    public static ActionDefinition GetUpdateActionDefinition()
    {
        // Adds a single default value: UpdateIfExists, with type Constant and value true.
        // GetUpdateActionFields does not list UpdateIfExists, so this constant is the only place
        // the update variant sets it. The definition therefore carries UpdateIfExists = true
        // whichever fields a request sends. Without this entry, the update definition would be the
        // same taFSRTVLine target with no defaults, just like the add definition.
        return new ActionDefinition("taFSRTVLine")
        {
            DefaultValues = new List<ActionDefinitionDefaultValue>
            {
                new("UpdateIfExists",
                    ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Constant,
                    true)
            }
        };
    }

    /// <summary>
    /// Creates the public field metadata returned for the add action,
    /// including standard RTV line fields plus operation-only fields.
    /// </summary>
    /// <returns>A <see cref="FieldMetadataResponse"/> for add metadata.</returns>
    public static FieldMetadataResponse GetAddActionFields()
    {
        // Add metadata. RTV_Number, RTV_Line and ITEMNMBR are Required, so a new line needs its
        // RTV number, its line number and an item. RETDOCID is a String labelled as the RMA
        // number. Every price and cost in the part, labor, expense and travel block is Currency,
        // and QUANTITY is Decimal. UpdateIfExists is the final Boolean entry, and it appears in
        // this list but not in the update list. GetFields-style callers receive the entries in
        // this order.
        var fields = new List<FieldMetadata>
        {
            new("RTV_Number", "RTV number", FieldType.String) { Required = true },
            new("RTV_Line", "RTV line", FieldType.Int32) { Required = true },
            new("RTV_Type", "Type", FieldType.String),
            new("VRMA_Document_ID", "VRMA document ID", FieldType.String),
            new("RETDOCID", "RMA number", FieldType.String),
            new("LNSEQNBR", "Line sequence number", FieldType.Int32),
            new("SVC_Process_SEQ_Number", "Process sequence number", FieldType.Int32),
            new("DSCRIPTN", "Description", FieldType.String),
            new("REFRENCE", "Reference", FieldType.String),
            new("Reference2", "Reference 2", FieldType.String),
            new("ITEMNMBR", "Item number", FieldType.String) { Required = true },
            new("ITEMDESC", "Item description", FieldType.String),
            new("QUANTITY", "Quantity", FieldType.Decimal),
            new("UOFM", "U of M", FieldType.String),
            new("VENDORID", "Vendor ID", FieldType.String),
            new("ADRSCODE", "Address code", FieldType.String),
            new("Ship_Address_Name", "Ship address name", FieldType.String),
            new("Ship_Address_1", "Ship address 1", FieldType.String),
            new("Ship_Address_2", "Ship address 2", FieldType.String),
            new("Ship_Address_3", "Ship address 3", FieldType.String),
            new("Ship_City", "Ship address city", FieldType.String),
            new("Ship_State", "Ship address state", FieldType.String),
            new("ZIPCODE", "Ship address ZIP code", FieldType.String),
            new("Ship_Country", "Ship address country", FieldType.String),
            new("VNDITNUM", "Vendor item number", FieldType.String),
            new("Return_Item_Number", "Return item number", FieldType.String),
            new("OFFID", "Office ID", FieldType.String),
            new("LOCCODEB", "Location code bad", FieldType.String),
            new("LOCNCODE", "Location code", FieldType.String),
            new("ENTDTE", "Entered date", FieldType.Date),
            new("ENTTME", "Entered time", FieldType.Time),
            new("PRMDATE", "Promised date", FieldType.Date),
            new("Promised_Time", "Promised time", FieldType.Time),
            new("Shipped_Date", "Shipped date", FieldType.Date),
            new("Shipped_Time", "Shipped time", FieldType.Time),
            new("ReceiptDate", "Receipt date", FieldType.Date),
            new("Receipt_Time", "Receipt time", FieldType.Time),
            new("COMPDTE", "Closed date", FieldType.Date),
            new("COMPTME", "Closed time", FieldType.Time),
            new("Bill_of_Lading_Out", "Bill of lading (out)", FieldType.String),
            new("Shipping_Method_Out", "Shipping method (out)", FieldType.String),
            new("Bill_of_Lading", "Bill of lading", FieldType.String),
            new("SHIPMTHD", "Shipping method", FieldType.String),
            new("Tracking_Number", "Tracking number", FieldType.String),
            new("CUSTOWN", "Customer owned", FieldType.Boolean),
            new("USERDEF1", "User defined 1", FieldType.String),
            new("USERDEF2", "User defined 2", FieldType.String),
            new("USRDEF03", "User defined 3", FieldType.String),
            new("USRDEF04", "User defined 4", FieldType.String),
            new("USRDEF05", "User defined 5", FieldType.String),
            new("Part_Price", "Part price", FieldType.Currency),
            new("Part_Cost", "Part cost", FieldType.Currency),
            new("Labor_Price", "Labor price", FieldType.Currency),
            new("Labor_Cost", "Labor cost", FieldType.Currency),
            new("Expense_Price", "Expense price", FieldType.Currency),
            new("Expense_Cost", "Expense cost", FieldType.Currency),
            new("Travel_Price", "Travel price", FieldType.Currency),
            new("Travel_Cost", "Travel cost", FieldType.Currency),
            new("CURNCYID", "Currency ID", FieldType.String),
            new("UpdateIfExists", "Update if exists", FieldType.Boolean)
        };

        // Wrapped in a new FieldMetadataResponse, so each call hands out its own list.
        return new FieldMetadataResponse { Fields = fields };
    }

    /// <summary>
    /// Creates the public field metadata returned for the update action,
    /// omitting UpdateIfExists because update mode is controlled by action
    /// configuration.
    /// </summary>
    /// <returns>A <see cref="FieldMetadataResponse"/> for update metadata.</returns>
    public static FieldMetadataResponse GetUpdateActionFields()
    {
        // Update metadata repeats the add list in the same order, with two differences. ITEMNMBR
        // carries no Required flag, so only RTV_Number and RTV_Line must be sent. UpdateIfExists
        // is absent because GetUpdateActionDefinition supplies it as a constant. Nothing in the
        // code ties this list to GetAddActionFields: a field added to or renamed in one list is
        // not reflected in the other.
        var fields = new List<FieldMetadata>
        {
            new("RTV_Number", "RTV number", FieldType.String) { Required = true },
            new("RTV_Line", "RTV line", FieldType.Int32) { Required = true },
            new("RTV_Type", "Type", FieldType.String),
            new("VRMA_Document_ID", "VRMA document ID", FieldType.String),
            new("RETDOCID", "RMA number", FieldType.String),
            new("LNSEQNBR", "Line sequence number", FieldType.Int32),
            new("SVC_Process_SEQ_Number", "Process sequence number", FieldType.Int32),
            new("DSCRIPTN", "Description", FieldType.String),
            new("REFRENCE", "Reference", FieldType.String),
            new("Reference2", "Reference 2", FieldType.String),
            new("ITEMNMBR", "Item number", FieldType.String),
            new("ITEMDESC", "Item description", FieldType.String),
            new("QUANTITY", "Quantity", FieldType.Decimal),
            new("UOFM", "U of M", FieldType.String),
            new("VENDORID", "Vendor ID", FieldType.String),
            new("ADRSCODE", "Address code", FieldType.String),
            new("Ship_Address_Name", "Ship address name", FieldType.String),
            new("Ship_Address_1", "Ship address 1", FieldType.String),
            new("Ship_Address_2", "Ship address 2", FieldType.String),
            new("Ship_Address_3", "Ship address 3", FieldType.String),
            new("Ship_City", "Ship address city", FieldType.String),
            new("Ship_State", "Ship address state", FieldType.String),
            new("ZIPCODE", "Ship address ZIP code", FieldType.String),
            new("Ship_Country", "Ship address country", FieldType.String),
            new("VNDITNUM", "Vendor item number", FieldType.String),
            new("Return_Item_Number", "Return item number", FieldType.String),
            new("OFFID", "Office ID", FieldType.String),
            new("LOCCODEB", "Location code bad", FieldType.String),
            new("LOCNCODE", "Location code", FieldType.String),
            new("ENTDTE", "Entered date", FieldType.Date),
            new("ENTTME", "Entered time", FieldType.Time),
            new("PRMDATE", "Promised date", FieldType.Date),
            new("Promised_Time", "Promised time", FieldType.Time),
            new("Shipped_Date", "Shipped date", FieldType.Date),
            new("Shipped_Time", "Shipped time", FieldType.Time),
            new("ReceiptDate", "Receipt date", FieldType.Date),
            new("Receipt_Time", "Receipt time", FieldType.Time),
            new("COMPDTE", "Closed date", FieldType.Date),
            new("COMPTME", "Closed time", FieldType.Time),
            new("Bill_of_Lading_Out", "Bill of lading (out)", FieldType.String),
            new("Shipping_Method_Out", "Shipping method (out)", FieldType.String),
            new("Bill_of_Lading", "Bill of lading", FieldType.String),
            new("SHIPMTHD", "Shipping method", FieldType.String),
            new("Tracking_Number", "Tracking number", FieldType.String),
            new("CUSTOWN", "Customer owned", FieldType.Boolean),
            new("USERDEF1", "User defined 1", FieldType.String),
            new("USERDEF2", "User defined 2", FieldType.String),
            new("USRDEF03", "User defined 3", FieldType.String),
            new("USRDEF04", "User defined 4", FieldType.String),
            new("USRDEF05", "User defined 5", FieldType.String),
            new("Part_Price", "Part price", FieldType.Currency),
            new("Part_Cost", "Part cost", FieldType.Currency),
            new("Labor_Price", "Labor price", FieldType.Currency),
            new("Labor_Cost", "Labor cost", FieldType.Currency),
            new("Expense_Price", "Expense price", FieldType.Currency),
            new("Expense_Cost", "Expense cost", FieldType.Currency),
            new("Travel_Price", "Travel price", FieldType.Currency),
            new("Travel_Cost", "Travel cost", FieldType.Currency),
            new("CURNCYID", "Currency ID", FieldType.String)
        };

        // As in the add variant, a new list and a new response are built on each call, so neither
        // list instance is shared between calls.
        return new FieldMetadataResponse { Fields = fields };
    }
}
