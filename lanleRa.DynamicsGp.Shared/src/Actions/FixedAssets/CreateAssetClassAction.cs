/*
 * Describes the asset class creation action. The attribute registers "taCreateAssetClassID" under
 * the entity "asset-class", which lacks the "fa-" prefix of the other fixed-asset keys.
 * GetActionMetadata reports it as a Create action, and GetFields returns plain String fields only.
 * The request is never read.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.FixedAssets;

/// <summary>
/// The id and entity key must stay identical to those passed in GetActionMetadata.
/// </summary>
[EntityAction("taCreateAssetClassID", "asset-class", false)]
public class CreateAssetClassAction : GpBaseAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        var action = new ActionMetadata("taCreateAssetClassID", "Create asset class", ActionType.Create, "asset-class");

        return Task.FromResult(action);
    }

    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Every field is a String. This action has no Update if exists choice, unlike the asset,
        // book and ITC actions.
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("I_vASSETCLASSID", "Asset class ID", FieldType.String),
            new FieldMetadata("I_vASSETCLASSIDDESC", "Asset class ID description", FieldType.String),
            new FieldMetadata("I_vACCTGRPID", "Account group ID", FieldType.String),
            new FieldMetadata("I_vINSCLASSID", "Insurance class ID", FieldType.String),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String),
        };

        // The list is rebuilt on each call, so callers may change it freely.
        return Task.FromResult(fields);
    }
}
