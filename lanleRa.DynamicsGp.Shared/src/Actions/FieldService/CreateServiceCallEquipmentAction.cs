/*
 * Describes the action that adds equipment, with its problem, cause and repair codes, to a service
 * call, under the same srv-service-call route as the create-service-call action. Like that action,
 * both methods return literal values, read nothing from the request and keep no state.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.FieldService
{
    /// <summary>
    /// The id and route must stay equal to the strings used in GetActionMetadata below, or the
    /// attribute and the returned metadata will name different actions.
    /// </summary>
    [EntityActionAttribute("taFSServiceCallCodesEquipment-create", "srv-service-call")]
    public class CreateServiceCallEquipmentAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
            new("taFSServiceCallCodesEquipment-create", "Create service call equipment",
                route: "srv-service-call");

        /// <summary>
        /// Returns a fresh list each call. The record type, update and user-defined entries use the
        /// same names and choice strings as in the service call action, so those entries can be
        /// kept in step by comparing the two lists.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // I_vPMPERF is an Int with no choice list, unlike the TinyInt coded fields, so this
            // metadata offers no fixed values for it.
            return new List<FieldMetadata>
            {
                new("I_vSRVRECTYPE", "Service record type", FieldType.TinyInt) { ListItems = new() { new("1", "Quote"), new("2", "Open") } },
                new("I_vCALLNBR", "Call number"),
                new("I_vITEMNMBR", "Item number"),
                new("I_vSERLNMBR", "Serial number"),
                new("I_vCUSTNMBR", "Customer number"),
                new("I_vPROBCDE", "Problem code"),
                new("I_vCAUSECDE", "Cause code"),
                new("I_vRPRCODE", "Repair code"),
                new("I_vPMPERF", "PM performed", FieldType.Int),
                new("I_vUpdateIfExists", "Update if exists", FieldType.TinyInt) { ListItems = new() { new("0", "Create only"), new("1", "Update if exists"), new("2", "Create, do not update") } },
                new("I_vRequesterTrx", "Requester transaction", FieldType.Bit),
                new("I_vUSRDEFND1", "User-defined field 1"),
                new("I_vUSRDEFND2", "User-defined field 2"),
                new("I_vUSRDEFND3", "User-defined field 3"),
                new("I_vUSRDEFND4", "User-defined field 4"),
                new("I_vUSRDEFND5", "User-defined field 5")
            };
        }
    }
}
