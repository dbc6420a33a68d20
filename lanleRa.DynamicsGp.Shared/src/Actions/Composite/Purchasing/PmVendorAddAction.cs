/*
 * Describes the add action for the pm-vendor entity by pairing fixed ActionMetadata with the
 * add-action fields and definition taken from VendorCompositeDefinitions. Each method only builds
 * or forwards a value, with no shared state and no required call order.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Purchasing;

/// <summary>
/// Composite action for adding Purchase Vendor.
/// </summary>
/// <remarks>
/// Metadata is loaded from VendorCompositeDefinitions.
/// </remarks>
[EntityAction("pm-vendor-add", "pm-vendor")]
public sealed class PmVendorAddAction : GpCompositeAction
{
    /// <inheritdoc />
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Action and entity strings mirror the EntityAction attribute on the class and must be
        // changed together with it.
        var metadata = new ActionMetadata(
            action: "pm-vendor-add",
            name: "Add vendor",
            type: ActionType.Add,
            entity: "pm-vendor");

        return Task.FromResult(metadata);
    }

    /// <inheritdoc />
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The Fields list is unwrapped from the add-action field set and returned as an already
        // completed task.
        return Task.FromResult(VendorCompositeDefinitions.GetAddActionFields().Fields);
    }

    /// <inheritdoc />
    public override ActionDefinition? GetDefinition()
    {
        return VendorCompositeDefinitions.GetAddActionDefinition();
    }
}
