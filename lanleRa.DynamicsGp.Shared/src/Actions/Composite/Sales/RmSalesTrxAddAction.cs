using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Action to add sales transaction
/// </summary>
[EntityActionAttribute("rm-sales-trx-add", "rm-sales-trx")]
public sealed class RmSalesTrxAddAction : GpCompositeAction
{
    /// <summary>
    /// Get metadata for the action
    /// </summary>
    /// <param name="request">The metadata request</param>
    /// <returns>Action metadata</returns>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The transaction entity rm-sales-trx is separate from rm-sales-line-item, which the line
        // actions use.
        return Task.FromResult(new ActionMetadata("rm-sales-trx-add", "Add sales transaction", ActionType.Create, "rm-sales-trx"));
    }

    /// <summary>
    /// Get fields for the action
    /// </summary>
    /// <param name="request">The metadata request</param>
    /// <returns>Fields as a list</returns>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The header fields come from SalesTransactionCompositeDefinitions, not from the line
        // definitions class.
        return Task.FromResult(SalesTransactionCompositeDefinitions.GetAddActionFields().Fields);
    }

    /// <summary>
    /// Get the action definition
    /// </summary>
    /// <returns>Action definition</returns>
    public override ActionDefinition GetDefinition()
    {
        // The add definition must stay paired with the add transaction fields returned above.
        return SalesTransactionCompositeDefinitions.GetAddActionDefinition();
    }
}
