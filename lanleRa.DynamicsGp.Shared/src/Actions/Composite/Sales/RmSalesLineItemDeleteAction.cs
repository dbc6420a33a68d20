using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Action to delete transaction line
/// </summary>
[EntityActionAttribute("rm-sales-line-item-delete", "rm-sales-line-item")]
public sealed class RmSalesLineItemDeleteAction : GpCompositeAction
{
    /// <summary>
    /// Get metadata for the action
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // As with the other deletes, a confirmation prompt is set before a transaction line is
        // removed.
        return Task.FromResult(new ActionMetadata("rm-sales-line-item-delete", "Delete sales transaction line", ActionType.Delete, "rm-sales-line-item")
        {
            ConfirmationPrompt = "Are you sure you want to delete this sales transaction line?",
            ConfirmationButton = "Delete",
            CancelButton = "Cancel"
        });
    }

    /// <summary>
    /// Get fields for the action
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The delete fields come from the same line definitions class as the add and update
        // actions.
        return Task.FromResult(SalesTransactionLineCompositeDefinitions.GetDeleteActionFields().Fields);
    }

    /// <summary>
    /// Get the action definition
    /// </summary>
    public override ActionDefinition GetDefinition()
    {
        // This definition must stay paired with the delete line fields returned above.
        return SalesTransactionLineCompositeDefinitions.GetDeleteActionDefinition();
    }
}
