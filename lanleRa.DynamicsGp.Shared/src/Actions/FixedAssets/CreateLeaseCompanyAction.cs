/*
 * Declares the inputs of the taCreateLeaseCompany action for the lease-company entity, with the
 * same key and entity name in the attribute and in GetActionMetadata, and seven fixed fields from
 * GetFields.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
namespace lanleRa.DynamicsGp.Shared.Actions.FixedAssets;

[EntityAction("taCreateLeaseCompany", "lease-company")]
public class CreateLeaseCompanyAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Ignores the request and returns constant metadata, with default as the third argument.
        return new ActionMetadata("taCreateLeaseCompany", "Create lease company", default, "lease-company");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Every field here is a plain string and none is a list, so there are no codes to keep in
        // step; the list is rebuilt on each call.
        return
        [
            new FieldMetadata("I_vLEASECOMPID", "Lease company ID", FieldType.String, false),
            new FieldMetadata("I_vVENDORID", "Vendor ID", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false)
        ];
    }
}
