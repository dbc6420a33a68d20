/*
 * Describes the Field Service RTV composite through three action definitions (add, update, note)
 * and the field lists that go with each. Add and update target the same action name,
 * "taFSRTVMaster", and differ only in that update adds a constant UpdateIfExists default. The note
 * action is a script built by ModuleHelper rather than a named action. Each method builds a new
 * object on every call, so a caller can change what it gets back without affecting other callers.
 * The field lists are meant to be read alongside their definitions: the update list has no
 * UpdateIfExists entry because the update definition supplies that value itself.
 */
using lanleRa.DynamicsGp.Shared.Helpers;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.FieldService;

/// <summary>
/// Shared metadata and action definitions for the Field Service RTV composite.
/// </summary>
internal static class FieldServiceRtvCompositeDefinitions
{
    /// <summary>
    /// Add definition with no default values, so any UpdateIfExists value comes only from the
    /// caller's input, which the add field list allows.
    /// </summary>
    public static ActionDefinition GetAddActionDefinition() => new("taFSRTVMaster");

    /// <summary>
    /// Same action name as the add definition, plus a constant default that sets UpdateIfExists to
    /// true. That default is why GetUpdateActionFields omits UpdateIfExists: callers of the update
    /// action cannot turn it off through the field list.
    /// </summary>
    public static ActionDefinition GetUpdateActionDefinition() =>
        new("taFSRTVMaster")
        {
            DefaultValues =
            [
                new ActionDefinitionDefaultValue("UpdateIfExists",
                    ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Constant, new object[] { true })
            ]
        };

    /// <summary>
    /// Script-type definition whose script comes from ModuleHelper.GetNoteActionScript, given table
    /// "SVC05600", the single key column "RTV_Number" and the note index column "NOTEINDX". The key
    /// column name matches the required RTV_Number field in GetNoteActionFields, so the record the
    /// note is attached to is located by that input value.
    /// </summary>
    public static ActionDefinition GetNoteActionDefinition() =>
        new()
        {
            Script = ModuleHelper.GetNoteActionScript("SVC05600", ["RTV_Number"], "NOTEINDX"),
            Type = ActionDefinition.ActionType.Script
        };

    /// <summary>
    /// Fields for creating a record. Five are required: RTV_Number, RTV_Type, RTV_Return_Status,
    /// VENDORID and ADRSCODE; the rest are optional. Only this list exposes CKHOLD and
    /// UpdateIfExists, both as booleans, so a caller can choose to update an existing record
    /// through the add action.
    /// </summary>
    public static FieldMetadataResponse GetAddActionFields() =>
        new()
        {
            Fields =
            [
                new FieldMetadata("RTV_Number", "RTV number", FieldType.String) { Required = true },
                new FieldMetadata("RTV_Type", "RTV type", FieldType.String) { Required = true },
                new FieldMetadata("RTV_Return_Status", "RTV status", FieldType.String) { Required = true },
                new FieldMetadata("VRMA_Document_ID", "VRMA document ID", FieldType.String),
                new FieldMetadata("RETDOCID", "RMA number", FieldType.String),
                new FieldMetadata("DSCRIPTN", "Description", FieldType.String),
                new FieldMetadata("VENDORID", "Vendor ID", FieldType.String) { Required = true },
                new FieldMetadata("VENDNAME", "Vendor name", FieldType.String),
                new FieldMetadata("ADRSCODE", "Address code", FieldType.String) { Required = true },
                new FieldMetadata("Ship_Address_Name", "Ship address name", FieldType.String),
                new FieldMetadata("Ship_Address_1", "Ship address 1", FieldType.String),
                new FieldMetadata("Ship_Address_2", "Ship address 2", FieldType.String),
                new FieldMetadata("Ship_Address_3", "Ship address 3", FieldType.String),
                new FieldMetadata("Ship_City", "Ship address city", FieldType.String),
                new FieldMetadata("Ship_State", "Ship address state", FieldType.String),
                new FieldMetadata("ZIPCODE", "Ship address ZIP code", FieldType.String),
                new FieldMetadata("Ship_Country", "Ship address country", FieldType.String),
                new FieldMetadata("ENTDTE", "Entry date", FieldType.Date),
                new FieldMetadata("ENTTME", "Entry time", FieldType.Time),
                new FieldMetadata("LOCCODEB", "Location code bad", FieldType.String),
                new FieldMetadata("LOCNCODE", "Location code", FieldType.String),
                new FieldMetadata("Bill_of_Lading_Out", "Bill of landing (out)", FieldType.String),
                new FieldMetadata("Shipping_Method_Out", "Shipping method (out)", FieldType.String),
                new FieldMetadata("Bill_of_Lading", "Bill of landing", FieldType.String),
                new FieldMetadata("SHIPMTHD", "Shipping method", FieldType.String),
                new FieldMetadata("OFFID", "Office ID", FieldType.String),
                new FieldMetadata("USERID", "User ID", FieldType.String),
                new FieldMetadata("USERDEF1", "User defined 1", FieldType.String),
                new FieldMetadata("USERDEF2", "User defined 2", FieldType.String),
                new FieldMetadata("USRDEF03", "User defined 3", FieldType.String),
                new FieldMetadata("USRDEF04", "User defined 4", FieldType.String),
                new FieldMetadata("USRDEF05", "User defined 5", FieldType.String),
                new FieldMetadata("CURNCYID", "Currency ID", FieldType.String),
                new FieldMetadata("CKHOLD", "Check hold", FieldType.Boolean),
                new FieldMetadata("UpdateIfExists", "Update if exists", FieldType.Boolean)
            ]
        };

    /// <summary>
    /// Fields for changing an existing record. The entries follow the add list up to CURNCYID, but
    /// only RTV_Number stays required, so a caller can send just the fields to change. CKHOLD and
    /// UpdateIfExists are not listed; the update definition sets UpdateIfExists itself.
    /// </summary>
    public static FieldMetadataResponse GetUpdateActionFields() =>
        new()
        {
            Fields =
            [
                new FieldMetadata("RTV_Number", "RTV number", FieldType.String) { Required = true },
                new FieldMetadata("RTV_Type", "RTV type", FieldType.String),
                new FieldMetadata("RTV_Return_Status", "RTV status", FieldType.String),
                new FieldMetadata("VRMA_Document_ID", "VRMA document ID", FieldType.String),
                new FieldMetadata("RETDOCID", "RMA number", FieldType.String),
                new FieldMetadata("DSCRIPTN", "Description", FieldType.String),
                new FieldMetadata("VENDORID", "Vendor ID", FieldType.String),
                new FieldMetadata("VENDNAME", "Vendor name", FieldType.String),
                new FieldMetadata("ADRSCODE", "Address code", FieldType.String),
                new FieldMetadata("Ship_Address_Name", "Ship address name", FieldType.String),
                new FieldMetadata("Ship_Address_1", "Ship address 1", FieldType.String),
                new FieldMetadata("Ship_Address_2", "Ship address 2", FieldType.String),
                new FieldMetadata("Ship_Address_3", "Ship address 3", FieldType.String),
                new FieldMetadata("Ship_City", "Ship address city", FieldType.String),
                new FieldMetadata("Ship_State", "Ship address state", FieldType.String),
                new FieldMetadata("ZIPCODE", "Ship address ZIP code", FieldType.String),
                new FieldMetadata("Ship_Country", "Ship address country", FieldType.String),
                new FieldMetadata("ENTDTE", "Entry date", FieldType.Date),
                new FieldMetadata("ENTTME", "Entry time", FieldType.Time),
                new FieldMetadata("LOCCODEB", "Location code bad", FieldType.String),
                new FieldMetadata("LOCNCODE", "Location code", FieldType.String),
                new FieldMetadata("Bill_of_Lading_Out", "Bill of landing (out)", FieldType.String),
                new FieldMetadata("Shipping_Method_Out", "Shipping method (out)", FieldType.String),
                new FieldMetadata("Bill_of_Lading", "Bill of landing", FieldType.String),
                new FieldMetadata("SHIPMTHD", "Shipping method", FieldType.String),
                new FieldMetadata("OFFID", "Office ID", FieldType.String),
                new FieldMetadata("USERID", "User ID", FieldType.String),
                new FieldMetadata("USERDEF1", "User defined 1", FieldType.String),
                new FieldMetadata("USERDEF2", "User defined 2", FieldType.String),
                new FieldMetadata("USRDEF03", "User defined 3", FieldType.String),
                new FieldMetadata("USRDEF04", "User defined 4", FieldType.String),
                new FieldMetadata("USRDEF05", "User defined 5", FieldType.String),
                new FieldMetadata("CURNCYID", "Currency ID", FieldType.String)
            ]
        };

    /// <summary>
    /// Fields for the note action: the required RTV_Number that selects the record, the note text
    /// typed as FieldType.Note, and two optional boolean flags, Append and AddDate.
    /// </summary>
    public static FieldMetadataResponse GetNoteActionFields() =>
        new()
        {
            Fields =
            [
                new FieldMetadata("RTV_Number", "RTV number", FieldType.String) { Required = true },
                new FieldMetadata("Note", "Note", FieldType.Note),
                new FieldMetadata("Append", "Append to existing note", FieldType.Boolean),
                new FieldMetadata("AddDate", "Add date and time", FieldType.Boolean)
            ]
        };
}
