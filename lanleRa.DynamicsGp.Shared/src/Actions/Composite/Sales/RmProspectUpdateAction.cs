using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Action to update a prospect
/// </summary>
[EntityActionAttribute("rm-prospect-update", "rm-prospect")]
public sealed class RmProspectUpdateAction : GpCompositeAction
{
    /// <summary>
    /// Get metadata for the action
    /// </summary>
    /// <param name="request">The metadata request</param>
    /// <returns>Action metadata</returns>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The id and entity name must match the EntityActionAttribute on this class.
        return Task.FromResult(new ActionMetadata("rm-prospect-update", "Update prospect", ActionType.Update, "rm-prospect"));
    }

    /// <summary>
    /// Get fields for the action
    /// </summary>
    /// <param name="request">The metadata request</param>
    /// <returns>Fields as a list</returns>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The update fields come from a separate method from the add fields, so the two field sets
        // can differ.
        return Task.FromResult(ProspectCompositeDefinitions.GetUpdateActionFields().Fields);
    }

    /// <summary>
    /// Get the action definition
    /// </summary>
    /// <returns>Action definition</returns>
    public override ActionDefinition GetDefinition()
    {
        // This definition must stay paired with the update fields returned above.
        return ProspectCompositeDefinitions.GetUpdateActionDefinition();
    }
}
