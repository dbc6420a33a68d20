using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.DynamicsGp.Shared.Actions.Inventory;

/// <summary>
/// GP <c>taCreateItemVendors</c> update: updates an existing item-vendor record with
/// qty requisitioned, average lead time, order multiples, and other vendor-purchasing detail.
/// </summary>
[EntityAction("taCreateItemVendors-update", "iv-item", false)]
public class UpdateItemVendorAction : GpBaseAction
{
    /// <summary>
    /// Name and Entity mirror the EntityAction attribute. Entity is "iv-item", as for the price
    /// list line and item site updates, which groups all three under the same entity.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata(
            Name: "taCreateItemVendors-update",
            Description: "Update item vendor",
            ActionType: ActionType.Update,
            Entity: "iv-item");
    }

    /// <summary>
    /// Every field is optional and a new list is built on each call. Lead times and receipt counts
    /// are typed Int while quantities and cost are typed Decimal, so a value like 2.5 is accepted
    /// for the order multiple but not for the average lead time.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // I_vFREEONBOARD starts at "1" for None rather than "0", unlike the UpdateIfExists
        // choices, which start at "0". Each list's Values are independent, so copy them carefully
        // between fields.
        return new List<FieldMetadata>
        {
            new FieldMetadata(
                Name: "I_vITEMNMBR",
                Description: "Item number",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vVENDORID",
                Description: "Vendor ID",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vVNDITNUM",
                Description: "Vendor item number",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vQTYRQSTN",
                Description: "Qty requisitioned",
                FieldType: FieldType.Decimal,
                Required: false),
            new FieldMetadata(
                Name: "I_vAVRGLDTM",
                Description: "Average lead time",
                FieldType: FieldType.Int,
                Required: false),
            new FieldMetadata(
                Name: "I_vNORCTITM",
                Description: "Number of rcpts for item",
                FieldType: FieldType.Int,
                Required: false),
            new FieldMetadata(
                Name: "I_vMINORQTY",
                Description: "Minimum ord qty",
                FieldType: FieldType.Decimal,
                Required: false),
            new FieldMetadata(
                Name: "I_vMAXORDQTY",
                Description: "Maximum ord qty",
                FieldType: FieldType.Decimal,
                Required: false),
            new FieldMetadata(
                Name: "I_vECORDQTY",
                Description: "Economic ord qty",
                FieldType: FieldType.Decimal,
                Required: false),
            new FieldMetadata(
                Name: "I_vVNDITDSC",
                Description: "Vendor item description",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vLast_Originating_Cost",
                Description: "Last originating cost",
                FieldType: FieldType.Decimal,
                Required: false),
            new FieldMetadata(
                Name: "I_vLast_Currency_ID",
                Description: "Last currency ID",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vFREEONBOARD",
                Description: "Free on board",
                FieldType: FieldType.List,
                Required: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(Value: "1", Display: "None"),
                    new FieldListItemMetadata(Value: "2", Display: "Origin"),
                    new FieldListItemMetadata(Value: "3", Display: "Destination"),
                }
            },
            new FieldMetadata(
                Name: "I_vPRCHSUOM",
                Description: "Purchasing u of m",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vPLANNINGLEADTIME",
                Description: "Planning lead time",
                FieldType: FieldType.Int,
                Required: false),
            new FieldMetadata(
                Name: "I_vORDERMULTIPLE",
                Description: "Order multiple",
                FieldType: FieldType.Decimal,
                Required: false),
            new FieldMetadata(
                Name: "I_vMNFCTRITMNMBR",
                Description: "Manufacture item number",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vUpdateIfExists",
                Description: "Update if exists",
                FieldType: FieldType.List,
                Required: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(Value: "0", Display: "Create only"),
                    new FieldListItemMetadata(Value: "1", Display: "Update if exists"),
                    new FieldListItemMetadata(Value: "2", Display: "Create, do not update"),
                }
            },
            new FieldMetadata(
                Name: "I_vRequesterTrx",
                Description: "Requester transaction",
                FieldType: FieldType.Bool,
                Required: false),
            new FieldMetadata(
                Name: "I_vUSRDEFND1",
                Description: "User-defined field 1",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vUSRDEFND2",
                Description: "User-defined field 2",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vUSRDEFND3",
                Description: "User-defined field 3",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vUSRDEFND4",
                Description: "User-defined field 4",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vUSRDEFND5",
                Description: "User-defined field 5",
                FieldType: FieldType.String,
                Required: false),
        };
    }
}
