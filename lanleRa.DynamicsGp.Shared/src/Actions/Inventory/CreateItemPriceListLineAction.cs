/*
 * Describes the item price list line create action to the connector. It shares the iv-item entity
 * with the header action and repeats the item, currency, price level and unit of measure fields.
 * GetFields adds quantity, price and rounding inputs, several as coded lists. Both methods build
 * new objects per call from constants, ignoring the request.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Inventory;

/// <summary>
/// The key must match the first argument in GetActionMetadata; the "-create" suffix belongs to the
/// string, not to a separate setting.
/// </summary>
[EntityAction("taIVCreateItemPriceListLine-create", "iv-item")]
public class CreateItemPriceListLineAction : GpBaseAction
{
    #region Action

    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The action is typed Create, the same as the header action, even though it targets a line
        // rather than a header.
        return new ActionMetadata("taIVCreateItemPriceListLine-create", "Create item price list line", ActionType.Create, "iv-item");
    }

    #endregion
    #region Actual method
    
    #region GetFields

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // To qty, U of m price and Rounding amount are all typed Currency, so the quantity bound
        // uses the same type as the money values. Round how has only codes "1" (Multiple of) and
        // "2" (Ends in). Round to starts at "1" for None, so "0" is not an offered code. U of m
        // sales options runs "1" to "3", where "1" is Not available. Update if exists uses the
        // shared "0" create only, "1" update and "2" create-without-update codes. Each call
        // returns a new list.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.Text, false),
            new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.Text, false),
            new FieldMetadata("I_vPRCLEVEL", "Pricelevel", FieldType.Text, false),
            new FieldMetadata("I_vUOFM", "Unit of measure", FieldType.Text, false),
            new FieldMetadata("I_vTOQTY", "To qty", FieldType.Currency, false),
            new FieldMetadata("I_vUOMPRICE", "U of m price", FieldType.Currency, false),
            new FieldMetadata("I_vRNDGAMNT", "Rounding amount", FieldType.Currency, false),
            new FieldMetadata("I_vROUNDHOW", "Round how", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Multiple of"),
                    new FieldListItemMetadata("2", "Ends in")
                }
            },
            new FieldMetadata("I_vROUNDTO", "Round to", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "None"),
                    new FieldListItemMetadata("2", "Up"),
                    new FieldListItemMetadata("3", "Down"),
                    new FieldListItemMetadata("4", "To nearest")
                }
            },
            new FieldMetadata("I_vUMSLSOPT", "U of m sales options", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Not available"),
                    new FieldListItemMetadata("2", "Whole"),
                    new FieldListItemMetadata("3", "Whole and fractional")
                }
            },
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
