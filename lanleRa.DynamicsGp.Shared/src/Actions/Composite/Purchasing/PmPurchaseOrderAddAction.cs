/*
 * Exposes the action that adds a purchase order, reported as an Add on the pm-purchase-order
 * entity. It is a thin wrapper whose fields and definition come from
 * PurchaseOrderCompositeDefinitions. The update, delete, note and void purchase order actions use
 * that same class.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Purchasing;

/// <summary>
/// The id and entity key in this attribute must match the strings passed to ActionMetadata below.
/// </summary>
[EntityAction("pm-purchase-order-add", "pm-purchase-order", false)]
public sealed class PmPurchaseOrderAddAction : GpCompositeAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return Task.FromResult(new ActionMetadata("pm-purchase-order-add", "Add purchase order", ActionType.Add, "pm-purchase-order"));
    }

    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(PurchaseOrderCompositeDefinitions.GetAddActionFields().Fields);
    }

    public override ActionDefinition GetDefinition()
    {
        return PurchaseOrderCompositeDefinitions.GetAddActionDefinition();
    }
}
