using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Sales;

/// <summary>
/// Variant of UpdateSalesLineAction operating on kit components.
/// </summary>
[EntityAction("taSopLineIvcInsertComponent-update", "rm-sales-line-item", false)]
public class UpdateSalesLineComponentAction : GpBaseAction
{
    /// <summary>
    /// Runs synchronously despite the async signature; the request argument is not read.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Must match the EntityAction attribute; the entity key is the same as for the sales line
        // action, so both appear under one entity.
        return new ActionMetadata("taSopLineIvcInsertComponent-update", "Update sales line component", ActionType.Update, "rm-sales-line-item");
    }

    /// <summary>
    /// Shorter field set than the line action: no pricing, tax, address or GL index fields, since
    /// these apply to a kit component.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        var fields = new List<FieldMetadata>();

        // Document type and number, with the line item sequence and component sequence, select the
        // component to update.
        fields.Add(new FieldMetadata("I_vSOPTYPE", "SOP type", FieldType.Integer, false));                 //-- SOP Transaction Type
        fields.Add(new FieldMetadata("I_vSOPNUMBE", "SOP number", FieldType.String, false));               //-- SOP Number - The number that will be used for the order if you use this stored procedure to increase the invoice quantity
        fields.Add(new FieldMetadata("I_vUSERDATE", "User date", FieldType.DateTime, false));        //-- User Date
        fields.Add(new FieldMetadata("I_vLOCNCODE", "Location code", FieldType.String, false));             //-- Location to use for the item specified if you want to update the invoice quantity.
        // Here the line item sequence points at the parent kit line, not at the component itself.
        fields.Add(new FieldMetadata("I_vLNITMSEQ", "Line item sequence", FieldType.Integer, false));       //-- The Line Item sequence to identify the parent kit item
        fields.Add(new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.String, false));               //-- The item that you want to update the quantity for.
        fields.Add(new FieldMetadata("I_vAutoAssignBin", "Use default bin", FieldType.Integer, false));     //-- Flags to indicate if you want the SOP Line Insert to automatically assign a bin based on the bin defaults (USA). This field is ignored for two-step SOP posting (GB/EURO).
        fields.Add(new FieldMetadata("I_vITEMDESC", "Item description", FieldType.String, false));          //-- To pass a Description at SOP Line Level in the case of non-inventory items. Otherwise, pass empty string. 
        // As on the line action, this is either the new quantity or the old quantity to increase
        // on the invoice.
        fields.Add(new FieldMetadata("I_vQUANTITY", "Qty", FieldType.Decimal, false));                      //-- THE NEW QUANTITY for the line item, or the old quantity to increase on the Invoice. 
        fields.Add(new FieldMetadata("I_vQTYTBAOR", "Qty to back order", FieldType.Decimal, false)); //-- Qty to be backordered. 
        fields.Add(new FieldMetadata("I_vQTYCANCE", "Qty canceled", FieldType.Decimal, false));      //-- Added in GP Fall 2014 Release
        fields.Add(new FieldMetadata("I_vQTYFULFI", "Qty fulfilled", FieldType.Decimal, false));      //-- Added in GP Fall 2014 Release - Qty Fulfilled
        // No trailing comment; in the sales line action the same field is marked as added in GP
        // 2017.
        fields.Add(new FieldMetadata("I_vQUOTEQTYTOINV", "Quote quantity to invoice", FieldType.Decimal, false));
        fields.Add(new FieldMetadata("I_vQTYONHND", "Qty on hand", FieldType.Decimal, false));              //-- How many should be removed from Qty On Hand for the item and inventory location
        fields.Add(new FieldMetadata("I_vQTYRTRND", "Qty returned", FieldType.Decimal, false));             //-- How many should be removed from Qty On Return for the item and inventory location
        fields.Add(new FieldMetadata("I_vQTYINUSE", "Qty in use", FieldType.Decimal, false));               //-- How many should be removed from Qty In Use for the item and inventory location
        fields.Add(new FieldMetadata("I_vQTYINSVC", "Qty in service", FieldType.Decimal, false));           //-- How many should be removed from Qty In Service for the item and inventory location
        fields.Add(new FieldMetadata("I_vQTYDMGED", "Qty damaged", FieldType.Decimal, false));              //-- How many should be removed from Qty Damaged for the item and inventory location
        fields.Add(new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.String, false));          //-- The Customer that will be used to increase the Invoice Quantity. You can also use the Site ID value
        fields.Add(new FieldMetadata("I_vDOCID", "Document ID", FieldType.String, false));                  //-- Document ID
        fields.Add(new FieldMetadata("I_vUNITCOST", "Unit cost", FieldType.Decimal, false));                //-- Specifies the unit cost, used in write-offs or returns
        fields.Add(new FieldMetadata("I_vNONINVEN", "Non IV", FieldType.BooleanInteger, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata("0", "Inventory item"), new FieldListItemMetadata("1", "Non-inventoried item") } });          //-- Flags for non-inventory item
        fields.Add(new FieldMetadata("I_vAUTOALLOCATESERIAL", "Auto-allocate serial numbers", FieldType.BooleanInteger, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata("0", "Auto"), new FieldListItemMetadata("1", "Manual"), new FieldListItemMetadata("2", "Mixed") } });//-- Auto-allocate serial numbers flag. Used if there are serial numbers available.
        fields.Add(new FieldMetadata("I_vAUTOALLOCATELOT", "Autoallocate lot numbers on the fly", FieldType.BooleanInteger, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata("0", "Auto"), new FieldListItemMetadata("1", "Manual"), new FieldListItemMetadata("2", "Mixed") } });//-- Auto-allocate lot numbers flag. Used if lot numbers come into this procedure after sales document insertion of sales line item has already occurred
        // Together with the parent line item sequence, this picks out one component within the
        // kit.
        fields.Add(new FieldMetadata("I_vCMPNTSEQ", "Component sequence", FieldType.Integer, false));       //-- The Kit Component Sequence for the component item
        // Carries the component's own unit of measure, separate from the parent line's.
        fields.Add(new FieldMetadata("I_vCMPITUOM", "Component item u of m", FieldType.String, false));     //-- The Kit Component Unit of Measure for the component item
        fields.Add(new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.String, false));             //-- Added in GP 2016 KB - required for MC Subscription
        // Same three codes as on the line action; 1 is the one that changes an existing component.
        fields.Add(new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.BooleanInteger, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata("0", "Create only"), new FieldListItemMetadata("1", "Update if exists"), new FieldListItemMetadata("2", "Create, do not update") } });//-- Added in GP Fall 2015 Release
        fields.Add(new FieldMetadata("I_vRecreateDist", "Recreate distributions", FieldType.BooleanInteger, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata("0", "Do not re-create"), new FieldListItemMetadata("1", "Re-create distributions") } });//-- Added in GP Fall 2015 Release
        // Typed Unknown, so the value is passed on without a declared type.
        fields.Add(new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Unknown, false)); //-- Added in GP2013 R2
        // Same six codes as on the line action, starting at 1 with no default code.
        fields.Add(new FieldMetadata("I_vQtyShrtOpt", "Quantity shortage option", FieldType.BooleanInteger, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata("1", "Sell balance"), new FieldListItemMetadata("2", "Override shortage"), new FieldListItemMetadata("3", "Back order all"), new FieldListItemMetadata("4", "Back order balance"), new FieldListItemMetadata("5", "Cancel all"), new FieldListItemMetadata("6", "Cancel balance") } });//-- Added in GP2020 R1
        // Only commissions can be recreated here; the recreate taxes field of the line action is
        // not offered.
        fields.Add(new FieldMetadata("I_vRECREATECOMM", "Recreate commissions", FieldType.Integer, false));//-- Added in GP2020 R2
        fields.Add(new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false));     //-- User-defined field 1
        fields.Add(new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false));     //-- User-defined field 2
        fields.Add(new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false));     //-- User-defined field 3
        fields.Add(new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false));     //-- User-defined field 4
        fields.Add(new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false));     //-- User-defined field 5

        return fields;
    }
}
