/*
 * Describes the update action for serial or lot entries on an RMA line, in the same shape as the
 * line update action. The attribute registers the class, GetActionMetadata names it, and GetFields
 * lists its parameters. Both methods return fixed objects without reading the request.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Actions.FieldService
{
    /// <summary>
    /// This class shares the entity key srv-rma-line with the line action but has its own action
    /// ID. The ID string appears both here and in GetActionMetadata, so keep the two identical.
    /// </summary>
    [EntityAction("taFSRMALineSerial-update", "srv-rma-line", false)]
    public class UpdateRmaLineSerialAction : GpBaseAction
    {
        /// <summary>
        /// The method has no await, so it completes synchronously, and the request is ignored.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            return new ActionMetadata("taFSRMALineSerial-update", "Update rma line serial", ActionType.Update, "srv-rma-line");
        }

        /// <summary>
        /// A new list is built on each call, and entries come back in the order written.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // I_vRETDOCID, I_vCUSTNMBR, I_vADRSCODE, I_vLNSEQNBR, I_vITEMNMBR and I_vLOCNCODE
            // match the line action in name and type, so the same values can be used to address
            // the line. I_vQTYTYPE offers five values, from "1" On Hand to "5" Damaged.
            // I_vUpdateIfExists uses the same three values as the line action. Every field again
            // passes false as its fourth argument.
            return [
                new FieldMetadata("I_vReturn_Record_Type", "RMA record type", FieldType.Integer, false),
                new FieldMetadata("I_vRETDOCID", "Return document ID", FieldType.String, false),
                new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.String, false),
                new FieldMetadata("I_vADRSCODE", "Address code", FieldType.String, false),
                new FieldMetadata("I_vLNSEQNBR", "Line seq number", FieldType.Decimal, false),
                new FieldMetadata("I_vQTYTYPE", "Qty type", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("1", "On Hand"),
                        new FieldListItemMetadata("2", "Returned"),
                        new FieldListItemMetadata("3", "In Use"),
                        new FieldListItemMetadata("4", "In Service"),
                        new FieldListItemMetadata("5", "Damaged")
                    }
                },
                new FieldMetadata("I_vSERLTQTY", "Serial/lot qty", FieldType.Decimal, false),
                new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.String, false),
                new FieldMetadata("I_vSERLNMBR", "Serial number", FieldType.String, false),
                new FieldMetadata("I_vLOCNCODE", "Location code", FieldType.String, false),
                new FieldMetadata("I_vSLTSQNUM", "Serial/lot seq number", FieldType.Integer, false),
                new FieldMetadata("I_vBIN", "Bin", FieldType.String, false),
                new FieldMetadata("I_vSVC_Original_Serial", "Original IV serial", FieldType.Boolean, false),
                new FieldMetadata("I_vDATERECD", "Date received", FieldType.Date, false),
                new FieldMetadata("I_vReplaceItem", "Line is for a replacement item", FieldType.Boolean, false),
                new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("0", "Create only"),
                        new FieldListItemMetadata("1", "Update if exists"),
                        new FieldListItemMetadata("2", "Create, do not update")
                    }
                },
                new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
                new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false)
            ];
        }
    }
}
