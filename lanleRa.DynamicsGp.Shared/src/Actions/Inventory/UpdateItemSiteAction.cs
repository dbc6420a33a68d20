/*
 * Describes an update action for an item's site record. It is tagged "taItemSite-update" with
 * entity "iv-item" and ActionType.Update, on both the class attribute and GetActionMetadata.
 * GetFields returns twelve fields: five strings for item, location, bin, primary vendor and landed
 * cost group, a decimal requisitioned quantity, an update-if-exists choice list and five
 * user-defined strings. Neither method reads its request, and no field is marked as a default
 * field.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.DynamicsGp.Shared.Actions.Inventory;

/// <summary>
/// GP <c>taItemSite</c> update: updates default vendor, landed cost group and qty requisitioned
/// on an existing item-site record.
/// </summary>
[EntityAction("taItemSite-update", "iv-item", false)]
public class UpdateItemSiteAction : GpBaseAction
{
    /// <summary>
    /// The key and entity returned here duplicate the EntityAction attribute, so renaming one
    /// without the other leaves them out of step.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata(
            action: "taItemSite-update",
            name: "Update item site",
            type: ActionType.Update,
            entity: "iv-item");
    }

    /// <summary>
    /// The list is rebuilt on each call, so modifying a returned instance cannot affect another
    /// caller.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The update-if-exists list carries "0", "1" or "2" rather than its labels; choosing
        // "Update if exists" gives "1". Qty requisitioned is declared Decimal rather than an
        // integer type, so a value such as 2.5 can be expressed.
        return new List<FieldMetadata>
        {
            new FieldMetadata(
                field: "I_vITEMNMBR",
                name: "Item number",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vLOCNCODE",
                name: "Location code",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vBINNMBR",
                name: "Bin number",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vPRIMVNDR",
                name: "Primary vendor",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vLanded_Cost_Group_ID",
                name: "Landed cost group ID",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vQTYRQSTN",
                name: "Qty requisitioned",
                type: FieldType.Decimal,
                defaultField: false),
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
