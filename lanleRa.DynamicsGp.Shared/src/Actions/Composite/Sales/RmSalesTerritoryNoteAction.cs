using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Action to add/update a sales territory note
/// </summary>
[EntityActionAttribute("rm-sales-territory-note", "rm-sales-territory")]
public sealed class RmSalesTerritoryNoteAction : GpCompositeAction
{
    /// <summary>
    /// Get metadata for the action
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Notes use Upsert, so one action both adds and updates a territory note.
        return Task.FromResult(new ActionMetadata("rm-sales-territory-note", "Add/update sales territory note", ActionType.Upsert, "rm-sales-territory"));
    }

    /// <summary>
    /// Get fields for the action
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The note fields are separate from the territory add fields, even though both come from
        // the same class.
        return Task.FromResult(SalesTerritoryCompositeDefinitions.GetNoteActionFields().Fields);
    }

    /// <summary>
    /// Get the action definition
    /// </summary>
    public override ActionDefinition GetDefinition()
    {
        // This definition must stay paired with the note fields returned above.
        return SalesTerritoryCompositeDefinitions.GetNoteActionDefinition();
    }
}
