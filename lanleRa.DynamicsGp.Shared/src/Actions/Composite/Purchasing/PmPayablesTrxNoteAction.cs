/*
 * Exposes the payables transaction note action on the pm-payables-trx entity. Its type is Custom,
 * and its label covers both adding and updating a note. Its fields and definition come unchanged
 * from PayablesTransactionCompositeDefinitions.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Purchasing;

[EntityAction("pm-payables-trx-note", "pm-payables-trx", false)]
public sealed class PmPayablesTrxNoteAction : GpCompositeAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Reports a Custom type where the add action reports ActionType.Add.
        return Task.FromResult(new ActionMetadata("pm-payables-trx-note", "Add/update payables transaction note", ActionType.Custom, "pm-payables-trx"));
    }

    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(PayablesTransactionCompositeDefinitions.GetNoteActionFields().Fields);
    }

    public override ActionDefinition GetDefinition()
    {
        // The definition returned carries no name string, unlike the one returned by the add
        // action.
        return PayablesTransactionCompositeDefinitions.GetNoteActionDefinition();
    }
}
