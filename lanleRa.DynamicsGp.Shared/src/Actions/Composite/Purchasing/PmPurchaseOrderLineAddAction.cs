/*
 * Exposes the action that adds a purchase order line on the pm-purchase-order-line entity. Unlike
 * the order-level actions, its field list depends on a Version value taken from the request's
 * Service map. Its definition comes from PurchaseOrderLineCompositeDefinitions.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Purchasing;

[EntityAction("pm-purchase-order-line-add", "pm-purchase-order-line", false)]
public sealed class PmPurchaseOrderLineAddAction : GpCompositeAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return Task.FromResult(new ActionMetadata("pm-purchase-order-line-add", "Add purchase order line", ActionType.Add, "pm-purchase-order-line"));
    }

    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Version becomes null when Service is null or has no "Version" key; otherwise the stored
        // value is passed on. The null check comes first, so a request without a Service map does
        // not throw.
        var version = request.Service != null && request.Service.TryGetValue("Version", out var serviceVersion) ? serviceVersion : null;
        return Task.FromResult(PurchaseOrderLineCompositeDefinitions.GetAddActionFields(version).Fields);
    }

    public override ActionDefinition GetDefinition()
    {
        return PurchaseOrderLineCompositeDefinitions.GetAddActionDefinition();
    }
}
