/*
 * Registers the iv-inventory-transfer-add-line action under the iv-inventory-transaction entity.
 * Its fields come from GetAddTransferLineActionFields and its GP definition from
 * GetAddTransferLineActionDefinition in InventoryTransactionCompositeDefinitions.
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
/// The IvInventoryTransferAddLineAction object.
/// </summary>
[EntityAction("iv-inventory-transfer-add-line", "iv-inventory-transaction")]
public sealed class IvInventoryTransferAddLineAction : GpCompositeAction
{
    /// <inheritdoc />
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Like the transfer header action, this is reported as ActionType.Add under the
        // transaction entity. The id and entity repeat the EntityAction attribute and must change
        // together with it.
        return Task.FromResult(new ActionMetadata("iv-inventory-transfer-add-line", "Add inventory transfer line", ActionType.Add, "iv-inventory-transaction"));
    }

    /// <inheritdoc />
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(InventoryTransactionCompositeDefinitions.GetAddTransferLineActionFields().Fields);
    }

    /// <inheritdoc />
    public override ActionDefinition GetDefinition()
    {
        return InventoryTransactionCompositeDefinitions.GetAddTransferLineActionDefinition();
    }
}
