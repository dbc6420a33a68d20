using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Action to delete a salesperson
/// </summary>
[EntityActionAttribute("rm-salesperson-delete", "rm-salesperson")]
public sealed class RmSalespersonDeleteAction : GpCompositeAction
{
    /// <summary>
    /// Get metadata for the action
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The confirmation prompt and labels are set here for the delete, and the other
        // salesperson actions leave them unset.
        return Task.FromResult(new ActionMetadata("rm-salesperson-delete", "Delete salesperson", ActionType.Delete, "rm-salesperson")
        {
            ConfirmationPrompt = "Are you sure you want to delete this salesperson?",
            ConfirmationButton = "Delete",
            CancelButton = "Cancel"
        });
    }

    /// <summary>
    /// Get fields for the action
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The delete fields come from the shared salesperson definitions class.
        return Task.FromResult(SalespersonCompositeDefinitions.GetDeleteActionFields().Fields);
    }

    /// <summary>
    /// Get the action definition
    /// </summary>
    public override ActionDefinition GetDefinition()
    {
        // This definition must stay paired with the delete fields returned above.
        return SalespersonCompositeDefinitions.GetDeleteActionDefinition();
    }
}
