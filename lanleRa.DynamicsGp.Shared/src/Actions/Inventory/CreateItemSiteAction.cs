/*
 * Describes the item site create action to the connector, with its key and iv-item entity in both
 * the attribute and GetActionMetadata. GetFields returns site inputs as a new list on each call,
 * without reading the request.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Inventory;

/// <summary>
/// Keep this key in step with the literal in GetActionMetadata; the two are maintained separately.
/// </summary>
[EntityAction("taItemSite-create", "iv-item")]
public class CreateItemSiteAction : GpBaseAction
{
    #region Action

    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // This method has no await, so it returns a completed task at once, and its result does
        // not depend on the request.
        return new ActionMetadata("taItemSite-create", "Create item site", ActionType.Create, "iv-item");
    }

    #endregion
    #region Actual method
    
    #region GetFields

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Qty requisitioned is typed Currency like the other quantity fields in this folder, while
        // the identifiers are Text. Only Update if exists has a coded list, and it uses the shared
        // "0"/"1"/"2" codes. Unlike the other iv-item actions, this list has no Requester
        // transaction checkbox.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.Text, false),
            new FieldMetadata("I_vLOCNCODE", "Location code", FieldType.Text, false),
            new FieldMetadata("I_vBINNMBR", "Bin number", FieldType.Text, false),
            new FieldMetadata("I_vPRIMVNDR", "Primary vendor", FieldType.Text, false),
            new FieldMetadata("I_vLanded_Cost_Group_ID", "Landed cost group ID", FieldType.Text, false),
            new FieldMetadata("I_vQTYRQSTN", "Qty requisitioned", FieldType.Currency, false),
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Create only"),
                    new FieldListItemMetadata("1", "Update if exists"),
                    new FieldListItemMetadata("2", "Create, do not update")
                }
            },
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text, false),
        };
    }
    #endregion
    #endregion
}
