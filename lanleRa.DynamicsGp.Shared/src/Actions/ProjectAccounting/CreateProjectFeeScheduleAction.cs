/*
 * Describes the insert action for a project fee schedule, whose inputs pair a fee with a scheduled
 * date and amount. The attribute and GetActionMetadata share the action name and group, and
 * GetFields lists the inputs.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.ProjectAccounting;

/// <summary>
/// The name and group must match the literals in GetActionMetadata for the two to describe one
/// action.
/// </summary>
[EntityAction("taPAProjectFeeSchedule", "pa-project")]
public class CreateProjectFeeScheduleAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taPAProjectFeeSchedule", "Create project fee schedule", ActionType.Insert, "pa-project");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Line item sequence and update existing are Number, the scheduled date is DateTime and
        // the fee amount is Decimal. No field offers a list of allowed values.
        List<FieldMetadata> fieldData =
        [
            new FieldMetadata("I_vPAPROJNUMBER", "PA project number", FieldType.String),
            new FieldMetadata("I_vLNITMSEQ", "Line item sequence", FieldType.Number),
            new FieldMetadata("I_vPAFeeID", "PA fee ID", FieldType.String),
            new FieldMetadata("I_vPADT", "Scheduled date", FieldType.DateTime),
            new FieldMetadata("I_vPAFeeAmount", "Fee amount", FieldType.Decimal),
            new FieldMetadata("I_vUpdateExisting", "Update existing", FieldType.Number),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        ];
        // Returns a new list per call, so callers may alter it.
        return fieldData;
    }
}
