/*
 * Registers the iv-inventory-transaction-add action under the iv-inventory-transaction entity. Its
 * field list and GP definition both come from InventoryTransactionCompositeDefinitions, and it
 * adds no logic of its own.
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
/// The IvInventoryTransactionAddAction object.
/// </summary>
[EntityAction("iv-inventory-transaction-add", "iv-inventory-transaction")]
public sealed class IvInventoryTransactionAddAction : GpCompositeAction
{
    /// <inheritdoc />
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The id and entity passed here repeat the EntityAction attribute values and must stay in
        // step with them. ActionType.Add marks the action as a create.
        return Task.FromResult(new ActionMetadata("iv-inventory-transaction-add", "Add inventory transaction", ActionType.Add, "iv-inventory-transaction"));
    }

    /// <inheritdoc />
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(InventoryTransactionCompositeDefinitions.GetAddActionFields().Fields);
    }

    /// <inheritdoc />
    public override ActionDefinition GetDefinition()
    {
        return InventoryTransactionCompositeDefinitions.GetAddActionDefinition();
    }
}
