using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Action to delete a customer address
/// </summary>
[EntityActionAttribute("rm-customer-address-delete", "rm-customer-address")]
public sealed class RmCustomerAddressDeleteAction : GpCompositeAction
{
    /// <summary>
    /// Get metadata for the action
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Delete actions set a confirmation prompt and button labels, and the Create, Update and
        // Upsert actions leave them unset.
        return Task.FromResult(new ActionMetadata("rm-customer-address-delete", "Delete customer address", ActionType.Delete, "rm-customer-address")
        {
            ConfirmationPrompt = "Are you sure you want to delete this customer address?",
            ConfirmationButton = "Delete",
            CancelButton = "Cancel"
        });
    }

    /// <summary>
    /// Get fields for the action
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Delete uses its own field set, which is apart from the add and update fields, so the
        // delete inputs can be changed without touching the others.
        return Task.FromResult(CustomerAddressCompositeDefinitions.GetDeleteActionFields().Fields);
    }

    /// <summary>
    /// Get the action definition
    /// </summary>
    public override ActionDefinition GetDefinition()
    {
        // The delete definition must stay paired with the delete fields that GetFields returns
        // above.
        return CustomerAddressCompositeDefinitions.GetDeleteActionDefinition();
    }
}
