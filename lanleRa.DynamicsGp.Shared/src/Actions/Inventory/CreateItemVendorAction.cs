/*
 * Describes, without running anything, a create action on the "iv-item" entity: GetActionMetadata
 * gives its key, display name and action type, and GetFields gives the ordered input fields with
 * labels and value types. Both methods build new objects from literals and never read the request,
 * so every caller gets the same description. Two of the fields carry fixed option lists whose
 * codes are strings rather than numbers.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Inventory;

/// <summary>
/// The action key "taCreateItemVendors-create" and entity key "iv-item" are written again in
/// GetActionMetadata, so changing one copy without the other leaves the attribute and the returned
/// metadata disagreeing. The kit item action uses the same "iv-item" entity key.
/// </summary>
[EntityAction("taCreateItemVendors-create", "iv-item", false)]
public class CreateItemVendorAction : GpBaseAction
{
    /// <summary>
    /// There is no await, so the returned task is already complete when the method returns.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taCreateItemVendors-create", "Create item vendor", ActionType.Create, "iv-item");
    }

    /// <inheritdoc />
    public override async Task<List<FieldMetadata>?> GetFields(MetadataRequest request)
    {
        // The collection expression builds a new list on every call, so a caller that edits it
        // does not change later results. Free on board offers codes "1" None, "2" Origin and "3"
        // Destination. Update if exists offers "0" Create only, "1" Update if exists and "2"
        // Create, do not update. Only these two List fields pass false as the fourth constructor
        // argument. The other fields use the String, Double, Integer or Boolean types.
        return
        [
            new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.String),
            new FieldMetadata("I_vVENDORID", "Vendor ID", FieldType.String),
            new FieldMetadata("I_vVNDITNUM", "Vendor item number", FieldType.String),
            new FieldMetadata("I_vQTYRQSTN", "Qty requisitioned", FieldType.Double),
            new FieldMetadata("I_vAVRGLDTM", "Average lead time", FieldType.Integer),
            new FieldMetadata("I_vNORCTITM", "Number of rcpts for item", FieldType.Integer),
            new FieldMetadata("I_vMINORQTY", "Minimum ord qty", FieldType.Double),
            new FieldMetadata("I_vMAXORDQTY", "Maximum ord qty", FieldType.Double),
            new FieldMetadata("I_vECORDQTY", "Economic ord qty", FieldType.Double),
            new FieldMetadata("I_vVNDITDSC", "Vendor item description", FieldType.String),
            new FieldMetadata("I_vLast_Originating_Cost", "Last originating cost", FieldType.Double),
            new FieldMetadata("I_vLast_Currency_ID", "Last currency ID", FieldType.String),
            new FieldMetadata("I_vFREEONBOARD", "Free on board", FieldType.List, false)
            {
                ListItems =
                [
                    new FieldListItemMetadata("1", "None"),
                    new FieldListItemMetadata("2", "Origin"),
                    new FieldListItemMetadata("3", "Destination")
                ]
            },
            new FieldMetadata("I_vPRCHSUOM", "Purchasing u of m", FieldType.String),
            new FieldMetadata("I_vPLANNINGLEADTIME", "Planning lead time", FieldType.Integer),
            new FieldMetadata("I_vORDERMULTIPLE", "Order multiple", FieldType.Double),
            new FieldMetadata("I_vMNFCTRITMNMBR", "Manufacture item number", FieldType.String),
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List, false)
            {
                ListItems =
                [
                    new FieldListItemMetadata("0", "Create only"),
                    new FieldListItemMetadata("1", "Update if exists"),
                    new FieldListItemMetadata("2", "Create, do not update")
                ]
            },
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        ];
    }
}
