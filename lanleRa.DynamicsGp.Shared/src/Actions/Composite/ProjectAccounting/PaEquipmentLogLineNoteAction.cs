using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting;

/// <summary>
/// Composite action for adding/updating Project Accounting equipment log line note
/// </summary>
[EntityAction("pa-equipment-log-line-note", "pa-equipment-log-line")]
public sealed class PaEquipmentLogLineNoteAction : GpCompositeAction
{
    /// <summary>
    /// Get action metadata
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // UpdateNote marks this as a note action on an existing line rather than a create.
        return Task.FromResult(new ActionMetadata(
            action: "pa-equipment-log-line-note",
            name: "Add/update equipment log line note",
            type: ActionType.UpdateNote,
            entity: "pa-equipment-log-line"));
    }

    /// <summary>
    /// Get action fields
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Fields come from the line definitions' note list, which must cover the keys the note
        // script matches on.
        return Task.FromResult(PaEquipmentLogLineCompositeDefinitions.GetNoteActionFields().Fields);
    }

    /// <summary>
    /// Get action definition
    /// </summary>
    public override ActionDefinition GetDefinition()
    {
        // Returns a script definition that writes the note through the line's PAbillnoteidx field.
        return PaEquipmentLogLineCompositeDefinitions.GetNoteActionDefinition();
    }
}
