/*
 * Publishes the schema of an action, typed as Create and filed under the pm-vendor entity, that
 * links a customer number to a corporate customer number; its field list also lets the caller
 * remove that link instead.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Purchasing;

/// <summary>
/// Same id and entity as in GetActionMetadata below; the two must match.
/// </summary>
[EntityAction("taParentIDChild", "pm-vendor")]
public class CreateParentIdChildAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taParentIDChild", "Create parent id child", ActionType.Create, "pm-vendor");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // I_vCreateRemove is the only list-typed field here and accepts just the string codes "0"
        // (create the child record) and "1" (remove it).
        return new List<FieldMetadata>
        {
            new("I_vCPRCSTNM", "Corporate customer number", FieldType.String),
            new("I_vCUSTNMBR", "Customer number", FieldType.String),
            new("I_vCreateRemove", "Create/remove flag", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("0", "Create new child record"),
                    new("1", "Remove child record")
                }
            },
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        };
    }
}
