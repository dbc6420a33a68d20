using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Action to add/update a customer note
/// </summary>
[EntityActionAttribute("rm-customer-note", "rm-customer")]
public sealed class RmCustomerNoteAction : GpCompositeAction
{
    /// <summary>
    /// Get metadata for the action
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Notes are an Upsert on the rm-customer entity, so adding and updating a note run through
        // this one action.
        return Task.FromResult(new ActionMetadata("rm-customer-note", "Add/update customer note", ActionType.Upsert, "rm-customer"));
    }

    /// <summary>
    /// Get fields for the action
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The note fields are kept apart from the customer update fields, even though both come
        // from the same definitions class.
        return Task.FromResult(CustomerCompositeDefinitions.GetNoteActionFields().Fields);
    }

    /// <summary>
    /// Get the action definition
    /// </summary>
    public override ActionDefinition GetDefinition()
    {
        // The note definition goes with the note fields above, and the two must be changed
        // together.
        return CustomerCompositeDefinitions.GetNoteActionDefinition();
    }
}
