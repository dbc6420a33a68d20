/*
 * Describes the item currency create action to the connector. The attribute and GetActionMetadata
 * give its key and the iv-item entity, and GetFields lists its accepted inputs; neither method
 * reads its request or keeps state.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Inventory;

/// <summary>
/// The "-create" suffix is part of the key string and must match the first argument in
/// GetActionMetadata exactly.
/// </summary>
[EntityAction("taUpdateCreateItemCurrencyRcd-create", "iv-item")]
public class CreateItemCurrencyAction : GpBaseAction
{
    #region Action

    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The entity is iv-item, the same as the price list, price list line and item site actions
        // in this folder, so all four share one entity key.
        return new ActionMetadata("taUpdateCreateItemCurrencyRcd-create", "Create item currency", ActionType.Create, "iv-item");
    }

    #endregion
    #region Actual method
    
    #region GetFields

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // A fresh list is built per call. Update if exists uses codes "0" for create only, "1" for
        // update an existing record and "2" for create without updating; this block is repeated
        // verbatim in the other iv-item actions here. List price is typed Currency, while decimal
        // places is Integer.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.Text, false),
            new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.Text, false),
            new FieldMetadata("I_vDECPLCUR", "Decimal places currency", FieldType.Integer, false),
            new FieldMetadata("I_vLISTPRCE", "List price", FieldType.Currency, false),
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Create only"),
                    new FieldListItemMetadata("1", "Update if exists"),
                    new FieldListItemMetadata("2", "Create, do not update")
                }
            },
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Checkbox, false),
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
