/*
 * Describes a create action for the rm-sales-line-item entity: the attribute registers it under
 * the key taSopLineIvcInsertComponent-create, and its two overrides report that key with a display
 * name and the input fields the action accepts. Neither method reads its request argument or
 * awaits anything, so every call returns newly built objects with identical content. Each field
 * pairs a parameter name with a label and a FieldType, and dropdown fields also carry their
 * allowed codes as strings.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Sales;

/// <summary>
/// The key and entity string here are repeated as separate literals in GetActionMetadata, so
/// changing one of them leaves the attribute and the reported metadata out of step unless both are
/// edited.
/// </summary>
[EntityAction("taSopLineIvcInsertComponent-create", "rm-sales-line-item", false)]
public class CreateSalesLineComponentAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Built only from constants: the key, the label shown for the action, ActionType.Create
        // and the entity name.
        return new ActionMetadata("taSopLineIvcInsertComponent-create", "Create sales line component", ActionType.Create,
            "rm-sales-line-item");
    }

    /// <summary>
    /// Returns the same field set regardless of the request, so every caller sees one fixed
    /// parameter list for this action.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The list is rebuilt in this order on each call. Dropdown entries map a string code to a
        // label; for example, picking "Update if exists" gives I_vUpdateIfExists the code "1". The
        // I_vQtyShrtOpt codes run from "1" to "6" with no "0" entry. I_vAutoAssignBin and
        // I_vRECREATECOMM are plain Number fields, so no allowed values are listed for them.
        return new List<FieldMetadata>()
        {
            new("I_vSOPTYPE", "SOP type", FieldType.Number),
            new("I_vSOPNUMBE", "SOP number", FieldType.String),
            new("I_vUSERDATE", "User date", FieldType.DateTime),
            new("I_vLOCNCODE", "Location code", FieldType.String),
            new("I_vLNITMSEQ", "Line item sequence", FieldType.Number),
            new("I_vITEMNMBR", "Item number", FieldType.String),
            new("I_vAutoAssignBin", "Use default bin", FieldType.Number),
            new("I_vITEMDESC", "Item description", FieldType.String),
            new("I_vQUANTITY", "Qty", FieldType.Decimal),
            new("I_vQTYTBAOR", "Qty to back order", FieldType.Decimal),
            new("I_vQTYCANCE", "Qty canceled", FieldType.Decimal),
            new("I_vQTYFULFI", "Qty fulfilled", FieldType.Decimal),
            new("I_vQUOTEQTYTOINV", "Quote quantity to invoice", FieldType.Decimal),
            new("I_vQTYONHND", "Qty on hand", FieldType.Decimal),
            new("I_vQTYRTRND", "Qty returned", FieldType.Decimal),
            new("I_vQTYINUSE", "Qty in use", FieldType.Decimal),
            new("I_vQTYINSVC", "Qty in service", FieldType.Decimal),
            new("I_vQTYDMGED", "Qty damaged", FieldType.Decimal),
            new("I_vCUSTNMBR", "Customer number", FieldType.String),
            new("I_vDOCID", "Document ID", FieldType.String),
            new("I_vUNITCOST", "Unit cost", FieldType.Decimal),
            new("I_vNONINVEN", "Non IV", FieldType.Dropdown){ListItems = new List<FieldListItemMetadata>()
            {
                new("0", "Inventory item"),
                new("1", "Non-inventoried item"),
            }},
            new("I_vAUTOALLOCATESERIAL", "Auto-allocate serial numbers", FieldType.Dropdown){ListItems = new List<FieldListItemMetadata>()
            {
                new("0", "Auto"),
                new("1", "Manual"),
                new("2", "Mixed"),
            }},
            new("I_vAUTOALLOCATELOT", "Autoallocate lot numbers on the fly", FieldType.Dropdown){ListItems = new List<FieldListItemMetadata>()
            {
                new("0", "Auto"),
                new("1", "Manual"),
                new("2", "Mixed"),
            }},
            new("I_vCMPNTSEQ", "Component sequence", FieldType.Number),
            new("I_vCMPITUOM", "Component item u of m", FieldType.String),
            new("I_vCURNCYID", "Currency ID", FieldType.String),
            new("I_vUpdateIfExists", "Update if exists", FieldType.Dropdown){ListItems = new List<FieldListItemMetadata>()
            {
                new("0", "Create only"),
                new("1", "Update if exists"),
                new("2", "Create, do not update"),
            }},
            new("I_vRecreateDist", "Recreate distributions", FieldType.Dropdown){ListItems = new List<FieldListItemMetadata>()
            {
                new("0", "Do not re-create"),
                new("1", "Re-create distributions"),
            }},
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new("I_vQtyShrtOpt", "Quantity shortage option", FieldType.Dropdown){ListItems = new List<FieldListItemMetadata>()
            {
                new("1", "Sell balance"),
                new("2", "Override shortage"),
                new("3", "Back order all"),
                new("4", "Back order balance"),
                new("5", "Cancel all"),
                new("6", "Cancel balance"),
            }},
            new("I_vRECREATECOMM", "Recreate commissions", FieldType.Number),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.String),
        };
    }
}
