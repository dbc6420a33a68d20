/*
 * Describes a create action for a bank deposit line. The class carries its routing in its
 * attribute and answers two metadata queries with fixed, hard-coded data. GetActionMetadata
 * reports the action's name, label, type Create and entity key. GetFields lists the input
 * parameters a caller can supply, each with a label and either a value type or a set of allowed
 * coded values. Neither method reads its request argument or keeps state, so the calls can come in
 * any order.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.BankReconciliation;

/// <summary>
/// Registers the class under the name taBRBankDepositsLine and the entity key gl-bank-deposit. The
/// delete and post deposit actions use the same entity key.
/// </summary>
[EntityAction("taBRBankDepositsLine", "gl-bank-deposit")]
public class CreateBankDepositLineAction : GpBaseAction
{
    /// <summary>
    /// Task.FromResult wraps a constant, so the result is ready at once and no I/O happens. The
    /// name and entity key repeat the attribute's, so a rename has to touch both places.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        => await Task.FromResult(new ActionMetadata("taBRBankDepositsLine", "Create bank deposit line", ActionType.Create, "gl-bank-deposit"));

    /// <summary>
    /// Builds a new list on every call, so a caller that changes the returned list does not affect
    /// later calls. Fields with ListItems pass no FieldType and instead limit the value to the
    /// listed codes, which are strings such as "1", not numbers.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        => await Task.FromResult(new List<FieldMetadata>
        {
            new("I_vdepositnumber", "Deposit number", FieldType.String),
            new("I_vRCPTNMBR", "Receipt number", FieldType.String),
            new("I_vCHEKBKID", "Checkbook ID", FieldType.String),
            new("I_vRcpType", "Receipt type") { ListItems = [new("1", "Check"), new("2", "Cash"), new("3", "Credit Card")] },
            new("I_vCMRECNUM", "Record number", FieldType.Decimal),
            new("I_vDEPDATE", "Deposit date", FieldType.Date),
            new("I_vBANKNAME", "Bank name", FieldType.String),
            new("I_vBNKBRNCH", "Bank branch", FieldType.String),
            new("I_vCURRENCYTOTAL", "Originating currency total", FieldType.Integer, false),
            new("I_vCOINTOTAL", "Originating coin total", FieldType.Decimal, false),
            new("I_vXCHGRATE", "Exchange rate", FieldType.Decimal),
            new("I_vRATETPID", "Rate type ID", FieldType.String),
            new("I_vEXPNDATE", "Expiration date", FieldType.Date, false),
            new("I_vEXCHDATE", "Exchange date", FieldType.Date, false),
            new("I_vEXGTBDSC", "Exchange table description", FieldType.String, false),
            new("I_vEXTBLSRC", "Exchange table source", FieldType.String, false),
            new("I_vRATEEXPR", "Rate expiration") { ListItems = [new("0", "None"), new("1", "Daily"), new("2", "Weekly"), new("3", "Biweekly"), new("4", "Semimonthly"), new("5", "Monthly"), new("6", "Quarterly"), new("7", "Annually"), new("8", "Miscellaneous"), new("9", "None")] },
            new("I_vDYSTINCR", "Days to increment", FieldType.Integer, false),
            new("I_vRATEVARC", "Rate variance", FieldType.Decimal, false),
            new("I_vTRXDTDEF", "Transaction date default") { ListItems = [new("0", "Exact date"), new("1", "Next date"), new("2", "Previous date")] },
            new("I_vRTCLCMTD", "Rate calculation method") { ListItems = [new("0", "Multiply"), new("1", "Divide")] },
            new("I_vPRVDSLMT", "Previous days limit", FieldType.Integer, false),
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
