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
    return new ActionDefinition(actionName: "taFSServiceCallMaster");
  }

  /// <summary>
  /// Gets the definition for updating an existing call header (taFSServiceCallMaster with UpdateIfExisting set).
  /// </summary>
  /// <returns>The action definition for call master (update).</returns>
  public static ActionDefinition GetUpdateActionDefinition()
  {
    // Update reuses the same action name as add; the only difference is the constant
    // UpdateIfExisting default of true, so every call through this definition is sent with update
    // turned on whether or not the caller supplies that field.
    return new ActionDefinition(actionName: "taFSServiceCallMaster")
    {
      DefaultValues = new List<ActionDefinitionDefaultValue> { new ActionDefinitionDefaultValue(name: "UpdateIfExisting", type: ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Constant, true) }
    };
  }

  /// <summary>
  /// Gets the definition for storing notes on a call via a notes script (keys CALLNBR, SRVRECTYPE).
  /// </summary>
  /// <returns>The action definition for service call notes.</returns>
  public static ActionDefinition GetNoteActionDefinition()
  {
    // Both keys are needed to find the call row, because the same call number can appear under
    // more than one record type; dropping SRVRECTYPE from this list would leave the note lookup
    // keyed on the call number alone.
    var keys = new List<string> { "CALLNBR", "SRVRECTYPE" };

    // This is a script action, not a named integration action; the script comes from the shared
    // note helper, which is given the table name, the key columns and the column that holds the
    // note index.
    return new ActionDefinition
    {
      Script = ModuleHelper.GetNoteActionScript(series: "SVC30200", keys, noteIndexFieldName: "NOTEINDX"),
      Type = ActionDefinition.ActionType.Script
    };
  }

  /// <summary>
  /// Gets the fields required to perform the add (call master) action.
  /// </summary>
  /// <returns>A <see cref="FieldMetadataResponse"/>.</returns>
  public static FieldMetadataResponse GetAddActionFields()
  {
    // SRVRECTYPE, CALLNBR, SRVSTAT and CUSTNMBR are the required fields for add; everything else
    // may be left out. The record-type choices are 1 Quote, 2 Open and 3 Invoiced, and the same
    // three values are repeated in the update and note lists, so a change to one list has to be
    // made in all three.
    var fields = new List<FieldMetadata>
    {
      new FieldMetadata(name: "SRVRECTYPE", friendlyName: "Record type", type: FieldType.List, array: false) { Required = true, ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(1, "Quote"), new FieldListItemMetadata(2, "Open"), new FieldListItemMetadata(3, "Invoiced") } },
      new FieldMetadata(name: "CALLNBR", friendlyName: "Call number", type: FieldType.String, array: false) { Required = true },
      new FieldMetadata(name: "SRVSTAT", friendlyName: "Call status", type: FieldType.String, array: false) { Required = true },
      new FieldMetadata(name: "SRVTYPE", friendlyName: "Service type", type: FieldType.String, array: false),
      new FieldMetadata(name: "SVCDESCR", friendlyName: "General description", type: FieldType.String, array: false),
      new FieldMetadata(name: "priorityLevel", friendlyName: "Priority", type: FieldType.Integer, array: false),
      new FieldMetadata(name: "CUSTNMBR", friendlyName: "Customer ID", type: FieldType.String, array: false) { Required = true },
      new FieldMetadata(name: "Customer_Reference", friendlyName: "Customer reference", type: FieldType.String, array: false),
      new FieldMetadata(name: "ADRSCODE", friendlyName: "Address code", type: FieldType.String, array: false),
      new FieldMetadata(name: "CUSTNAME", friendlyName: "Customer name", type: FieldType.String, array: false),
      new FieldMetadata(name: "ADDRESS1", friendlyName: "Address 1", type: FieldType.String, array: false),
      new FieldMetadata(name: "ADDRESS2", friendlyName: "Address 2", type: FieldType.String, array: false),
      new FieldMetadata(name: "ADDRESS3", friendlyName: "Address 3", type: FieldType.String, array: false),
      new FieldMetadata(name: "CITY", friendlyName: "City", type: FieldType.String, array: false),
      new FieldMetadata(name: "STATE", friendlyName: "State", type: FieldType.String, array: false),
      new FieldMetadata(name: "ZIP", friendlyName: "ZIP code", type: FieldType.String, array: false),
      new FieldMetadata(name: "COUNTRY", friendlyName: "Country", type: FieldType.String, array: false),
      new FieldMetadata(name: "CNTCPRSN", friendlyName: "Contact person", type: FieldType.String, array: false),
      new FieldMetadata(name: "PHONE1", friendlyName: "Phone", type: FieldType.String, array: false),
      new FieldMetadata(name: "CKHOLD", friendlyName: "Check hold", type: FieldType.Boolean, array: false),
      new FieldMetadata(name: "OFFID", friendlyName: "Office ID", type: FieldType.String, array: false),
      new FieldMetadata(name: "SVCAREA", friendlyName: "Service area", type: FieldType.String, array: false),
      new FieldMetadata(name: "TECHID", friendlyName: "Technician ID", type: FieldType.String, array: false),
      new FieldMetadata(name: "TIMEZONE", friendlyName: "Time zone", type: FieldType.String, array: false),
      new FieldMetadata(name: "CONTNBR", friendlyName: "Contract number", type: FieldType.String, array: false),
      new FieldMetadata(name: "PRICELVL", friendlyName: "Price level", type: FieldType.String, array: false),
      new FieldMetadata(name: "ENTDTE", friendlyName: "Entry date", type: FieldType.Date, array: false),
      new FieldMetadata(name: "ENTTME", friendlyName: "Entry time", type: FieldType.Time, array: false),
      new FieldMetadata(name: "ETADTE", friendlyName: "E.T.A. date", type: FieldType.Date, array: false),
      new FieldMetadata(name: "ETATME", friendlyName: "E.T.A. time", type: FieldType.Time, array: false),
      new FieldMetadata(name: "DISPDTE", friendlyName: "Dispatch date", type: FieldType.Date, array: false),
      new FieldMetadata(name: "DISPTME", friendlyName: "Dispatch time", type: FieldType.Time, array: false),
      new FieldMetadata(name: "ARRIVDTE", friendlyName: "Arrival date", type: FieldType.Date, array: false),
      new FieldMetadata(name: "ARRIVTME", friendlyName: "Arrival time", type: FieldType.Time, array: false),
      new FieldMetadata(name: "COMPDTE", friendlyName: "Complete date", type: FieldType.Date, array: false),
      new FieldMetadata(name: "COMPTME", friendlyName: "Complete time", type: FieldType.Time, array: false),
      new FieldMetadata(name: "Response_Date", friendlyName: "Response date", type: FieldType.Date, array: false),
      new FieldMetadata(name: "Response_Time", friendlyName: "Response time", type: FieldType.Time, array: false),
      new FieldMetadata(name: "SLPRSNID", friendlyName: "Salesperson ID", type: FieldType.String, array: false),
      new FieldMetadata(name: "PORDNMBR", friendlyName: "Customer purchase order", type: FieldType.String, array: false),
      new FieldMetadata(name: "USERDEF1", friendlyName: "User defined 1", type: FieldType.String, array: false),
      new FieldMetadata(name: "USERDEF2", friendlyName: "User defined 2", type: FieldType.String, array: false),
      new FieldMetadata(name: "USRDEF03", friendlyName: "User defined 3", type: FieldType.String, array: false),
      new FieldMetadata(name: "USRDEF04", friendlyName: "User defined 4", type: FieldType.String, array: false),
      new FieldMetadata(name: "USRDEF05", friendlyName: "User defined 5", type: FieldType.String, array: false),
      new FieldMetadata(name: "SVC_On_Hold", friendlyName: "On hold", type: FieldType.Boolean, array: false),
      new FieldMetadata(name: "PYMTRMID", friendlyName: "Payment terms ID", type: FieldType.String, array: false),
      new FieldMetadata(name: "CURNCYID", friendlyName: "Currency ID", type: FieldType.String, array: false),
      new FieldMetadata(name: "AutoCreateLabor", friendlyName: "Auto-create labor", type: FieldType.Boolean, array: false),
      new FieldMetadata(name: "UpdateIfExists", friendlyName: "Update if exists", type: FieldType.Boolean, array: false)
    };

    return new FieldMetadataResponse { Fields = fields };
  }

  /// <summary>
  /// Gets the fields required to perform the update (call master) action.
  /// </summary>
  /// <returns>A <see cref="FieldMetadataResponse"/>.</returns>
  public static FieldMetadataResponse GetUpdateActionFields()
  {
    // Unlike the add list, only SRVRECTYPE and CALLNBR are required here, since together they
    // identify the existing call; SRVSTAT and CUSTNMBR become optional so a caller can change a
    // single field without resending the rest.
    var fields = new List<FieldMetadata>
    {
      new FieldMetadata(name: "SRVRECTYPE", friendlyName: "Record type", type: FieldType.List, array: false) { Required = true, ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(1, "Quote"), new FieldListItemMetadata(2, "Open"), new FieldListItemMetadata(3, "Invoiced") } },
      new FieldMetadata(name: "CALLNBR", friendlyName: "Call number", type: FieldType.String, array: false) { Required = true },
      new FieldMetadata(name: "SRVSTAT", friendlyName: "Call status", type: FieldType.String, array: false),
      new FieldMetadata(name: "SRVTYPE", friendlyName: "Service type", type: FieldType.String, array: false),
      new FieldMetadata(name: "SVCDESCR", friendlyName: "General description", type: FieldType.String, array: false),
      new FieldMetadata(name: "priorityLevel", friendlyName: "Priority", type: FieldType.Integer, array: false),
      new FieldMetadata(name: "CUSTNMBR", friendlyName: "Customer ID", type: FieldType.String, array: false),
      new FieldMetadata(name: "Customer_Reference", friendlyName: "Customer reference", type: FieldType.String, array: false),
      new FieldMetadata(name: "ADRSCODE", friendlyName: "Address code", type: FieldType.String, array: false),
      new FieldMetadata(name: "CUSTNAME", friendlyName: "Customer name", type: FieldType.String, array: false),
      new FieldMetadata(name: "ADDRESS1", friendlyName: "Address 1", type: FieldType.String, array: false),
      new FieldMetadata(name: "ADDRESS2", friendlyName: "Address 2", type: FieldType.String, array: false),
      new FieldMetadata(name: "ADDRESS3", friendlyName: "Address 3", type: FieldType.String, array: false),
      new FieldMetadata(name: "CITY", friendlyName: "City", type: FieldType.String, array: false),
      new FieldMetadata(name: "STATE", friendlyName: "State", type: FieldType.String, array: false),
      new FieldMetadata(name: "ZIP", friendlyName: "ZIP code", type: FieldType.String, array: false),
      new FieldMetadata(name: "COUNTRY", friendlyName: "Country", type: FieldType.String, array: false),
      new FieldMetadata(name: "CNTCPRSN", friendlyName: "Contact person", type: FieldType.String, array: false),
      new FieldMetadata(name: "PHONE1", friendlyName: "Phone 1", type: FieldType.String, array: false),
      new FieldMetadata(name: "OFFID", friendlyName: "Office ID", type: FieldType.String, array: false),
      new FieldMetadata(name: "SVCAREA", friendlyName: "Service area", type: FieldType.String, array: false),
      new FieldMetadata(name: "TECHID", friendlyName: "Technician ID", type: FieldType.String, array: false),
      new FieldMetadata(name: "TIMEZONE", friendlyName: "Time zone", type: FieldType.String, array: false),
      new FieldMetadata(name: "CONTNBR", friendlyName: "Contract number", type: FieldType.String, array: false),
      new FieldMetadata(name: "PRICELVL", friendlyName: "Price level", type: FieldType.String, array: false),
      new FieldMetadata(name: "ENTDTE", friendlyName: "Entry date", type: FieldType.Date, array: false),
      new FieldMetadata(name: "ENTTME", friendlyName: "Entry time", type: FieldType.Time, array: false),
      new FieldMetadata(name: "ETADTE", friendlyName: "E.T.A. date", type: FieldType.Date, array: false),
      new FieldMetadata(name: "ETATME", friendlyName: "E.T.A. time", type: FieldType.Time, array: false),
      new FieldMetadata(name: "DISPDTE", friendlyName: "Dispatch date", type: FieldType.Date, array: false),
      new FieldMetadata(name: "DISPTME", friendlyName: "Dispatch time", type: FieldType.Time, array: false),
      new FieldMetadata(name: "ARRIVDTE", friendlyName: "Arrival date", type: FieldType.Date, array: false),
      new FieldMetadata(name: "ARRIVTME", friendlyName: "Arrival time", type: FieldType.Time, array: false),
      new FieldMetadata(name: "COMPDTE", friendlyName: "Complete date", type: FieldType.Date, array: false),
      new FieldMetadata(name: "COMPTME", friendlyName: "Complete time", type: FieldType.Time, array: false),
      new FieldMetadata(name: "Response_Date", friendlyName: "Response date", type: FieldType.Date, array: false),
      new FieldMetadata(name: "Response_Time", friendlyName: "Response time", type: FieldType.Time, array: false),
      new FieldMetadata(name: "SLPRSNID", friendlyName: "Salesperson ID", type: FieldType.String, array: false),
      new FieldMetadata(name: "PORDNMBR", friendlyName: "Customer purchase order", type: FieldType.String, array: false),
      new FieldMetadata(name: "USERDEF1", friendlyName: "User defined 1", type: FieldType.String, array: false),
      new FieldMetadata(name: "USERDEF2", friendlyName: "User defined 2", type: FieldType.String, array: false),
      new FieldMetadata(name: "USRDEF03", friendlyName: "User defined 3", type: FieldType.String, array: false),
      new FieldMetadata(name: "USRDEF04", friendlyName: "User defined 4", type: FieldType.String, array: false),
      new FieldMetadata(name: "USRDEF05", friendlyName: "User defined 5", type: FieldType.String, array: false),
      new FieldMetadata(name: "SVC_On_Hold", friendlyName: "On hold", type: FieldType.Boolean, array: false),
      new FieldMetadata(name: "PYMTRMID", friendlyName: "Payment terms ID", type: FieldType.String, array: false),
      new FieldMetadata(name: "CURNCYID", friendlyName: "Currency ID", type: FieldType.String, array: false)
    };

    return new FieldMetadataResponse { Fields = fields };
  }

  /// <summary>
  /// Gets the fields required to perform the note action.
  /// </summary>
  /// <returns>A <see cref="FieldMetadataResponse"/>.</returns>
  public static FieldMetadataResponse GetNoteActionFields()
  {
    // The note fields carry only the two call keys plus the note options. SRVRECTYPE and CALLNBR
    // are required because they feed the script keys. Note, Append and AddDate are optional; what
    // the script does when Note is empty or Append is false depends on the shared helper.
    var fields = new List<FieldMetadata>
    {
      new FieldMetadata(name: "SRVRECTYPE", friendlyName: "Record type", type: FieldType.List, array: false) { Required = true, ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(1, "Quote"), new FieldListItemMetadata(2, "Open"), new FieldListItemMetadata(3, "Invoiced") } },
      new FieldMetadata(name: "CALLNBR", friendlyName: "Call number", type: FieldType.String, array: false) { Required = true },
      new FieldMetadata(name: "Note", friendlyName: "Note", type: FieldType.Memo, array: false),
      new FieldMetadata(name: "Append", friendlyName: "Append to existing note", type: FieldType.Boolean, array: false),
      new FieldMetadata(name: "AddDate", friendlyName: "Add date and time", type: FieldType.Boolean, array: false)
    };

    return new FieldMetadataResponse { Fields = fields };
  }
}
