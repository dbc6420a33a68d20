/*
 * Describes a delete operation for an employee pay code. The attribute registers the key and
 * entity, GetActionMetadata returns them with the Delete type, and GetFields returns the same
 * fixed inputs on every call.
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
    /// Shares the "upr-employee" entity with the other delete actions; keep this key unique and
    /// equal to the one passed to ActionMetadata.
    /// </summary>
    [EntityAction("taDeleteEmployeePayCode", "upr-employee", false)]
    public class DeleteEmployeePayCodeAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            return new ActionMetadata("taDeleteEmployeePayCode", "Delete employee pay code", ActionType.Delete, "upr-employee");
        }

        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            return new List<FieldMetadata>
            {
                new FieldMetadata("I_vEMPLOYID", "Employee ID", FieldType.String, false),
                new FieldMetadata("I_vPAYRCORD", "Pay record", FieldType.String, false),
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
