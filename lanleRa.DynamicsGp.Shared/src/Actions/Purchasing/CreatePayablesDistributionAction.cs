using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Purchasing;

/// <summary>
/// Action that takes care of the creation of a payables distribution.
/// </summary>
[EntityAction("taPMDistribution", "pm-payables-trx", false)]
public class CreatePayablesDistributionAction : GpBaseAction
{
    #region Overrides of GpBaseAction

    /// <summary>
    /// Retrieves the action metadata of this action.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
        new("taPMDistribution", "Create payables distribution", ActionType.Create, "pm-payables-trx");

    /// <summary>
    /// The data fields this action supports.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
    [
        new FieldMetadata("I_vDOCTYPE", "Document type", FieldType.Integer, false),
        new FieldMetadata("I_vVCHRNMBR", "Voucher number", FieldType.String, false),
        new FieldMetadata("I_vVENDORID", "Vendor ID", FieldType.String, false),
        new FieldMetadata("I_vDSTSQNUM", "Distribution sequence number", FieldType.Integer, false),
        new FieldMetadata("I_vDISTTYPE", "Distribution type", FieldType.SingleSelection, false)
        {
            ListItems =
            [
                new FieldListItemMetadata("1", "Purchase"),
                new FieldListItemMetadata("2", "Trade"),
                new FieldListItemMetadata("3", "Freight"),
                new FieldListItemMetadata("4", "Miscellaneous"),
                new FieldListItemMetadata("5", "Tax"),
                new FieldListItemMetadata("6", "Available"),
                new FieldListItemMetadata("7", "Pay"),
                new FieldListItemMetadata("8", "Other"),
                new FieldListItemMetadata("9", "Accrued"),
                new FieldListItemMetadata("13", "Case"),
                new FieldListItemMetadata("14", "Taken"),
                new FieldListItemMetadata("15", "Work in progress"),
                new FieldListItemMetadata("16", "Unbilled account"),
                new FieldListItemMetadata("17", "Cost of goods sold"),
                new FieldListItemMetadata("18", "Contra account"),
                new FieldListItemMetadata("19", "Project overhead"),
                new FieldListItemMetadata("20", "Unbilled project"),
            ],
        },
        new FieldMetadata("I_vDistRef", "Distribution reference", FieldType.String, false),
        new FieldMetadata("I_vACTINDX", "Account index", FieldType.Integer, false),
        new FieldMetadata("I_vACTNUMST", "Account number string", FieldType.String, false),
        new FieldMetadata("I_vDEBITAMT", "Debit amount", FieldType.Decimal, false),
        new FieldMetadata("I_vCRDTAMNT", "Credit amount", FieldType.Decimal, false),
        new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
        new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
        new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
        new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
        new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
        new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false),
    ];

    #endregion
}
