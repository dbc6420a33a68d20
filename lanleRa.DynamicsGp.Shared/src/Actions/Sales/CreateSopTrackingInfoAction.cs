/*
 * Reports metadata for an action that creates shipment tracking info on a sales transaction. One
 * method returns the action's identity and the other its nine input fields, all built from
 * literals.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Sales;

/// <summary>
/// Creates shipment tracking info.
/// </summary>
[EntityAction("taCreateSOPTrackingInfo", "rm-sales-trx", false)]
public class CreateSopTrackingInfoAction : GpBaseAction
{
    /// <summary>
    /// Uses the same id and entity key as the attribute on the class, so the two copies must stay
    /// equal for the attribute and the returned metadata to agree.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taCreateSOPTrackingInfo", "Create sop tracking info", ActionType.Create, "rm-sales-trx");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // No List fields appear here, so no ListItems are set. SOP number comes before SOP type,
        // the reverse of the order in the other sales actions.
        return new List<FieldMetadata>
        {
            new("I_vSOPNUMBE", "SOP number", FieldType.String, false),
            new("I_vSOPTYPE", "SOP type", FieldType.Integer, false),
            new("I_vTracking_Number", "Shipment tracking number", FieldType.String, false),
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false)
        };
    }
}
