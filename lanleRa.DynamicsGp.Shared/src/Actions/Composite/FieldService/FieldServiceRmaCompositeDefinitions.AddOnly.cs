/*
 * Supplies the two pieces that SrvRmaAddAction needs to add a field-service RMA: an
 * ActionDefinition naming taFSRMA, which backs GetDefinition, and the field metadata list, which
 * backs GetFields. Both methods keep no state and build new objects on every call. Nothing is
 * shared between requests, and the order in which the two are called does not matter. The
 * equipment update definition and the RTV line update definition each set UpdateIfExists as a
 * constant. This definition sets no default values, so UpdateIfExists is an ordinary Boolean field
 * that the caller may send like any other.
 */
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.FieldService;

/// <summary>
/// Defines the composite operation metadata and GP fields for the
/// srv-rma / taFSRMA entity add operation.
/// </summary>
internal static class FieldServiceRmaCompositeDefinitions
{
    /// <summary>
    /// Creates the composite operation definition for adding a field-service RMA
    /// through taFSRMA.
    /// </summary>
    /// <returns>An <see cref="ActionDefinition"/> for taFSRMA.</returns>
    public static ActionDefinition GetAddActionDefinition()
    {
        // No DefaultValues are set, so this definition fixes no field value. Adding a constant
        // here would apply it to every RMA add request, as the equipment update definition does
        // with UpdateIfExists.
        return new ActionDefinition("taFSRMA");
    }

    /// <summary>
    /// Creates the public field metadata returned for the srv-rma add action,
    /// including standard RMA fields plus operation-only update controls.
    /// </summary>
    /// <returns>A <see cref="FieldMetadataResponse"/> for add metadata.</returns>
    public static FieldMetadataResponse GetAddActionFields()
    {
        // Each entry is a field key, a display label and a FieldType, and GetFields reports them
        // in this order. RMA_Number is the only entry marked Required, so the customer, address,
        // equipment, delivery and replacement fields are all optional. Dates and times are
        // separate entries typed Date and Time. For example, Appointment_Date pairs with
        // APPT_TIME, so a caller setting an appointment sends two values, while DOCDATE has no
        // time entry. ShipMethod_Over_Cost is the only Currency field, and UpdateIfExists comes
        // last as a Boolean the caller chooses per request.
        var fields = new List<FieldMetadata>
        {
            new("RMA_Number", "RMA number", FieldType.String) { Required = true },
            new("RMA_Type", "Type", FieldType.String),
            new("VRMA_Document_ID", "VRMA document ID", FieldType.String),
            new("VRMA_RETDOCID", "VRMA RTV document ID", FieldType.String),
            new("RET_Status", "Status", FieldType.String),
            new("DOCDATE", "Document date", FieldType.Date),
            new("Return_Date", "Return date", FieldType.Date),
            new("Appointment_Date", "Appointment date", FieldType.Date),
            new("APPT_TIME", "Appointment time", FieldType.Time),
            new("Follow_Up_Date", "Follow-up date", FieldType.Date),
            new("FOLLUP_TIME", "Follow-up time", FieldType.Time),
            new("COMPDTE", "Closed date", FieldType.Date),
            new("CLOSED_TIME", "Closed time", FieldType.Time),
            new("DSCRIPTN", "Description", FieldType.String),
            new("REFRENCE", "Reference", FieldType.String),
            new("Customer_Owned", "Customer owned", FieldType.Boolean),
            new("Full_Service", "Full service", FieldType.Boolean),
            new("CONTRACTAPPLIED", "Contract applied", FieldType.Boolean),
            new("Send_Email", "Send email", FieldType.Boolean),
            new("Custom_Form_Print_Status", "Custom form print status", FieldType.String),
            new("NOTEINDX", "Note index", FieldType.Int32),
            new("CUSTNMBR", "Customer number", FieldType.String),
            new("CUSTNAME", "Customer name", FieldType.String),
            new("CNTCPRSN", "Contact person", FieldType.String),
            new("ADRSCODE", "Address code", FieldType.String),
            new("Address_1", "Address 1", FieldType.String),
            new("Address_2", "Address 2", FieldType.String),
            new("Address_3", "Address 3", FieldType.String),
            new("City", "City", FieldType.String),
            new("State", "State", FieldType.String),
            new("Zip", "ZIP code", FieldType.String),
            new("Country", "Country", FieldType.String),
            new("PHONE1", "Phone 1", FieldType.String),
            new("PHONE2", "Phone 2", FieldType.String),
            new("PHONE3", "Phone 3", FieldType.String),
            new("FAX", "Fax", FieldType.String),
            new("MODIFDT", "Modified date", FieldType.Date),
            new("Modified_Time", "Modified time", FieldType.Time),
            new("OFFID", "Office ID", FieldType.String),
            new("Technician_ID", "Technician ID", FieldType.String),
            new("EQUIP_ID", "Equipment ID", FieldType.String),
            new("CURNCYID", "Currency ID", FieldType.String),
            new("Equipment_Type", "Equipment type", FieldType.String),
            new("Equipment_Serial_Number", "Equipment serial number", FieldType.String),
            new("Equipment_Description", "Equipment description", FieldType.String),
            new("ITEMNMBR", "Item number", FieldType.String),
            new("ITEMDESC", "Item description", FieldType.String),
            new("Model", "Model", FieldType.String),
            new("LOCNCODE", "Location code", FieldType.String),
            new("CUSTOWN", "Customer owned", FieldType.Boolean),
            new("Equipment_Attribute_1", "Equipment attribute 1", FieldType.String),
            new("Equipment_Attribute_2", "Equipment attribute 2", FieldType.String),
            new("Attended_Delivery", "Attended delivery", FieldType.Boolean),
            new("Delivery_Address_1", "Delivery address 1", FieldType.String),
            new("Delivery_Address_2", "Delivery address 2", FieldType.String),
            new("Delivery_Address_3", "Delivery address 3", FieldType.String),
            new("Delivery_City", "Delivery address city", FieldType.String),
            new("Delivery_State", "Delivery address state", FieldType.String),
            new("Delivery_Zip", "Delivery address ZIP code", FieldType.String),
            new("Delivery_Country", "Delivery address country", FieldType.String),
            new("Remove_From_Service", "Remove from service", FieldType.Boolean),
            new("Replace_Equipment", "Replace equipment", FieldType.Boolean),
            new("Replacement_Serial_Number", "Replacement serial number", FieldType.String),
            new("Replacement_Model_Number", "Replacement model number", FieldType.String),
            new("Replacement_Item_Number", "Replacement item number", FieldType.String),
            new("PYMTRMID", "Payment terms ID", FieldType.String),
            new("CUSTPONUMBER", "Customer PO number", FieldType.String),
            new("SHIPMTHD", "Shipping method", FieldType.String),
            new("ShipMethod_Over_Cost", "Shipping method over cost", FieldType.Currency),
            new("CREATETM", "Created time", FieldType.Time),
            new("CREATEDT", "Created date", FieldType.Date),
            new("UpdateIfExists", "Update if exists", FieldType.Boolean)
        };

        // The list is wrapped in a new FieldMetadataResponse. SrvRmaAddAction reads back only its
        // Fields property, and because each call builds a fresh list, changes made to one
        // request's list do not reach another.
        return new FieldMetadataResponse { Fields = fields };
    }
}
