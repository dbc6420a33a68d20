/*
 * Describes a delete action on the "rm-customer" entity that removes a customer record identified
 * by customer number. GetActionMetadata reports ActionType.Delete under the same name and entity
 * key as the attribute. GetFields lists the customer number, a requester flag and five
 * user-defined strings.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Receivables;

[EntityAction("taDeleteCustomerRcd", "rm-customer")]
public class DeleteCustomerAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taDeleteCustomerRcd", "Delete customer", ActionType.Delete, "rm-customer");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Only the customer number identifies the record. Every field, including it, has
        // defaultField false, and the list is rebuilt on each call.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.String, defaultField: false),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Bool, defaultField: false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, defaultField: false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, defaultField: false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, defaultField: false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, defaultField: false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, defaultField: false)
        };
    }
}
