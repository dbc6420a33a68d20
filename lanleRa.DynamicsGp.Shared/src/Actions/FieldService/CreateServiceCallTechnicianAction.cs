/*
 * Publishes taFSServiceCallMultiTech-create, a create operation that assigns a technician to a
 * service call, and lists its input fields. Unlike the two line actions, it is registered on the
 * srv-service-call entity, yet it still takes equipment line and line item sequence fields.
 * Neither override reads the request.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Actions.FieldService
{
    /// <summary>
    /// The entity is srv-service-call rather than the line entity, so this action is grouped with
    /// call-level operations.
    /// </summary>
    [EntityAction("taFSServiceCallMultiTech-create", entity: "srv-service-call")]
    public class CreateServiceCallTechnicianAction : GpBaseAction
    {
        /// <summary>
        /// Constant result, produced without awaiting anything.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // The key repeats the attribute's; the label is the only display text.
            return new("taFSServiceCallMultiTech-create", "Create service call technician", ActionType.Create, entity: "srv-service-call");
        }

        /// <summary>
        /// A fresh list per call, in a fixed order.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // I_vTECHID carries the technician code labelled Primary technician. I_vUpdateIfExists
            // offers 0 Create only, 1 Update if exists and 2 Create, do not update. Every entry
            // passes false as its fourth argument.
            return new()
            {
                new FieldMetadata("I_vSRVRECTYPE", "Service record type", FieldType.Integer, false) { ListItems = [new("1", "Quote"), new("2", "Open")] },
                new FieldMetadata("I_vCALLNBR", "Call number", FieldType.String, false),
                new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.String, false),
                new FieldMetadata("I_vSERLNMBR", "Serial number", FieldType.String, false),
                new FieldMetadata("I_vEQPLINE", "Equipment sequence line", FieldType.Number, false),
                new FieldMetadata("I_vLNITMSEQ", "Line item sequence", FieldType.Number, false),
                new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.String, false),
                new FieldMetadata("I_vTECHID", "Primary technician", FieldType.String, false),
                new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.Integer, false) { ListItems = [new("0", "Create only"), new("1", "Update if exists"), new("2", "Create, do not update")] },
                new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
                new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false)
            };
        }
    }
}
