/*
 * Declares a create action for a unit-of-measure schedule header on the "uofm-schedule" entity,
 * with ten input fields. The schedule line action shares this entity key. Both methods return
 * constants and ignore the request.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Inventory;

/// <summary>
/// "taIVCreateUOFMScheduleHeader" and "uofm-schedule" are written again in GetActionMetadata, so a
/// change has to be made in both places.
/// </summary>
[EntityAction("taIVCreateUOFMScheduleHeader", "uofm-schedule", false)]
public class CreateUofmScheduleAction : GpBaseAction
{
    /// <summary>
    /// The method completes synchronously because nothing is awaited.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taIVCreateUOFMScheduleHeader", "Create uofm schedule", ActionType.Create, "uofm-schedule");
    }

    /// <inheritdoc />
    public override async Task<List<FieldMetadata>?> GetFields(MetadataRequest request)
    {
        // I_vUMDPQTYS, the decimal places for quantities, is an Integer. The schedule ID,
        // description and base unit are strings. The line action lists the same I_vUOMSCHDL field.
        return
        [
            new FieldMetadata("I_vUOMSCHDL", "U of m schedule", FieldType.String),
            new FieldMetadata("I_vUMSCHDSC", "U of m schedule description", FieldType.String),
            new FieldMetadata("I_vBASEUOFM", "Base u of m", FieldType.String),
            new FieldMetadata("I_vUMDPQTYS", "U of m decimal places qtys", FieldType.Integer),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        ];
    }
}
