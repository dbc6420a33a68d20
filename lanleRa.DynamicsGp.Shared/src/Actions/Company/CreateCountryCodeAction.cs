/*
 * Declares the create action for the "country-code" entity as metadata: a fixed descriptor and the
 * input fields, including a three-way choice for how an existing code is handled. Both methods
 * ignore the request, finish synchronously and build new objects on each call. The key
 * "taUpdateCreateCountryCode-create" must match in the attribute and the descriptor.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Extensions;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Company;

[EntityAction("taUpdateCreateCountryCode-create", "country-code")]
public class CreateCountryCodeAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Only the strings differ from the sibling actions; the descriptor is returned unchanged
        // for any request.
        return new ActionMetadata("taUpdateCreateCountryCode-create", "Create country code", ActionType.Create,
            "country-code");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Unlike the batch lists, the "Update if exists" codes start at "0". For example, "Create
        // only" is sent as "0" and "Create, do not update" as "2". Every field passes false as its
        // fourth argument.
        return new List<FieldMetadata>
        {
            new("I_vCCode", "Country code", FieldType.String, false),
            new("I_vCCodeDesc", "Country code description", FieldType.String, false),
            new("I_vECFLAG", "Ec member flag", FieldType.Boolean, false),
            new("I_vUpdateIfExists", "Update if exists", FieldType.ListItem, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("0", "Create only"),
                    new("1", "Update if exists"),
                    new("2", "Create, do not update"),
                }
            },
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false),
        };
    }
}
