/*
 * Declares the supervisor update action. Its key and entity appear both in the routing attribute
 * and in GetActionMetadata, while GetFields lists twelve mappable supervisor values. Both
 * overrides return fixed data, ignore the request and share nothing, so call order does not
 * matter.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using lanleRa.DynamicsGp.Shared;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// Key and entity name must match the pair in GetActionMetadata.
/// </summary>
[EntityAction("taCreateSupervisor-update", "supervisor")]
public class UpdateSupervisorAction : GpBaseAction
{
    /// <summary>
    /// Nothing is awaited, so the returned task is already finished; the request argument is not
    /// read.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Only the label "Update supervisor" is free to change; the key and entity must stay equal
        // to the attribute's pair.
        return new ActionMetadata("taCreateSupervisor-update", "Update supervisor", Microservice.Shared.Enums.ActionType.Update, "supervisor");
    }

    /// <summary>
    /// None of these fields is marked required; Supervisor code and Employee ID are plain text, so
    /// no lookup is offered for them.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // A new list is built on each call. Change date is the only Date field. Update if exists
        // is the only Select, using the 0, 1 and 2 codes shared with the other payroll update
        // actions. Requester transaction is a Switch rather than a coded list.
        return [
            new FieldMetadata("I_vSUPERVISORCODE_I", "Supervisor code", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vSUPERVISOR", "Supervisor", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vEMPLOYID", "Employee ID", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vCHANGEBY_I", "Change by", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vCHANGEDATE_I", "Change date", Microservice.Shared.Enums.FieldType.Date, false),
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
