using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting;

/// <summary>
/// Composite action for adding Project Accounting equipment log lines
/// </summary>
[EntityAction("pa-equipment-log-line-add", "pa-equipment-log-line")]
public sealed class PaEquipmentLogLineAddAction : GpCompositeAction
{
    /// <summary>
    /// Get action metadata
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // ActionId and EntityName must match the EntityAction attribute on this class, or routing
        // and metadata will disagree.
        return Task.FromResult(new ActionMetadata(
            action: "pa-equipment-log-line-add",
            name: "Add equipment log line",
            type: ActionType.CreateOrUpdate,
            entity: "pa-equipment-log-line"));
    }

    /// <summary>
    /// Get action fields
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Fields come from the shared line definitions class, so changes there alter this action's
        // inputs directly.
        return Task.FromResult(PaEquipmentLogLineCompositeDefinitions.GetAddActionFields().Fields);
    }

    /// <summary>
    /// Get action definition for Add
    /// </summary>
    public override ActionDefinition GetDefinition()
    {
        // Runs the taPAEquipLogLineInsert procedure; each line refers to its log through PAEQLTRX
        // and PAEQLOGNO.
        return PaEquipmentLogLineCompositeDefinitions.GetAddActionDefinition();
    }
}
