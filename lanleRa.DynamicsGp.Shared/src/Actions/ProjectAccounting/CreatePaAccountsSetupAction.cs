/*
 * Describes a create action for project accounting account setup: one method returns the action's
 * name, kind and group, and the other returns the input fields it accepts. Neither method touches
 * shared state, so they can be called in any order and any number of times, and each call builds
 * fresh objects.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.ProjectAccounting;

/// <summary>
/// The entity name and group in this attribute are repeated as literals in GetActionMetadata, so
/// edit both together to keep the two places naming the same action.
/// </summary>
[EntityAction("taPAAccountsSetup", "pa-project")]
public class CreatePaAccountsSetupAction : GpBaseAction
{
    /// <summary>
    /// Marked async but holds no await, so it runs to completion synchronously and hands back an
    /// already finished task.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taPAAccountsSetup", "Create pa accounts setup", ActionType.Create, "pa-project");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Each call builds a new list, so a caller that adds or removes fields changes only its
        // own copy. All eleven fields pass false as the last constructor argument.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vPAsfid", "PA source file ID", FieldType.List, false)
            {
                // Each item pairs a string code with its label. The codes are not in numeric order
                // (35 comes before 34), and the order written here is the order the items sit in
                // ListItems. The cost transaction list below uses two-letter codes instead of
                // digits.
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("27", "Contract"),
                    new FieldListItemMetadata("28", "Project"),
                    new FieldListItemMetadata("35", "Contract fee"),
                    new FieldListItemMetadata("34", "Project fee")
                }
            },
            new FieldMetadata("I_vPArecordid", "PA record ID", FieldType.String, false),
            new FieldMetadata("I_vPAcosttrxid", "PA cost transaction ID", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("TS", "Timesheet"),
                    new FieldListItemMetadata("EL", "Employee log"),
                    new FieldListItemMetadata("VI", "Purchase materials"),
                    new FieldListItemMetadata("ML", "Miscellaneous log"),
                    new FieldListItemMetadata("EE", "Employee expense")
                }
            },
            new FieldMetadata("I_vPAaccttype", "PA account type", FieldType.Number, false),
            new FieldMetadata("I_vPAAccount", "PA account number string", FieldType.String, false),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false)
        };
    }
}
