/*
 * Exposes the "pa-timesheet-line-add" action on the "pa-timesheet-line" entity. It hands its field
 * schema and definition over to PaTimesheetLineCompositeDefinitions, and each member returns
 * synchronously.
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
/// Keep these two strings identical to the id and entity passed to ActionMetadata below.
/// </summary>
[EntityAction("pa-timesheet-line-add", "pa-timesheet-line", false)]
public sealed class PaTimesheetLineAddAction : GpCompositeAction
{
    public override Task<ActionMetadata?> GetActionMetadata(MetadataRequest request)
    {
        // Returns an already completed task; ActionType.Add marks this as an add action.
        return Task.FromResult<ActionMetadata?>(new ActionMetadata("pa-timesheet-line-add",
            "Add timesheet line",
            ActionType.Add,
            "pa-timesheet-line"));
    }

    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Only the Fields list of the built response is returned.
        return Task.FromResult(PaTimesheetLineCompositeDefinitions.GetAddActionFields().Fields);
    }

    public override ActionDefinition? GetDefinition()
    {
        // Whatever PaTimesheetLineCompositeDefinitions builds is returned unchanged.
        return PaTimesheetLineCompositeDefinitions.GetAddActionDefinition();
    }
}
