/*
 * Exposes the action that deletes a purchase order, reported as a Delete on the pm-purchase-order
 * entity. Unlike the add and update actions, its metadata also carries confirmation text. Its
 * fields and definition come from PurchaseOrderCompositeDefinitions.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Purchasing;

[EntityAction("pm-purchase-order-delete", "pm-purchase-order", false)]
public sealed class PmPurchaseOrderDeleteAction : GpCompositeAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Among these purchasing actions, only delete and void set a confirmation prompt with
        // confirm and cancel button labels. The confirm button reads Delete to match the prompt.
        return Task.FromResult(new ActionMetadata("pm-purchase-order-delete", "Delete purchase order", ActionType.Delete, "pm-purchase-order")
        {
            ConfirmationPrompt = "Are you sure you want to delete this purchase order?",
            ConfirmationButton = "Delete",
            CancelButton = "Cancel"
        });
    }

    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(PurchaseOrderCompositeDefinitions.GetDeleteActionFields().Fields);
    }

    public override ActionDefinition GetDefinition()
    {
        return PurchaseOrderCompositeDefinitions.GetDeleteActionDefinition();
    }
}
