using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Action to update a customer
/// </summary>
[EntityActionAttribute("rm-customer-update", "rm-customer")]
public sealed class RmCustomerUpdateAction : GpCompositeAction
{
    /// <summary>
    /// Get metadata for the action
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The id and entity name must match the attribute; the entity is the same rm-customer used
        // by add and delete.
        return Task.FromResult(new ActionMetadata("rm-customer-update", "Update customer", ActionType.Update, "rm-customer"));
    }

    /// <summary>
    /// Get fields for the action
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The update field set comes from CustomerCompositeDefinitions, the same class as the add
        // fields but a separate method.
        return Task.FromResult(CustomerCompositeDefinitions.GetUpdateActionFields().Fields);
    }

    /// <summary>
    /// Get the action definition
    /// </summary>
    public override ActionDefinition GetDefinition()
    {
        // This definition must stay paired with the update fields returned above.
        return CustomerCompositeDefinitions.GetUpdateActionDefinition();
    }
}
