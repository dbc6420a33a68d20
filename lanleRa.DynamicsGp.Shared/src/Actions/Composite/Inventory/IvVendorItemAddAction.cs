/*
 * Registers the iv-vendor-item-add action under the iv-vendor-item entity. Its field metadata and
 * GP definition come from the add members of VendorItemCompositeDefinitions.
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
/// The IvVendorItemAddAction object.
/// </summary>
[EntityAction("iv-vendor-item-add", "iv-vendor-item")]
public sealed class IvVendorItemAddAction : GpCompositeAction
{
    /// <inheritdoc />
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // ActionType.Add. The id and entity strings duplicate the EntityAction attribute, so
        // renaming one requires renaming the other.
        return Task.FromResult(new ActionMetadata("iv-vendor-item-add", "Add vendor item", ActionType.Add, "iv-vendor-item"));
    }

    /// <inheritdoc />
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(VendorItemCompositeDefinitions.GetAddActionFields().Fields);
    }

    /// <inheritdoc />
    public override ActionDefinition GetDefinition()
    {
        return VendorItemCompositeDefinitions.GetAddActionDefinition();
    }
}
