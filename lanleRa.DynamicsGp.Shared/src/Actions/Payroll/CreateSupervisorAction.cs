/*
 * Describes a create operation for supervisors and works like the other actions here: the
 * attribute registers the key and entity, GetActionMetadata repeats them with a label and the
 * Create type, and GetFields returns a fixed list of inputs. The request argument is unused and
 * nothing is awaited, so results come back synchronously.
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
    /// Keep this key and entity identical to the values passed to ActionMetadata below.
    /// </summary>
    [EntityAction("taCreateSupervisor-create", "supervisor", false)]
    public class CreateSupervisorAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            return new ActionMetadata("taCreateSupervisor-create", "Create supervisor", ActionType.Create, "supervisor");
        }

        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Supervisor fields come first, followed by the same update option, requester flag and
            // five user-defined strings used by the shift code action.
            return new List<FieldMetadata>
            {
                new FieldMetadata("I_vSUPERVISORCODE_I", "Supervisor code", FieldType.String, false),
                new FieldMetadata("I_vSUPERVISOR", "Supervisor", FieldType.String, false),
                new FieldMetadata("I_vEMPLOYID", "Employee ID", FieldType.String, false),
                new FieldMetadata("I_vCHANGEBY_I", "Change by", FieldType.String, false),
                new FieldMetadata("I_vCHANGEDATE_I", "Change date", FieldType.DateTime, false),
                new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("0", "Create only"),
                        new FieldListItemMetadata("1", "Update if exists"),
                        new FieldListItemMetadata("2", "Create, do not update"),
                    },
                },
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
