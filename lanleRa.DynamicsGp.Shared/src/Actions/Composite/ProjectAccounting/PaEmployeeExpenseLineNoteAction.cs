/*
 * Exposes the employee expense line note action. It builds its metadata inline with the NOTE
 * action type and takes its fields and script definition from the note methods of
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
/// PA employee expense line note composite action
/// </summary>
[EntityAction("pa-employee-expense-line-note", "pa-employee-expense-line")]
public sealed class PaEmployeeExpenseLineNoteAction : GpCompositeAction
{
    /// <inheritdoc />
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The id and entity match the EntityAction attribute on the class.
        var metadata = new ActionMetadata(
            "pa-employee-expense-line-note",
            "Add employee expense line note",
            ActionType.NOTE,
            "pa-employee-expense-line"
        );

        return Task.FromResult(metadata);
    }

    /// <inheritdoc />
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        var fieldMetadataResponse = PaEmployeeExpenseLineCompositeDefinitions.GetNoteActionFields();

        // Only the Fields list is passed on, wrapped in an already finished task.
        return Task.FromResult(fieldMetadataResponse.Fields);
    }

    /// <inheritdoc />
    public override ActionDefinition GetDefinition()
    {
        // Returns the script definition keyed by transaction type, document number and line
        // sequence.
        return PaEmployeeExpenseLineCompositeDefinitions.GetNoteActionDefinition();
    }
}
