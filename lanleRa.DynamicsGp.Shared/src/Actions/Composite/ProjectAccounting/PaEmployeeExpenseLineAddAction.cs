/*
 * Exposes the employee expense line add action. It builds its metadata inline and takes its fields
 * and definition from GetAddActionFields and GetAddActionDefinition in
 * PaEmployeeExpenseLineCompositeDefinitions.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using lanleRa.ConnectorLib.Routing;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting;

/// <summary>
/// PA employee expense line add composite action
/// </summary>
[EntityAction("pa-employee-expense-line-add", "pa-employee-expense-line")]
public sealed class PaEmployeeExpenseLineAddAction : GpCompositeAction
{
    /// <inheritdoc />
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The id and entity strings here are the same as in the EntityAction attribute on the
        // class, so the two agree on the action's name.
        var metadata = new ActionMetadata(
            "pa-employee-expense-line-add",
            "Add employee expense line",
            ActionType.ADD,
            "pa-employee-expense-line"
        );

        return Task.FromResult(metadata);
    }

    /// <inheritdoc />
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        var fieldMetadataResponse = PaEmployeeExpenseLineCompositeDefinitions.GetAddActionFields();

        // Only the Fields list is passed on. The work is synchronous, so Task.FromResult wraps a
        // result that is already finished.
        return Task.FromResult(fieldMetadataResponse.Fields);
    }

    /// <inheritdoc />
    public override ActionDefinition GetDefinition()
    {
        return PaEmployeeExpenseLineCompositeDefinitions.GetAddActionDefinition();
    }
}
