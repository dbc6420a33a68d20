/*
 * Declares metadata for the action keyed "taCreateDepartment-update" under the "department" route.
 * Its short field list has a department and a description, then the update-if-exists choice, the
 * requester flag and five user-defined strings, all laid out as in the benefit action.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// The attribute and GetActionMetadata carry the same key and route, so these should be edited
/// together.
/// </summary>
[EntityAction("taCreateDepartment-update", "department")]
public class UpdateDepartmentAction : GpBaseAction
{
    /// <summary>
    /// The request goes unused, and the method returns a descriptor labelled "Update department".
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taCreateDepartment-update", "Update department", route: "department");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Builds a fresh list on each call. The update-if-exists codes "0", "1" and "2" map to the
        // same three labels used by the benefit action.
        return new List<FieldMetadata>()
        {
            new FieldMetadata("I_vDEPRTMNT", "Department", FieldType.String),
            new FieldMetadata("I_vDSCRIPTN", "Description", FieldType.String),
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata("0", "Create only"),
                    new FieldListItemMetadata("1", "Update if exists"),
                    new FieldListItemMetadata("2", "Create, do not update")
                ]
            },
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String),
        };
    }
}
