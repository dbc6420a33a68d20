/*
 * Exposes the action that adds a payables transaction, reported as an Add on the pm-payables-trx
 * entity. It has no logic of its own and returns the field list and definition built by
 * PayablesTransactionCompositeDefinitions.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Purchasing;

/// <summary>
/// The action id and entity key here repeat those in GetActionMetadata, so rename both together.
/// </summary>
[EntityAction("pm-payables-trx-add", "pm-payables-trx", false)]
public sealed class PmPayablesTrxAddAction : GpCompositeAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return Task.FromResult(new ActionMetadata("pm-payables-trx-add", "Add payables transaction", ActionType.Add, "pm-payables-trx"));
    }

    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(PayablesTransactionCompositeDefinitions.GetAddActionFields().Fields);
    }

    public override ActionDefinition GetDefinition()
    {
        return PayablesTransactionCompositeDefinitions.GetAddActionDefinition();
    }
}
