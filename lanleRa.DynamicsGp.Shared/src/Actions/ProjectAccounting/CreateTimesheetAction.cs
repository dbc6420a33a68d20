/*
 * Describes the insert action for a timesheet header under its own group string, separate from the
 * project actions. The attribute and GetActionMetadata share the action name and group, and
 * GetFields lists the header inputs. Besides the timesheet number, employee, batch and totals, the
 * inputs cover currency exchange settings such as rate, rate type, expiration and calculation
 * method. Every list-typed input carries string codes with display labels, and all entries are
 * built from constants on each call.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.ProjectAccounting;

/// <summary>
/// Uses the group string pa-timesheet, not pa-project. GetActionMetadata repeats both literals and
/// must stay in step with them.
/// </summary>
[EntityAction("taPATimeSheetHdrInsert", "pa-timesheet")]
public class CreateTimesheetAction : GpBaseAction
{
    /// <summary>
    /// Has no await, so its task is complete when it returns. The result does not vary with the
    /// request.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taPATimeSheetHdrInsert", "Create timesheet", ActionType.Insert, "pa-timesheet");
    }

    /// <summary>
    /// Creates the list on each call, so the returned list is the caller's to change.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Entries keep the order written here. Rate calculation method takes "0" for multiply and
        // "1" for divide, and date limits takes "0" for unlimited and "1" for limited. Transaction
        // date default takes "0" to "2" for exact, next or previous date. Time is typed DateTime
        // like the other date inputs, and reporting period, days to increment and previous days
        // limit are Number.
        List<FieldMetadata> fieldData =
        [
            new FieldMetadata("I_vPATSTYP", "PA timesheet transaction type", FieldType.List)
            {
                // The codes are the strings "1" and "2", not numbers, and the labels only describe
                // them.
                ListItems =
                [
                    new FieldListItemMetadata("1", "Standard"),
                    new FieldListItemMetadata("2", "Referenced")
                ]
            },
            new FieldMetadata("I_vPATSNO", "PA timesheet number", FieldType.String),
            new FieldMetadata("I_vPADOCDT", "PA change order date", FieldType.DateTime),
            new FieldMetadata("I_vBACHNUMB", "Batch number", FieldType.String),
            new FieldMetadata("I_vEMPLOYID", "Employee ID", FieldType.String),
            new FieldMetadata("I_vPAREPD", "PA reporting period", FieldType.Number),
            new FieldMetadata("I_vPAREPDT", "PA reporting period begin date", FieldType.DateTime),
            new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.String),
            new FieldMetadata("I_vPAREFNO", "PA reference document number", FieldType.String),
            new FieldMetadata("I_vPAreptsuff", "PA reporting suffix", FieldType.String),
            new FieldMetadata("I_vPACOMM", "PA comment", FieldType.String),
            new FieldMetadata("I_vPATQTY", "PA total quantity", FieldType.Decimal),
            new FieldMetadata("I_vPAtotcosts", "PA total costs", FieldType.Decimal),
            new FieldMetadata("I_vPATACRV", "PA total accrued revenues", FieldType.Decimal),
            new FieldMetadata("I_vXCHGRATE", "Exchange rate", FieldType.Decimal),
            new FieldMetadata("I_vRATETPID", "Rate type ID", FieldType.String),
            new FieldMetadata("I_vEXPNDATE", "Expiration date", FieldType.DateTime),
            new FieldMetadata("I_vEXCHDATE", "Exchange date", FieldType.DateTime),
            new FieldMetadata("I_vEXGTBDSC", "Exchange table description", FieldType.String),
            new FieldMetadata("I_vEXTBLSRC", "Exchange table source", FieldType.String),
            new FieldMetadata("I_vRATEEXPR", "Rate expiration", FieldType.List)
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
            new FieldMetadata("I_vDYSTINCR", "Days to increment", FieldType.Number),
            new FieldMetadata("I_vRATEVARC", "Rate variance", FieldType.Decimal),
            new FieldMetadata("I_vTRXDTDEF", "Transaction date default", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata("0", "Exact date"),
                    new FieldListItemMetadata("1", "Next date"),
                    new FieldListItemMetadata("2", "Previous date")
                ]
            },
            new FieldMetadata("I_vRTCLCMTD", "Rate calculation method", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata("0", "Multiply"),
                    new FieldListItemMetadata("1", "Divide")
                ]
            },
            new FieldMetadata("I_vPRVDSLMT", "Previous days limit", FieldType.Number),
            new FieldMetadata("I_vDATELMTS", "Date limits", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata("0", "Unlimited"),
                    new FieldListItemMetadata("1", "Limited")
                ]
            },
            new FieldMetadata("I_vTIME1", "Time", FieldType.DateTime),
            new FieldMetadata("I_vUSERID", "User ID", FieldType.String),
            new FieldMetadata("I_vPDK_TS_No", "Pdk timesheet number", FieldType.String),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        ];
        // Returns the list with requester transaction and the five user-defined string fields
        // last, as in the other actions.
        return fieldData;
    }
}
