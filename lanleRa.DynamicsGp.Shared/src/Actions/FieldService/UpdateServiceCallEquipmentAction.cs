/*
 * Publishes metadata for updating the equipment and code details of a service call, under the
 * "taFSServiceCallCodesEquipment-update" action id on the "srv-service-call" entity.
 * GetActionMetadata gives the action's name and GetFields the ordered input fields, from item and
 * serial number through problem, cause and repair codes; neither reads its request or holds state.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Actions.FieldService
{
    /// <summary>
    /// This shares its entity key with the service call update action, so both sit under
    /// "srv-service-call" and only the action id tells them apart; it has to match the id returned
    /// below.
    /// </summary>
    [global::lanleRa.ConnectorLib.Routing.EntityAction("taFSServiceCallCodesEquipment-update", "srv-service-call", false)]
    public class UpdateServiceCallEquipmentAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            return new ActionMetadata("taFSServiceCallCodesEquipment-update", "Update service call equipment", ActionType.Create, "srv-service-call");
        }

        /// <summary>
        /// Builds a new list on every call; record type and call number come first, and the update
        /// mode and user-defined fields close it.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            List<FieldMetadata> returnValue = new List<FieldMetadata>();

            // Only 1 for quote and 2 for open are listed as record types.
            returnValue.Add(new FieldMetadata("I_vSRVRECTYPE", "Service record type", FieldType.Int, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Quote"),
                    new FieldListItemMetadata("2", "Open")
                }
            });
            returnValue.Add(new FieldMetadata("I_vCALLNBR", "Call number", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vSERLNMBR", "Serial number", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vPROBCDE", "Problem code", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vCAUSECDE", "Cause code", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vRPRCODE", "Repair code", FieldType.String, false));
            // PM performed is a plain Number with no listed values, unlike the Int choice fields
            // around it.
            returnValue.Add(new FieldMetadata("I_vPMPERF", "PM performed", FieldType.Number, false));
            returnValue.Add(new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.Int, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Create only"),
                    new FieldListItemMetadata("1", "Update if exists"),
                    new FieldListItemMetadata("2", "Create, do not update")
                }
            });
            returnValue.Add(new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Bool, false));
            returnValue.Add(new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false));

            return returnValue;
        }
    }
}
