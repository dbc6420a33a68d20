/*
 * Describes one insert action for project budget records and declares no fields of its own. The
 * EntityAction attribute and GetActionMetadata carry the same action name and the same group
 * string. GetFields lists the inputs a caller may fill, each with an internal name, a display
 * label and a value type. List-typed inputs also carry their allowed values as code and label
 * pairs, with the codes held as strings. Neither override reads the other's result or any shared
 * state, so they may be called in either order and as often as needed.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.ProjectAccounting;

/// <summary>
/// Registers the class under the action name and group string. GetActionMetadata repeats both
/// literals word for word, so renaming one without the other leaves the two descriptions out of
/// step.
/// </summary>
[EntityAction("taPAProjectBudgetMaster", "pa-project")]
public class CreateProjectBudgetAction : GpBaseAction
{
    /// <summary>
    /// Contains no await, so the returned task is already complete when the method returns. The
    /// metadata is built from constants alone and is the same for every request.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // ActionType.Insert marks the action as one that creates records. The display label is the
        // only argument not also found in the attribute.
        return new ActionMetadata("taPAProjectBudgetMaster", "Create project budget", ActionType.Insert, "pa-project");
    }

    /// <summary>
    /// Builds a new list on every call, so a caller may change or extend the returned list without
    /// altering what later calls receive.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Entries keep the order written here. For List fields the allowed values are the string
        // codes in ListItems: PA status takes "1" to "5", with "3" labelled Closed, and PA profit
        // type takes "1" to "9". Roll up estimate to forecast is the only list here whose codes
        // start at "0", where "0" means no rollup. Update existing is a plain Number, so no
        // allowed values come with it, and requester transaction is the only Boolean.
        List<FieldMetadata> fieldData =
        [
            new FieldMetadata("I_vPAPROJNUMBER", "PA project number", FieldType.String),
            new FieldMetadata("I_vPACOSTCATID", "PA cost category ID", FieldType.String),
            new FieldMetadata("I_vPASTAT", "PA status", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata("1", "Open"),
                    new FieldListItemMetadata("2", "On hold"),
                    new FieldListItemMetadata("3", "Closed"),
                    new FieldListItemMetadata("4", "Estimate"),
                    new FieldListItemMetadata("5", "Completed")
                ]
            },
            new FieldMetadata("I_vPAProfitType", "PA profit type", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata("1", "Billing rate"),
                    new FieldListItemMetadata("2", "Markup percentage"),
                    new FieldListItemMetadata("3", "Price unit fixed"),
                    new FieldListItemMetadata("4", "Price unit variable"),
                    new FieldListItemMetadata("5", "Total profit"),
                    new FieldListItemMetadata("6", "Percent of baseline"),
                    new FieldListItemMetadata("7", "Percent of actual"),
                    new FieldListItemMetadata("8", "None"),
                    new FieldListItemMetadata("9", "Price level")
                ]
            },
            new FieldMetadata("I_vPAbllngtype", "PA billing type", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata("1", "Standard"),
                    new FieldListItemMetadata("2", "No charge"),
                    new FieldListItemMetadata("3", "No billing")
                ]
            },
            new FieldMetadata("I_vPABBeginDate", "PA begin date", FieldType.DateTime),
            new FieldMetadata("I_vPABEndDate", "PA end date", FieldType.DateTime),
            new FieldMetadata("I_vLNITMSEQ", "Line item sequence", FieldType.Number),
            new FieldMetadata("I_vPALineItemSeq", "PA line item sequence", FieldType.Number),
            new FieldMetadata("I_vPABQuantity", "PA baseline quantity", FieldType.Decimal),
            new FieldMetadata("I_vPABUnitCost", "PA baseline cost", FieldType.Decimal),
            new FieldMetadata("I_vPABProfitAmt", "PA baseline profit amount", FieldType.Decimal),
            new FieldMetadata("I_vPABProfitPcnt", "PA baseline profit percent", FieldType.Decimal),
            new FieldMetadata("I_vPABTotalCost", "PA baseline total cost", FieldType.Decimal),
            new FieldMetadata("I_vPABaselineOvhdAmtPerUnit", "Baseline overhead per unit", FieldType.Decimal),
            new FieldMetadata("I_vPABaselineOvrhdPct", "PA baseline overhead percent", FieldType.Decimal),
            new FieldMetadata("I_vPABaselinePTaxOptions", "PA baseline purchase tax options", FieldType.Number),
            new FieldMetadata("I_vPABaselineCTaxSchedID", "PA baseline cost tax schedule ID", FieldType.String),
            new FieldMetadata("I_vPABaselineSTaxOptions", "PA baseline sales tax options", FieldType.Number),
            new FieldMetadata("I_vPABaselineBTaxSchedID", "Baseline billings tax schedule", FieldType.String),
            new FieldMetadata("I_vPAFQuantity", "PA forecast quantity", FieldType.Decimal),
            new FieldMetadata("I_vPAFUnitCost", "PA forecast cost", FieldType.Decimal),
            new FieldMetadata("I_vPAFTotalCost", "PA forecast total cost", FieldType.Decimal),
            new FieldMetadata("I_vPAFProfitAmt", "PA forecast profit amount", FieldType.Decimal),
            new FieldMetadata("I_vPAFProfitPcnt", "PA forecast profit percent", FieldType.Decimal),
            new FieldMetadata("I_vPAForecastOvrhdAmtPerUnt", "Forecast overhead per unit", FieldType.Decimal),
            new FieldMetadata("I_vPAForecastOvrhdPct", "PA forecast overhead percent", FieldType.Decimal),
            new FieldMetadata("I_vPAForecastPTaxOptions", "PA forecast purchase tax options", FieldType.Number),
            new FieldMetadata("I_vPAForecastCTaxSchedID", "PA forecast cost tax schedule ID", FieldType.String),
            new FieldMetadata("I_vPAForecastSTaxOptions", "PA forecast sales tax options", FieldType.Number),
            new FieldMetadata("I_vPAForecastBTaxSchedID", "Forecast billings tax schedule", FieldType.String),
            new FieldMetadata("I_vPAFBeginDate", "PA forecast begin date", FieldType.DateTime),
            new FieldMetadata("I_vPAFEndDate", "PA forecast end date", FieldType.DateTime),
            new FieldMetadata("I_vPAUnit_of_Measure", "PA unit of measure", FieldType.String),
            new FieldMetadata("I_vUOMSCHDL", "U of m schedule", FieldType.String),
            new FieldMetadata("I_vPAPay_Code_Hourly", "PA pay code hourly", FieldType.String),
            new FieldMetadata("I_vPAPay_Code_Salary", "PA pay code salary", FieldType.String),
            new FieldMetadata("I_vUpdateExisting", "Update existing", FieldType.Number),
            new FieldMetadata("I_vRollUpEst_to_Forecast", "Roll up estimate to forecast", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata("0", "No rollup"),
                    new FieldListItemMetadata("1", "Roll up to forecast values")
                ]
            },
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        ];

        // Returns the list as built, with the baseline fields placed before the matching forecast
        // fields and the five user-defined string fields last.
        return fieldData;
    }
}
