using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Action to add/update a salesperson note
/// </summary>
[EntityActionAttribute("rm-salesperson-note", "rm-salesperson")]
public sealed class RmSalespersonNoteAction : GpCompositeAction
{
    /// <summary>
    /// Get metadata for the action
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Notes use Upsert, so adding and updating a salesperson note go through this one action.
        return Task.FromResult(new ActionMetadata("rm-salesperson-note", "Add/update salesperson note", ActionType.Upsert, "rm-salesperson"));
    }

    /// <summary>
    /// Get fields for the action
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The note fields are separate from the other salesperson field sets.
        return Task.FromResult(SalespersonCompositeDefinitions.GetNoteActionFields().Fields);
    }

    /// <summary>
    /// Get the action definition
    /// </summary>
    public override ActionDefinition GetDefinition()
    {
        // This definition must stay paired with the note fields returned above.
        return SalespersonCompositeDefinitions.GetNoteActionDefinition();
    }
}
