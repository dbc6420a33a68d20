using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Action to add tracking numbers to sales transaction
/// </summary>
[EntityActionAttribute("rm-sales-trx-add-tracking", "rm-sales-trx")]
public sealed class RmSalesTrxAddTrackingAction : GpCompositeAction
{
    /// <summary>
    /// Get metadata for the action
    /// </summary>
    /// <param name="request">The metadata request</param>
    /// <returns>Action metadata</returns>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // This is an Upsert on rm-sales-trx, so tracking numbers are attached to an existing
        // transaction rather than to a line.
        return Task.FromResult(new ActionMetadata("rm-sales-trx-add-tracking", "Add tracking number", ActionType.Upsert, "rm-sales-trx"));
    }

    /// <summary>
    /// Get fields for the action
    /// </summary>
    /// <param name="request">The metadata request</param>
    /// <returns>Fields as a list</returns>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The fields come from the transaction definitions class even though no definition is
        // returned below.
        return Task.FromResult(SalesTransactionCompositeDefinitions.GetAddTrackingActionFields().Fields);
    }

    /// <summary>
    /// Get the action definition
    /// </summary>
    /// <returns>Action definition</returns>
    public override Models.ActionDefinition? GetDefinition()
    {
        // No definition is returned here, unlike every other action in this set, so callers of
        // GetDefinition must handle null.
        return null;
    }
}
