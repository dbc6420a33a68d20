using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Purchasing;

/// <summary>
/// Action that takes care of the creation of a payables manual check.
/// </summary>
[EntityAction("taPMManualCheck", "pm-payables-trx", false)]
public class CreatePayablesManualCheckAction : GpBaseAction
{
    #region Overrides of GpBaseAction

    /// <summary>
    /// Retrieves the action metadata of this action.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
        new("taPMManualCheck", "Create payables manual check", ActionType.Create, "pm-payables-trx");

    /// <summary>
    /// The data fields this action supports.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
    [
        new FieldMetadata("I_vBACHNUMB", "Batch number", FieldType.String, false),
        new FieldMetadata("I_vPMNTNMBR", "Payment number", FieldType.String, false),
        new FieldMetadata("I_vVENDORID", "Vendor ID", FieldType.String, false),
        new FieldMetadata("I_vDOCNUMBR", "Document number", FieldType.String, false),
        new FieldMetadata("I_vDOCAMNT", "Document amount", FieldType.Decimal, false),
        new FieldMetadata("I_vDOCDATE", "Document date", FieldType.Date, false),
        new FieldMetadata("I_vPSTGDATE", "Posting date", FieldType.Date, false),
        new FieldMetadata("I_vPYENTTYP", "Payment entry type", FieldType.SingleSelection, false)
        {
            ListItems =
            [
                new FieldListItemMetadata("0", "Check"),
                new FieldListItemMetadata("1", "Cash"),
                new FieldListItemMetadata("2", "Credit card"),
            ],
        },
        new FieldMetadata("I_vCARDNAME", "Card name", FieldType.String, false),
        new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.String, false),
        new FieldMetadata("I_vCHEKBKID", "Checkbook ID", FieldType.String, false),
        new FieldMetadata("I_vTRXDSCRN", "Transaction description", FieldType.String, false),
        new FieldMetadata("I_vXCHGRATE", "Exchange rate", FieldType.Decimal, false),
        new FieldMetadata("I_vRATETPID", "Rate type ID", FieldType.String, false),
        new FieldMetadata("I_vEXPNDATE", "Expiration date", FieldType.Date, false),
        new FieldMetadata("I_vEXCHDATE", "Exchange date", FieldType.Date, false),
        new FieldMetadata("I_vEXGTBDSC", "Exchange table description", FieldType.String, false),
        new FieldMetadata("I_vEXTBLSRC", "Exchange table source", FieldType.String, false),
        new FieldMetadata("I_vRATEEXPR", "Rate expiration", FieldType.SingleSelection, false)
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
                new FieldListItemMetadata("9", "None"),
            ],
        },
        new FieldMetadata("I_vDYSTINCR", "Days to increment", FieldType.Integer, false),
        new FieldMetadata("I_vRATEVARC", "Rate variance", FieldType.Decimal, false),
        new FieldMetadata("I_vTRXDTDEF", "Transaction date default", FieldType.SingleSelection, false)
        {
            ListItems =
            [
                new FieldListItemMetadata("0", "Exact date"),
                new FieldListItemMetadata("1", "Next date"),
                new FieldListItemMetadata("2", "Previous date"),
            ],
        },
        new FieldMetadata("I_vRTCLCMTD", "Rate calculation method", FieldType.SingleSelection, false)
        {
            ListItems =
            [
                new FieldListItemMetadata("0", "Multiply"),
                new FieldListItemMetadata("1", "Divide"),
            ],
        },
        new FieldMetadata("I_vPRVDSLMT", "Previous days limit", FieldType.Integer, false),
        new FieldMetadata("I_vDATELMTS", "Date limits", FieldType.SingleSelection, false)
        {
            ListItems =
            [
                new FieldListItemMetadata("0", "Unlimited"),
                new FieldListItemMetadata("1", "Limited"),
            ],
        },
        new FieldMetadata("I_vTIME1", "Time", FieldType.Date, false),
        new FieldMetadata("I_vMDFUSRID", "Modified user ID", FieldType.String, false),
        new FieldMetadata("I_vPTDUSRID", "Posted user ID", FieldType.String, false),
        new FieldMetadata("I_vBatchCHEKBKID", "Checkbook ID for the batch", FieldType.String, false),
        new FieldMetadata("I_vCREATEDIST", "Auto-create distributions", FieldType.Boolean, false),
        new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
        new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
        new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
        new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
        new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
        new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false),
    ];

    #endregion
}
