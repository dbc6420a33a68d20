/*
 * Describes the void purchase order action, keyed taPopPoVoid under the pm-purchase-order entity
 * and typed ActionType.Delete. GetFields returns only the PO number, the requester transaction
 * flag and five user-defined text fields, built fresh on each call without reading the request.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.DynamicsGp.Shared.Actions.PurchaseOrders;

[EntityAction("taPopPoVoid", "pm-purchase-order")]
public class VoidPurchaseOrderAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) {
        // Voiding is reported as ActionType.Delete, the only delete-typed action among these four.
        return new ActionMetadata("taPopPoVoid", "Void purchase order", ActionType.Delete, "pm-purchase-order");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) {
        return [
            new FieldMetadata("I_vPONUMBER", "PO number", FieldType.Text, false),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text, false)
        ];
    }
}
