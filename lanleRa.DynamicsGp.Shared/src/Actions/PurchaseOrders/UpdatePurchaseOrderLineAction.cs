/*
 * Describes the update action for a purchase order line, keyed taPoLine-update under the
 * pm-purchase-order-line entity and typed ActionType.Update. GetActionMetadata gives that key,
 * label, type and entity, and GetFields gives a fixed list of line parameters built from literals
 * on every call. The list covers order and item identity, quantities, dates, inventory and tax
 * settings, ship-to address and contact data, and project links. It also holds an update-if-exists
 * mode and five user-defined text fields. Neither method reads the request or keeps state, so they
 * can be called in any order.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.DynamicsGp.Shared.Actions.PurchaseOrders;

/// <summary>
/// The action key carries an -update suffix, unlike the other keys among these actions. It must
/// stay equal to the first string given to ActionMetadata below.
/// </summary>
[EntityAction("taPoLine-update", "pm-purchase-order-line")]
public class UpdatePurchaseOrderLineAction : GpBaseAction
{
    /// <summary>
    /// Unlike the create actions beside it, this one passes ActionType.Update. The label, key and
    /// entity are literals, so the result does not vary with the request.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) {
        return new ActionMetadata("taPoLine-update", "Update purchase order line", ActionType.Update, "pm-purchase-order-line");
    }

    /// <summary>
    /// Returns the parameter list in the order written. Fields shared with the other actions here,
    /// such as I_vREQSTDBY, I_vRequesterTrx and I_vUSRDEFND1 to I_vUSRDEFND5, use the same name,
    /// label and FieldType there. An edit to one copy should be matched in the others to keep them
    /// aligned. Document, required, release-by, promised and promised ship dates are all typed
    /// Date.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) {
        // Select codes are strings. PO type runs 1 to 4, with 4 for drop ship blanket, and free on
        // board runs 1 to 3. Non IV is 0 or 1, and item taxable runs 1 to 3, with 3 meaning based
        // on vendor. Print phone runs 0 to 4, where 0 skips printing and 4 picks the fax.
        // Update-if-exists codes 0 create only, 1 update if exists and 2 create without updating.
        // Amounts, costs and quantities are Decimal, while I_vIVIVINDX, I_vBSIVCTTL,
        // I_vPLNNDSPPLID, I_vPOLNESTA, I_vORD and I_vLineNumber are Number.
        return [
            new FieldMetadata("I_vPOTYPE", "PO type", FieldType.Select, false) { ListItems = [new FieldListItemMetadata("1", "Standard (items shipped to business)"), new FieldListItemMetadata("2", "Drop ship (items shipped direct to customer)"), new FieldListItemMetadata("3", "Blanket"), new FieldListItemMetadata("4", "Drop ship blanket")] },
            new FieldMetadata("I_vPONUMBER", "PO number", FieldType.Text, false),
            new FieldMetadata("I_vDOCDATE", "Document date", FieldType.Date, false),
            new FieldMetadata("I_vVENDORID", "Vendor ID", FieldType.Text, false),
            new FieldMetadata("I_vLOCNCODE", "Location code", FieldType.Text, false),
            new FieldMetadata("I_vVNDITNUM", "Vendor item number", FieldType.Text, false),
            new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.Text, false),
            new FieldMetadata("I_vQUANTITY", "Qty", FieldType.Decimal, false),
            new FieldMetadata("I_vQTYCANCE", "Qty canceled", FieldType.Decimal, false),
            new FieldMetadata("I_vFREEONBOARD", "Free on board", FieldType.Select, false) { ListItems = [new FieldListItemMetadata("1", "None"), new FieldListItemMetadata("2", "Origin"), new FieldListItemMetadata("3", "Destination")] },
            new FieldMetadata("I_vREQSTDBY", "Requested by", FieldType.Text, false),
            new FieldMetadata("I_vCOMMNTID", "Comment ID", FieldType.Text, false),
            new FieldMetadata("I_vCOMMENT_1", "Comment[1]", FieldType.Text, false),
            new FieldMetadata("I_vCOMMENT_2", "Comment[2]", FieldType.Text, false),
            new FieldMetadata("I_vCOMMENT_3", "Comment[3]", FieldType.Text, false),
            new FieldMetadata("I_vCOMMENT_4", "Comment[4]", FieldType.Text, false),
            new FieldMetadata("I_vREQDATE", "Required date", FieldType.Date, false),
            new FieldMetadata("I_vRELEASEBYDATE", "Release by date", FieldType.Date, false),
            new FieldMetadata("I_vPRMDATE", "Promised date", FieldType.Date, false),
            new FieldMetadata("I_vPRMSHPDTE", "Promised ship date", FieldType.Date, false),
            new FieldMetadata("I_vNONINVEN", "Non IV", FieldType.Select, false) { ListItems = [new FieldListItemMetadata("0", "Inventory item"), new FieldListItemMetadata("1", "Non-inventoried item")] },
            new FieldMetadata("I_vIVIVINDX", "IV IV index", FieldType.Number, false),
            new FieldMetadata("I_vInventoryAccount", "Inventory account number string", FieldType.Text, false),
            new FieldMetadata("I_vITEMDESC", "Item description", FieldType.Text, false),
            new FieldMetadata("I_vUNITCOST", "Unit cost", FieldType.Decimal, false),
            new FieldMetadata("I_vVNDITDSC", "Vendor item description", FieldType.Text, false),
            new FieldMetadata("I_vUOFM", "Unit of measure", FieldType.Text, false),
            new FieldMetadata("I_vPurchase_IV_Item_Taxable", "Purchase inventory item taxable", FieldType.Select, false) { ListItems = [new FieldListItemMetadata("1", "Taxable"), new FieldListItemMetadata("2", "Nontaxable"), new FieldListItemMetadata("3", "Based on vendor")] },
            new FieldMetadata("I_vPurchase_Item_Tax_Schedu", "Purchase tax schedule ID", FieldType.Text, false),
            new FieldMetadata("I_vPurchase_Site_Tax_Schedu", "Purchase tax site schedule", FieldType.Text, false),
            new FieldMetadata("I_vBSIVCTTL", "Based on invoice total", FieldType.Number, false),
            new FieldMetadata("I_vTAXAMNT", "Tax amount", FieldType.Decimal, false),
            new FieldMetadata("I_vBCKTXAMT", "Backout tax amount", FieldType.Decimal, false),
            new FieldMetadata("I_vLanded_Cost_Group_ID", "Landed cost group ID", FieldType.Text, false),
            new FieldMetadata("I_vPLNNDSPPLID", "Planned supply ID", FieldType.Number, false),
            new FieldMetadata("I_vSHIPMTHD", "Shipping method", FieldType.Text, false),
            new FieldMetadata("I_vBackoutTradeDiscTax", "Back out trade discount tax amount", FieldType.Decimal, false),
            new FieldMetadata("I_vPOLNESTA", "PO line status", FieldType.Number, false),
            new FieldMetadata("I_vCMMTTEXT", "Comment text", FieldType.Text, false),
            new FieldMetadata("I_vORD", "Ord", FieldType.Number, false),
            new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.Text, false),
            new FieldMetadata("I_vADRSCODE", "Address code", FieldType.Text, false),
            new FieldMetadata("I_vCMPNYNAM", "Company name", FieldType.Text, false),
            new FieldMetadata("I_vCONTACT", "Contact", FieldType.Text, false),
            new FieldMetadata("I_vADDRESS1", "Address 1", FieldType.Text, false),
            new FieldMetadata("I_vADDRESS2", "Address 2", FieldType.Text, false),
            new FieldMetadata("I_vADDRESS3", "Address 3", FieldType.Text, false),
            new FieldMetadata("I_vCITY", "City", FieldType.Text, false),
            new FieldMetadata("I_vSTATE", "State", FieldType.Text, false),
            new FieldMetadata("I_vZIPCODE", "Zip code", FieldType.Text, false),
            new FieldMetadata("I_vCCode", "Country code", FieldType.Text, false),
            new FieldMetadata("I_vCOUNTRY", "Country", FieldType.Text, false),
            new FieldMetadata("I_vPHONE1", "Phone 1", FieldType.Text, false),
            new FieldMetadata("I_vPHONE2", "Phone 2", FieldType.Text, false),
            new FieldMetadata("I_vPHONE3", "Phone 3", FieldType.Text, false),
            new FieldMetadata("I_vFAX", "Fax", FieldType.Text, false),
            new FieldMetadata("I_vPrint_Phone_NumberGB", "Print phone number", FieldType.Select, false) { ListItems = [new FieldListItemMetadata("0", "Do not print"), new FieldListItemMetadata("1", "Phone 1"), new FieldListItemMetadata("2", "Phone 2"), new FieldListItemMetadata("3", "Phone 3"), new FieldListItemMetadata("4", "Fax")] },
            new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.Text, false),
            new FieldMetadata("I_vProjNum", "Project number", FieldType.Text, false),
            new FieldMetadata("I_vCostCatID", "Cost category ID", FieldType.Text, false),
            new FieldMetadata("I_vLineNumber", "Line number", FieldType.Number, false),
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.Select, false) { ListItems = [new FieldListItemMetadata("0", "Create only"), new FieldListItemMetadata("1", "Update if exists"), new FieldListItemMetadata("2", "Create, do not update")] },
            new FieldMetadata("I_vNOTETEXT", "Notes for the dimension code", FieldType.Text, false),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text, false)
        ];
    }
}
