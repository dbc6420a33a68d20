/*
 * Describes a create action for purchase order lines without executing anything itself. It pairs a
 * fixed action identifier and entity name with a flat list of input fields. Each field has a key,
 * a display label, a field type and a false flag. The routing attribute and GetActionMetadata
 * carry the same identifier, "taPoLine-create", and the same entity, "pm-purchase-order-line", so
 * the two must be edited together. GetFields builds the field list again on each call, and select
 * fields also carry their allowed values as code and label pairs. Neither method reads its
 * request.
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
/// The first two arguments repeat the identifier and entity name returned by GetActionMetadata, so
/// renaming one without the other leaves them out of step. The third argument is false here, as it
/// is on the receivings line tax action.
/// </summary>
[EntityAction("taPoLine-create", "pm-purchase-order-line", false)]
public class CreatePurchaseOrderLineAction : GpBaseAction
{

    /// <summary>
    /// Ignores the request and builds a fixed description, so every caller gets the same metadata
    /// whatever the request holds. The method is marked async but awaits nothing, so the task it
    /// returns is already complete when the caller receives it.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // ActionType.CreateAction classes this as a create action, and "Create purchase order
        // line" is the readable label paired with the identifier; the identifier and entity
        // strings must match the attribute above.
        return new ActionMetadata("taPoLine-create", "Create purchase order line", ActionType.CreateAction, "pm-purchase-order-line");
    }
    
    /// <summary>
    /// Returns one FieldMetadata for each input the action describes, in a fixed order that starts
    /// with PO type and ends with the five user-defined fields. The request is not consulted, so
    /// every caller gets the same list. Each call builds a new list, so a caller that adds or
    /// removes entries does not change what the next caller receives.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Each entry is built as key, label, FieldType, then false, and every field here passes
        // false for that last argument. The types follow the kind of data: dates such as
        // I_vDOCDATE use Date, quantities and amounts use Number, and indexes, status and line
        // number use Integer. Coded choices use Select, and I_vRequesterTrx is the only Boolean.
        // Labels are free text and can be reworded, but each key is what the field is identified
        // by.
        return new List<FieldMetadata>()
        {
            new FieldMetadata("I_vPOTYPE", "PO type", FieldType.Select, false)
            {
                // A Select field lists its allowed values as FieldListItemMetadata pairs of a code
                // string and a label; for example, PO type code "2" is labelled as drop ship.
                // Codes are strings even where they look numeric, and their ranges differ by
                // field. PO type, free on board and item taxable start at "1", while Non IV, print
                // phone number and update if exists start at "0".
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata("1", "Standard (items shipped to business)"),
                    new FieldListItemMetadata("2", "Drop ship (items shipped direct to customer)"),
                    new FieldListItemMetadata("3", "Blanket"),
                    new FieldListItemMetadata("4", "Drop ship blanket"),
                },
            },
            new FieldMetadata("I_vPONUMBER", "PO number", FieldType.String, false),
            new FieldMetadata("I_vDOCDATE", "Document date", FieldType.Date, false),
            new FieldMetadata("I_vVENDORID", "Vendor ID", FieldType.String, false),
            new FieldMetadata("I_vLOCNCODE", "Location code", FieldType.String, false),
            new FieldMetadata("I_vVNDITNUM", "Vendor item number", FieldType.String, false),
            new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.String, false),
            new FieldMetadata("I_vQUANTITY", "Qty", FieldType.Number, false),
            new FieldMetadata("I_vQTYCANCE", "Qty canceled", FieldType.Number, false),
            new FieldMetadata("I_vFREEONBOARD", "Free on board", FieldType.Select, false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata("1", "None"),
                    new FieldListItemMetadata("2", "Origin"),
                    new FieldListItemMetadata("3", "Destination"),
                },
            },
            new FieldMetadata("I_vREQSTDBY", "Requested by", FieldType.String, false),
            new FieldMetadata("I_vCOMMNTID", "Comment ID", FieldType.String, false),
            new FieldMetadata("I_vCOMMENT_1", "Comment[1]", FieldType.String, false),
            new FieldMetadata("I_vCOMMENT_2", "Comment[2]", FieldType.String, false),
            new FieldMetadata("I_vCOMMENT_3", "Comment[3]", FieldType.String, false),
            new FieldMetadata("I_vCOMMENT_4", "Comment[4]", FieldType.String, false),
            new FieldMetadata("I_vREQDATE", "Required date", FieldType.Date, false),
            new FieldMetadata("I_vRELEASEBYDATE", "Release by date", FieldType.Date, false),
            new FieldMetadata("I_vPRMDATE", "Promised date", FieldType.Date, false),
            new FieldMetadata("I_vPRMSHPDTE", "Promised ship date", FieldType.Date, false),
            new FieldMetadata("I_vNONINVEN", "Non IV", FieldType.Select, false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata("0", "Inventory item"),
                    new FieldListItemMetadata("1", "Non-inventoried item"),
                },
            },
            new FieldMetadata("I_vIVIVINDX", "IV IV index", FieldType.Integer, false),
            new FieldMetadata("I_vInventoryAccount", "Inventory account number string", FieldType.String, false),
            new FieldMetadata("I_vITEMDESC", "Item description", FieldType.String, false),
            new FieldMetadata("I_vUNITCOST", "Unit cost", FieldType.Number, false),
            new FieldMetadata("I_vVNDITDSC", "Vendor item description", FieldType.String, false),
            new FieldMetadata("I_vUOFM", "Unit of measure", FieldType.String, false),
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
            new FieldMetadata("I_vBSIVCTTL", "Based on invoice total", FieldType.Integer, false),
            new FieldMetadata("I_vTAXAMNT", "Tax amount", FieldType.Number, false),
            new FieldMetadata("I_vBCKTXAMT", "Backout tax amount", FieldType.Number, false),
            new FieldMetadata("I_vLanded_Cost_Group_ID", "Landed cost group ID", FieldType.String, false),
            new FieldMetadata("I_vPLNNDSPPLID", "Planned supply ID", FieldType.Integer, false),
            new FieldMetadata("I_vSHIPMTHD", "Shipping method", FieldType.String, false),
            new FieldMetadata("I_vBackoutTradeDiscTax", "Back out trade discount tax amount", FieldType.Number, false),
            new FieldMetadata("I_vPOLNESTA", "PO line status", FieldType.Integer, false),
            new FieldMetadata("I_vCMMTTEXT", "Comment text", FieldType.String, false),
            new FieldMetadata("I_vORD", "Ord", FieldType.Integer, false),
            new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.String, false),
            new FieldMetadata("I_vADRSCODE", "Address code", FieldType.String, false),
            new FieldMetadata("I_vCMPNYNAM", "Company name", FieldType.String, false),
            new FieldMetadata("I_vCONTACT", "Contact", FieldType.String, false),
            new FieldMetadata("I_vADDRESS1", "Address 1", FieldType.String, false),
            new FieldMetadata("I_vADDRESS2", "Address 2", FieldType.String, false),
            new FieldMetadata("I_vADDRESS3", "Address 3", FieldType.String, false),
            new FieldMetadata("I_vCITY", "City", FieldType.String, false),
            new FieldMetadata("I_vSTATE", "State", FieldType.String, false),
            new FieldMetadata("I_vZIPCODE", "Zip code", FieldType.String, false),
            new FieldMetadata("I_vCCode", "Country code", FieldType.String, false),
            new FieldMetadata("I_vCOUNTRY", "Country", FieldType.String, false),
            new FieldMetadata("I_vPHONE1", "Phone 1", FieldType.String, false),
            new FieldMetadata("I_vPHONE2", "Phone 2", FieldType.String, false),
            new FieldMetadata("I_vPHONE3", "Phone 3", FieldType.String, false),
            new FieldMetadata("I_vFAX", "Fax", FieldType.String, false),
            new FieldMetadata("I_vPrint_Phone_NumberGB", "Print phone number", FieldType.Select, false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata("0", "Do not print"),
                    new FieldListItemMetadata("1", "Phone 1"),
                    new FieldListItemMetadata("2", "Phone 2"),
                    new FieldListItemMetadata("3", "Phone 3"),
                    new FieldListItemMetadata("4", "Fax"),
                },
            },
            new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.String, false),
            new FieldMetadata("I_vProjNum", "Project number", FieldType.String, false),
            new FieldMetadata("I_vCostCatID", "Cost category ID", FieldType.String, false),
            new FieldMetadata("I_vLineNumber", "Line number", FieldType.Integer, false),
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.Select, false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata("0", "Create only"),
                    new FieldListItemMetadata("1", "Update if exists"),
                    new FieldListItemMetadata("2", "Create, do not update"),
                },
            },
            new FieldMetadata("I_vNOTETEXT", "Notes for the dimension code", FieldType.String, false),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false),
        };
    }
}
