/*
 * Describes the "taCreateProcessHold-create" action and lists its input fields, while running it
 * comes from GpBaseAction. That base class strips "-create" from the action name to get the
 * procedure taCreateProcessHold, and it sends each request data key as a parameter.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Sales
{
    /// <summary>
    /// The "-create" suffix is the part that GpBaseAction.Run removes from ActionName to get the
    /// procedure name.
    /// </summary>
    [EntityAction("taCreateProcessHold-create", "process-hold", false)]
    public class CreateProcessHoldAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            return new ActionMetadata("taCreateProcessHold-create", "Create process hold", ActionType.Create, "process-hold");
        }

        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Request data keys become parameter names as they stand, so callers must use these
            // exact names; dates and integers still reach the database as strings.
            return new List<FieldMetadata>()
                {
									new FieldMetadata("I_vPRCHLDID", "Process hold ID", FieldType.String, false),
new FieldMetadata("I_vDSCRIPTN", "Description", FieldType.String, false),
new FieldMetadata("I_vPASSWORD", "Password", FieldType.String, false),
new FieldMetadata("I_vXFERPHOL", "Transferring process hold", FieldType.Integer, false),
new FieldMetadata("I_vPOSTPHOL", "Posting process hold", FieldType.Integer, false),
new FieldMetadata("I_vFUFIPHOL", "Fulfilling process hold", FieldType.Integer, false),
new FieldMetadata("I_vPRINPHOL", "Printing process hold", FieldType.Integer, false),
new FieldMetadata("I_vHOLDDATE", "Hold date", FieldType.Date, false),
new FieldMetadata("I_vUSER2ENT", "User to enter", FieldType.String, false),
new FieldMetadata("I_vUpdateIfExistsMaster", "Update process hold master if exists", FieldType.Integer, false),
                };
        }
    }
}
