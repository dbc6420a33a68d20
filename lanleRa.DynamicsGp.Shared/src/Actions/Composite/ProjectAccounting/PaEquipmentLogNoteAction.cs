using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting;

/// <summary>
/// Composite action for adding/updating Project Accounting equipment log note
/// </summary>
[EntityAction("pa-equipment-log-note", "pa-equipment-log")]
public sealed class PaEquipmentLogNoteAction : GpCompositeAction
{
    /// <summary>
    /// Get action metadata
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // UpdateNote marks this as a note action on an existing log, not a create.
        return Task.FromResult(new ActionMetadata(
            action: "pa-equipment-log-note",
            name: "Add/update equipment log note",
            type: ActionType.UpdateNote,
            entity: "pa-equipment-log"));
    }

    /// <summary>
    /// Get action fields
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Both key fields, PAEQLTRX and PAEQLOGNO, are required in this list, so a note cannot be
        // sent without them.
        return Task.FromResult(PaEquipmentLogCompositeDefinitions.GetNoteActionFields().Fields);
    }

    /// <summary>
    /// Get action definition
    /// </summary>
    public override ActionDefinition GetDefinition()
    {
        // Returns a script definition built with an empty table key and the NOTEINDX field.
        return PaEquipmentLogCompositeDefinitions.GetNoteActionDefinition();
    }
}
