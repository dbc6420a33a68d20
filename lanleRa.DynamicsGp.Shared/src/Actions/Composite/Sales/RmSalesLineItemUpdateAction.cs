using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Action to update transaction line
/// </summary>
[EntityActionAttribute("rm-sales-line-item-update", "rm-sales-line-item")]
public sealed class RmSalesLineItemUpdateAction : GpCompositeAction
{
    /// <summary>
    /// Get metadata for the action
    /// </summary>
    /// <param name="request">The metadata request</param>
    /// <returns>Action metadata</returns>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Update keeps the rm-sales-line-item entity so it is grouped with the add and delete line
        // actions.
        return Task.FromResult(new ActionMetadata("rm-sales-line-item-update", "Update sales transaction line", ActionType.Update, "rm-sales-line-item"));
    }

    /// <summary>
    /// Get fields for the action
    /// </summary>
    /// <param name="request">The metadata request</param>
    /// <returns>Fields as a list</returns>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The update line fields come from a separate method from the add line fields.
        return Task.FromResult(SalesTransactionLineCompositeDefinitions.GetUpdateActionFields().Fields);
    }

    /// <summary>
    /// Get the action definition
    /// </summary>
    /// <returns>Action definition</returns>
    public override ActionDefinition GetDefinition()
    {
        // This definition must stay paired with the update line fields returned above.
        return SalesTransactionLineCompositeDefinitions.GetUpdateActionDefinition();
    }
}
