/*
 * Declares the inputs of the taCreateInsuranceClassID action for the insurance-class entity: the
 * attribute and GetActionMetadata carry the same key and entity name, and GetFields returns nine
 * fixed descriptors.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
namespace lanleRa.DynamicsGp.Shared.Actions.FixedAssets;

[EntityAction("taCreateInsuranceClassID", "insurance-class")]
public class CreateInsuranceClassAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Key and entity name match the attribute; default fills the third argument where
        // UpdateAssetAction passes ActionType.Push.
        return new ActionMetadata("taCreateInsuranceClassID", "Create insurance class", default, "insurance-class");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Both rates are decimal fields, and the five user-defined strings close the list as in
        // each of the other actions alongside it; a fresh list is returned on each call.
        return
        [
            new FieldMetadata("I_vINSCLASSID", "Insurance class ID", FieldType.String, false),
            new FieldMetadata("I_vINSCLASSDESC", "Insurance class description", FieldType.String, false),
            new FieldMetadata("I_vINFLATIONRATEPCT", "Inflation rate percentage", FieldType.Decimal, false),
            new FieldMetadata("I_vDEPRRATEPCT", "Depreciation rate percentage", FieldType.Decimal, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false)
        ];
    }
}
