using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Action to update a salesperson
/// </summary>
[EntityActionAttribute("rm-salesperson-update", "rm-salesperson")]
public sealed class RmSalespersonUpdateAction : GpCompositeAction
{
    /// <summary>
    /// Get metadata for the action
    /// </summary>
    /// <param name="request">The metadata request</param>
    /// <returns>Action metadata</returns>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The id and entity name must match the EntityActionAttribute on this class.
        return Task.FromResult(new ActionMetadata("rm-salesperson-update", "Update salesperson", ActionType.Update, "rm-salesperson"));
    }

    /// <summary>
    /// Get fields for the action
    /// </summary>
    /// <param name="request">The metadata request</param>
    /// <returns>Fields as a list</returns>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The update fields come from a separate method from the salesperson add fields.
        return Task.FromResult(SalespersonCompositeDefinitions.GetUpdateActionFields().Fields);
    }

    /// <summary>
    /// Get the action definition
    /// </summary>
    /// <returns>Action definition</returns>
    public override ActionDefinition GetDefinition()
    {
        // This definition must stay paired with the update fields returned above.
        return SalespersonCompositeDefinitions.GetUpdateActionDefinition();
    }
}
