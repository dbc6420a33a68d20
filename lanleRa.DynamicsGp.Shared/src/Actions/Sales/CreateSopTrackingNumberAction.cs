/*
 * Reports metadata for an action that adds tracking numbers to a sales transaction or, through its
 * Type field, flags one for deletion. GetActionMetadata names it as a Create action on
 * rm-sales-trx, and GetFields lists its inputs from literals.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Sales;

/// <summary>
/// Creates tracking numbers on a sales transaction.
/// </summary>
[EntityAction("taSopTrackingNum", "rm-sales-trx", false)]
public class CreateSopTrackingNumberAction : GpBaseAction
{
    /// <summary>
    /// The returned id matches the EntityAction attribute string, so both must change together.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taSopTrackingNum", "Create sop tracking number", ActionType.Create, "rm-sales-trx");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Type is the only List field. Its value "0" adds a tracking number to a new or existing
        // document and "1" flags one for deletion, so a delete is requested through this
        // Create-typed action.
        return new List<FieldMetadata>
        {
            new("I_vSOPTYPE", "SOP type", FieldType.Integer, false),
            new("I_vSOPNUMBE", "SOP number", FieldType.String, false),
            new("I_vTracking_Number", "Shipment tracking number", FieldType.String, false),
            new("I_vType", "Type", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("0", "New document tracking number or adding a tracking number to an existing document"),
                    new("1", "Flag to delete tracking number on an existing document")
                }
            },
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false)
        };
    }
}
