/*
 * Declares the inputs of the taCreateRetirementCode action for the retirement-code entity:
 * matching key and entity name in the attribute and in GetActionMetadata, and nine fixed
 * descriptors from GetFields.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
namespace lanleRa.DynamicsGp.Shared.Actions.FixedAssets;

[EntityAction("taCreateRetirementCode", "retirement-code")]
public class CreateRetirementCodeAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Returns constant metadata without reading the request; default fills the third argument.
        return new ActionMetadata("taCreateRetirementCode", "Create retirement code", default, "retirement-code");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The labels of I_vLASTMNTDDATE and I_vLASTMNTDUSERID read Create date and User ID, so
        // label text does not follow the field name; keep each pair as it stands when editing
        // either.
        return
        [
            new FieldMetadata("I_vRETIREMENTCODE", "Retirement code", FieldType.String, false),
            new FieldMetadata("I_vRETIRECODEDESCR", "Retirement code description", FieldType.String, false),
            new FieldMetadata("I_vLASTMNTDDATE", "Create date", FieldType.DateTime, false),
            new FieldMetadata("I_vLASTMNTDUSERID", "User ID", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false)
        ];
    }
}
