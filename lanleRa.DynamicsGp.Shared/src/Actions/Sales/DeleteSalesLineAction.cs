/*
 * Reports metadata for an action that deletes either a whole sales line or one component of a kit
 * line. It targets the rm-sales-line-item entity rather than rm-sales-trx. GetActionMetadata
 * returns the Delete action identity, and GetFields returns the inputs that locate the line and
 * choose how it is removed.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Sales;

/// <summary>
/// Deletes a sales line item or component.
/// </summary>
[EntityAction("taSopLineDelete", "rm-sales-line-item", false)]
public class DeleteSalesLineAction : GpBaseAction
{
    /// <summary>
    /// Both the id and the rm-sales-line-item entity key repeat the attribute above and must stay
    /// in step with it.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taSopLineDelete", "Delete sales line", ActionType.Delete, "rm-sales-line-item");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Delete type selects the scope: "1" removes the line found by SOP type, number and line
        // item sequence, and "2" removes a kit component, which is where component sequence comes
        // in. Recreate distributions is a separate "0"/"1" choice, so delete type "2" with
        // recreate "1" asks to remove a component and re-create distributions.
        return new List<FieldMetadata>
        {
            new("I_vSOPTYPE", "SOP type", FieldType.Integer, false),
            new("I_vSOPNUMBE", "SOP number", FieldType.String, false),
            new("I_vLNITMSEQ", "Line item sequence", FieldType.Integer, false),
            new("I_vITEMNMBR", "Item number", FieldType.String, false),
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
            new("I_vRecreateDist", "Recreate distributions", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("0", "Do not re-create"),
                    new("1", "Re-create distributions")
                }
            },
            new("I_vCMPNTSEQ", "Component sequence", FieldType.Integer, false),
            new("I_vDeleteType", "Delete type", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("1", "Line item deletion"),
                    new("2", "Kit item line component deletion")
                }
            },
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false)
        };
    }
}
