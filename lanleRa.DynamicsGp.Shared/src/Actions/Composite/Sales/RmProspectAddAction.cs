using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Action to add a prospect
/// </summary>
[EntityActionAttribute("rm-prospect-add", "rm-prospect")]
public sealed class RmProspectAddAction : GpCompositeAction
{
    /// <summary>
    /// Get metadata for the action
    /// </summary>
    /// <param name="request">The metadata request</param>
    /// <returns>Action metadata</returns>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The id and entity name repeat the EntityActionAttribute values for rm-prospect, so both
        // places must be kept the same.
        return Task.FromResult(new ActionMetadata("rm-prospect-add", "Add prospect", ActionType.Create, "rm-prospect"));
    }

    /// <summary>
    /// Get fields for the action
    /// </summary>
    /// <param name="request">The metadata request</param>
    /// <returns>Fields as a list</returns>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The fields come from ProspectCompositeDefinitions, which all the prospect actions share,
        // so a change there reaches each of them.
        return Task.FromResult(ProspectCompositeDefinitions.GetAddActionFields().Fields);
    }

    /// <summary>
    /// Get the action definition
    /// </summary>
    /// <returns>Action definition</returns>
    public override ActionDefinition GetDefinition()
    {
        // The add definition must stay paired with the add fields returned above.
        return ProspectCompositeDefinitions.GetAddActionDefinition();
    }
}
