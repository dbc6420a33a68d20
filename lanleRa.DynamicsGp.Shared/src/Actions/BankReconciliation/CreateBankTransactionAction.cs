/*
 * Describes the create action for a bank transaction header and answers metadata queries with
 * fixed data instead of reading the request. GetActionMetadata names it taBRBankTransactionHeader,
 * with type Create, under the gl-bank-transaction entity. The distribution and void actions in
 * this folder share that entity. GetFields returns the header's input parameters: transaction and
 * receipt type codes, checkbook, amount, posting and batch details, exchange rate settings and
 * five user-defined strings. The work is synchronous, and each call returns a freshly built list.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.BankReconciliation;

/// <summary>
/// This entity key groups the header with the distribution and void actions for the same entity.
/// </summary>
[EntityAction("taBRBankTransactionHeader", "gl-bank-transaction")]
public class CreateBankTransactionAction : GpBaseAction
{
    /// <summary>
    /// The type is Create. The void action under the same entity reports Post instead.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        => await Task.FromResult(new ActionMetadata("taBRBankTransactionHeader", "Create bank transaction", ActionType.Create, "gl-bank-transaction"));

    /// <summary>
    /// This list differs from the deposit line fields in how it flags some shared names. Here, days
    /// to increment, rate variance and previous days limit are built without the trailing false
    /// argument, while exchange rate and rate type ID are built with it. The deposit line action
    /// does the reverse for these names.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        => await Task.FromResult(new List<FieldMetadata>
        {
            new("I_vOption", "Deposit option") { ListItems = [new("1", "Enter/Edit"), new("2", "Void")] },
            new("I_vCMTrxType", "Transaction type") { ListItems = [new("3", "Check"), new("4", "Withdrawal"), new("5", "Increase adjustment"), new("6", "Decrease adjustment")] },
            new("I_vRcpType", "Receipt type") { ListItems = [new("1", "Check"), new("2", "Cash"), new("3", "Credit Card")] },
            new("I_vTRXDATE", "Trx date", FieldType.Date),
            new("I_vCHEKBKID", "Checkbook ID", FieldType.String),
            new("I_vCURNCYID", "Currency ID", FieldType.String, false),
            new("I_vCMTrxNum", "Transaction number", FieldType.String),
            new("I_vCARDNAME", "Card name", FieldType.String),
            new("I_vpaidtorcvdfrom", "Paid to or received from", FieldType.String),
            new("I_vDSCRIPTN", "Description", FieldType.String),
            new("I_vTRXAMNT", "Trx amount", FieldType.Decimal),
            new("I_vUSERID", "User ID", FieldType.String),
            new("I_vGLPOSTDT", "GL posting date", FieldType.Date),
            new("I_vDistRef", "Distribution reference", FieldType.String),
            new("I_vBACHNUMB", "Batch number", FieldType.String),
            new("I_vXCHGRATE", "Exchange rate", FieldType.Decimal, false),
            new("I_vRATETPID", "Rate type ID", FieldType.String, false),
            new("I_vEXPNDATE", "Expiration date", FieldType.Date, false),
            new("I_vEXCHDATE", "Exchange date", FieldType.Date, false),
            new("I_vEXGTBDSC", "Exchange table description", FieldType.String, false),
            new("I_vEXTBLSRC", "Exchange table source", FieldType.String, false),
            new("I_vRATEEXPR", "Rate expiration") { ListItems = [new("0", "None"), new("1", "Daily"), new("2", "Weekly"), new("3", "Biweekly"), new("4", "Semimonthly"), new("5", "Monthly"), new("6", "Quarterly"), new("7", "Annually"), new("8", "Miscellaneous"), new("9", "None")] },
            new("I_vDYSTINCR", "Days to increment", FieldType.Integer),
            new("I_vRATEVARC", "Rate variance", FieldType.Decimal),
            new("I_vTRXDTDEF", "Transaction date default") { ListItems = [new("0", "Exact date"), new("1", "Next date"), new("2", "Previous date")] },
            new("I_vRTCLCMTD", "Rate calculation method") { ListItems = [new("0", "Multiply"), new("1", "Divide")] },
            new("I_vPRVDSLMT", "Previous days limit", FieldType.Integer),
            new("I_vDATELMTS", "Date limits") { ListItems = [new("0", "Unlimited"), new("1", "Limited")] },
            new("I_vTIME1", "Time", FieldType.Date),
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        });
}
