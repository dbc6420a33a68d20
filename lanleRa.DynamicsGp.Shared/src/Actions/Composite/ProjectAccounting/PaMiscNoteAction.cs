/*
 * Registers the upsert note action for the "pa-misc" entity; both its field list and its
 * definition come from the note members of PaMiscCompositeDefinitions.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting;

/// <summary>
/// The id and entity repeat the strings passed to ActionMetadata and must change together.
/// </summary>
[EntityAction("pa-misc-note", "pa-misc")]
public sealed class PaMiscNoteAction : GpCompositeAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return Task.FromResult(new ActionMetadata("pa-misc-note", "Add/update miscellaneous note", ActionType.Upsert, "pa-misc"));
    }

    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(PaMiscCompositeDefinitions.GetNoteActionFields().Fields);
    }

    public override Models.ActionDefinition GetDefinition()
    {
        return PaMiscCompositeDefinitions.GetNoteActionDefinition();
    }
}
