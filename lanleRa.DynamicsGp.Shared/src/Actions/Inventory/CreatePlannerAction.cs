/*
 * Describes a create action for the "planner" entity: a key, a display name and eight input
 * fields. Both methods return literal values and ignore the request.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Inventory;

/// <summary>
/// The key "taCreatePlanner" and entity "planner" are duplicated in GetActionMetadata and have to
/// be kept identical.
/// </summary>
[EntityAction("taCreatePlanner", "planner", false)]
public class CreatePlannerAction : GpBaseAction
{
    /// <summary>
    /// Nothing is awaited, so the task is complete on return.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taCreatePlanner", "Create planner", ActionType.Create, "planner");
    }

    /// <inheritdoc />
    public override async Task<List<FieldMetadata>?> GetFields(MetadataRequest request)
    {
        // A new list comes back on each call. The planner ID and name strings come first, followed
        // by the requester flag and five user-defined fields.
        return
        [
            new FieldMetadata("I_vPLANNERID", "Planner ID", FieldType.String),
            new FieldMetadata("I_vPLANNERNAME", "Planner name", FieldType.String),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        ];
    }
}
