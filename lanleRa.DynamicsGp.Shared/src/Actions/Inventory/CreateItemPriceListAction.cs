/*
 * Describes the item price list header create action to the connector. The attribute and
 * GetActionMetadata give the same key and the iv-item entity, and GetFields returns the header
 * inputs with their option codes. Nothing is cached or shared: each method returns a new object on
 * every call and ignores its request, so no call order is required.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Inventory;

/// <summary>
/// This key is duplicated as a literal in GetActionMetadata, and the two must stay identical
/// because nothing checks them against each other.
/// </summary>
[EntityAction("taIVCreateItemPriceListHeader-create", "iv-item")]
public class CreateItemPriceListAction : GpBaseAction
{
    #region Action

    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Like the other actions here, this method has no await, so it completes synchronously;
        // its request is not used.
        return new ActionMetadata("taIVCreateItemPriceListHeader-create", "Create item price list", ActionType.Create, "iv-item");
    }

    #endregion
    #region Actual method
    
    #region GetFields

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The Price method codes "1" through "6" and their labels are identical to the Price
        // method field on the item class action, so a code means the same on both forms. Changing
        // one list alone would make the same code mean different things on the class and on the
        // price list. Update if exists follows the shared "0"/"1"/"2" scheme. Unit of measure,
        // price level and currency are plain Text fields with no option list here.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.Text, false),
            new FieldMetadata("I_vPRICMTHD", "Price method", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Currency amount"),
                    new FieldListItemMetadata("2", "Percentage of list price"),
                    new FieldListItemMetadata("3", "Percentage mark-up of current cost"),
                    new FieldListItemMetadata("4", "Percentage mark-up of standard cost"),
                    new FieldListItemMetadata("5", "Percentage margin of current cost"),
                    new FieldListItemMetadata("6", "Percentage margin of standard cost")
                }
            },
            new FieldMetadata("I_vPriceGroup", "Price group", FieldType.Text, false),
            new FieldMetadata("I_vUOFM", "Unit of measure", FieldType.Text, false),
            new FieldMetadata("I_vPRCLEVEL", "Pricelevel", FieldType.Text, false),
            new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.Text, false),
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
