using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Action to delete a customer
/// </summary>
[EntityActionAttribute("rm-customer-delete", "rm-customer")]
public sealed class RmCustomerDeleteAction : GpCompositeAction
{
    /// <summary>
    /// Get metadata for the action
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The prompt and button labels shown before the delete are set here and not in the
        // definitions class.
        return Task.FromResult(new ActionMetadata("rm-customer-delete", "Delete customer", ActionType.Delete, "rm-customer")
        {
            ConfirmationPrompt = "Are you sure you want to delete this customer?",
            ConfirmationButton = "Delete",
            CancelButton = "Cancel"
        });
    }

    /// <summary>
    /// Get fields for the action
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The delete fields come from CustomerCompositeDefinitions, the same class that the other
        // customer actions use.
        return Task.FromResult(CustomerCompositeDefinitions.GetDeleteActionFields().Fields);
    }

    /// <summary>
    /// Get the action definition
    /// </summary>
    public override ActionDefinition GetDefinition()
    {
        // This definition must stay paired with the delete fields returned above.
        return CustomerCompositeDefinitions.GetDeleteActionDefinition();
    }
}
