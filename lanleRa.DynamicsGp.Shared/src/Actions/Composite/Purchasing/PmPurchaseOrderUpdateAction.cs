/*
 * Exposes the action that updates a purchase order, reported as an Update on the pm-purchase-order
 * entity. Its fields and definition come from PurchaseOrderCompositeDefinitions and are returned
 * without change.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Purchasing;

[EntityAction("pm-purchase-order-update", "pm-purchase-order", false)]
public sealed class PmPurchaseOrderUpdateAction : GpCompositeAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return Task.FromResult(new ActionMetadata("pm-purchase-order-update", "Update purchase order", ActionType.Update, "pm-purchase-order"));
    }

    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Unlike the line update action, no version is read here, so the field list does not
        // depend on the request.
        return Task.FromResult(PurchaseOrderCompositeDefinitions.GetUpdateActionFields().Fields);
    }

    public override ActionDefinition GetDefinition()
    {
        return PurchaseOrderCompositeDefinitions.GetUpdateActionDefinition();
    }
}
