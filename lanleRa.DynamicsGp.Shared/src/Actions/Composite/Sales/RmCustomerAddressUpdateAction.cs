using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Action to update a customer address
/// </summary>
[EntityActionAttribute("rm-customer-address-update", "rm-customer-address")]
public sealed class RmCustomerAddressUpdateAction : GpCompositeAction
{
    /// <summary>
    /// Get metadata for the action
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Update keeps the same entity name as the add and delete actions, so all three are
        // grouped under rm-customer-address.
        return Task.FromResult(new ActionMetadata("rm-customer-address-update", "Update customer address", ActionType.Update, "rm-customer-address"));
    }

    /// <summary>
    /// Get fields for the action
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The update fields differ from the add fields even though both come from
        // CustomerAddressCompositeDefinitions.
        return Task.FromResult(CustomerAddressCompositeDefinitions.GetUpdateActionFields().Fields);
    }

    /// <summary>
    /// Get the action definition
    /// </summary>
    public override ActionDefinition GetDefinition()
    {
        // This definition goes with the update fields, not the add fields, and the pairing has to
        // be kept.
        return CustomerAddressCompositeDefinitions.GetUpdateActionDefinition();
    }
}
