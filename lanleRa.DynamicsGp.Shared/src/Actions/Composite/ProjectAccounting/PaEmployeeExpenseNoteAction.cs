/*
 * Exposes the employee expense header note action. It builds its metadata inline with the NOTE
 * action type and takes its fields and script definition from the note methods of
 * PaEmployeeExpenseCompositeDefinitions.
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
/// PA employee expense note composite action
/// </summary>
[EntityAction("pa-employee-expense-note", "pa-employee-expense")]
public sealed class PaEmployeeExpenseNoteAction : GpCompositeAction
{
    /// <inheritdoc />
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The id and entity match the EntityAction attribute on the class.
        var metadata = new ActionMetadata(
            "pa-employee-expense-note",
            "Add/update employee expense note",
            ActionType.NOTE,
            "pa-employee-expense"
        );

        return Task.FromResult(metadata);
    }

    /// <inheritdoc />
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        var fieldMetadataResponse = PaEmployeeExpenseCompositeDefinitions.GetNoteActionFields();

        // Only the Fields list is passed on, wrapped in an already finished task.
        return Task.FromResult(fieldMetadataResponse.Fields);
    }

    /// <inheritdoc />
    public override ActionDefinition GetDefinition()
    {
        // Returns the script definition keyed by transaction type and document number.
        return PaEmployeeExpenseCompositeDefinitions.GetNoteActionDefinition();
    }
}
