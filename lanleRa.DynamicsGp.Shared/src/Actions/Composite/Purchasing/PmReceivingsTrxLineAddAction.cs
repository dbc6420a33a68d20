/*
 * Describes the add-line action for the pm-receivings-trx-line entity. GetActionMetadata reports
 * its key, display name and Add type, and GetFields and GetDefinition hand back the field list and
 * action definition held by ReceivingsTransactionLineCompositeDefinitions, so the class keeps no
 * state of its own.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Purchasing;

/// <summary>
/// Composite action for adding Purchase Receivings Transaction Line.
/// </summary>
/// <remarks>
/// Metadata is loaded from ReceivingsTransactionLineCompositeDefinitions.
/// </remarks>
[EntityAction("pm-receivings-trx-line-add", "pm-receivings-trx-line")]
public sealed class PmReceivingsTrxLineAddAction : GpCompositeAction
{
    /// <inheritdoc />
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The action and entity strings repeat those in the EntityAction attribute above, so a
        // rename must change both places.
        var metadata = new ActionMetadata(
            action: "pm-receivings-trx-line-add",
            name: "Add receivings transaction line",
            type: ActionType.Add,
            entity: "pm-receivings-trx-line");

        return Task.FromResult(metadata);
    }

    /// <inheritdoc />
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Only the Fields list of the add-action field set is returned, wrapped in a completed
        // task because nothing here is awaited.
        return Task.FromResult(ReceivingsTransactionLineCompositeDefinitions.GetAddActionFields().Fields);
    }

    /// <inheritdoc />
    public override ActionDefinition? GetDefinition()
    {
        return ReceivingsTransactionLineCompositeDefinitions.GetAddActionDefinition();
    }
}
