/*
 * Registers the iv-inventory-transaction-add-line action under the iv-inventory-transaction
 * entity. Its fields come from GetAddLineActionFields and its GP definition from
 * GetAddLineActionDefinition in InventoryTransactionCompositeDefinitions.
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
/// The IvInventoryTransactionAddLineAction object.
/// </summary>
[EntityAction("iv-inventory-transaction-add-line", "iv-inventory-transaction")]
public sealed class IvInventoryTransactionAddLineAction : GpCompositeAction
{
    /// <inheritdoc />
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Reported as ActionType.Add even though it adds a line rather than a transaction. The id
        // and entity must match the EntityAction attribute above.
        return Task.FromResult(new ActionMetadata("iv-inventory-transaction-add-line", "Add inventory transaction line", ActionType.Add, "iv-inventory-transaction"));
    }

    /// <inheritdoc />
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(InventoryTransactionCompositeDefinitions.GetAddLineActionFields().Fields);
    }

    /// <inheritdoc />
    public override ActionDefinition GetDefinition()
    {
        return InventoryTransactionCompositeDefinitions.GetAddLineActionDefinition();
    }
}
