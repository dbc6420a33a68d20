/*
 * Describes a create action for a site bin, keyed to the "iv-site" entity, with eight input
 * fields. The methods build metadata from constants and ignore the request.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Inventory;

/// <summary>
/// The entity key is "iv-site", not a separate bin entity. It and the action key are repeated
/// literally in GetActionMetadata.
/// </summary>
[EntityAction("taCreateSiteBin", "iv-site", false)]
public class CreateSiteBinAction : GpBaseAction
{
    /// <summary>
    /// This method returns a completed task, since it has no await.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taCreateSiteBin", "Create site bin", ActionType.Create, "iv-site");
    }

    /// <inheritdoc />
    public override async Task<List<FieldMetadata>?> GetFields(MetadataRequest request)
    {
        // A bin is identified by two strings, the location code and the bin. The requester flag
        // and five user-defined fields follow them.
        return
        [
            new FieldMetadata("I_vLOCNCODE", "Location code", FieldType.String),
            new FieldMetadata("I_vBIN", "Bin", FieldType.String),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        ];
    }
}
