using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Action to add/update customer address email
/// </summary>
[EntityActionAttribute("rm-customer-address-email", "rm-customer-address")]
public sealed class RmCustomerAddressEmailAction : GpCompositeAction
{
    /// <summary>
    /// Get metadata for the action
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Upsert is used because this one action both adds and updates the e-mail, so callers do
        // not pick between a create and an update.
        return Task.FromResult(new ActionMetadata("rm-customer-address-email", "Add/update customer address email", ActionType.Upsert, "rm-customer-address"));
    }

    /// <summary>
    /// Get fields for the action
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The e-mail fields live in CustomerAddressCompositeDefinitions, so this action is bound
        // to the address entity and not to the customer.
        return Task.FromResult(CustomerAddressCompositeDefinitions.GetEmailActionFields().Fields);
    }

    /// <summary>
    /// Get the action definition
    /// </summary>
    public override ActionDefinition GetDefinition()
    {
        // The definition comes from the same e-mail pair as the fields above, and both must be
        // changed together.
        return CustomerAddressCompositeDefinitions.GetEmailActionDefinition();
    }
}
