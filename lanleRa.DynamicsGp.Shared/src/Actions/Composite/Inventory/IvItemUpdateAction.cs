/*
 * Registers the iv-item-update action under the iv-item entity. Its field metadata and GP
 * definition come from the update members of ItemCompositeDefinitions.
 */
namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Inventory;

using System.Threading.Tasks;
using lanleRa.ConnectorLib;
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

/// <summary>
/// The IvItemUpdateAction object.
/// </summary>
[EntityAction("iv-item-update", "iv-item")]
public sealed class IvItemUpdateAction : GpCompositeAction
{
    /// <inheritdoc />
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // ActionType.Update together with the iv-item entity must match the EntityAction
        // attribute. Metadata is built synchronously and wrapped in a completed task.
        return Task.FromResult(new ActionMetadata("iv-item-update", "Update item", ActionType.Update, "iv-item"));
    }

    /// <inheritdoc />
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(ItemCompositeDefinitions.GetUpdateActionFields().Fields);
    }

    /// <inheritdoc />
    public override ActionDefinition GetDefinition()
    {
        return ItemCompositeDefinitions.GetUpdateActionDefinition();
    }
}
