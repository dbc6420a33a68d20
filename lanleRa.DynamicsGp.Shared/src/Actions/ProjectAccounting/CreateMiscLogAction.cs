/*
 * Describes a create operation for miscellaneous log headers as metadata only, in the same shape
 * as the equipment log header action. Its transaction type, document number and ID fields use
 * their own names, while the remaining fields, from the change order date through the
 * exchange-rate settings to the five user-defined strings, carry the same names, labels and types
 * as the equipment header. One method reports the action record and the other returns the field
 * list; neither reads its request. The action name and entity key appear in the attribute and in
 * GetActionMetadata and must match.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.ProjectAccounting;

/// <summary>
/// Both strings are repeated in GetActionMetadata; changing one place alone makes the attribute and
/// the reported metadata disagree.
/// </summary>
[EntityAction("taPAMiscLogHdrInsert", "pa-misc-log")]
public class CreateMiscLogAction : GpBaseAction
{
    /// <summary>
    /// Awaits nothing, so the task is already complete; the request is unused and the result is the
    /// same for every caller.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Arguments are the action name, a display label, ActionType.Create and the entity key
        // shared with the attribute.
        return new ActionMetadata("taPAMiscLogHdrInsert", "Create misc log", ActionType.Create, "pa-misc-log");
    }

    /// <summary>
    /// Returns a newly built list on each call, so callers can alter it safely for themselves;
    /// every field passes false as its fourth argument.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Entries stay in the written order, with identifying fields and a batch number first,
        // then totals, exchange-rate settings, time, the requester flag and user-defined strings.
        // The date limits field offers "0" Unlimited and "1" Limited, and the transaction date
        // default offers "0", "1" and "2".
        return
        [
            new FieldMetadata("I_vPSMISCLTRXTYPE", "Miscellaneous log transaction type", FieldType.List, false)
            {
                // Codes "1" and "2" match those of the miscellaneous line action, so a header and
                // its lines can share a transaction type value.
                ListItems = [new FieldListItemMetadata("1", "Standard"), new FieldListItemMetadata("2", "Referenced")]
            },
            new FieldMetadata("I_vPAMISCLDOCNO", "PA miscellaneous log number", FieldType.String, false),
            new FieldMetadata("I_vPADOCDT", "PA change order date", FieldType.DateTime, false),
            new FieldMetadata("I_vBACHNUMB", "Batch number", FieldType.String, false),
            new FieldMetadata("I_vPSMISCID", "PA miscellaneous ID", FieldType.String, false),
            new FieldMetadata("I_vPAREPD", "PA reporting period", FieldType.Integer, false),
            new FieldMetadata("I_vPAREPDT", "PA reporting period begin date", FieldType.DateTime, false),
            new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.String, false),
            new FieldMetadata("I_vPAREFNO", "PA reference document number", FieldType.String, false),
            new FieldMetadata("I_vPAreptsuff", "PA reporting suffix", FieldType.String, false),
            new FieldMetadata("I_vPACOMM", "PA comment", FieldType.String, false),
            new FieldMetadata("I_vPATQTY", "PA total quantity", FieldType.Decimal, false),
            new FieldMetadata("I_vPAtotcosts", "PA total costs", FieldType.Decimal, false),
            new FieldMetadata("I_vPATACRV", "PA total accrued revenues", FieldType.Decimal, false),
            new FieldMetadata("I_vXCHGRATE", "Exchange rate", FieldType.Decimal, false),
            new FieldMetadata("I_vRATETPID", "Rate type ID", FieldType.String, false),
            new FieldMetadata("I_vEXPNDATE", "Expiration date", FieldType.DateTime, false),
            new FieldMetadata("I_vEXCHDATE", "Exchange date", FieldType.DateTime, false),
            new FieldMetadata("I_vEXGTBDSC", "Exchange table description", FieldType.String, false),
            new FieldMetadata("I_vEXTBLSRC", "Exchange table source", FieldType.String, false),
            new FieldMetadata("I_vRATEEXPR", "Rate expiration", FieldType.List, false)
            {
                ListItems =
                [
                    new FieldListItemMetadata("0", "None"),
                    new FieldListItemMetadata("1", "Daily"),
                    new FieldListItemMetadata("2", "Weekly"),
                    new FieldListItemMetadata("3", "Biweekly"),
                    new FieldListItemMetadata("4", "Semimonthly"),
                    new FieldListItemMetadata("5", "Monthly"),
                    new FieldListItemMetadata("6", "Quarterly"),
                    new FieldListItemMetadata("7", "Annually"),
                    new FieldListItemMetadata("8", "Miscellaneous"),
                    new FieldListItemMetadata("9", "None")
                ]
            },
            new FieldMetadata("I_vDYSTINCR", "Days to increment", FieldType.Integer, false),
            new FieldMetadata("I_vRATEVARC", "Rate variance", FieldType.Decimal, false),
            new FieldMetadata("I_vTRXDTDEF", "Transaction date default", FieldType.List, false)
            {
                ListItems = [new FieldListItemMetadata("0", "Exact date"), new FieldListItemMetadata("1", "Next date"), new FieldListItemMetadata("2", "Previous date")]
            },
            new FieldMetadata("I_vRTCLCMTD", "Rate calculation method", FieldType.List, false)
            {
                ListItems = [new FieldListItemMetadata("0", "Multiply"), new FieldListItemMetadata("1", "Divide")]
            },
            new FieldMetadata("I_vPRVDSLMT", "Previous days limit", FieldType.Integer, false),
            new FieldMetadata("I_vDATELMTS", "Date limits", FieldType.List, false)
            {
                ListItems = [new FieldListItemMetadata("0", "Unlimited"), new FieldListItemMetadata("1", "Limited")]
            },
            new FieldMetadata("I_vTIME1", "Time", FieldType.DateTime, false),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false)
        ];
    }
}
