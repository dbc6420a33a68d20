using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting;

/// <summary>
/// Composite action for adding Project Accounting equipment log entries
/// </summary>
[EntityAction("pa-equipment-log-add", "pa-equipment-log")]
public sealed class PaEquipmentLogAddAction : GpCompositeAction
{
    /// <summary>
    /// Get action metadata
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // ActionId and EntityName must match the EntityAction attribute on this class, or routing
        // and metadata will disagree.
        return Task.FromResult(new ActionMetadata(
            action: "pa-equipment-log-add",
            name: "Add equipment log",
            type: ActionType.CreateOrUpdate,
            entity: "pa-equipment-log"));
    }

    /// <summary>
    /// Get action fields
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Fields come from the shared definitions class so the add action and its metadata stay in
        // step; editing that list changes this action too.
        return Task.FromResult(PaEquipmentLogCompositeDefinitions.GetAddActionFields().Fields);
    }

    /// <summary>
    /// Get action definition for Add
    /// </summary>
    public override ActionDefinition GetDefinition()
    {
        // Runs the taPAEquipLogHdrInsert procedure named in the definitions class rather than a
        // script.
        return PaEquipmentLogCompositeDefinitions.GetAddActionDefinition();
    }
}
