/*
 * Exposes the purchase order note action on the pm-purchase-order entity. Its type is Custom, and
 * its label covers both adding and updating a note. Its fields and definition come unchanged from
 * PurchaseOrderCompositeDefinitions.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Purchasing;

[EntityAction("pm-purchase-order-note", "pm-purchase-order", false)]
public sealed class PmPurchaseOrderNoteAction : GpCompositeAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Reported as Custom, the same as the payables note action, rather than as Add or Update.
        return Task.FromResult(new ActionMetadata("pm-purchase-order-note", "Add/update purchase order note", ActionType.Custom, "pm-purchase-order"));
    }

    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(PurchaseOrderCompositeDefinitions.GetNoteActionFields().Fields);
    }

    public override ActionDefinition GetDefinition()
    {
        return PurchaseOrderCompositeDefinitions.GetNoteActionDefinition();
    }
}
