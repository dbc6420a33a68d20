/*
 * Declares the create-comment action for the "comment" entity: a fixed descriptor and three input
 * fields. Both methods ignore the request and build new objects on each call.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Extensions;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Company;

[EntityAction("taCreateCommentMaster", "comment")]
public class CreateCommentAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taCreateCommentMaster", "Create comment", ActionType.Create, "comment");
    }

    /// <summary>
    /// Comment series is a plain Int with no list of allowed values, so callers get no choice list
    /// for it.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return new List<FieldMetadata>
        {
            new("I_vCMTSRIES", "Comment series", FieldType.Int, false),
            new("I_vCOMMNTID", "Comment ID", FieldType.String, false),
            new("I_vCMMTTEXT", "Comment text", FieldType.String, false),
        };
    }
}
