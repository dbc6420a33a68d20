/*
 * Supplies SrvRmaLineAddAction with an ActionDefinition naming taFSRMALine and the field metadata
 * for adding one RMA line. A line is keyed by RMA_Number together with the Int32 RMA_Line, and
 * ITEMNMBR is the only other required entry. The definition has no default values, so
 * UpdateIfExists stays a Boolean that the caller supplies. The field list closely mirrors the RTV
 * line add list, which uses RTV_Number, RTV_Line and RTV_Type and adds RETDOCID. A change meant
 * for both kinds of line has to be made in both lists by hand.
 */
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.FieldService;

/// <summary>
/// Defines the composite operation metadata and GP fields for the
/// srv-rma-line / taFSRMALine entity.
/// </summary>
internal static class FieldServiceRmaLineCompositeDefinitions
{
    /// <summary>
    /// Creates the composite operation definition for adding a field-service
    /// RMA line through taFSRMALine.
    /// </summary>
    /// <returns>An <see cref="ActionDefinition"/> for taFSRMALine.</returns>
    public static ActionDefinition GetAddActionDefinition()
    {
        // Built without DefaultValues. By contrast, the RTV line update definition adds
        // UpdateIfExists as a constant true.
        return new ActionDefinition("taFSRMALine");
    }

    /// <summary>
    /// Creates the public field metadata returned for the srv-rma-line add
    /// action, including standard RMA line fields plus operation-only fields.
    /// </summary>
    /// <returns>A <see cref="FieldMetadataResponse"/> for add metadata.</returns>
    public static FieldMetadataResponse GetAddActionFields()
    {
        // Three entries are Required: RMA_Number, RMA_Line and ITEMNMBR. Numeric entries are typed
        // by meaning. QUANTITY is Decimal, and LNSEQNBR and SVC_Process_SEQ_Number are Int32. The
        // part, labor, expense and travel price and cost pairs are all Currency, with CURNCYID as
        // a plain String beside them. ADRSCODE, Ship_Address_Name, the Ship_* entries and ZIPCODE
        // together describe the ship-to address. GetFields reports the entries in this order.
        var fields = new List<FieldMetadata>
        {
            new("RMA_Number", "RMA number", FieldType.String) { Required = true },
            new("RMA_Line", "RMA line", FieldType.Int32) { Required = true },
            new("RMA_Type", "Type", FieldType.String),
            new("VRMA_Document_ID", "VRMA document ID", FieldType.String),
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

        // A new response and a new list are built on every call. The Fields list that
        // SrvRmaLineAddAction returns is therefore not shared between calls by this code.
        return new FieldMetadataResponse { Fields = fields };
    }
}
