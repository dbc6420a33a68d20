/*
 * Registers the iv-vendor-item-note action under the iv-vendor-item entity. Its field metadata and
 * GP definition come from the note members of VendorItemCompositeDefinitions.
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
/// The IvVendorItemNoteAction object.
/// </summary>
[EntityAction("iv-vendor-item-note", "iv-vendor-item")]
public sealed class IvVendorItemNoteAction : GpCompositeAction
{
    /// <inheritdoc />
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Classified as ActionType.Note, while the display name covers both adding and updating a
        // note. The id and entity repeat the attribute values.
        return Task.FromResult(new ActionMetadata("iv-vendor-item-note", "Add/update vendor item note", ActionType.Note, "iv-vendor-item"));
    }

    /// <inheritdoc />
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(VendorItemCompositeDefinitions.GetNoteActionFields().Fields);
    }

    /// <inheritdoc />
    public override ActionDefinition GetDefinition()
    {
        return VendorItemCompositeDefinitions.GetNoteActionDefinition();
    }
}
