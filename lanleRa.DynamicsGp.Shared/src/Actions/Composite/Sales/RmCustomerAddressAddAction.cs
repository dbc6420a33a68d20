using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Action to add a customer address
/// </summary>
[EntityActionAttribute("rm-customer-address-add", "rm-customer-address")]
public sealed class RmCustomerAddressAddAction : GpCompositeAction
{
    /// <summary>
    /// Get metadata for the action
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The id and entity name must match the EntityActionAttribute on this class; the entity is
        // rm-customer-address, not rm-customer.
        return Task.FromResult(new ActionMetadata("rm-customer-address-add", "Add customer address", ActionType.Create, "rm-customer-address"));
    }

    /// <summary>
    /// Get fields for the action
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The fields are shared with the other customer address actions through
        // CustomerAddressCompositeDefinitions, so a change there reaches every one of them.
        return Task.FromResult(CustomerAddressCompositeDefinitions.GetAddActionFields().Fields);
    }

    /// <summary>
    /// Get the action definition
    /// </summary>
    public override ActionDefinition GetDefinition()
    {
        // The definition comes from the same class as the fields; if the two were taken from
        // different classes, the inputs and the definition could drift apart.
        return CustomerAddressCompositeDefinitions.GetAddActionDefinition();
    }
}
