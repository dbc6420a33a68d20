/*
 * Describes the create-buyer action to metadata callers: GetActionMetadata names the action and
 * its entity, and GetFields returns the eight inputs it accepts, each pairing a key with a label
 * and a value type.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Purchasing;

/// <summary>
/// The attribute and GetActionMetadata both carry the id taCreateBuyer and the entity key buyer, so
/// keep them identical when renaming.
/// </summary>
[EntityAction("taCreateBuyer", "buyer")]
public class CreateBuyerAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taCreateBuyer", "Create buyer", ActionType.Create, "buyer");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Nothing is awaited, so the task completes at once with a new list built on every call.
        return new List<FieldMetadata>
        {
            new("I_vBUYERID", "Buyer ID", FieldType.String),
            new("I_vDSCRIPTN", "Description", FieldType.String),
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        };
    }
}
