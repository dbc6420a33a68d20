using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Purchasing;

/// <summary>
/// Action that takes care of the creation of a payables payment schedule.
/// </summary>
[EntityAction("taPMSchedPmnts", "pm-payables-trx", false)]
public class CreatePayablesPaymentScheduleAction : GpBaseAction
{
    #region Overrides of GpBaseAction

    /// <summary>
    /// Retrieves the action metadata of this action.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
        new("taPMSchedPmnts", "Create payables payment schedule", ActionType.Create, "pm-payables-trx");

    /// <summary>
    /// The data fields this action supports.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
    [
        new FieldMetadata("I_vORIG_VOUCHER_NUM", "Original voucher number", FieldType.String, false),
        new FieldMetadata("I_vORIG_DOC_TYPE", "Original document type", FieldType.SingleSelection, false)
        {
            ListItems =
            [
                new FieldListItemMetadata("1", "Invoice"),
                new FieldListItemMetadata("3", "Miscellaneous charge"),
            ],
        },
        new FieldMetadata("I_vPAY_OFFSET_ACCT_IDX", "Payables offset account index", FieldType.Integer, false),
        new FieldMetadata("I_vPayOffsetAccount", "Payable offset account string", FieldType.String, false),
        new FieldMetadata("I_vFIRST_INV_DOC_DATE", "First invoice document date", FieldType.Date, false),
        new FieldMetadata("I_vFIRST_INV_DUE_DATE", "First invoice due date", FieldType.Date, false),
        new FieldMetadata("I_vINT_EXP_ACCT_IDX", "Interest expense account index", FieldType.Integer, false),
        new FieldMetadata("I_vIntExpenseAccount", "Interest expense account string", FieldType.String, false),
        new FieldMetadata("I_vPAYMENT_AMOUNT", "Payment amount", FieldType.Decimal, false),
        new FieldMetadata("I_vNUM_PAYMENTS", "Number of payments", FieldType.Integer, false),
        new FieldMetadata("I_vSCHEDULE_NUMBER", "Schedule number", FieldType.String, false),
        new FieldMetadata("I_vPYMNT_FREQUENCY", "Payment frequency", FieldType.SingleSelection, false)
        {
            ListItems =
            [
                new FieldListItemMetadata("1", "Semimonthly"),
                new FieldListItemMetadata("2", "Monthly"),
                new FieldListItemMetadata("3", "Quarterly"),
                new FieldListItemMetadata("4", "Semiannually"),
                new FieldListItemMetadata("5", "Annually"),
            ],
        },
        new FieldMetadata("I_vPAY_ACCT_IDX", "Account payable account index", FieldType.Integer, false),
        new FieldMetadata("I_vPayAccount", "Account payable account string", FieldType.String, false),
        new FieldMetadata("I_vSCH_DOC_DATE", "Schedule document date", FieldType.Date, false),
        new FieldMetadata("I_vSCHEDULE_AMOUNT", "Schedule amount", FieldType.Decimal, false),
        new FieldMetadata("I_vSCHEDULE_DESC", "Schedule description", FieldType.String, false),
        new FieldMetadata("I_vSCHEDULE_INT_RATE", "Schedule interest rate", FieldType.Decimal, false),
        new FieldMetadata("I_vSCHEDULE_INT_TYPE1", "Schedule interest type", FieldType.SingleSelection, false)
        {
            ListItems =
            [
                new FieldListItemMetadata("0", "Compound"),
                new FieldListItemMetadata("1", "Simple"),
            ],
        },
        new FieldMetadata("I_vUSERID", "User ID", FieldType.String, false),
        new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
        new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
        new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
        new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
        new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
        new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false),
    ];

    #endregion
}
