/*
 * Describes the header-insert action for the "gl-transaction" entity. GetActionMetadata names it
 * and marks it as a Create, and GetFields returns the header's input fields, many of them
 * small-integer codes limited by ListItems. The line-insert action uses the same entity name. Its
 * field list also starts with batch number, journal entry and sequence line, the same field names
 * that appear here. Both methods ignore the request and return constant content.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using lanleRa.ConnectorLib.Routing;

namespace lanleRa.DynamicsGp.Shared.Actions.GeneralLedger;

/// <summary>
/// "taGLTransactionHeaderInsert" is repeated in the ActionMetadata below, so renaming it in one
/// place only leaves the attribute and the metadata out of step.
/// </summary>
[EntityAction("taGLTransactionHeaderInsert", "gl-transaction")]
public class CreateGlTransactionAction : GpBaseAction
{
    /// <summary>
    /// No await is used, so the task is already complete on return and the request is never read.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taGLTransactionHeaderInsert", "Create gl transaction", ActionType.Create, "gl-transaction");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The coded lists do not all start at the same value. Series runs from "1" (All) to "7"
        // (Project), and Ledger ID from "1" (Base) to "3" (Local). Transaction date default uses
        // "0" to "2", and Rate expiration uses "0" to "9". Transaction type, Rate calculation
        // method and Date limits each take only "0" or "1". The exchange-rate block here (rate
        // type, dates, table, expiration, increments, variance, limits) matches the line action's
        // block field for field, so an edit to one list should be copied to the other.
        return [
                new("I_vBACHNUMB", "Batch number", FieldType.StringType),
new("I_vJRNENTRY", "Journal entry", FieldType.IntegerType),
new("I_vREFRENCE", "Reference", FieldType.StringType),
new("I_vTRXDATE", "Trx date", FieldType.DateType),
new("I_vRVRSNGDT", "Reversing date", FieldType.DateType),
new("I_vTRXTYPE", "Transaction type", FieldType.SmallIntegerType) { ListItems = [
        new("0", "Regular"),
new("1", "Reversing"),
] },
new("I_vSQNCLINE", "Sequence line", FieldType.CurrencyType),
new("I_vSERIES", "Series", FieldType.SmallIntegerType) { ListItems = [
        new("1", "All"),
new("2", "Financial"),
new("3", "Sales"),
new("4", "Purchasing"),
new("5", "Inventory"),
new("6", "Payroll"),
new("7", "Project"),
] },
new("I_vCURNCYID", "Currency ID", FieldType.StringType),
new("I_vXCHGRATE", "Exchange rate", FieldType.CurrencyType),
new("I_vRATETPID", "Rate type ID", FieldType.StringType),
new("I_vEXPNDATE", "Expiration date", FieldType.DateType),
new("I_vEXCHDATE", "Exchange date", FieldType.DateType),
new("I_vEXGTBDSC", "Exchange table description", FieldType.StringType),
new("I_vEXTBLSRC", "Exchange table source", FieldType.StringType),
new("I_vRATEEXPR", "Rate expiration", FieldType.SmallIntegerType) { ListItems = [
        new("0", "None"),
new("1", "Daily"),
new("2", "Weekly"),
new("3", "Biweekly"),
new("4", "Semimonthly"),
new("5", "Monthly"),
new("6", "Quarterly"),
new("7", "Annually"),
new("8", "Miscellaneous"),
new("9", "None"),
] },
new("I_vDYSTINCR", "Days to increment", FieldType.IntegerType),
new("I_vRATEVARC", "Rate variance", FieldType.CurrencyType),
new("I_vTRXDTDEF", "Transaction date default", FieldType.SmallIntegerType) { ListItems = [
        new("0", "Exact date"),
new("1", "Next date"),
new("2", "Previous date"),
] },
new("I_vRTCLCMTD", "Rate calculation method", FieldType.SmallIntegerType) { ListItems = [
        new("0", "Multiply"),
new("1", "Divide"),
] },
new("I_vPRVDSLMT", "Previous days limit", FieldType.IntegerType),
new("I_vDATELMTS", "Date limits", FieldType.SmallIntegerType) { ListItems = [
        new("0", "Unlimited"),
new("1", "Limited"),
] },
new("I_vTIME1", "Time", FieldType.DateType),
new("I_vRequesterTrx", "Requester transaction", FieldType.BoolType),
new("I_vSOURCDOC", "Source document", FieldType.StringType),
new("I_vLedger_ID", "Ledger ID", FieldType.SmallIntegerType) { ListItems = [
        new("1", "Base"),
new("2", "IFRS"),
new("3", "Local"),
] },
new("I_vUSERID", "User ID", FieldType.StringType),
new("I_vAdjustment_Transaction", "Adjustment transaction checkbox", FieldType.BoolType),
new("I_vNOTETEXT", "Notes for the dimension code", FieldType.StringType),
new("I_vUSRDEFND1", "User-defined field 1", FieldType.StringType),
new("I_vUSRDEFND2", "User-defined field 2", FieldType.StringType),
new("I_vUSRDEFND3", "User-defined field 3", FieldType.StringType),
new("I_vUSRDEFND4", "User-defined field 4", FieldType.StringType),
new("I_vUSRDEFND5", "User-defined field 5", FieldType.StringType),
            ];
    }
}
