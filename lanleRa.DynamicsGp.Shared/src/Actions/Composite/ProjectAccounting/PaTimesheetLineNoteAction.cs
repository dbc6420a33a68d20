/*
 * Exposes the timesheet line note as a routable action. It answers metadata and field requests and
 * supplies its script definition by delegating each to PaTimesheetLineCompositeDefinitions.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting;

/// <summary>
/// The action key and entity given here are repeated in GetActionMetadata, so a rename has to be
/// made in both places.
/// </summary>
[EntityAction("pa-timesheet-line-note", "pa-timesheet-line", includeIdentifiers: false)]
public sealed class PaTimesheetLineNoteAction : GpCompositeAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return Task.FromResult(new ActionMetadata("pa-timesheet-line-note", "Add/update timesheet line note", ActionType.Action, "pa-timesheet-line"));
    }

    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(PaTimesheetLineCompositeDefinitions.GetNoteActionFields().Fields);
    }

    public override DynamicsGp.Shared.Models.ActionDefinition GetDefinition()
    {
        return PaTimesheetLineCompositeDefinitions.GetNoteActionDefinition();
    }
}
