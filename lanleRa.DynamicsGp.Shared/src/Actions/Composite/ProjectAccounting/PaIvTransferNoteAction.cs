using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting;

/// <summary>
/// Composite action definition for PA Inventory Transfer Transaction notes
/// </summary>
[EntityAction("pa-iv-transfer-note", "pa-iv-transfer")]
public sealed class PaIvTransferNoteAction : GpCompositeAction
{
    /// <summary>
    /// Get action metadata
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The entity name pa-iv-transfer must match the EntityAction attribute, even though the
        // definitions class uses the longer inventory-transfer naming.
        return Task.FromResult(new ActionMetadata(
            action: "pa-iv-transfer-note",
            name: "Add/update inventory transfer transaction note",
            type: ActionType.UpdateNote,
            entity: "pa-iv-transfer"));
    }

    /// <summary>
    /// Get action fields
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Fields come from the inventory transfer definitions class, so changes there alter this
        // action's inputs directly.
        return Task.FromResult(PaInventoryTransferCompositeDefinitions.GetNoteActionFields().Fields);
    }

    /// <summary>
    /// Get action definition
    /// </summary>
    public override ActionDefinition GetDefinition()
    {
        // Returns the script built on key PA10900 that writes through NOTEINDX.
        return PaInventoryTransferCompositeDefinitions.GetNoteActionDefinition();
    }
}
