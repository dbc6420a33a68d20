/*
 * Describes the Update action on the process-hold entity, whose delete choice selects between
 * adding and removing a process hold on a sales document. A fixed descriptor and field list are
 * returned in completed tasks, and the request is never read.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Sales;

/// <summary>
/// The key and entity name are repeated as literals in GetActionMetadata.
/// </summary>
[EntityAction("taSopUpdateCreateProcessHold-update", "process-hold")]
public class UpdateSopProcessHoldAction : GpBaseAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
        Task.FromResult(new ActionMetadata(
            "taSopUpdateCreateProcessHold-update", "Update sop process hold",
            ActionType.Update, "process-hold"
        ));

    /// <summary>
    /// Only I_vDELETE1 has a choice list, with 0 to add a hold and 1 to remove it. The two
    /// update-if-exists fields and the four hold flags are plain Integers, so no allowed values are
    /// given for them. I_vTIME1 is typed Date because no separate time type is used here, and the
    /// list is rebuilt on each call.
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request) => Task.FromResult(new List<FieldMetadata>
    {
        new("I_vSOPTYPE", "SOP type", FieldType.Integer, false),
        new("I_vSOPNUMBE", "SOP number", FieldType.String, false),
        new("I_vPRCHLDID", "Process hold ID", FieldType.String, false),
        new("I_vDSCRIPTN", "Description", FieldType.String, false),
        new("I_vPASSWORD", "Password", FieldType.String, false),
        new("I_vXFERPHOL", "Transferring process hold", FieldType.Integer, false),
        new("I_vPOSTPHOL", "Posting process hold", FieldType.Integer, false),
        new("I_vFUFIPHOL", "Fulfilling process hold", FieldType.Integer, false),
        new("I_vPRINPHOL", "Printing process hold", FieldType.Integer, false),
        new("I_vHOLDDATE", "Hold date", FieldType.Date, false),
        new("I_vUSERID", "User ID", FieldType.String, false),
        new("I_vTIME1", "Time", FieldType.Date, false),
        new("I_vDELETE1", "Delete", FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>
            {
                new("0", "Add process hold"),
                new("1", "Remove process hold")
            }
        },
        new("I_vUpdateIfExistsMaster", "Update process hold master if exists", FieldType.Integer, false),
        new("I_vUpdateSopIfExists", "Update SOP record if it exists", FieldType.Integer, false),
        new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false)
    });
}
