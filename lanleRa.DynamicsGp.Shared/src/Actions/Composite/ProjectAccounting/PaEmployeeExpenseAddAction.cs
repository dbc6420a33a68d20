/*
 * Exposes the employee expense add action to the routing layer under the "pa-employee-expense-add"
 * ID as an ActionType.Add action. Its field list and definition come from
 * PaEmployeeExpenseCompositeDefinitions and are returned without change. The metadata ID and
 * entity repeat the EntityAction attribute arguments and must stay identical to them.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting;

#region Actions

[EntityAction("pa-employee-expense-add", "pa-employee-expense", false)]
public sealed class PaEmployeeExpenseAddAction : GpCompositeAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        ActionMetadata metadata = new ActionMetadata("pa-employee-expense-add", "Add employee expense", ActionType.Add, "pa-employee-expense");
        return Task.FromResult(metadata);
    }

    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(PaEmployeeExpenseCompositeDefinitions.GetAddActionFields().Fields!);
    }

    public override ActionDefinition GetDefinition()
    {
        return PaEmployeeExpenseCompositeDefinitions.GetAddActionDefinition();
    }
}

#endregion
