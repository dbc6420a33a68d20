/*
 * Describes an ITC variant of asset book creation. The attribute registers "taCreateAssetBookITC"
 * under the "fa-book" entity, the same entity as the plain book action. GetActionMetadata reports
 * it as a Create action, and GetFields lists cost-basis, Section 179 and ITC amounts keyed by
 * asset ID, suffix and book ID. Neither method reads the request.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.FixedAssets;

/// <summary>
/// The id and entity key here must match the literals in GetActionMetadata.
/// </summary>
[EntityAction("taCreateAssetBookITC", "fa-book", false)]
public class CreateAssetBookItcAction : GpBaseAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The display label uses lowercase "itc", unlike the class and id names.
        var action = new ActionMetadata("taCreateAssetBookITC", "Create asset book itc", ActionType.Create, "fa-book");

        return Task.FromResult(action);
    }

    /// <summary>
    /// A new list is returned on each call; callers cannot alter later results.
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Tefra flag offers four codes from "1" None to "4". Update if exists uses the same
        // "0"–"2" codes as the asset and book actions. All monetary amounts are Float.
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("I_vASSETID", "Asset ID", FieldType.String),
            new FieldMetadata("I_vASSETIDSUF", "Asset suffix ID", FieldType.Short),
            new FieldMetadata("I_vBOOKID", "Book ID", FieldType.String),
            new FieldMetadata("I_vORGCOSTBASIS", "Original cost basis", FieldType.Float),
            new FieldMetadata("I_vSECT179EXPDED", "Section 179 expense deduction", FieldType.Float),
            new FieldMetadata("I_vITCCODEREDAMT", "ITC cost reduction amount", FieldType.Float),
            new FieldMetadata("I_vMISCCOSTADJ", "Miscellaneous cost adjustment", FieldType.Float),
            new FieldMetadata("I_vTEFRAFLAG", "Tefra flag", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "None"),
                    new FieldListItemMetadata("2", "Full credit reduce cost by 50%"),
                    new FieldListItemMetadata("3", "Full credit reduce cost by 100%"),
                    new FieldListItemMetadata("4", "Reduce ITC % by 2 points"),
                }
            },
            new FieldMetadata("I_vITCAMTTAKEN", "ITC amount taken", FieldType.Float),
            new FieldMetadata("I_vITCAMTALLOWED", "ITC amount allowed", FieldType.Float),
            new FieldMetadata("I_vITCRECAPTURE", "ITC recapture", FieldType.Float),
            new FieldMetadata("I_vUSERWHOENTERED", "User who entered", FieldType.String),
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Create only"),
                    new FieldListItemMetadata("1", "Update if exists"),
                    new FieldListItemMetadata("2", "Create, do not update"),
                }
            },
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String),
        };

        // Completed task holding the fresh list.
        return Task.FromResult(fields);
    }
}
