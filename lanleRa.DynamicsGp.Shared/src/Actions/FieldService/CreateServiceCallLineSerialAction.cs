/*
 * Publishes the create operation taFSServiceCallLineSerial-create for the srv-service-call-line
 * entity, the serial counterpart of the lot action. The same two GpBaseAction overrides return
 * fixed metadata and a fixed field list without reading the request. Compared with the lot action,
 * it adds customer number and address code and has no date, date-sequence or autocreate fields.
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
    /// The -create suffix is part of the key, and GetActionMetadata repeats the whole key as a
    /// separate literal, so the two must be edited together.
    /// </summary>
    [EntityAction("taFSServiceCallLineSerial-create", entity: "srv-service-call-line")]
    public class CreateServiceCallLineSerialAction : GpBaseAction
    {
        /// <summary>
        /// Returns a completed task with constant content; the request argument is not used.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // ActionType.Create with the srv-service-call-line entity, the same kind and entity
            // the lot action reports.
            return new("taFSServiceCallLineSerial-create", "Create service call line serial", ActionType.Create, entity: "srv-service-call-line");
        }

        /// <summary>
        /// A new list is created on each call, so callers may change it freely.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // I_vSERLTQTY is typed Number here, while the lot action types the same name as
            // Decimal, so the two actions describe that parameter differently. Coded lists pair a
            // string value with a label; for example, line type P is shown as Parts. The update
            // mode offers 0, 1 and 2.
            return new()
            {
                new FieldMetadata("I_vSRVRECTYPE", "Service record type", FieldType.Integer, false) { ListItems = [new("1", "Quote"), new("2", "Open")] },
                new FieldMetadata("I_vCALLNBR", "Call number", FieldType.String, false),
                new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.String, false),
                new FieldMetadata("I_vADRSCODE", "Address code", FieldType.String, false),
                new FieldMetadata("I_vEQPLINE", "Equipment sequence line", FieldType.Number, false),
                new FieldMetadata("I_vLINITMTYP", "Type of service call line", FieldType.String, false) { ListItems = [new("A", "Additional Charge"), new("E", "Expense"), new("L", "Labor"), new("P", "Parts")] },
                new FieldMetadata("I_vLNITMSEQ", "Line item sequence", FieldType.Number, false),
                new FieldMetadata("I_vQTYTYPE", "Qty type", FieldType.Integer, false) { ListItems = [new("1", "On Hand"), new("2", "Returned"), new("3", "In Use"), new("4", "In Service"), new("5", "Damaged")] },
                new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.String, false),
                new FieldMetadata("I_vSERLTNUM", "Serial/lot number", FieldType.String, false),
                new FieldMetadata("I_vSERLTQTY", "Serial/lot qty", FieldType.Number, false),
                new FieldMetadata("I_vSLTSQNUM", "Serial/lot seq number", FieldType.Number, false),
                new FieldMetadata("I_vLOCNCODE", "Location code", FieldType.String, false),
                new FieldMetadata("I_vBIN", "Bin", FieldType.String, false),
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
