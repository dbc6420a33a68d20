/*
 * Publishes one create operation, taFSServiceCallLineLot, for the srv-service-call-line entity
 * through the EntityAction attribute and two GpBaseAction overrides. It holds no state and does no
 * work of its own. GetActionMetadata returns the operation's key, label, kind and entity, and
 * GetFields returns the fixed list of input parameters a caller may supply. Neither method reads
 * the request argument, so every call returns the same content. Each parameter name starts with
 * I_v, and several parameters offer a closed set of coded choices through ListItems.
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
    /// The key and entity given here are written again as literals in GetActionMetadata, and
    /// nothing links the two copies, so a rename must be made in both places.
    /// </summary>
    [EntityAction("taFSServiceCallLineLot", entity: "srv-service-call-line")]
    public class CreateServiceCallLineLotAction : GpBaseAction
    {
        /// <summary>
        /// Contains no await, so the returned task is already complete when the method returns.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // The first argument repeats the attribute key, the second is the display label, and
            // ActionType.Create marks this as a create operation on the same entity the attribute
            // names.
            return new("taFSServiceCallLineLot", "Create service call line lot", ActionType.Create, entity: "srv-service-call-line");
        }

        /// <summary>
        /// Builds a new list on every call, so a caller that adds or removes entries does not
        /// change what later calls return.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Entries are returned in the order written, and every entry passes false as its
            // fourth argument. Each ListItems entry pairs a string value with a label, even for
            // Integer fields; for example, Qty type 3 is sent as "3" and shown as In Use.
            // Serial/lot qty and date seq number are Decimal here, while the other sequence values
            // are Number. The lot action also takes date received, manufacture, expiration and
            // entry dates, and an autocreate flag.
            return new()
            {
                new FieldMetadata("I_vSRVRECTYPE", "Service record type", FieldType.Integer, false) { ListItems = [new("1", "Quote"), new("2", "Open")] },
                new FieldMetadata("I_vCALLNBR", "Call number", FieldType.String, false),
                new FieldMetadata("I_vEQPLINE", "Equipment sequence line", FieldType.Number, false),
                new FieldMetadata("I_vLINITMTYP", "Type of service call line", FieldType.String, false) { ListItems = [new("A", "Additional Charge"), new("E", "Expense"), new("L", "Labor"), new("P", "Parts")] },
                new FieldMetadata("I_vLNITMSEQ", "Line item sequence", FieldType.Number, false),
                new FieldMetadata("I_vQTYTYPE", "Qty type", FieldType.Integer, false) { ListItems = [new("1", "On Hand"), new("2", "Returned"), new("3", "In Use"), new("4", "In Service"), new("5", "Damaged")] },
                new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.String, false),
                new FieldMetadata("I_vSERLTNUM", "Serial/lot number", FieldType.String, false),
                new FieldMetadata("I_vSERLTQTY", "Serial/lot qty", FieldType.Decimal, false),
                new FieldMetadata("I_vSLTSQNUM", "Serial/lot seq number", FieldType.Number, false),
                new FieldMetadata("I_vLOCNCODE", "Location code", FieldType.String, false),
                new FieldMetadata("I_vDTSEQNUM", "Date seq number", FieldType.Decimal, false),
                new FieldMetadata("I_vDATERECD", "Date received", FieldType.Date, false),
                new FieldMetadata("I_vBIN", "Bin", FieldType.String, false),
                new FieldMetadata("I_vENTDTE", "Date the RMA was entered", FieldType.Date, false),
                new FieldMetadata("I_vAUTOCREATELOT", "Autocreate lot numbers on the fly", FieldType.Boolean, false),
                new FieldMetadata("I_vMFGDATE", "Manufacture date", FieldType.Date, false),
                new FieldMetadata("I_vEXPNDATE", "Expiration date", FieldType.Date, false),
                new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.Integer, false) { ListItems = [new("0", "Create only"), new("1", "Update if exists"), new("2", "Create, do not update")]},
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
