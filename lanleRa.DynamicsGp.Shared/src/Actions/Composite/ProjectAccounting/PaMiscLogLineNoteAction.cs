/*
 * Registers the upsert action that attaches a note to a misc log line, taking its fields and
 * script definition from PaMiscLogLineCompositeDefinitions, which it shares with the line add
 * action.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting;

[EntityAction("pa-misc-log-line-note", "pa-misc-log-line")]
public sealed class PaMiscLogLineNoteAction : GpCompositeAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Marked Upsert to match the add/update wording, unlike the Create type of the line add
        // action.
        return Task.FromResult(new ActionMetadata("pa-misc-log-line-note", "Add/update miscellaneous log line note", ActionType.Upsert, "pa-misc-log-line"));
    }

    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(PaMiscLogLineCompositeDefinitions.GetNoteActionFields().Fields);
    }

    public override Models.ActionDefinition GetDefinition()
    {
        return PaMiscLogLineCompositeDefinitions.GetNoteActionDefinition();
    }
}
