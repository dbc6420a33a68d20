using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Action to add/update a prospect note
/// </summary>
[EntityActionAttribute("rm-prospect-note", "rm-prospect")]
public sealed class RmProspectNoteAction : GpCompositeAction
{
    /// <summary>
    /// Get metadata for the action
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Notes use Upsert, so one action both adds and updates a prospect note.
        return Task.FromResult(new ActionMetadata("rm-prospect-note", "Add/update prospect note", ActionType.Upsert, "rm-prospect"));
    }

    /// <summary>
    /// Get fields for the action
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The note fields are separate from the prospect add and update fields, even though they
        // come from the same class.
        return Task.FromResult(ProspectCompositeDefinitions.GetNoteActionFields().Fields);
    }

    /// <summary>
    /// Get the action definition
    /// </summary>
    public override ActionDefinition GetDefinition()
    {
        // This definition must stay paired with the note fields returned above.
        return ProspectCompositeDefinitions.GetNoteActionDefinition();
    }
}
