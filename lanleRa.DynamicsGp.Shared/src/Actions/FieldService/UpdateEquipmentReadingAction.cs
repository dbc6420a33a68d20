/*
 * Describes a write action on the srv-equipment entity through two metadata overrides of
 * GpBaseAction. GetActionMetadata names the action, and GetFields lists the inputs a caller can
 * fill: serial and item number, five meter readings paired with five replaced flags, a last-edited
 * date, an update-if-exists choice, an integer requester transaction value and five user-defined
 * strings.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.FieldService;

/// <summary>
/// The key and entity strings in this attribute are repeated word for word in GetActionMetadata, so
/// a rename has to change both places.
/// </summary>
[EntityAction("taFSEquipmentReading-update", "srv-equipment")]
public class UpdateEquipmentReadingAction : GpBaseAction
{
  /// <summary>
  /// Marked async but awaits nothing, so it runs synchronously and returns an already completed
  /// task.
  /// </summary>
  public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
  {
    // The arguments are the action key, the label shown to users, ActionType.Write for a
    // data-changing action, and the entity it belongs to.
    return new ActionMetadata("taFSEquipmentReading-update", "Update equipment reading", ActionType.Write, "srv-equipment");
  }

  /// <summary>
  /// Like GetActionMetadata, this completes synchronously and returns the same fixed set of fields
  /// for any request.
  /// </summary>
  public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
  {
    // A new list is built on every call, so a caller can change it without affecting later calls.
    // The digit suffix pairs each Decimal meter reading with its Integer replaced flag, for
    // example I_vMeters_3 with I_vReplaces_3. Every field passes false as its last constructor
    // argument.
    return new List<FieldMetadata>
    {
      new FieldMetadata("I_vSERLNMBR","Serial number", FieldType.String, false),
      new FieldMetadata("I_vITEMNMBR","Item number", FieldType.String, false),
      new FieldMetadata("I_vMeters_1","Current reading for meter 1", FieldType.Decimal, false),
      new FieldMetadata("I_vMeters_2","Current reading for meter 2", FieldType.Decimal, false),
      new FieldMetadata("I_vMeters_3","Current reading for meter 3", FieldType.Decimal, false),
      new FieldMetadata("I_vMeters_4","Current reading for meter 4", FieldType.Decimal, false),
      new FieldMetadata("I_vMeters_5","Current reading for meter 5", FieldType.Decimal, false),
      new FieldMetadata("I_vReplaces_1","Meter 1 has been replaced", FieldType.Integer, false),
      new FieldMetadata("I_vReplaces_2","Meter 2 has been replaced", FieldType.Integer, false),
      new FieldMetadata("I_vReplaces_3","Meter 3 has been replaced", FieldType.Integer, false),
      new FieldMetadata("I_vReplaces_4","Meter 4 has been replaced", FieldType.Integer, false),
      new FieldMetadata("I_vReplaces_5","Meter 5 has been replaced", FieldType.Integer, false),
      new FieldMetadata("I_vLSTDTEDT","Last date edited", FieldType.Date, false),
      new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List, false)
      {
        ListItems = new List<FieldListItemMetadata>
        {
          new FieldListItemMetadata("0", "Create only"),
          new FieldListItemMetadata("1", "Update if exists"),
          new FieldListItemMetadata("2", "Create, do not update")
        }
      },
      new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Integer, false),
      new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
      new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
      new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
      new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
      new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false),
    };
  }
}
