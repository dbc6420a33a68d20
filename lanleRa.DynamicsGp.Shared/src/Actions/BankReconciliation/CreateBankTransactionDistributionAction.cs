/*
 * Describes the create action for one distribution line of a bank transaction, using static
 * metadata only. It shares the gl-bank-transaction entity key with the header and void actions.
 * Its field list covers the account number string, separate debit and credit amounts, a
 * distribution reference, the requester flag and the user-defined strings.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.BankReconciliation;

[EntityAction("taBRBankTransactionDist", "gl-bank-transaction")]
public class CreateBankTransactionDistributionAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        => await Task.FromResult(new ActionMetadata("taBRBankTransactionDist", "Create bank transaction distribution", ActionType.Create, "gl-bank-transaction"));

    /// <summary>
    /// Debit and credit are two separate decimal fields rather than one signed amount. The list is
    /// rebuilt on each call.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        => await Task.FromResult(new List<FieldMetadata>
        {
            new("I_vOption", "Deposit option") { ListItems = [new("1", "Enter/Edit"), new("2", "Void")] },
            new("I_vACTNUMST", "Account number string", FieldType.String),
            new("I_vDEBITAMT", "Debit amount", FieldType.Decimal),
            new("I_vCRDTAMNT", "Credit amount", FieldType.Decimal),
            new("I_vDistRef", "Distribution reference", FieldType.String),
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        });
}
