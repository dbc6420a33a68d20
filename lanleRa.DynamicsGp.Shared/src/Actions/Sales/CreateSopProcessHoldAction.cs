/*
 * Describes the taSopUpdateCreateProcessHold-create action, which adds or removes process holds on
 * SOP documents, as metadata only. Unlike the other sales actions shown here, it is tied to the
 * process-hold entity rather than rm-sales-trx. GetActionMetadata returns its identity and
 * GetFields its parameters. Neither method reads the request.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Sales;

/// <summary>
/// Entity action that maps to the Dynamics GP taSopUpdateCreateProcessHold-create native business procedure.
/// Update or create process holds on SOP documents.
/// </summary>
[EntityAction("taSopUpdateCreateProcessHold-create", "process-hold", false)]
public class CreateSopProcessHoldAction : GpBaseAction
{
    /// <summary>
    /// Returns fixed literals. The request is unused and nothing is awaited.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The process-hold entity and the "-create" name repeat the EntityAction attribute, so
        // both places must change together.
        return new ActionMetadata("taSopUpdateCreateProcessHold-create", "Create sop process hold",
            ActionType.Create, "process-hold");
    }

    /// <summary>
    /// Builds a new list on every call, with no state kept between calls.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // I_vDELETE1 selects the direction: "0" adds the hold and "1" removes it, so one action
        // serves both. The four hold flags and the two update-if-exists fields are plain Integer
        // values with no coded list. I_vTIME1 is typed Date, like I_vHOLDDATE. There are no
        // user-defined fields here, unlike the other sales actions.
        return
        [
            new FieldMetadata("I_vSOPTYPE",
                "SOP type", FieldType.Integer),
            new FieldMetadata("I_vSOPNUMBE",
                "SOP number", FieldType.String),
            new FieldMetadata("I_vPRCHLDID",
                "Process hold ID", FieldType.String),
            new FieldMetadata("I_vDSCRIPTN",
                "Description", FieldType.String),
            new FieldMetadata("I_vPASSWORD",
                "Password", FieldType.String),
            new FieldMetadata("I_vXFERPHOL",
                "Transferring process hold", FieldType.Integer),
            new FieldMetadata("I_vPOSTPHOL",
                "Posting process hold", FieldType.Integer),
            new FieldMetadata("I_vFUFIPHOL",
                "Fulfilling process hold", FieldType.Integer),
            new FieldMetadata("I_vPRINPHOL",
                "Printing process hold", FieldType.Integer),
            new FieldMetadata("I_vHOLDDATE",
                "Hold date", FieldType.Date),
            new FieldMetadata("I_vUSERID",
                "User ID", FieldType.String),
            new FieldMetadata("I_vTIME1",
                "Time", FieldType.Date),
            new FieldMetadata("I_vDELETE1",
                "Delete", FieldType.List)
            {
                ListItems = [
                    new FieldListItemMetadata("0", "Add process hold"),
                    new FieldListItemMetadata("1", "Remove process hold")
                ]
            },
            new FieldMetadata("I_vUpdateIfExistsMaster",
                "Update process hold master if exists", FieldType.Integer),
            new FieldMetadata("I_vUpdateSopIfExists",
                "Update SOP record if it exists", FieldType.Integer),
            new FieldMetadata("I_vRequesterTrx",
                "Requester transaction", FieldType.Boolean)
        ];
    }
}
