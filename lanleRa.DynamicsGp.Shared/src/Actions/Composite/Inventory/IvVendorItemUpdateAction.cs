/*
 * Registers the iv-vendor-item-update action under the iv-vendor-item entity. Its field metadata
 * and GP definition come from the update members of VendorItemCompositeDefinitions.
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
/// The IvVendorItemUpdateAction object.
/// </summary>
[EntityAction("iv-vendor-item-update", "iv-vendor-item")]
public sealed class IvVendorItemUpdateAction : GpCompositeAction
{
    /// <inheritdoc />
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // ActionType.Update. The id and entity strings must stay in step with the EntityAction
        // attribute on the class.
        return Task.FromResult(new ActionMetadata("iv-vendor-item-update", "Update vendor item", ActionType.Update, "iv-vendor-item"));
    }

    /// <inheritdoc />
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(VendorItemCompositeDefinitions.GetUpdateActionFields().Fields);
    }

    /// <inheritdoc />
    public override ActionDefinition GetDefinition()
    {
        return VendorItemCompositeDefinitions.GetUpdateActionDefinition();
    }
}
