/*
 * Exposes the action that adds a receivings transaction, reported as an Add on the
 * pm-receivings-trx entity. It is a thin wrapper whose fields and definition come from
 * ReceivingsTransactionCompositeDefinitions.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Purchasing;

/// <summary>
/// The id and entity key here must stay equal to those passed to ActionMetadata in
/// GetActionMetadata.
/// </summary>
[EntityAction("pm-receivings-trx-add", "pm-receivings-trx", false)]
public sealed class PmReceivingsTrxAddAction : GpCompositeAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return Task.FromResult(new ActionMetadata("pm-receivings-trx-add", "Add receivings transaction", ActionType.Add, "pm-receivings-trx"));
    }

    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(ReceivingsTransactionCompositeDefinitions.GetAddActionFields().Fields);
    }

    public override ActionDefinition GetDefinition()
    {
        return ReceivingsTransactionCompositeDefinitions.GetAddActionDefinition();
    }
}
