/*
 * Publishes taFSEquipmentDelete for the srv-equipment entity, together with the fields it accepts.
 * It is classed as ActionType.Action rather than as a create or update kind. Its field list is the
 * shortest in this group: equipment key fields plus requester and user-defined fields, with no
 * I_vUpdateIfExists option.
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
    /// The key has no -create or -update suffix, unlike the other keys in this group.
    /// </summary>
    [EntityAction("taFSEquipmentDelete", entity: "srv-equipment")]
    public class DeleteEquipmentAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // Callers see ActionType.Action for this delete.
            return new("taFSEquipmentDelete", "Delete equipment", ActionType.Action, entity: "srv-equipment");
        }

        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Serial number, item number, customer number and address code come first, followed by
            // the requester flag and five user-defined strings; every entry passes false as its
            // fourth argument.
            return new()
            {
                new FieldMetadata("I_vSERLNMBR", "Serial number", FieldType.String, false),
                new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.String, false),
                new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.String, false),
                new FieldMetadata("I_vADRSCODE", "Address code", FieldType.String, false),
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
