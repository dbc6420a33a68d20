/*
 * Declares a create action for one line of a unit-of-measure schedule, also on the "uofm-schedule"
 * entity, with eleven input fields. Both methods return constants and ignore the request.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Inventory;

/// <summary>
/// This action shares the entity key "uofm-schedule" with the header action, but its action key is
/// "taIVCreateUOFMScheduleLine". Both values are repeated in GetActionMetadata.
/// </summary>
[EntityAction("taIVCreateUOFMScheduleLine", "uofm-schedule", false)]
public class CreateUofmScheduleLineAction : GpBaseAction
{
    /// <summary>
    /// Nothing is awaited, so the task is complete on return.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taIVCreateUOFMScheduleLine", "Create uofm schedule line", ActionType.Create, "uofm-schedule");
    }

    /// <inheritdoc />
    public override async Task<List<FieldMetadata>?> GetFields(MetadataRequest request)
    {
        // Each line names its schedule through I_vUOMSCHDL, the same field name the header action
        // uses. It pairs a unit I_vUOFM with an equivalent unit I_vEQUIVUOM. The quantity between
        // them, I_vEQUOMQTY, is the only Double here.
        return
        [
            new FieldMetadata("I_vUOMSCHDL", "U of m schedule", FieldType.String),
            new FieldMetadata("I_vUOFM", "Unit of measure", FieldType.String),
            new FieldMetadata("I_vEQUIVUOM", "Equivalent u of m", FieldType.String),
            new FieldMetadata("I_vEQUOMQTY", "Equivalent u of m qty", FieldType.Double),
            new FieldMetadata("I_vUOFMLONGDESC", "U of m long description", FieldType.String),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        ];
    }
}
