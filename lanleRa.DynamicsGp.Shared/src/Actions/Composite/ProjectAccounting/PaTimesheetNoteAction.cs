/*
 * Exposes the timesheet note as a routable action. It answers metadata and field requests and
 * supplies its definition by delegating each to PaTimesheetCompositeDefinitions.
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
[EntityAction("pa-timesheet-note", "pa-timesheet", includeIdentifiers: false)]
public sealed class PaTimesheetNoteAction : GpCompositeAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return Task.FromResult(new ActionMetadata("pa-timesheet-note", "Add/update timesheet note", ActionType.Action, "pa-timesheet"));
    }

    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(PaTimesheetCompositeDefinitions.GetNoteActionFields().Fields);
    }

    public override DynamicsGp.Shared.Models.ActionDefinition GetDefinition()
    {
        return PaTimesheetCompositeDefinitions.GetNoteActionDefinition();
    }
}
