/*
 * Describes one update action for payroll locations so a connector can discover it. The attribute
 * registers the action under a key and an entity name. The two overrides return fixed descriptions
 * of the action and of its input fields. Neither method reads the request or does any I/O, so
 * every call yields the same values.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using lanleRa.DynamicsGp.Shared;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// The key and entity name here are repeated word for word in GetActionMetadata, so changing one
/// without the other leaves the registration and the reported metadata out of step.
/// </summary>
[EntityAction("taCreateLocation-update", "payroll-location")]
public class UpdatePayrollLocationAction : GpBaseAction
{
    /// <summary>
    /// Although declared async, it has no awaits, so the returned task is already complete when the
    /// caller receives it.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The action is classed as an Update, which sets it apart from create actions on the same
        // entity.
        return new ActionMetadata("taCreateLocation-update", "Update payroll location", Microservice.Shared.Enums.ActionType.Update, "payroll-location");
    }

    /// <summary>
    /// Builds a new list on each call, so callers may change the result without affecting later
    /// calls.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Every field is Text except two. Update if exists is a Select whose stored values are the
        // strings 0, 1 and 2, and Requester transaction is a Switch.
        return [
            new FieldMetadata("I_vLOCATNID", "Location ID", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vLOCATNNM", "Location name", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vADRCNTCT", "Address contact", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vADDRESS1", "Address 1", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vADDRESS2", "Address 2", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vADDRESS3", "Address 3", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vCITY", "City", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vCOUNTY", "County", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vSTATE", "State", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vZIPCODE", "Zip code", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vCOUNTRY", "Country", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vPHONE1", "Phone 1", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vPHONE2", "Phone 2", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vPHONE3", "Phone 3", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vFAXNUMBR", "Fax number", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vCCode", "Country code", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", Microservice.Shared.Enums.FieldType.Select, false)
            {ListItems = [
                new FieldListItemMetadata("0", "Create only"),
                new FieldListItemMetadata("1", "Update if exists"),
                new FieldListItemMetadata("2", "Create, do not update"),
            ]},
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", Microservice.Shared.Enums.FieldType.Switch, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", Microservice.Shared.Enums.FieldType.Text, false),
        ];
    }
}
