using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Purchasing;

/// <summary>
/// Action that creates or updates a PA vendor record.
/// </summary>
[EntityAction("taUpdateCreatePAVendorRcd-create", "pm-vendor", false)]
public class CreatePaVendorAction : GpBaseAction
{
    #region Overrides of GpBaseAction

    /// <summary>
    /// Retrieves the action metadata of this action.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
        new("taUpdateCreatePAVendorRcd-create", "Create pa vendor", ActionType.Create, "pm-vendor");

    /// <summary>
    /// The data fields this action supports.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
    [
        new FieldMetadata("I_vVENDORID", "Vendor ID", FieldType.String, false),
        new FieldMetadata("I_vVNDCLSID", "Vendor class ID", FieldType.String, false),
        new FieldMetadata("I_vPAddlDefpoformatouse", "Default PO format", FieldType.Integer, false),
        new FieldMetadata("I_vPAUnit_of_Measure", "PA unit of measure", FieldType.String, false),
        new FieldMetadata("I_vPAUNITCOST", "PA unit costs", FieldType.Decimal, false),
        new FieldMetadata("I_vPATMProfitType", "Project account profit type--tm", FieldType.SingleSelection, false)
        {
            ListItems =
            [
                new FieldListItemMetadata("1", "Billing rate"),
                new FieldListItemMetadata("2", "Markup percentage"),
                new FieldListItemMetadata("8", "None"),
            ],
        },
        new FieldMetadata("I_vPATMProfitAmount", "Project account profit amount--tm", FieldType.Decimal, false),
        new FieldMetadata("I_vPATMProfitPercent", "Project account profit percent--tm", FieldType.Decimal, false),
        new FieldMetadata("I_vPAFFProfitType", "Project account profit type--ff", FieldType.SingleSelection, false)
        {
            ListItems =
            [
                new FieldListItemMetadata("3", "Profit fixed"),
                new FieldListItemMetadata("5", "Total profit"),
                new FieldListItemMetadata("6", "Percent of baseline"),
                new FieldListItemMetadata("8", "None"),
            ],
        },
        new FieldMetadata("I_vPAFFProfitAmount", "Project account profit amount--ff", FieldType.Decimal, false),
        new FieldMetadata("I_vPAFFProfitPercent", "Project account profit percent--ff", FieldType.Decimal, false),
        new FieldMetadata("I_vPAProfit_Type__CP", "Profit type", FieldType.Integer, false),
        new FieldMetadata("I_vPAProfitAmountCP", "Project account profit amount--cp", FieldType.Decimal, false),
        new FieldMetadata("I_vPAProfitPercentCP", "Project account profit percent--cp", FieldType.Decimal, false),
        new FieldMetadata("I_vPAUD1", "PA user defined 1", FieldType.String, false),
        new FieldMetadata("I_vPAUD2", "PA user defined 2", FieldType.String, false),
        new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.SingleSelection, false)
        {
            ListItems =
            [
                new FieldListItemMetadata("0", "Create only"),
                new FieldListItemMetadata("1", "Update if exists"),
                new FieldListItemMetadata("2", "Create, do not update"),
            ],
        },
    ];

    #endregion
}
