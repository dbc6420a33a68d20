using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Action to add transaction line
/// </summary>
[EntityActionAttribute("rm-sales-line-item-add", "rm-sales-line-item")]
public sealed class RmSalesLineItemAddAction : GpCompositeAction
{
    /// <summary>
    /// Get metadata for the action
    /// </summary>
    /// <param name="request">The metadata request</param>
    /// <returns>Action metadata</returns>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The action id uses "line-item" while the definitions class is named
        // SalesTransactionLine; the id and entity must still match the attribute.
        return Task.FromResult(new ActionMetadata("rm-sales-line-item-add", "Add sales transaction line", ActionType.Create, "rm-sales-line-item"));
    }

    /// <summary>
    /// Get fields for the action
    /// </summary>
    /// <param name="request">The metadata request</param>
    /// <returns>Fields as a list</returns>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The line fields come from SalesTransactionLineCompositeDefinitions, not from the
        // transaction definitions class, so line inputs are defined on their own.
        return Task.FromResult(SalesTransactionLineCompositeDefinitions.GetAddActionFields().Fields);
    }

    /// <summary>
    /// Get the action definition
    /// </summary>
    /// <returns>Action definition</returns>
    public override ActionDefinition GetDefinition()
    {
        // The add definition must stay paired with the add line fields returned above.
        return SalesTransactionLineCompositeDefinitions.GetAddActionDefinition();
    }
}
