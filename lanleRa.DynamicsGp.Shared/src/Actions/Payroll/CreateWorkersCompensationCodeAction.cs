/*
 * Describes a create operation for workers compensation codes, registered by its attribute and
 * reported by GetActionMetadata under the same key and entity. GetFields returns the inputs: code,
 * state and description, then calculation settings, then the update option, requester flag and
 * user-defined strings shared with the other payroll actions. Neither method uses its request, so
 * the output never varies between calls.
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
    /// The key here must match the first argument of ActionMetadata in GetActionMetadata.
    /// </summary>
    [EntityAction("taCreateWorkersCompensationCode-create", "workers-compensation-code", false)]
    public class CreateWorkersCompensationCodeAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            return new ActionMetadata("taCreateWorkersCompensationCode-create", "Create workers compensation code", ActionType.Create, "workers-compensation-code");
        }

        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Each call builds a new list, so callers may change it freely.
            return new List<FieldMetadata>
            {
                new FieldMetadata("I_vWRKRCOMP", "Workers comp", FieldType.String, false),
                new FieldMetadata("I_vSTATECD", "State code", FieldType.String, false),
                new FieldMetadata("I_vDSCRIPTN", "Description", FieldType.String, false),
                new FieldMetadata("I_vWKCMPMTH", "Workers comp method", FieldType.SmallInt, false),
                new FieldMetadata("I_vWKCMPAMT", "Workers comp amount", FieldType.Money, false),
                new FieldMetadata("I_vWKCMPUNT", "Workers comp per unit", FieldType.Money, false),
                new FieldMetadata("I_vWKCMPCNT", "Workers comp percent", FieldType.Money, false),
                new FieldMetadata("I_vWCMOTMTH", "Workers comp ot method", FieldType.SmallInt, false),
                new FieldMetadata("I_vWCWGLIMT", "Workers comp wage limit", FieldType.Money, false),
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
