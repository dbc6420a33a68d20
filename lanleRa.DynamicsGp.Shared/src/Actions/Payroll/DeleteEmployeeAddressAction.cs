/*
 * Describes a delete operation for one employee address. The attribute and GetActionMetadata share
 * the key and entity, and GetFields returns a fixed list of inputs whatever the request holds.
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
    /// The entity is the same "upr-employee" used by the employee and pay code delete actions, so
    /// this key is what separates them.
    /// </summary>
    [EntityAction("taDeleteEmployeeAddress", "upr-employee", false)]
    public class DeleteEmployeeAddressAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            return new ActionMetadata("taDeleteEmployeeAddress", "Delete employee address", ActionType.Delete, "upr-employee");
        }

        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            return new List<FieldMetadata>
            {
                new FieldMetadata("I_vEMPLOYID", "Employee ID", FieldType.String, false),
                new FieldMetadata("I_vADRSCODE", "Address code", FieldType.String, false),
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
