/*
 * Exposes the action that voids a purchase order on the pm-purchase-order entity. It is reported
 * as Custom and carries a confirmation prompt like the delete action. Its fields and definition
 * come from PurchaseOrderCompositeDefinitions.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Purchasing;

[EntityAction("pm-purchase-order-void", "pm-purchase-order", false)]
public sealed class PmPurchaseOrderVoidAction : GpCompositeAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The type is Custom rather than Delete. The prompt and the Void button label mirror the
        // delete action's confirmation fields.
        return Task.FromResult(new ActionMetadata("pm-purchase-order-void", "Void purchase order", ActionType.Custom, "pm-purchase-order")
        {
            ConfirmationPrompt = "Are you sure you want to void this purchase order?",
            ConfirmationButton = "Void",
            CancelButton = "Cancel"
        });
    }

    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(PurchaseOrderCompositeDefinitions.GetVoidActionFields().Fields);
    }

    public override ActionDefinition GetDefinition()
    {
        return PurchaseOrderCompositeDefinitions.GetVoidActionDefinition();
    }
}
