/*
 * Supplies two action definitions for adding and updating a field service RMA line, plus the field
 * metadata a caller is offered for each. Both definitions name the same action, "taFSRMALine", so
 * the add and update paths differ only in the default values attached to the definition and in
 * which fields are offered and required. The update definition fixes "UpdateIfExists" to true,
 * while the add path leaves that choice to the caller through a Yes/No field that only the add
 * field list contains. Apart from that extra trailing field, the two field lists carry the same
 * field names, labels, types and order; they differ only in which fields are marked required.
 * Every method builds new objects on each call, so nothing is shared between calls and no call
 * order is needed.
 */
using System.Collections.Generic;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using lanleRa.DynamicsGp.Shared.Models;
using ActionDefinitionDefaultValueType = lanleRa.DynamicsGp.Shared.Models.ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.FieldService;

/// <summary>
/// Stateless holder of the RMA line add and update definitions; being internal and static, it is
/// reached directly through its methods and keeps no fields, so repeated calls always give equal
/// but separate results.
/// </summary>
internal static class FieldServiceRmaLineCompositeDefinitions
{
    /// <summary>
    /// The add definition carries only the action name and sets no default values, so an existing
    /// line is updated instead of added only when the caller supplies the "UpdateIfExists" field
    /// offered by GetAddActionFields; otherwise nothing here sets it.
    /// </summary>
    public static ActionDefinition GetAddActionDefinition()
       => new ActionDefinition("taFSRMALine");

    /// <summary>
    /// Uses the same action name as the add definition and differs only by a constant default of
    /// true for "UpdateIfExists", which is what turns the shared action into an update. Because
    /// this value is attached to the definition, the update field list below leaves that field out
    /// rather than asking the caller for it.
    /// </summary>
    public static ActionDefinition GetUpdateActionDefinition()
        => new ActionDefinition("taFSRMALine")
        {
            DefaultValues = new List<ActionDefinitionDefaultValue> { new ActionDefinitionDefaultValue("UpdateIfExists", ActionDefinitionDefaultValueType.Constant, true) }
        };

    /// <summary>
    /// Builds the fields offered when adding a line. Each entry pairs a field name with a display
    /// label and a FieldType; the field name is the key that must match the other list and the
    /// "UpdateIfExists" default value, while the label is only descriptive text. Six fields are
    /// marked required here: RETDOCID, LNSEQNBR, RETTYPE, CUSTNMBR, ADRSCODE and ITEMNMBR, since a
    /// new line needs its document, line number, type, customer, address and item.
    /// Return_Record_Type is optional on add, unlike on update.
    /// </summary>
    public static FieldMetadataResponse GetAddActionFields()
    {
        // Two fields are lists with fixed numeric codes: Return_Record_Type uses 1 for Open and 2
        // for Closed, and RETORIG uses 1 for None, 2 for Service call and 3 for Sales invoice.
        // Dates and times are separate fields, for example ENTDTE as a Date and ENTTME as a Time,
        // so a caller sets each half on its own. The last entry, "UpdateIfExists", exists only in
        // this list; renaming it without changing the update definition's default value would
        // leave the two paths using different keys.
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("Return_Record_Type", "Return record type", FieldType.List) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(1, "Open"), new FieldListItemMetadata(2, "Closed") } },
            new FieldMetadata("RETDOCID", "Return document ID", FieldType.String) { Required = true },
            new FieldMetadata("LNSEQNBR", "Line sequence number", FieldType.WholeNumber) { Required = true },
            new FieldMetadata("RETTYPE", "Type", FieldType.String) { Required = true },
            new FieldMetadata("RETSTAT", "Return status", FieldType.String),
            new FieldMetadata("CUSTNMBR", "Customer ID", FieldType.String) { Required = true },
            new FieldMetadata("ADRSCODE", "Address code", FieldType.String) { Required = true },
            new FieldMetadata("ITEMNMBR", "Item number", FieldType.String) { Required = true },
            new FieldMetadata("ITEMDESC", "Item description", FieldType.String),
            new FieldMetadata("LOCNCODE", "Location code", FieldType.String),
            new FieldMetadata("SVC_Ready_To_Close", "Ready to close", FieldType.YesNo),
            new FieldMetadata("SVC_RMA_Reason_Code", "RMA reason code", FieldType.String),
            new FieldMetadata("RETORIG", "Return origin", FieldType.List) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(1, "None"), new FieldListItemMetadata(2, "Service call"), new FieldListItemMetadata(3, "Sales invoice") } },
            new FieldMetadata("RETREF", "Return reference", FieldType.String),
            new FieldMetadata("EQPLINE", "Equipment line item sequence", FieldType.WholeNumber),
            new FieldMetadata("LNITMSEQ", "Line item sequence", FieldType.WholeNumber),
            new FieldMetadata("SVC_RMA_From_Service", "RMA from service", FieldType.YesNo),
            new FieldMetadata("CMPNTSEQ", "Component sequence", FieldType.WholeNumber),
            new FieldMetadata("SOP_Line_Item_Sequence", "SOP line item sequence", FieldType.WholeNumber),
            new FieldMetadata("ENTDTE", "Entry date", FieldType.Date),
            new FieldMetadata("ENTTME", "Entry time", FieldType.Time),
            new FieldMetadata("ETADTE", "ETA date", FieldType.Date),
            new FieldMetadata("ETATME", "ETA time", FieldType.Time),
            new FieldMetadata("Commit_Date", "Commit date", FieldType.Date),
            new FieldMetadata("Commit_Time", "Commit time", FieldType.Time),
            new FieldMetadata("RETUDATE", "Return date", FieldType.Date),
            new FieldMetadata("Return_Time", "Return time", FieldType.Time),
            new FieldMetadata("COMPDTE", "Closed date", FieldType.Date),
            new FieldMetadata("COMPTME", "Closed time", FieldType.Time),
            new FieldMetadata("PRMDATE", "Promised date", FieldType.Date),
            new FieldMetadata("USERID", "User ID", FieldType.String),
            new FieldMetadata("OFFID", "Office ID", FieldType.String),
            new FieldMetadata("RTRNNAME", "Return address name", FieldType.String),
            new FieldMetadata("RETADDR1", "Return address 1", FieldType.String),
            new FieldMetadata("RETADDR2", "Return address 2", FieldType.String),
            new FieldMetadata("RETADDR3", "Return address 3", FieldType.String),
            new FieldMetadata("RTRNCITY", "Return address city", FieldType.String),
            new FieldMetadata("SVC_Return_State", "Return address state", FieldType.String),
            new FieldMetadata("RTRNZIP", "Return address ZIP code", FieldType.String),
            new FieldMetadata("Return_Country", "Return address country", FieldType.String),
            new FieldMetadata("CUSTNAME", "Customer name", FieldType.String),
            new FieldMetadata("CONTACT", "Contact name", FieldType.String),
            new FieldMetadata("ADDRESS1", "Address 1", FieldType.String),
            new FieldMetadata("ADDRESS2", "Address 2", FieldType.String),
            new FieldMetadata("ADDRESS3", "Address 3", FieldType.String),
            new FieldMetadata("CITY", "City", FieldType.String),
            new FieldMetadata("STATE", "State", FieldType.String),
            new FieldMetadata("ZIPCODE", "ZIP code", FieldType.String),
            new FieldMetadata("COUNTRY", "Country", FieldType.String),
            new FieldMetadata("CSTPONBR", "Customer PO number", FieldType.String),
            new FieldMetadata("QUANTITY", "Quantity", FieldType.Quantity),
            new FieldMetadata("UOFM", "U of M", FieldType.String),
            new FieldMetadata("UNITCOST", "Unit cost", FieldType.CurrencyAmount),
            new FieldMetadata("UNITPRCE", "Unit price", FieldType.CurrencyAmount),
            new FieldMetadata("XTNDPRCE", "Extended price", FieldType.CurrencyAmount),
            new FieldMetadata("CUSTOWN", "Customer owned", FieldType.YesNo),
            new FieldMetadata("FACTSEAL", "Factory sealed", FieldType.YesNo),
            new FieldMetadata("Flat_Rate_Repair_Price", "Flat rate repair price", FieldType.CurrencyAmount),
            new FieldMetadata("Repair_Price", "Repair price", FieldType.CurrencyAmount),
            new FieldMetadata("NTE_Price", "NTE price", FieldType.CurrencyAmount),
            new FieldMetadata("Repair_Cost", "Repair cost", FieldType.CurrencyAmount),
            new FieldMetadata("Bill_of_Lading", "Bill of lading", FieldType.String),
            new FieldMetadata("SHIPMTHD", "Shipping method", FieldType.String),
            new FieldMetadata("Location_Code_Replacemen", "Location code replacement", FieldType.String),
            new FieldMetadata("Replace_Item_Number", "Replace item number", FieldType.String),
            new FieldMetadata("Replace_U_Of_M", "Replace U of M", FieldType.String),
            new FieldMetadata("Replace_Price_Level", "Replace price level", FieldType.String),
            new FieldMetadata("Replace_QTY", "Replace quantity", FieldType.Quantity),
            new FieldMetadata("Replace_Cost", "Replace cost", FieldType.CurrencyAmount),
            new FieldMetadata("Replace_Price", "Replace price", FieldType.CurrencyAmount),
            new FieldMetadata("Item_Number_Invoice", "Item number invoice", FieldType.String),
            new FieldMetadata("USERDEF1", "User defined 1", FieldType.String),
            new FieldMetadata("USERDEF2", "User defined 2", FieldType.String),
            new FieldMetadata("USRDEF03", "User defined 3", FieldType.String),
            new FieldMetadata("USRDEF04", "User defined 4", FieldType.String),
            new FieldMetadata("USRDEF05", "User defined 5", FieldType.String),
            new FieldMetadata("CURNCYID", "Currency ID", FieldType.String),
            new FieldMetadata("Return_Item_Number", "Return item number", FieldType.String),
            new FieldMetadata("Return_Item_Description", "Return item description", FieldType.String),
            new FieldMetadata("Return_Location_Code", "Return location code", FieldType.String),
            new FieldMetadata("Return_QTY", "Return quantity", FieldType.Quantity),
            new FieldMetadata("Return_U_Of_M", "Return U of M", FieldType.String),
            new FieldMetadata("RETCOST", "Return cost", FieldType.CurrencyAmount),
            new FieldMetadata("SVC_Return_Price_Level", "Return price level", FieldType.String),
            new FieldMetadata("SVC_Return_Price", "Return price", FieldType.CurrencyAmount),
            new FieldMetadata("SVC_Extended_Return_Pric", "Extended return price", FieldType.CurrencyAmount),
            new FieldMetadata("SVC_FO_ID", "FO ID", FieldType.String),
            new FieldMetadata("SVC_SCM_Complete", "SCM complete", FieldType.WholeNumber),
            new FieldMetadata("UpdateIfExists", "Update if exists", FieldType.YesNo),
        };
        // Wraps the list in a new response with only Fields set; because the list is created in
        // this call, a caller that adds or removes fields changes only its own copy.
        return new FieldMetadataResponse
        {
            Fields = fields,
        };
    }

    /// <summary>
    /// Builds the fields offered when updating a line. It keeps the add list's field names, labels,
    /// types and order, minus the trailing "UpdateIfExists" entry, but only three fields are
    /// required: Return_Record_Type, RETDOCID and LNSEQNBR. Those three together pick out the line
    /// being changed, so fields such as RETTYPE, CUSTNMBR, ADRSCODE and ITEMNMBR, required when
    /// adding, become optional here. A change to a field's name, label, type or list items in one
    /// method usually needs the same change in the other to keep the add and update paths matching.
    /// </summary>
    public static FieldMetadataResponse GetUpdateActionFields()
    {
        // Return_Record_Type is required here and keeps the same codes as on add, 1 for Open and 2
        // for Closed, so an update must state which kind of record it targets; RETORIG keeps its
        // optional 1, 2, 3 list unchanged. Dates and times stay as separate Date and Time fields,
        // for example COMPDTE with COMPTME for the closed date and time. "UpdateIfExists" is left
        // out because the update definition already fixes it to true, so a caller working from
        // this list has no field for it.
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("Return_Record_Type", "Return record type", FieldType.List) { Required = true, ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(1, "Open"), new FieldListItemMetadata(2, "Closed") } },
            new FieldMetadata("RETDOCID", "Return document ID", FieldType.String) { Required = true },
            new FieldMetadata("LNSEQNBR", "Line sequence number", FieldType.WholeNumber) { Required = true },
            new FieldMetadata("RETTYPE", "Type", FieldType.String),
            new FieldMetadata("RETSTAT", "Return status", FieldType.String),
            new FieldMetadata("CUSTNMBR", "Customer ID", FieldType.String),
            new FieldMetadata("ADRSCODE", "Address code", FieldType.String),
            new FieldMetadata("ITEMNMBR", "Item number", FieldType.String),
            new FieldMetadata("ITEMDESC", "Item description", FieldType.String),
            new FieldMetadata("LOCNCODE", "Location code", FieldType.String),
            new FieldMetadata("SVC_Ready_To_Close", "Ready to close", FieldType.YesNo),
            new FieldMetadata("SVC_RMA_Reason_Code", "RMA reason code", FieldType.String),
            new FieldMetadata("RETORIG", "Return origin", FieldType.List) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(1, "None"), new FieldListItemMetadata(2, "Service call"), new FieldListItemMetadata(3, "Sales invoice") } },
            new FieldMetadata("RETREF", "Return reference", FieldType.String),
            new FieldMetadata("EQPLINE", "Equipment line item sequence", FieldType.WholeNumber),
            new FieldMetadata("LNITMSEQ", "Line item sequence", FieldType.WholeNumber),
            new FieldMetadata("SVC_RMA_From_Service", "RMA from service", FieldType.YesNo),
            new FieldMetadata("CMPNTSEQ", "Component sequence", FieldType.WholeNumber),
            new FieldMetadata("SOP_Line_Item_Sequence", "SOP line item sequence", FieldType.WholeNumber),
            new FieldMetadata("ENTDTE", "Entry date", FieldType.Date),
            new FieldMetadata("ENTTME", "Entry time", FieldType.Time),
            new FieldMetadata("ETADTE", "ETA date", FieldType.Date),
            new FieldMetadata("ETATME", "ETA time", FieldType.Time),
            new FieldMetadata("Commit_Date", "Commit date", FieldType.Date),
            new FieldMetadata("Commit_Time", "Commit time", FieldType.Time),
            new FieldMetadata("RETUDATE", "Return date", FieldType.Date),
            new FieldMetadata("Return_Time", "Return time", FieldType.Time),
            new FieldMetadata("COMPDTE", "Closed date", FieldType.Date),
            new FieldMetadata("COMPTME", "Closed time", FieldType.Time),
            new FieldMetadata("PRMDATE", "Promised date", FieldType.Date),
            new FieldMetadata("USERID", "User ID", FieldType.String),
            new FieldMetadata("OFFID", "Office ID", FieldType.String),
            new FieldMetadata("RTRNNAME", "Return address name", FieldType.String),
            new FieldMetadata("RETADDR1", "Return address 1", FieldType.String),
            new FieldMetadata("RETADDR2", "Return address 2", FieldType.String),
            new FieldMetadata("RETADDR3", "Return address 3", FieldType.String),
            new FieldMetadata("RTRNCITY", "Return address city", FieldType.String),
            new FieldMetadata("SVC_Return_State", "Return address state", FieldType.String),
            new FieldMetadata("RTRNZIP", "Return address ZIP code", FieldType.String),
            new FieldMetadata("Return_Country", "Return address country", FieldType.String),
            new FieldMetadata("CUSTNAME", "Customer name", FieldType.String),
            new FieldMetadata("CONTACT", "Contact name", FieldType.String),
            new FieldMetadata("ADDRESS1", "Address 1", FieldType.String),
            new FieldMetadata("ADDRESS2", "Address 2", FieldType.String),
            new FieldMetadata("ADDRESS3", "Address 3", FieldType.String),
            new FieldMetadata("CITY", "City", FieldType.String),
            new FieldMetadata("STATE", "State", FieldType.String),
            new FieldMetadata("ZIPCODE", "ZIP code", FieldType.String),
            new FieldMetadata("COUNTRY", "Country", FieldType.String),
            new FieldMetadata("CSTPONBR", "Customer PO number", FieldType.String),
            new FieldMetadata("QUANTITY", "Quantity", FieldType.Quantity),
            new FieldMetadata("UOFM", "U of M", FieldType.String),
            new FieldMetadata("UNITCOST", "Unit cost", FieldType.CurrencyAmount),
            new FieldMetadata("UNITPRCE", "Unit price", FieldType.CurrencyAmount),
            new FieldMetadata("XTNDPRCE", "Extended price", FieldType.CurrencyAmount),
            new FieldMetadata("CUSTOWN", "Customer owned", FieldType.YesNo),
            new FieldMetadata("FACTSEAL", "Factory sealed", FieldType.YesNo),
            new FieldMetadata("Flat_Rate_Repair_Price", "Flat rate repair price", FieldType.CurrencyAmount),
            new FieldMetadata("Repair_Price", "Repair price", FieldType.CurrencyAmount),
            new FieldMetadata("NTE_Price", "NTE price", FieldType.CurrencyAmount),
            new FieldMetadata("Repair_Cost", "Repair cost", FieldType.CurrencyAmount),
            new FieldMetadata("Bill_of_Lading", "Bill of lading", FieldType.String),
            new FieldMetadata("SHIPMTHD", "Shipping method", FieldType.String),
            new FieldMetadata("Location_Code_Replacemen", "Location code replacement", FieldType.String),
            new FieldMetadata("Replace_Item_Number", "Replace item number", FieldType.String),
            new FieldMetadata("Replace_U_Of_M", "Replace U of M", FieldType.String),
            new FieldMetadata("Replace_Price_Level", "Replace price level", FieldType.String),
            new FieldMetadata("Replace_QTY", "Replace quantity", FieldType.Quantity),
            new FieldMetadata("Replace_Cost", "Replace cost", FieldType.CurrencyAmount),
            new FieldMetadata("Replace_Price", "Replace price", FieldType.CurrencyAmount),
            new FieldMetadata("Item_Number_Invoice", "Item number invoice", FieldType.String),
            new FieldMetadata("USERDEF1", "User defined 1", FieldType.String),
            new FieldMetadata("USERDEF2", "User defined 2", FieldType.String),
            new FieldMetadata("USRDEF03", "User defined 3", FieldType.String),
            new FieldMetadata("USRDEF04", "User defined 4", FieldType.String),
            new FieldMetadata("USRDEF05", "User defined 5", FieldType.String),
            new FieldMetadata("CURNCYID", "Currency ID", FieldType.String),
            new FieldMetadata("Return_Item_Number", "Return item number", FieldType.String),
            new FieldMetadata("Return_Item_Description", "Return item description", FieldType.String),
            new FieldMetadata("Return_Location_Code", "Return location code", FieldType.String),
            new FieldMetadata("Return_QTY", "Return quantity", FieldType.Quantity),
            new FieldMetadata("Return_U_Of_M", "Return U of M", FieldType.String),
            new FieldMetadata("RETCOST", "Return cost", FieldType.CurrencyAmount),
            new FieldMetadata("SVC_Return_Price_Level", "Return price level", FieldType.String),
            new FieldMetadata("SVC_Return_Price", "Return price", FieldType.CurrencyAmount),
            new FieldMetadata("SVC_Extended_Return_Pric", "Extended return price", FieldType.CurrencyAmount),
            new FieldMetadata("SVC_FO_ID", "FO ID", FieldType.String),
            new FieldMetadata("SVC_SCM_Complete", "SCM complete", FieldType.WholeNumber),
        };
        // Returns a fresh response around this call's own list, just as the add method does, so
        // the add and update metadata never share list instances.
        return new FieldMetadataResponse
        {
            Fields = fields,
        };
    }
}
