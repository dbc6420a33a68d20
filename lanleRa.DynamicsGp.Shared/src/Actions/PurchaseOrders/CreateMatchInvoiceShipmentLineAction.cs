/*
 * Describes the create action named taPopEnterMatchInvToShpMultiLine on the pm-purchase-order
 * entity, following the same pattern as the other match actions. The attribute and
 * GetActionMetadata carry the name and entity, and GetFields returns a fixed, request-independent
 * list of fields.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Actions.PurchaseOrders;

/// <summary>
/// Keep this name and entity in step with the literals in GetActionMetadata.
/// </summary>
[EntityActionAttribute("taPopEnterMatchInvToShpMultiLine", "pm-purchase-order")]
public class CreateMatchInvoiceShipmentLineAction : GpBaseAction
{
    /// <summary>
    /// Returns the name, the title "Create match invoice shipment line", ActionType.Create and the
    /// entity key; the request is not read.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        => new("taPopEnterMatchInvToShpMultiLine", "Create match invoice shipment line", ActionType.Create, "pm-purchase-order");

    /// <summary>
    /// Several keys also appear in CreateMatchInvoiceLineAction with the same types, including
    /// I_vPOPRCTNM, I_vPOPMtchShpRcpt, I_vQTYINVCD and I_vShipRCPTLNNM. If one of those types
    /// changes here but not there, the two actions will report the field differently. This list
    /// adds I_vIVCLINNO as an Integer.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        => new List<FieldMetadata>
        {
            new("I_vPOPRCTNM", "Pop receipt number"),
            new("I_vPOPMtchShpRcpt", "Match shipment receipt number"),
            new("I_vPONUMBER", "PO number"),
            new("I_vQTYINVCD", "Qty invoiced", FieldType.Decimal),
            new("I_vRevalue_Inventory", "Revalue inventory", FieldType.Boolean),
            new("I_vITEMNMBR", "Item number"),
            new("I_vShipRCPTLNNM", "Receipt line number", FieldType.Integer),
            new("I_vVENDORID", "Vendor ID"),
            new("I_vVNDITNUM", "Vendor item number"),
            new("I_vVarianceAccount", "Variance account"),
            new("I_vIVCLINNO", "Invoice line number", FieldType.Integer),
            new("I_vLandedCost", "Landed cost", FieldType.Enum)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("0", "Standard item or non-inventoried item"),
                    new("1", "Landed cost item")
                }
            },
            new("I_vNONINVEN", "Non IV", FieldType.Enum)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("0", "Inventory item"),
                    new("1", "Non-inventoried item")
                }
            },
            new("I_vUSRDEFND1", "User-defined field 1"),
            new("I_vUSRDEFND2", "User-defined field 2"),
            new("I_vUSRDEFND3", "User-defined field 3"),
            new("I_vUSRDEFND4", "User-defined field 4"),
            new("I_vUSRDEFND5", "User-defined field 5")
        };
}
