/*
 * Describes the create action named taPopEnterMatchInvLine on the pm-purchase-order entity and is
 * built the same way as CreateMatchInvoiceAction. The attribute and GetActionMetadata carry the
 * same name and entity, and GetFields lists the input fields for one match invoice line. Both
 * methods ignore their request and return constant content, creating new objects on each call.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Actions.PurchaseOrders;

/// <summary>
/// This name and entity must match the literals in GetActionMetadata; a change to only one of them
/// makes the tag and the reported metadata disagree.
/// </summary>
[EntityActionAttribute("taPopEnterMatchInvLine", "pm-purchase-order")]
public class CreateMatchInvoiceLineAction : GpBaseAction
{
    /// <summary>
    /// Returns the action name, the title "Create match invoice line", ActionType.Create and the
    /// entity key; the request argument is not used.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        => new("taPopEnterMatchInvLine", "Create match invoice line", ActionType.Create, "pm-purchase-order");

    /// <summary>
    /// Two Integer entries carry the same label, "Receipt line number": I_vShipRCPTLNNM and
    /// I_vRCPTLNNM. Only the key tells them apart, so any lookup or mapping must go by key and not
    /// by label. Enum codes are strings. I_vPurchase_IV_Item_Taxable takes "1" to "3", while the
    /// other enums here take "0" and "1". I_vPOPRCTNM comes first and the five I_vUSRDEFND entries
    /// come last, the same layout as the header action.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        => new List<FieldMetadata>
        {
            new("I_vPOPRCTNM", "Pop receipt number"),
            new("I_vPOPMtchShpRcpt", "Match shipment receipt number"),
            new("I_vShipRCPTLNNM", "Receipt line number",FieldType.Integer),
            new("I_vPONUMBER", "PO number"),
            new("I_vQTYINVCD", "Qty invoiced", FieldType.Decimal),
            new("I_vRevalue_Inventory", "Revalue inventory", FieldType.Boolean),
            new("I_vITEMNMBR", "Item number"),
            new("I_vVENDORID", "Vendor ID"),
            new("I_vRCPTLNNM", "Receipt line number", FieldType.Integer),
            new("I_vVNDITNUM", "Vendor item number"),
            new("I_vVNDITDSC", "Vendor item description"),
            new("I_vVarianceAccount", "Variance account"),
            new("I_vUOFM", "Unit of measure"),
            new("I_vUNITCOST", "Unit cost", FieldType.Decimal),
            new("I_vEXTDCOST", "Extended cost", FieldType.Decimal),
            new("I_vNONINVEN", "Non IV", FieldType.Enum)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("0", "Inventory item"),
                    new("1", "Non-inventoried item")
                }
            },
            new("I_vAUTOCOST", "Auto-fill cost from PO", FieldType.Enum)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("0", "Enter manually"),
                    new("1", "Automatic")
                }
            },
            new("I_vPurchase_IV_Item_Taxable", "Purchase inventory item taxable", FieldType.Enum)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("1", "Taxable"),
                    new("2", "Nontaxable"),
                    new("3", "Based on vendor")
                }
            },
            new("I_vPurchase_Item_Tax_Schedu", "Purchase tax schedule ID"),
            new("I_vPurchase_Site_Tax_Schedu", "Purchase tax site schedule"),
            new("I_vTAXAMNT", "Tax amount", FieldType.Decimal),
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new("I_vPOLNENUM", "PO line number", FieldType.Integer),
            new("I_vAutoInvoice", "Automatic invoice", FieldType.Enum)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("0", "Manual"),
                    new("1", "Auto")
                }
            },
            new("I_vCURNCYID", "Currency ID"),
            new("I_vLandedCost", "Landed cost", FieldType.Enum)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("0", "Standard item or non-inventoried item"),
                    new("1", "Landed cost item")
                }
            },
            new("I_vProjNum", "Project number"),
            new("I_vCostCatID", "Cost category ID"),
            new("I_vTrackedDropShipped", "Track dropped shipped", FieldType.Enum)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("0", "Do not track serial or lot"),
                    new("1", "Track serial or lot")
                }
            },
            new("I_vUSRDEFND1", "User-defined field 1"),
            new("I_vUSRDEFND2", "User-defined field 2"),
            new("I_vUSRDEFND3", "User-defined field 3"),
            new("I_vUSRDEFND4", "User-defined field 4"),
            new("I_vUSRDEFND5", "User-defined field 5")
        };
}
