/*
 * Registers the iv-inventory-transfer-add action. The transfer is filed under the
 * iv-inventory-transaction entity, not an entity of its own. Its fields and GP definition come
 * from the transfer members of InventoryTransactionCompositeDefinitions.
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
/// The IvInventoryTransferAddAction object.
/// </summary>
[EntityAction("iv-inventory-transfer-add", "iv-inventory-transaction")]
public sealed class IvInventoryTransferAddAction : GpCompositeAction
{
    /// <inheritdoc />
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The entity string here is iv-inventory-transaction, matching the attribute, so transfers
        // are grouped with inventory transactions.
        return Task.FromResult(new ActionMetadata("iv-inventory-transfer-add", "Add inventory transfer", ActionType.Add, "iv-inventory-transaction"));
    }

    /// <inheritdoc />
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(InventoryTransactionCompositeDefinitions.GetAddTransferActionFields().Fields);
    }

    /// <inheritdoc />
    public override ActionDefinition GetDefinition()
    {
        return InventoryTransactionCompositeDefinitions.GetAddTransferActionDefinition();
    }
}
