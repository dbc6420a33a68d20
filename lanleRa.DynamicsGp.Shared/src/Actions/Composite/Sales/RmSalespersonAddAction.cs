using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Action to add a salesperson
/// </summary>
[EntityActionAttribute("rm-salesperson-add", "rm-salesperson")]
public sealed class RmSalespersonAddAction : GpCompositeAction
{
    /// <summary>
    /// Get metadata for the action
    /// </summary>
    /// <param name="request">The metadata request</param>
    /// <returns>Action metadata</returns>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The id and entity name must match the attribute for rm-salesperson.
        return Task.FromResult(new ActionMetadata("rm-salesperson-add", "Add salesperson", ActionType.Create, "rm-salesperson"));
    }

    /// <summary>
    /// Get fields for the action
    /// </summary>
    /// <param name="request">The metadata request</param>
    /// <returns>Fields as a list</returns>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The fields come from SalespersonCompositeDefinitions, which the add, update, delete,
        // e-mail and note actions all share.
        return Task.FromResult(SalespersonCompositeDefinitions.GetAddActionFields().Fields);
    }

    /// <summary>
    /// Get the action definition
    /// </summary>
    /// <returns>Action definition</returns>
    public override ActionDefinition GetDefinition()
    {
        // The add definition must stay paired with the add fields returned above.
        return SalespersonCompositeDefinitions.GetAddActionDefinition();
    }
}
