/*
 * Describes the delete action for a bank deposit, routed under the same gl-bank-deposit entity as
 * the line and post actions. The metadata is constant: type Delete, plus fields that identify the
 * deposit by checkbook ID and deposit number, the requester flag and five user-defined strings.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.BankReconciliation;

[EntityAction("taBRDeleteBankDeposits", "gl-bank-deposit")]
public class DeleteBankDepositAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        => await Task.FromResult(new ActionMetadata("taBRDeleteBankDeposits", "Delete bank deposit", ActionType.Delete, "gl-bank-deposit"));

    /// <summary>
    /// Checkbook ID and deposit number are the only identifying fields, and no line or receipt
    /// number is listed.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        => await Task.FromResult(new List<FieldMetadata>
        {
            new("I_vCHEKBKID", "Checkbook ID", FieldType.String),
            new("I_vdepositnumber", "Deposit number", FieldType.String),
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        });
}
