/*
 * Supplies static metadata for a composite Field Service call operation: three action definitions
 * and one field list for each of them. Adding and updating the call header both use the named
 * action taFSServiceCallMaster, and notes are written by a script against table SVC30200. Every
 * method builds new objects on each call, and the class holds no fields, so nothing is shared
 * between calls and the methods can be called in any order. The update definition differs from the
 * add definition only by a constant UpdateIfExists default. The note definition and the note field
 * list share the same two keys, CALLNBR and SRVRECTYPE. All three field lists declare SRVRECTYPE
 * as a required list with the items 1 Quote, 2 Open and 3 Invoiced.
 */
namespace lanleRa.DynamicsGp.Shared.Actions.Composite.FieldService;

using lanleRa.DynamicsGp.Shared.Helpers;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

/// <summary>
/// Defines composite action metadata for the Field Service call: call master plus call notes (SVC30200).
/// </summary>
internal static class FieldServiceCallCompositeDefinitions
{
  /// <summary>
  /// Gets the definition for creating a call header (taFSServiceCallMaster).
  /// </summary>
  /// <returns>The action definition for call master (add).</returns>
  public static ActionDefinition GetAddActionDefinition()
  {
    // No default values are attached here, so UpdateIfExists reaches the action only if the caller
    // supplies it. GetAddActionFields lists UpdateIfExists as an optional boolean, so a caller
    // using the add definition can still switch update on by sending true. If the caller leaves it
    // out, the add definition sends nothing for that field at all.
    return new ActionDefinition(actionName: "taFSServiceCallMaster");
  }

  /// <summary>
  /// Gets the definition for updating an existing call header (taFSServiceCallMaster with UpdateIfExists set).
  /// </summary>
  /// <returns>The action definition for call master (update).</returns>
  public static ActionDefinition GetUpdateActionDefinition()
  {
    // Update reuses the same action name as add; the only difference is the constant
    // UpdateIfExists default of true, so every call through this definition is sent with update
    // turned on whether or not the caller supplies that field.
    return new ActionDefinition(actionName: "taFSServiceCallMaster")
    {
      DefaultValues = new List<ActionDefinitionDefaultValue> { new ActionDefinitionDefaultValue(name: "UpdateIfExists", type: ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Constant, true) }
    };
  }

  /// <summary>
  /// Gets the definition for storing notes on a call via a notes script (keys CALLNBR, SRVRECTYPE).
  /// </summary>
  /// <returns>The action definition for service call notes.</returns>
  public static ActionDefinition GetNoteActionDefinition()
  {
    // These two column names are the keys passed to ModuleHelper.GetNoteActionScript. They match,
    // by name, the two required fields in GetNoteActionFields (CALLNBR and SRVRECTYPE). Renaming a
    // key here without renaming the matching field there, or the reverse, would leave the two out
    // of step. NOTEINDX is given separately below as the note index column of SVC30200.
    var keys = new List<string> { "CALLNBR", "SRVRECTYPE" };

    // Unlike the two call-master definitions, this one sets no action name. Its Type is Script,
    // and its Script text comes entirely from ModuleHelper.GetNoteActionScript, built from the
    // table name, the key list above and the note index field. Changing the table, the keys or the
    // note index field changes the generated script.
    return new ActionDefinition
    {
      Script = ModuleHelper.GetNoteActionScript(table: "SVC30200", keys, noteIndexField: "NOTEINDX"),
      Type = ActionDefinition.ActionType.Script
    };
  }

  /// <summary>
  /// Gets the fields required to perform the add (call master) action.
  /// </summary>
  /// <returns>A <see cref="FieldMetadataResponse"/>.</returns>
  public static FieldMetadataResponse GetAddActionFields()
  {
    // Four fields are required for an add: SRVRECTYPE, CALLNBR, SRVSTAT and CUSTNMBR. SRVRECTYPE
    // is the only list field, and its items carry the numeric values 1, 2 and 3 with labels Quote,
    // Open and Invoiced. priorityLevel is the only integer field. Dates and times are split into
    // paired Date and Time fields, for example ENTDTE with ENTTME. Every entry has defaultField
    // set to false. Three fields appear here but not in the update list: CKHOLD, AutoCreateLabor
    // and UpdateIfExists. PHONE1 is labelled "Phone" here but "Phone 1" in the update list.
    var fields = new List<FieldMetadata>
    {
      new FieldMetadata(field: "SRVRECTYPE", name: "Record type", type: FieldType.List, defaultField: false) { Required = true, ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(1, "Quote"), new FieldListItemMetadata(2, "Open"), new FieldListItemMetadata(3, "Invoiced") } },
      new FieldMetadata(field: "CALLNBR", name: "Call number", type: FieldType.String, defaultField: false) { Required = true },
      new FieldMetadata(field: "SRVSTAT", name: "Call status", type: FieldType.String, defaultField: false) { Required = true },
      new FieldMetadata(field: "SRVTYPE", name: "Service type", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "SVCDESCR", name: "General description", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "priorityLevel", name: "Priority", type: FieldType.Integer, defaultField: false),
      new FieldMetadata(field: "CUSTNMBR", name: "Customer ID", type: FieldType.String, defaultField: false) { Required = true },
      new FieldMetadata(field: "Customer_Reference", name: "Customer reference", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "ADRSCODE", name: "Address code", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "CUSTNAME", name: "Customer name", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "ADDRESS1", name: "Address 1", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "ADDRESS2", name: "Address 2", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "ADDRESS3", name: "Address 3", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "CITY", name: "City", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "STATE", name: "State", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "ZIP", name: "ZIP code", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "COUNTRY", name: "Country", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "CNTCPRSN", name: "Contact person", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "PHONE1", name: "Phone", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "CKHOLD", name: "Check hold", type: FieldType.Boolean, defaultField: false),
      new FieldMetadata(field: "OFFID", name: "Office ID", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "SVCAREA", name: "Service area", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "TECHID", name: "Technician ID", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "TIMEZONE", name: "Time zone", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "CONTNBR", name: "Contract number", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "PRICELVL", name: "Price level", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "ENTDTE", name: "Entry date", type: FieldType.Date, defaultField: false),
      new FieldMetadata(field: "ENTTME", name: "Entry time", type: FieldType.Time, defaultField: false),
      new FieldMetadata(field: "ETADTE", name: "E.T.A. date", type: FieldType.Date, defaultField: false),
      new FieldMetadata(field: "ETATME", name: "E.T.A. time", type: FieldType.Time, defaultField: false),
      new FieldMetadata(field: "DISPDTE", name: "Dispatch date", type: FieldType.Date, defaultField: false),
      new FieldMetadata(field: "DISPTME", name: "Dispatch time", type: FieldType.Time, defaultField: false),
      new FieldMetadata(field: "ARRIVDTE", name: "Arrival date", type: FieldType.Date, defaultField: false),
      new FieldMetadata(field: "ARRIVTME", name: "Arrival time", type: FieldType.Time, defaultField: false),
      new FieldMetadata(field: "COMPDTE", name: "Complete date", type: FieldType.Date, defaultField: false),
      new FieldMetadata(field: "COMPTME", name: "Complete time", type: FieldType.Time, defaultField: false),
      new FieldMetadata(field: "Response_Date", name: "Response date", type: FieldType.Date, defaultField: false),
      new FieldMetadata(field: "Response_Time", name: "Response time", type: FieldType.Time, defaultField: false),
      new FieldMetadata(field: "SLPRSNID", name: "Salesperson ID", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "PORDNMBR", name: "Customer purchase order", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "USERDEF1", name: "User defined 1", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "USERDEF2", name: "User defined 2", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "USRDEF03", name: "User defined 3", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "USRDEF04", name: "User defined 4", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "USRDEF05", name: "User defined 5", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "SVC_On_Hold", name: "On hold", type: FieldType.Boolean, defaultField: false),
      new FieldMetadata(field: "PYMTRMID", name: "Payment terms ID", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "CURNCYID", name: "Currency ID", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "AutoCreateLabor", name: "Auto-create labor", type: FieldType.Boolean, defaultField: false),
      new FieldMetadata(field: "UpdateIfExists", name: "Update if exists", type: FieldType.Boolean, defaultField: false)
    };

    // Because the list is created on every call, a caller can change the returned Fields without
    // affecting what later calls return.
    return new FieldMetadataResponse { Fields = fields };
  }

  /// <summary>
  /// Gets the fields required to perform the update (call master) action.
  /// </summary>
  /// <returns>A <see cref="FieldMetadataResponse"/>.</returns>
  public static FieldMetadataResponse GetUpdateActionFields()
  {
    // Only SRVRECTYPE and CALLNBR are required here, the same pair used as keys by the note
    // definition. SRVSTAT and CUSTNMBR, which are required for an add, are optional in this list.
    // UpdateIfExists is not listed, because GetUpdateActionDefinition already supplies it as a
    // constant true. CKHOLD and AutoCreateLabor are also absent. Apart from those differences and
    // the PHONE1 label, the entries and their order match the add list. A change to one list
    // therefore usually needs the same change made by hand in the other.
    var fields = new List<FieldMetadata>
    {
      new FieldMetadata(field: "SRVRECTYPE", name: "Record type", type: FieldType.List, defaultField: false) { Required = true, ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(1, "Quote"), new FieldListItemMetadata(2, "Open"), new FieldListItemMetadata(3, "Invoiced") } },
      new FieldMetadata(field: "CALLNBR", name: "Call number", type: FieldType.String, defaultField: false) { Required = true },
      new FieldMetadata(field: "SRVSTAT", name: "Call status", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "SRVTYPE", name: "Service type", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "SVCDESCR", name: "General description", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "priorityLevel", name: "Priority", type: FieldType.Integer, defaultField: false),
      new FieldMetadata(field: "CUSTNMBR", name: "Customer ID", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "Customer_Reference", name: "Customer reference", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "ADRSCODE", name: "Address code", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "CUSTNAME", name: "Customer name", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "ADDRESS1", name: "Address 1", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "ADDRESS2", name: "Address 2", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "ADDRESS3", name: "Address 3", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "CITY", name: "City", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "STATE", name: "State", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "ZIP", name: "ZIP code", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "COUNTRY", name: "Country", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "CNTCPRSN", name: "Contact person", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "PHONE1", name: "Phone 1", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "OFFID", name: "Office ID", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "SVCAREA", name: "Service area", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "TECHID", name: "Technician ID", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "TIMEZONE", name: "Time zone", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "CONTNBR", name: "Contract number", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "PRICELVL", name: "Price level", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "ENTDTE", name: "Entry date", type: FieldType.Date, defaultField: false),
      new FieldMetadata(field: "ENTTME", name: "Entry time", type: FieldType.Time, defaultField: false),
      new FieldMetadata(field: "ETADTE", name: "E.T.A. date", type: FieldType.Date, defaultField: false),
      new FieldMetadata(field: "ETATME", name: "E.T.A. time", type: FieldType.Time, defaultField: false),
      new FieldMetadata(field: "DISPDTE", name: "Dispatch date", type: FieldType.Date, defaultField: false),
      new FieldMetadata(field: "DISPTME", name: "Dispatch time", type: FieldType.Time, defaultField: false),
      new FieldMetadata(field: "ARRIVDTE", name: "Arrival date", type: FieldType.Date, defaultField: false),
      new FieldMetadata(field: "ARRIVTME", name: "Arrival time", type: FieldType.Time, defaultField: false),
      new FieldMetadata(field: "COMPDTE", name: "Complete date", type: FieldType.Date, defaultField: false),
      new FieldMetadata(field: "COMPTME", name: "Complete time", type: FieldType.Time, defaultField: false),
      new FieldMetadata(field: "Response_Date", name: "Response date", type: FieldType.Date, defaultField: false),
      new FieldMetadata(field: "Response_Time", name: "Response time", type: FieldType.Time, defaultField: false),
      new FieldMetadata(field: "SLPRSNID", name: "Salesperson ID", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "PORDNMBR", name: "Customer purchase order", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "USERDEF1", name: "User defined 1", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "USERDEF2", name: "User defined 2", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "USRDEF03", name: "User defined 3", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "USRDEF04", name: "User defined 4", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "USRDEF05", name: "User defined 5", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "SVC_On_Hold", name: "On hold", type: FieldType.Boolean, defaultField: false),
      new FieldMetadata(field: "PYMTRMID", name: "Payment terms ID", type: FieldType.String, defaultField: false),
      new FieldMetadata(field: "CURNCYID", name: "Currency ID", type: FieldType.String, defaultField: false)
    };

    // Returns a new response wrapping a newly built list, in the same way as the add fields
    // method.
    return new FieldMetadataResponse { Fields = fields };
  }

  /// <summary>
  /// Gets the fields required to perform the note action.
  /// </summary>
  /// <returns>A <see cref="FieldMetadataResponse"/>.</returns>
  public static FieldMetadataResponse GetNoteActionFields()
  {
    // The two required entries, SRVRECTYPE and CALLNBR, have the same names as the keys given to
    // the note script in GetNoteActionDefinition. SRVRECTYPE reuses the same three list items as
    // the call-master lists. Note is the only Memo field in the document. Append and AddDate are
    // optional booleans, so a note request can consist of just the two keys and the note text.
    var fields = new List<FieldMetadata>
    {
      new FieldMetadata(field: "SRVRECTYPE", name: "Record type", type: FieldType.List, defaultField: false) { Required = true, ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(1, "Quote"), new FieldListItemMetadata(2, "Open"), new FieldListItemMetadata(3, "Invoiced") } },
      new FieldMetadata(field: "CALLNBR", name: "Call number", type: FieldType.String, defaultField: false) { Required = true },
      new FieldMetadata(field: "Note", name: "Note", type: FieldType.Memo, defaultField: false),
      new FieldMetadata(field: "Append", name: "Append to existing note", type: FieldType.Boolean, defaultField: false),
      new FieldMetadata(field: "AddDate", name: "Add date and time", type: FieldType.Boolean, defaultField: false)
    };

    // As with the other field methods, the response and its list are rebuilt on each call.
    return new FieldMetadataResponse { Fields = fields };
  }
}
