/*
 * Publishes a create action for a kit item on the "iv-item" entity, the same entity key the item
 * vendor action uses, together with the nine input fields a kit component row takes. Both methods
 * return values built from constants and ignore the request.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Inventory;

/// <summary>
/// The key "taCreateKitItemRcd" appears again in GetActionMetadata, and both copies have to stay
/// equal.
/// </summary>
[EntityAction("taCreateKitItemRcd", "iv-item", false)]
public class CreateKitItemAction : GpBaseAction
{
    /// <summary>
    /// This method completes synchronously because it has no await.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taCreateKitItemRcd", "Create kit item", ActionType.Create, "iv-item");
    }

    /// <inheritdoc />
    public override async Task<List<FieldMetadata>?> GetFields(MetadataRequest request)
    {
        // Unlike the other lists shown, this one has no I_vRequesterTrx field. The component
        // quantity is a Double, and the item, component and unit fields are strings.
        return
        [
            new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.String),
            new FieldMetadata("I_vCMPTITNM", "Component item number", FieldType.String),
            new FieldMetadata("I_vCMPITUOM", "Component item u of m", FieldType.String),
            new FieldMetadata("I_vCMPITQTY", "Component item qty", FieldType.Double),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        ];
    }
}
