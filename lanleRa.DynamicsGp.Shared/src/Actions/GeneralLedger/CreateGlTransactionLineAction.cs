/*
 * Describes the line-insert action for the "gl-transaction" entity, which the header action also
 * targets. Its metadata marks a Create, and its fields carry per-line account, amount,
 * originating-document, tax and currency data. The list opens with batch number, journal entry and
 * sequence line, the same field names the header action lists. Both methods return constant
 * content and ignore the request.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using lanleRa.ConnectorLib.Routing;

namespace lanleRa.DynamicsGp.Shared.Actions.GeneralLedger;

/// <summary>
/// "taGLTransactionLineInsert" is repeated in the ActionMetadata below, so both spots must change
/// together.
/// </summary>
[EntityAction("taGLTransactionLineInsert", "gl-transaction")]
public class CreateGlTransactionLineAction : GpBaseAction
{
    /// <summary>
    /// Declared async with no await, so the returned task is already complete and the request
    /// argument is unused.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taGLTransactionLineInsert", "Create gl transaction line", ActionType.Create, "gl-transaction");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Each line offers both an Account index (integer) and an Account number string, and both
        // a Credit amount and a Debit amount. Nothing here requires one of each pair or rules out
        // the other, so any such rule lies outside this list. The currency block repeats the
        // header's options code for code. For example, Rate calculation method takes "0" to
        // multiply or "1" to divide, and Transaction date default takes "0" exact, "1" next or "2"
        // previous. A change to these choices should be made in both actions.
        return [
                new("I_vBACHNUMB", "Batch number", FieldType.StringType),
new("I_vJRNENTRY", "Journal entry", FieldType.IntegerType),
new("I_vSQNCLINE", "Sequence line", FieldType.CurrencyType),
new("I_vACTINDX", "Account index", FieldType.IntegerType),
new("I_vCRDTAMNT", "Credit amount", FieldType.CurrencyType),
new("I_vDEBITAMT", "Debit amount", FieldType.CurrencyType),
new("I_vACTNUMST", "Account number string", FieldType.StringType),
new("I_vDSCRIPTN", "Description", FieldType.StringType),
new("I_vORCTRNUM", "Originating control number", FieldType.StringType),
new("I_vORDOCNUM", "Originating document number", FieldType.StringType),
new("I_vORMSTRID", "Originating master ID", FieldType.StringType),
new("I_vORMSTRNM", "Originating master name", FieldType.StringType),
new("I_vORTRXTYP", "Originating trx type", FieldType.IntegerType),
new("I_vOrigSeqNum", "Originating sequence number", FieldType.IntegerType),
new("I_vORTRXDESC", "Originating trx description", FieldType.StringType),
new("I_vTAXDTLID", "Tax detail ID", FieldType.StringType),
new("I_vTAXAMNT", "Tax amount", FieldType.CurrencyType),
new("I_vTAXACTNUMST", "Tax account string", FieldType.StringType),
new("I_vDOCDATE", "Document date", FieldType.DateType),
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
new("I_vUSRDEFND1", "User-defined field 1", FieldType.StringType),
new("I_vUSRDEFND2", "User-defined field 2", FieldType.StringType),
new("I_vUSRDEFND3", "User-defined field 3", FieldType.StringType),
new("I_vUSRDEFND4", "User-defined field 4", FieldType.StringType),
new("I_vUSRDEFND5", "User-defined field 5", FieldType.StringType),
            ];
    }
}
