/*
 * Describes an update action for lines of an item's price list. It is tagged
 * "taIVCreateItemPriceListLine-update" with entity "iv-item", and GetActionMetadata reports
 * ActionType.Update. Its key is the create procedure's name with an "-update" suffix. GetFields
 * returns seventeen fields: four strings for item, currency, price level and unit of measure,
 * three decimals for to quantity, unit price and rounding amount, four choice lists, a requester
 * flag and five user-defined strings. The metadata is fixed, since neither method reads the
 * MetadataRequest.
 */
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
    /// The suffixed key here and in the class attribute set this action apart from the bare
    /// procedure name. The two copies must change together.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata(
            action: "taIVCreateItemPriceListLine-update",
            name: "Update item price list line",
            type: ActionType.Update,
            entity: "iv-item");
    }

    /// <summary>
    /// A new list is created per call, so the returned collection can be altered by a caller
    /// without leaking into the next call.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // List values are numeric strings, and their numbering differs between lists. Round how,
        // round to and sales options start at "1", while update if exists starts at "0". For
        // example, choosing "To nearest" for round to gives "4", "Whole and fractional" for sales
        // options gives "3", and "Create, do not update" gives "2". An option added to a list
        // should continue that list's own numbering rather than assume a common base. The to
        // quantity, price and rounding amount are declared Decimal, so they can hold fractional
        // values such as 0.05.
        return new List<FieldMetadata>
        {
            new FieldMetadata(
                field: "I_vITEMNMBR",
                name: "Item number",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vCURNCYID",
                name: "Currency ID",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vPRCLEVEL",
                name: "Pricelevel",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vUOFM",
                name: "Unit of measure",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vTOQTY",
                name: "To qty",
                type: FieldType.Decimal,
                defaultField: false),
            new FieldMetadata(
                field: "I_vUOMPRICE",
                name: "U of m price",
                type: FieldType.Decimal,
                defaultField: false),
            new FieldMetadata(
                field: "I_vRNDGAMNT",
                name: "Rounding amount",
                type: FieldType.Decimal,
                defaultField: false),
            new FieldMetadata(
                field: "I_vROUNDHOW",
                name: "Round how",
                type: FieldType.List,
                defaultField: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(value: "1", label: "Multiple of"),
                    new FieldListItemMetadata(value: "2", label: "Ends in"),
                }
            },
            new FieldMetadata(
                field: "I_vROUNDTO",
                name: "Round to",
                type: FieldType.List,
                defaultField: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(value: "1", label: "None"),
                    new FieldListItemMetadata(value: "2", label: "Up"),
                    new FieldListItemMetadata(value: "3", label: "Down"),
                    new FieldListItemMetadata(value: "4", label: "To nearest"),
                }
            },
            new FieldMetadata(
                field: "I_vUMSLSOPT",
                name: "U of m sales options",
                type: FieldType.List,
                defaultField: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(value: "1", label: "Not available"),
                    new FieldListItemMetadata(value: "2", label: "Whole"),
                    new FieldListItemMetadata(value: "3", label: "Whole and fractional"),
                }
            },
            new FieldMetadata(
                field: "I_vUpdateIfExists",
                name: "Update if exists",
                type: FieldType.List,
                defaultField: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(value: "0", label: "Create only"),
                    new FieldListItemMetadata(value: "1", label: "Update if exists"),
                    new FieldListItemMetadata(value: "2", label: "Create, do not update"),
                }
            },
            new FieldMetadata(
                field: "I_vRequesterTrx",
                name: "Requester transaction",
                type: FieldType.Bool,
                defaultField: false),
            new FieldMetadata(
                field: "I_vUSRDEFND1",
                name: "User-defined field 1",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vUSRDEFND2",
                name: "User-defined field 2",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vUSRDEFND3",
                name: "User-defined field 3",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vUSRDEFND4",
                name: "User-defined field 4",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vUSRDEFND5",
                name: "User-defined field 5",
                type: FieldType.String,
                defaultField: false),
        };
    }
}
