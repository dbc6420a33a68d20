/*
 * Describes the asset insurance creation action. The attribute registers "taCreateAssetInsurance"
 * under "fa-asset", the same entity key as the asset-creation action, so two actions share that
 * entity. GetActionMetadata reports it as a Create action named "Create asset insurance".
 * GetFields lists insurance values keyed by asset ID and suffix. Both methods ignore the request
 * and return completed tasks.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.FixedAssets;

/// <summary>
/// The id and "fa-asset" must match the literals repeated in GetActionMetadata.
/// </summary>
[EntityAction("taCreateAssetInsurance", "fa-asset", false)]
public class CreateAssetInsuranceAction : GpBaseAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Mirrors the attribute's id and entity; the display name is the only new value here.
        var action = new ActionMetadata("taCreateAssetInsurance", "Create asset insurance", ActionType.Create, "fa-asset");

        return Task.FromResult(action);
    }

    /// <summary>
    /// Each call builds a new list, so edits by one caller do not reach the next.
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Insurance year and the asset suffix are Short, and all cost and value fields are Float.
        // Exclusion type is a free String rather than a List of codes. As with the asset class
        // action, there is no Update if exists field.
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("I_vASSETID", "Asset ID", FieldType.String),
            new FieldMetadata("I_vASSETIDSUF", "Asset suffix ID", FieldType.Short),
            new FieldMetadata("I_vINSURANCECLASS", "Insurance class ID", FieldType.String),
            new FieldMetadata("I_vINSURANCEYEAR", "Insurance year", FieldType.Short),
            new FieldMetadata("I_vINSURANCEVALUE", "Insurance value", FieldType.Float),
            new FieldMetadata("I_vREPLACEMENTCOST", "Replacement cost", FieldType.Float),
            new FieldMetadata("I_vREPROCOST", "Reproduction cost", FieldType.Float),
            new FieldMetadata("I_vDEPRREPROCOST", "Depreciation reduction cost", FieldType.Float),
            new FieldMetadata("I_vEXCLUSIONAMT", "Exclusion amount", FieldType.Float),
            new FieldMetadata("I_vEXCLUSIONTYPE", "Exclusion type", FieldType.String),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String),
        };

        // Wraps the new list in a completed task; nothing is cached between calls.
        return Task.FromResult(fields);
    }
}
