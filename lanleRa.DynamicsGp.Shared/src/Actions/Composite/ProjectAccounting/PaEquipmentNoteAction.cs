using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting;

/// <summary>
/// Composite action for adding/updating Project Accounting equipment note
/// </summary>
[EntityAction("pa-equipment-note", "pa-equipment")]
public sealed class PaEquipmentNoteAction : GpCompositeAction
{
    /// <summary>
    /// Get action metadata
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // UpdateNote marks this as a note action on existing equipment, not a create.
        return Task.FromResult(new ActionMetadata(
            action: "pa-equipment-note",
            name: "Add/update equipment note",
            type: ActionType.UpdateNote,
            entity: "pa-equipment"));
    }

    /// <summary>
    /// Get action fields
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Equipment ID is the only required field; Note, Append and AddDate are optional.
        return Task.FromResult(PaEquipmentCompositeDefinitions.GetNoteActionFields().Fields);
    }

    /// <summary>
    /// Get action definition
    /// </summary>
    public override ActionDefinition GetDefinition()
    {
        // Returns the script built on key PA00701 that matches on PAEQUIPTID and writes through
        // PANOTEINDEX.
        return PaEquipmentCompositeDefinitions.GetNoteActionDefinition();
    }
}
