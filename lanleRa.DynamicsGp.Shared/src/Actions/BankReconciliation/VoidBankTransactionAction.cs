/*
 * Describes the void action for a bank transaction under the gl-bank-transaction entity and
 * answers metadata queries with fixed data. Although it voids, GetActionMetadata reports
 * ActionType.Post rather than Delete, the same type as the deposit post action. GetFields
 * identifies the transaction by checkbook ID and transaction number. It adds void date and
 * description, user and posting details, a distribution reference, a flag to auto-create
 * distributions, a link record number and a batch number.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.BankReconciliation;

[EntityAction("taBRBankTransactionVoid", "gl-bank-transaction")]
public class VoidBankTransactionAction : GpBaseAction
{
    /// <summary>
    /// The name and entity key repeat the attribute's, so keep them matched when renaming.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        => await Task.FromResult(new ActionMetadata("taBRBankTransactionVoid", "Void bank transaction", ActionType.Post, "gl-bank-transaction"));

    /// <summary>
    /// I_vOption offers 1 for Enter/Edit and 2 for Void, the same list the header and distribution
    /// actions use. The link record number is the only field here built with the trailing false
    /// argument.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        => await Task.FromResult(new List<FieldMetadata>
        {
            new("I_vOption", "Deposit option") { ListItems = [new("1", "Enter/Edit"), new("2", "Void")] },
            new("I_vVOIDDATE", "Void date", FieldType.Date),
            new("I_vCHEKBKID", "Checkbook ID", FieldType.String),
            new("I_vCMTrxNum", "Transaction number", FieldType.String),
            new("I_vVOIDDESC", "Void description", FieldType.String),
            new("I_vUSERID", "User ID", FieldType.String),
            new("I_vGLPOSTDT", "GL posting date", FieldType.Date),
            new("I_vDistRef", "Distribution reference", FieldType.String),
            new("I_vCreateDist", "Auto-create distributions", FieldType.Boolean),
            new("I_vCMDNUMWK", "Link record number", FieldType.Decimal, false),
            new("I_vBACHNUMB", "Batch number", FieldType.String),
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        });
}
