/*
 * Describes the post action for a bank deposit under the gl-bank-deposit entity, with type Post
 * and constant metadata. Its fields match the delete action's: checkbook ID, deposit number, the
 * requester flag and the user-defined strings. The one addition is a posted user ID built with the
 * trailing false argument.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.BankReconciliation;

[EntityAction("taBRPostBankDeposits", "gl-bank-deposit")]
public class PostBankDepositAction : GpBaseAction
{
    /// <summary>
    /// Task.FromResult makes this complete synchronously, and nothing from the request is read.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        => await Task.FromResult(new ActionMetadata("taBRPostBankDeposits", "Post bank deposit", ActionType.Post, "gl-bank-deposit"));

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        => await Task.FromResult(new List<FieldMetadata>
        {
            new("I_vCHEKBKID", "Checkbook ID", FieldType.String),
            new("I_vdepositnumber", "Deposit number", FieldType.String),
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new("I_vPTDUSRID", "Posted user ID", FieldType.String, false),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        });
}
