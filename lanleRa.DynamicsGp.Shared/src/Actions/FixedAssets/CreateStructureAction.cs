/*
 * Declares the inputs of the taCreateStructure action for the structure entity, repeating that key
 * and entity name in the attribute and in GetActionMetadata; GetFields returns seven fixed string
 * descriptors.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
namespace lanleRa.DynamicsGp.Shared.Actions.FixedAssets;

[EntityAction("taCreateStructure", "structure")]
public class CreateStructureAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Constant metadata: the request is unused and default fills the third argument.
        return new ActionMetadata("taCreateStructure", "Create structure", default, "structure");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // An ID, its description and the five user-defined strings, built anew on each call.
        return
        [
            new FieldMetadata("I_vSTRUCTUREID", "Structure ID", FieldType.String, false),
            new FieldMetadata("I_vSTRUCTDESCR", "Structure ID description", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false)
        ];
    }
}
