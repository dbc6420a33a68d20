/*
 * Describes the insert action for project fees. The attribute and GetActionMetadata share the
 * action name and group, and GetFields returns the fee inputs as name, label and type entries that
 * a caller fills by name.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.ProjectAccounting;

/// <summary>
/// The action name and group repeat the literals in GetActionMetadata below, so keep both in step.
/// </summary>
[EntityAction("taPAProjectFee", "pa-project")]
public class CreateProjectFeeAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Only the display label differs from the attribute's arguments.
        return new ActionMetadata("taPAProjectFee", "Create project fee", ActionType.Insert, "pa-project");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // No entry here is a List, so none carries allowed values. The amount and percent inputs
        // are Decimal, while line item sequence and update existing are Number.
        List<FieldMetadata> fieldData =
        [
            new FieldMetadata("I_vPAPROJNUMBER", "PA project number", FieldType.String),
            new FieldMetadata("I_vPAFeeID", "PA fee ID", FieldType.String),
            new FieldMetadata("I_vPALineItemSeq", "PA line item sequence", FieldType.Number),
            new FieldMetadata("I_vPAFeeAmount", "Fee amount", FieldType.Decimal),
            new FieldMetadata("I_vPAPercent_Cost", "PA percent of cost", FieldType.Decimal),
            new FieldMetadata("I_vPAPercent_Revenue", "PA percent of revenue", FieldType.Decimal),
            new FieldMetadata("I_vPA_Retention_Percent", "PA retention percent", FieldType.Decimal),
            new FieldMetadata("I_vPAService_Fee_Amount", "PA service fee amount", FieldType.Decimal),
            new FieldMetadata("I_vPAbilltaxscheduleid", "PA billing tax schedule ID", FieldType.String),
            new FieldMetadata("I_vUpdateExisting", "Update existing", FieldType.Number),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        ];
        // Returns a fresh list, built anew on every call.
        return fieldData;
    }
}
