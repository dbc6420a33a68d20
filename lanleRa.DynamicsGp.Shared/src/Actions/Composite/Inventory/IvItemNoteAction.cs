/*
 * Registers the iv-item-note action under the iv-item entity. Its field metadata and GP definition
 * come from the note members of ItemCompositeDefinitions.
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
/// The IvItemNoteAction object.
/// </summary>
[EntityAction("iv-item-note", "iv-item")]
public sealed class IvItemNoteAction : GpCompositeAction
{
    /// <inheritdoc />
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Classified as ActionType.Note, while the display name covers adding or updating. The id
        // and entity repeat the attribute values.
        return Task.FromResult(new ActionMetadata("iv-item-note", "Add/update item note", ActionType.Note, "iv-item"));
    }

    /// <inheritdoc />
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(ItemCompositeDefinitions.GetNoteActionFields().Fields);
    }

    /// <inheritdoc />
    public override ActionDefinition GetDefinition()
    {
        return ItemCompositeDefinitions.GetNoteActionDefinition();
    }
}
