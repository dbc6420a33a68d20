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
    /// Name and Entity must stay in step with the EntityAction attribute on this class. This action
    /// shares the "iv-item" entity with the other inventory update actions, so the Name is what
    /// tells them apart.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata(
            Name: "taItemSite-update",
            Description: "Update item site",
            ActionType: ActionType.Update,
            Entity: "iv-item");
    }

    /// <summary>
    /// Returns a fresh list per call with every field optional. Only I_vUpdateIfExists carries a
    /// fixed set of allowed values; the numeric field I_vQTYRQSTN is typed Decimal, so its range is
    /// not restricted by this metadata.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The I_vUpdateIfExists choices use "0" for create only, "1" for update and "2" for create
        // without update. The same three values appear in the other actions, so keep them
        // consistent when editing.
        return new List<FieldMetadata>
        {
            new FieldMetadata(
                Name: "I_vITEMNMBR",
                Description: "Item number",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vLOCNCODE",
                Description: "Location code",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vBINNMBR",
                Description: "Bin number",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vPRIMVNDR",
                Description: "Primary vendor",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vLanded_Cost_Group_ID",
                Description: "Landed cost group ID",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vQTYRQSTN",
                Description: "Qty requisitioned",
                FieldType: FieldType.Decimal,
                Required: false),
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
