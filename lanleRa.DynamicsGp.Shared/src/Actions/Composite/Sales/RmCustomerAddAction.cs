using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Action to add a customer
/// </summary>
[EntityActionAttribute("rm-customer-add", "rm-customer")]
public sealed class RmCustomerAddAction : GpCompositeAction
{
    /// <summary>
    /// Get metadata for the action
    /// </summary>
    /// <param name="request">The metadata request</param>
    /// <returns>Action metadata</returns>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The action id and entity name repeat the values in the EntityActionAttribute above, so a
        // change to one must be made to the other as well.
        return Task.FromResult(new ActionMetadata("rm-customer-add", "Add customer", ActionType.Create, "rm-customer"));
    }

    /// <summary>
    /// Get fields for the action
    /// </summary>
    /// <param name="request">The metadata request</param>
    /// <returns>Fields as a list</returns>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The field list comes from the same definitions class as the definition, which keeps the
        // fields that are offered in line with what the definition expects.
        return Task.FromResult(CustomerCompositeDefinitions.GetAddActionFields().Fields);
    }

    /// <summary>
    /// Get the action definition
    /// </summary>
    /// <returns>Action definition</returns>
    public override ActionDefinition GetDefinition()
    {
        // The definition is built anew on every call by the definitions class, so this action
        // holds no state of its own.
        return CustomerCompositeDefinitions.GetAddActionDefinition();
    }
}
