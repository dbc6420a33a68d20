/*
 * Describes the note action for the receivings transaction header, entity pm-receivings-trx, not
 * its lines. The metadata marks it as an Upsert, so one action covers both adding and updating the
 * note. The field list and definition come from ReceivingsTransactionCompositeDefinitions.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Purchasing;

/// <summary>
/// Composite action for setting Purchase Receivings Transaction note.
/// </summary>
/// <remarks>
/// Metadata is loaded from ReceivingsTransactionCompositeDefinitions.
/// </remarks>
[EntityAction("pm-receivings-trx-note", "pm-receivings-trx")]
public sealed class PmReceivingsTrxNoteAction : GpCompositeAction
{
    /// <inheritdoc />
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // These strings must stay equal to the EntityAction attribute values; the metadata is
        // returned through Task.FromResult because nothing is awaited.
        var metadata = new ActionMetadata(
            action: "pm-receivings-trx-note",
            name: "Add/update receivings transaction note",
            type: ActionType.Upsert,
            entity: "pm-receivings-trx");

        return Task.FromResult(metadata);
    }

    /// <inheritdoc />
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Header note fields come from ReceivingsTransactionCompositeDefinitions, not the line
        // definitions used by the add-line action.
        return Task.FromResult(ReceivingsTransactionCompositeDefinitions.GetNoteActionFields().Fields);
    }

    /// <inheritdoc />
    public override ActionDefinition? GetDefinition()
    {
        return ReceivingsTransactionCompositeDefinitions.GetNoteActionDefinition();
    }
}
