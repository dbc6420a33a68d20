/*
 * Describes a create action for receivings transaction lines to the routing layer in two places
 * that have to agree. The EntityAction attribute registers the action name and target record, and
 * GetActionMetadata reports that same name and record along with a display label and the
 * CreateAction type. GetFields lists the inputs the action accepts: each entry has a name, a label
 * and a field type, and select fields also carry their allowed string codes. Neither method reads
 * its MetadataRequest or any instance state, so the class keeps nothing between calls and the two
 * methods can be called in any order.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Extensions;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.PurchaseOrders;

/// <summary>
/// Targets the same record name as CreateReceivingsLineTaxAction; the two are told apart only by
/// their action names, so the action names must stay distinct.
/// </summary>
[EntityAction("taPopRcptLineInsert", "pm-receivings-trx-line", false)]
public class CreateReceivingsLineAction : GpBaseAction
{

    /// <summary>
    /// Synchronous despite async; the result is a completed task.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Must stay identical to the action name in the EntityAction attribute on this class.
        return new ActionMetadata("taPopRcptLineInsert", "Create receivings line", ActionType.CreateAction, "pm-receivings-trx-line");
    }
    
    /// <summary>
    /// A fresh list per call. The receipt line fields I_vRCPTLNNM and I_vPOPRCTNM share their names
    /// with the tax action, which lets a tax line be matched to the receipt line it belongs to.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The request is never read, so every caller gets the same forty fields, each with false
        // as its last argument. Select codes have to be checked list by list: Pop type and
        // Purchase inventory item taxable use 1 to 3, while Non IV and Auto-fill cost from PO use
        // only 0 or 1, so a code that is valid in one select can be out of range in another. The
        // inventory account is offered twice, as the integer I_vINVINDX and as the string
        // I_vInventoryAccount. Several names, such as I_vPONUMBER, I_vITEMNMBR and I_vUNITCOST,
        // are the same as in the purchase order line action.
        return new List<FieldMetadata>()
        {
            new FieldMetadata("I_vPOPTYPE", "Pop type", FieldType.Select, false)
            {
                // Codes 1 to 3 are the submitted values; "Shipment/invoice" is a third code of its
                // own, not a combination of 1 and 2.
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata("1", "Shipment"),
                    new FieldListItemMetadata("2", "Invoice"),
                    new FieldListItemMetadata("3", "Shipment/invoice"),
                },
            },
            new FieldMetadata("I_vPOPRCTNM", "Pop receipt number", FieldType.String, false),
            new FieldMetadata("I_vPONUMBER", "PO number", FieldType.String, false),
            new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.String, false),
            new FieldMetadata("I_vITEMDESC", "Item description", FieldType.String, false),
            new FieldMetadata("I_vVENDORID", "Vendor ID", FieldType.String, false),
            new FieldMetadata("I_vRCPTLNNM", "Receipt line number", FieldType.Integer, false),
            new FieldMetadata("I_vVNDITNUM", "Vendor item number", FieldType.String, false),
            new FieldMetadata("I_vVNDITDSC", "Vendor item description", FieldType.String, false),
            new FieldMetadata("I_vACTLSHIP", "Actual ship date", FieldType.Date, false),
            new FieldMetadata("I_vINVINDX", "Inventory index", FieldType.Integer, false),
            new FieldMetadata("I_vInventoryAccount", "Inventory account number string", FieldType.String, false),
            new FieldMetadata("I_vUOFM", "Unit of measure", FieldType.String, false),
            new FieldMetadata("I_vUNITCOST", "Unit cost", FieldType.Number, false),
            new FieldMetadata("I_vEXTDCOST", "Extended cost", FieldType.Number, false),
            new FieldMetadata("I_vNONINVEN", "Non IV", FieldType.Select, false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata("0", "Inventory item"),
                    new FieldListItemMetadata("1", "Non-inventoried item"),
                },
            },
            new FieldMetadata("I_vJOBNUMBR", "Job number", FieldType.String, false),
            new FieldMetadata("I_vBOLPRONUMBER", "Bol_pro number", FieldType.String, false),
            new FieldMetadata("I_vQTYSHPPD", "Qty shipped", FieldType.Number, false),
            new FieldMetadata("I_vQTYINVCD", "Qty invoiced", FieldType.Number, false),
            new FieldMetadata("I_vAUTOCOST", "Auto-fill cost from PO", FieldType.Select, false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata("0", "Enter manually"),
                    new FieldListItemMetadata("1", "Automatic"),
                },
            },
            new FieldMetadata("I_vPurchase_IV_Item_Taxable", "Purchase inventory item taxable", FieldType.Select, false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata("1", "Taxable"),
                    new FieldListItemMetadata("2", "Nontaxable"),
                    new FieldListItemMetadata("3", "Based on vendor"),
                },
            },
            new FieldMetadata("I_vPurchase_Item_Tax_Schedu", "Purchase tax schedule ID", FieldType.String, false),
            new FieldMetadata("I_vPurchase_Site_Tax_Schedu", "Purchase tax site schedule", FieldType.String, false),
            new FieldMetadata("I_vTAXAMNT", "Tax amount", FieldType.Number, false),
            new FieldMetadata("I_vLanded_Cost_Group_ID", "Landed cost group ID", FieldType.String, false),
            new FieldMetadata("I_vLOCNCODE", "Location code", FieldType.String, false),
            new FieldMetadata("I_vPOLNENUM", "PO line number", FieldType.Integer, false),
            new FieldMetadata("I_vreceiptdate", "Date the RTV line was received", FieldType.Date, false),
            new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.String, false),
            new FieldMetadata("I_vProjNum", "Project number", FieldType.String, false),
            new FieldMetadata("I_vCostCatID", "Cost category ID", FieldType.String, false),
            new FieldMetadata("I_vAutoAssignBin", "Use default bin", FieldType.Integer, false),
            new FieldMetadata("I_vCMMTTEXT", "Comment text", FieldType.String, false),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false),
        };
    }
}
