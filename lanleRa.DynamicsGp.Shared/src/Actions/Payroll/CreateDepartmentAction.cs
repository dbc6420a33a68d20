/*
 * Describes a "department" create action in the same way as the other actions. The attribute and
 * GetActionMetadata carry the same key and entity. GetFields returns the department's input
 * fields, including a fixed choice list for update behaviour. Both methods ignore the request and
 * return constant metadata.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

[EntityAction("taCreateDepartment-create", "department", false)]
public class CreateDepartmentAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The key "taCreateDepartment-create" must match the attribute's first argument exactly,
        // including the "-create" suffix.
        return new ActionMetadata("taCreateDepartment-create", "Create department", ActionType.Action, entity: "department");
    }
    
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return new List<FieldMetadata>
        {
            new("I_vDEPRTMNT", "Department"),
            new("I_vDSCRIPTN", "Description"),
            new("I_vUpdateIfExists", "Update if exists", FieldType.List) { ListItems = new List<FieldListItemMetadata> { new("0", "Create only"), new("1", "Update if exists"), new("2", "Create, do not update") } },
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new("I_vUSRDEFND1", "User-defined field 1"),
            new("I_vUSRDEFND2", "User-defined field 2"),
            new("I_vUSRDEFND3", "User-defined field 3"),
            new("I_vUSRDEFND4", "User-defined field 4"),
            new("I_vUSRDEFND5", "User-defined field 5"),
        };
    }
}
