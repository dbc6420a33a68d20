/*
 * Registers the iv-item-add action under the iv-item entity. Its field metadata and GP definition
 * come from the add members of ItemCompositeDefinitions.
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
/// The IvItemAddAction object.
/// </summary>
[EntityAction("iv-item-add", "iv-item")]
public sealed class IvItemAddAction : GpCompositeAction
{
    /// <inheritdoc />
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // ActionType.Add together with the iv-item entity must match the EntityAction attribute.
        // GetFields wraps a synchronous result in Task.FromResult.
        return Task.FromResult(new ActionMetadata("iv-item-add", "Add item", ActionType.Add, "iv-item"));
    }

    /// <inheritdoc />
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(ItemCompositeDefinitions.GetAddActionFields().Fields);
    }

    /// <inheritdoc />
    public override ActionDefinition GetDefinition()
    {
        return ItemCompositeDefinitions.GetAddActionDefinition();
    }
}
