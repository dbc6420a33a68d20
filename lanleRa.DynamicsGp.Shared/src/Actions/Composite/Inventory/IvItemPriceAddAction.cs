/*
 * Registers the iv-item-price-add action under the iv-item-price entity. It returns the field list
 * and GP definition from ItemPriceCompositeDefinitions, whose fields include the UpdateIfExists
 * choice.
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
/// The IvItemPriceAddAction object.
/// </summary>
[EntityAction("iv-item-price-add", "iv-item-price")]
public sealed class IvItemPriceAddAction : GpCompositeAction
{
    /// <inheritdoc />
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // ActionType.Add. The shared definition lets UpdateIfExists come from the request field
        // instead of a fixed default.
        return Task.FromResult(new ActionMetadata("iv-item-price-add", "Add item price", ActionType.Add, "iv-item-price"));
    }

    /// <inheritdoc />
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(ItemPriceCompositeDefinitions.GetAddActionFields().Fields);
    }

    /// <inheritdoc />
    public override ActionDefinition GetDefinition()
    {
        return ItemPriceCompositeDefinitions.GetAddActionDefinition();
    }
}
