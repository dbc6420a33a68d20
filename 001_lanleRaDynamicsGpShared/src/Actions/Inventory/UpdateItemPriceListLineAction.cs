using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.DynamicsGp.Shared.Actions.Inventory;

/// <summary>
/// GP <c>taIVCreateItemPriceListLine</c> update: updates an existing item pricing list line
/// with level, unit of measure, price, and rounding settings.
/// </summary>
[EntityAction("taIVCreateItemPriceListLine-update", "iv-item", false)]
public class UpdateItemPriceListLineAction : GpBaseAction
{
    /// <summary>
    /// Publishes the action identity; Name and Entity repeat the EntityAction attribute above and
    /// should be changed together with it. The method awaits nothing, so the result is returned
    /// synchronously.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata(
            Name: "taIVCreateItemPriceListLine-update",
            Description: "Update item price list line",
            ActionType: ActionType.Update,
            Entity: "iv-item");
    }

    /// <summary>
    /// Builds a new list on every call, so callers may modify the returned list without affecting
    /// later calls. Every field is optional here; no key field is marked Required, so enforcement
    /// of item number, currency or price level happens outside this metadata.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // List field values are the strings "1", "2" and so on rather than numbers, and the
        // Display text is what a user picks from. Changing a Value changes what is passed through,
        // while changing Display only changes the label.
        return new List<FieldMetadata>
        {
            new FieldMetadata(
                Name: "I_vITEMNMBR",
                Description: "Item number",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vCURNCYID",
                Description: "Currency ID",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vPRCLEVEL",
                Description: "Pricelevel",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vUOFM",
                Description: "Unit of measure",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vTOQTY",
                Description: "To qty",
                FieldType: FieldType.Decimal,
                Required: false),
            new FieldMetadata(
                Name: "I_vUOMPRICE",
                Description: "U of m price",
                FieldType: FieldType.Decimal,
                Required: false),
            new FieldMetadata(
                Name: "I_vRNDGAMNT",
                Description: "Rounding amount",
                FieldType: FieldType.Decimal,
                Required: false),
            new FieldMetadata(
                Name: "I_vROUNDHOW",
                Description: "Round how",
                FieldType: FieldType.List,
                Required: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(Value: "1", Display: "Multiple of"),
                    new FieldListItemMetadata(Value: "2", Display: "Ends in"),
                }
            },
            new FieldMetadata(
                Name: "I_vROUNDTO",
                Description: "Round to",
                FieldType: FieldType.List,
                Required: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(Value: "1", Display: "None"),
                    new FieldListItemMetadata(Value: "2", Display: "Up"),
                    new FieldListItemMetadata(Value: "3", Display: "Down"),
                    new FieldListItemMetadata(Value: "4", Display: "To nearest"),
                }
            },
            new FieldMetadata(
                Name: "I_vUMSLSOPT",
                Description: "U of m sales options",
                FieldType: FieldType.List,
                Required: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(Value: "1", Display: "Not available"),
                    new FieldListItemMetadata(Value: "2", Display: "Whole"),
                    new FieldListItemMetadata(Value: "3", Display: "Whole and fractional"),
                }
            },
            new FieldMetadata(
                Name: "I_vUpdateIfExists",
                Description: "Update if exists",
                FieldType: FieldType.List,
                Required: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(Value: "0", Display: "Create only"),
                    new FieldListItemMetadata(Value: "1", Display: "Update if exists"),
                    new FieldListItemMetadata(Value: "2", Display: "Create, do not update"),
                }
            },
            new FieldMetadata(
                Name: "I_vRequesterTrx",
                Description: "Requester transaction",
                FieldType: FieldType.Bool,
                Required: false),
            new FieldMetadata(
                Name: "I_vUSRDEFND1",
                Description: "User-defined field 1",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vUSRDEFND2",
                Description: "User-defined field 2",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vUSRDEFND3",
                Description: "User-defined field 3",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vUSRDEFND4",
                Description: "User-defined field 4",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vUSRDEFND5",
                Description: "User-defined field 5",
                FieldType: FieldType.String,
                Required: false),
        };
    }
}
