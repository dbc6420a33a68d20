/*
 * Declares the inputs of the taCreatePhysicalLocationID action for the physical-location entity;
 * the attribute and GetActionMetadata share that key and entity name, and GetFields returns nine
 * fixed descriptors.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
namespace lanleRa.DynamicsGp.Shared.Actions.FixedAssets;

[EntityAction("taCreatePhysicalLocationID", "physical-location")]
public class CreatePhysicalLocationAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Fixed values only: the request is not read, and default fills the third argument.
        return new ActionMetadata("taCreatePhysicalLocationID", "Create physical location", default, "physical-location");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Both a physical location ID and a separate location ID are present, and the last
        // inventory date is the only DateTime field. Field names mix underscore and all-capital
        // styles, so copy them exactly when adding or renaming entries.
        return
        [
            new FieldMetadata("I_vPhysical_Location_ID", "Physical location ID", FieldType.String, false),
            new FieldMetadata("I_vPhysical_Location_Desc", "Physical location description", FieldType.String, false),
            new FieldMetadata("I_vLOCATNID", "Location ID", FieldType.String, false),
            new FieldMetadata("I_vLast_Inventory_Date", "Last inventory date", FieldType.DateTime, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false)
        ];
    }
}
