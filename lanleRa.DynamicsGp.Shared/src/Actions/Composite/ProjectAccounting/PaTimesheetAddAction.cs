/*
 * Exposes the "pa-timesheet-add" action on the "pa-timesheet" entity, reading its field schema and
 * its header-with-lines definition from PaTimesheetCompositeDefinitions.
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
/// The id and entity must stay equal to the strings passed to ActionMetadata below.
/// </summary>
[EntityAction("pa-timesheet-add", "pa-timesheet", false)]
public sealed class PaTimesheetAddAction : GpCompositeAction
{
    public override Task<ActionMetadata?> GetActionMetadata(MetadataRequest request)
    {
        // Returns an already completed task with no I/O; ActionType.Add marks this as an add
        // action.
        return Task.FromResult<ActionMetadata?>(new ActionMetadata("pa-timesheet-add",
            "Add timesheet",
            ActionType.Add,
            "pa-timesheet"));
    }

    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(PaTimesheetCompositeDefinitions.GetAddActionFields().Fields);
    }

    public override ActionDefinition? GetDefinition()
    {
        // Returns the taPATimeSheetHdrInsert definition together with its Lines child.
        return PaTimesheetCompositeDefinitions.GetAddActionDefinition();
    }
}
