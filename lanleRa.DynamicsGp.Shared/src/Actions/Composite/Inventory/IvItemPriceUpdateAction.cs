/*
 * Registers the iv-item-price-update action under the iv-item-price entity. It uses
 * ItemPriceCompositeDefinitions' update fields and definition.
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
/// The IvItemPriceUpdateAction object.
/// </summary>
[EntityAction("iv-item-price-update", "iv-item-price")]
public sealed class IvItemPriceUpdateAction : GpCompositeAction
{
    /// <inheritdoc />
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Reported as ActionType.Update. It calls the same GP procedure as the add action, and its
        // definition forces UpdateIfExists to true.
        return Task.FromResult(new ActionMetadata("iv-item-price-update", "Update item price", ActionType.Update, "iv-item-price"));
    }

    /// <inheritdoc />
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(ItemPriceCompositeDefinitions.GetUpdateActionFields().Fields);
    }

    /// <inheritdoc />
    public override ActionDefinition GetDefinition()
    {
        return ItemPriceCompositeDefinitions.GetUpdateActionDefinition();
    }
}
