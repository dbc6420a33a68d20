/*
 * Describes a delete operation for an employee. The attribute and GetActionMetadata carry the same
 * key and entity, with the Delete type, and GetFields returns the fixed inputs without reading the
 * request.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll
{
    /// <summary>
    /// Three delete actions here share the entity "upr-employee"; only the key tells them apart, so
    /// each key must stay distinct.
    /// </summary>
    [EntityAction("taDeleteEmployee", "upr-employee", false)]
    public class DeleteEmployeeAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            return new ActionMetadata("taDeleteEmployee", "Delete employee", ActionType.Delete, "upr-employee");
        }

        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Unlike the create actions, there is no update option; Employee ID is the only
            // identifying field.
            return new List<FieldMetadata>
            {
                new FieldMetadata("I_vEMPLOYID", "Employee ID", FieldType.String, false),
                new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
                new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false),
            };
        }
    }
}
