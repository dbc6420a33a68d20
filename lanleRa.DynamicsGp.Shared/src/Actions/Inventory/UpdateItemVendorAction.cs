/*
 * Describes the Dynamics GP item-vendor update to the connector: the EntityAction attribute
 * registers the class under "iv-item", GetActionMetadata returns its fixed identity and GetFields
 * returns 24 optional field descriptors. Neither method reads the request or keeps state, so the
 * calls are independent and repeatable. The schema only sets types and list choices. Pairs such as
 * I_vMINORQTY and I_vMAXORDQTY are not checked against each other here, so a minimum of 10 with a
 * maximum of 5 passes this metadata unchanged. I_vLast_Currency_ID is a free string rather than a
 * list.
 */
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
        // Returns constants only, so the request has no effect on the identity. The type is
        // ActionType.Update, while the GP name in the identifier contains "Create" and
        // I_vUpdateIfExists still offers "0" for create only, so the type alone does not limit
        // what a caller can ask for. The "-update" suffix is the only part of the identifier that
        // tells this action apart from another action built on taCreateItemVendors.
        return new ActionMetadata(
            action: "taCreateItemVendors-update",
            name: "Update item vendor",
            type: ActionType.Update,
            entity: "iv-item");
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
                field: "I_vITEMNMBR",
                name: "Item number",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vVENDORID",
                name: "Vendor ID",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vVNDITNUM",
                name: "Vendor item number",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vQTYRQSTN",
                name: "Qty requisitioned",
                type: FieldType.Decimal,
                defaultField: false),
            new FieldMetadata(
                field: "I_vAVRGLDTM",
                name: "Average lead time",
                type: FieldType.Int,
                defaultField: false),
            new FieldMetadata(
                field: "I_vNORCTITM",
                name: "Number of rcpts for item",
                type: FieldType.Int,
                defaultField: false),
            new FieldMetadata(
                field: "I_vMINORQTY",
                name: "Minimum ord qty",
                type: FieldType.Decimal,
                defaultField: false),
            new FieldMetadata(
                field: "I_vMAXORDQTY",
                name: "Maximum ord qty",
                type: FieldType.Decimal,
                defaultField: false),
            new FieldMetadata(
                field: "I_vECORDQTY",
                name: "Economic ord qty",
                type: FieldType.Decimal,
                defaultField: false),
            new FieldMetadata(
                field: "I_vVNDITDSC",
                name: "Vendor item description",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vLast_Originating_Cost",
                name: "Last originating cost",
                type: FieldType.Decimal,
                defaultField: false),
            new FieldMetadata(
                field: "I_vLast_Currency_ID",
                name: "Last currency ID",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vFREEONBOARD",
                name: "Free on board",
                type: FieldType.List,
                defaultField: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(value: "1", label: "None"),
                    new FieldListItemMetadata(value: "2", label: "Origin"),
                    new FieldListItemMetadata(value: "3", label: "Destination"),
                }
            },
            new FieldMetadata(
                field: "I_vPRCHSUOM",
                name: "Purchasing u of m",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vPLANNINGLEADTIME",
                name: "Planning lead time",
                type: FieldType.Int,
                defaultField: false),
            new FieldMetadata(
                field: "I_vORDERMULTIPLE",
                name: "Order multiple",
                type: FieldType.Decimal,
                defaultField: false),
            new FieldMetadata(
                field: "I_vMNFCTRITMNMBR",
                name: "Manufacture item number",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vUpdateIfExists",
                name: "Update if exists",
                type: FieldType.List,
                defaultField: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(value: "0", label: "Create only"),
                    new FieldListItemMetadata(value: "1", label: "Update if exists"),
                    new FieldListItemMetadata(value: "2", label: "Create, do not update"),
                }
            },
            new FieldMetadata(
                field: "I_vRequesterTrx",
                name: "Requester transaction",
                type: FieldType.Bool,
                defaultField: false),
            new FieldMetadata(
                field: "I_vUSRDEFND1",
                name: "User-defined field 1",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vUSRDEFND2",
                name: "User-defined field 2",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vUSRDEFND3",
                name: "User-defined field 3",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vUSRDEFND4",
                name: "User-defined field 4",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vUSRDEFND5",
                name: "User-defined field 5",
                type: FieldType.String,
                defaultField: false),
        };
    }
}
