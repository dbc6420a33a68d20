/*
 * Exposes the action that updates a purchase order line, reported as an Update. Like the line add
 * action, it builds its field list from the Version value in the request's Service map. Its
 * definition comes from PurchaseOrderLineCompositeDefinitions.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Purchasing;

[EntityAction("pm-purchase-order-line-update", "pm-purchase-order-line", false)]
public sealed class PmPurchaseOrderLineUpdateAction : GpCompositeAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return Task.FromResult(new ActionMetadata("pm-purchase-order-line-update", "Update purchase order line", ActionType.Update, "pm-purchase-order-line"));
    }

    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The same lookup as in the line add action: a missing map or missing key yields null, and
        // PurchaseOrderLineCompositeDefinitions then receives null as the version.
        var version = request.Service != null && request.Service.TryGetValue("Version", out var serviceVersion) ? serviceVersion : null;
        return Task.FromResult(PurchaseOrderLineCompositeDefinitions.GetUpdateActionFields(version).Fields);
    }

    public override ActionDefinition GetDefinition()
    {
        return PurchaseOrderLineCompositeDefinitions.GetUpdateActionDefinition();
    }
}
