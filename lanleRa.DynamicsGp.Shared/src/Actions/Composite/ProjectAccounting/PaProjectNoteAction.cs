/*
 * Exposes the "pa-project-note" action on the "pa-project" entity, taking its fields and
 * definition from PaProjectCompositeDefinitions. Each member answers synchronously through a
 * completed task.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting;

/// <summary>
/// The id and entity strings here repeat those passed to ActionMetadata below, so renaming one
/// means renaming the other.
/// </summary>
[EntityAction("pa-project-note", "pa-project", false)]
public sealed class PaProjectNoteAction : GpCompositeAction
{
    public override Task<ActionMetadata?> GetActionMetadata(MetadataRequest request)
    {
        return Task.FromResult<ActionMetadata?>(new ActionMetadata("pa-project-note",
            "Add/update project note",
            ActionType.Note,
            "pa-project"));
    }

    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Only the Fields list of the freshly built response is returned, and a new list is built
        // on each call.
        return Task.FromResult(PaProjectCompositeDefinitions.GetNoteActionFields().Fields);
    }

    public override ActionDefinition? GetDefinition()
    {
        return PaProjectCompositeDefinitions.GetNoteActionDefinition();
    }
}
