/*
 * Describes a create action for the "gl-checkbook" entity. GetActionMetadata supplies its key,
 * label and Create type, and GetFields returns the fixed list of input fields with their types and
 * allowed codes. Neither method reads the request or awaits anything, so every call gives the same
 * content.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using lanleRa.ConnectorLib.Routing;

namespace lanleRa.DynamicsGp.Shared.Actions.GeneralLedger;

/// <summary>
/// The key "taCreateCheckbook" and the entity "gl-checkbook" are repeated word for word in
/// GetActionMetadata below, so renaming one without the other leaves the attribute and the metadata
/// naming different actions.
/// </summary>
[EntityAction("taCreateCheckbook", "gl-checkbook")]
public class CreateCheckbookAction : GpBaseAction
{
    /// <summary>
    /// No await occurs, so the returned task is already complete when the method returns, and the
    /// request argument is ignored.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taCreateCheckbook", "Create checkbook", ActionType.Create, "gl-checkbook");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // A new list is built on each call, so a caller can change it without affecting later
        // calls, and the order written here is the order returned. The small-integer fields with
        // ListItems take only fixed codes. Inactive accepts "0" (Active) or "1" (Inactive). The Dd
        // transaction code accepts "27" (Checking) or "37" (Savings), so its codes do not run from
        // zero.
        return [
                new("I_vCHEKBKID", "Checkbook ID", FieldType.StringType),
new("I_vDSCRIPTN", "Description", FieldType.StringType),
new("I_vBANKID", "Bank ID", FieldType.StringType),
new("I_vCURNCYID", "Currency ID", FieldType.StringType),
new("I_vACTNUMST", "Account number string", FieldType.StringType),
new("I_vBNKACTNM", "Bank account number", FieldType.StringType),
new("I_vNXTCHNUM", "Next check number", FieldType.StringType),
new("I_vNext_Deposit_Number", "Next deposit number", FieldType.StringType),
new("I_vINACTIVE", "Inactive", FieldType.SmallIntegerType) { ListItems = [
        new("0", "Active"),
new("1", "Inactive"),
] },
new("I_vMXCHDLR", "Maximum check dollar", FieldType.CurrencyType),
new("I_vDUPCHNUM", "Duplicate check numbers", FieldType.IntegerType),
new("I_vOVCHNUM1", "Override check number 1", FieldType.IntegerType),
new("I_vLOCATNID", "Location ID", FieldType.StringType),
new("I_vCMUSRDF1", "Cm user defined 1", FieldType.StringType),
new("I_vCMUSRDF2", "Cm user defined 2", FieldType.StringType),
new("I_vLast_Reconciled_Date", "Last reconciled date", FieldType.DateType),
new("I_vLast_Reconciled_Balance", "Last reconciled balance", FieldType.CurrencyType),
new("I_vDDACTNUM", "Dd account number", FieldType.StringType),
new("I_vDDINDNAM", "Dd individual name", FieldType.StringType),
new("I_vDDTRANS", "Dd transaction code", FieldType.SmallIntegerType) { ListItems = [
        new("27", "Checking"),
new("37", "Savings"),
] },
new("I_vPaymentRateTypeID", "Payment rate type ID", FieldType.StringType),
new("I_vDepositRateTypeID", "Deposit rate type ID", FieldType.StringType),
new("I_vRequesterTrx", "Requester transaction", FieldType.BoolType),
new("I_vUSRDEFND1", "User-defined field 1", FieldType.StringType),
new("I_vUSRDEFND2", "User-defined field 2", FieldType.StringType),
new("I_vUSRDEFND3", "User-defined field 3", FieldType.StringType),
new("I_vUSRDEFND4", "User-defined field 4", FieldType.StringType),
new("I_vUSRDEFND5", "User-defined field 5", FieldType.StringType),
            ];
    }
}
