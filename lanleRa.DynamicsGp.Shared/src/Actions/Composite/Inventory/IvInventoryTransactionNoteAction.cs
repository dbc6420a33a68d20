/*
 * Registers the iv-inventory-transaction-note action under the iv-inventory-transaction entity.
 * Its field list and GP definition come from the note members of
 * InventoryTransactionCompositeDefinitions.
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
/// The IvInventoryTransactionNoteAction object.
/// </summary>
[EntityAction("iv-inventory-transaction-note", "iv-inventory-transaction")]
public sealed class IvInventoryTransactionNoteAction : GpCompositeAction
{
    /// <inheritdoc />
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // ActionType.Note, not Add or Update, classifies this action, while the display name
        // covers both adding and updating a note. The id and entity repeat the attribute values.
        return Task.FromResult(new ActionMetadata("iv-inventory-transaction-note", "Add/update inventory transaction note", ActionType.Note, "iv-inventory-transaction"));
    }

    /// <inheritdoc />
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(InventoryTransactionCompositeDefinitions.GetNoteActionFields().Fields);
    }

    /// <inheritdoc />
    public override ActionDefinition GetDefinition()
    {
        return InventoryTransactionCompositeDefinitions.GetNoteActionDefinition();
    }
}
