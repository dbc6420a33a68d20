/*
 * Reports metadata for an action that updates an entry on the process-hold entity. It returns the
 * Update identity and the fields of a hold: ID, description, password, the four per-stage hold
 * values, the hold date and the user.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Sales;

/// <summary>
/// Updates a process hold entry.
/// </summary>
[EntityAction("taCreateProcessHold-update", "process-hold", false)]
public class UpdateProcessHoldAction : GpBaseAction
{
    /// <summary>
    /// The update action reuses the taCreateProcessHold name with an -update suffix, which must
    /// match the attribute string exactly.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taCreateProcessHold-update", "Update process hold", ActionType.Update, "process-hold");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Unlike the sales actions, this list has no user-defined strings and no requester flag.
        // The four hold values and the master update switch are plain integers rather than List
        // fields, so no choices are offered for them.
        return new List<FieldMetadata>
        {
            new("I_vPRCHLDID", "Process hold ID", FieldType.String, false),
            new("I_vDSCRIPTN", "Description", FieldType.String, false),
            new("I_vPASSWORD", "Password", FieldType.String, false),
            new("I_vXFERPHOL", "Transferring process hold", FieldType.Integer, false),
            new("I_vPOSTPHOL", "Posting process hold", FieldType.Integer, false),
            new("I_vFUFIPHOL", "Fulfilling process hold", FieldType.Integer, false),
            new("I_vPRINPHOL", "Printing process hold", FieldType.Integer, false),
            new("I_vHOLDDATE", "Hold date", FieldType.DateTime, false),
            new("I_vUSER2ENT", "User to enter", FieldType.String, false),
            new("I_vUpdateIfExistsMaster", "Update process hold master if exists", FieldType.Integer, false)
        };
    }
}
