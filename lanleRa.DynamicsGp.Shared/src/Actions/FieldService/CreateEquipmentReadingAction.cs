/*
 * Describes a create action for equipment meter readings under the same "srv-equipment" entity
 * used for creating equipment, with the attribute and GetActionMetadata sharing the id
 * "taFSEquipmentReading-create". GetFields builds a new list on every call. The list starts with
 * serial and item number, followed by five meter readings, each with a matching replaced flag.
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
    /// This id and entity pair must match the one given to ActionMetadata in GetActionMetadata.
    /// </summary>
    [EntityAction("taFSEquipmentReading-create", "srv-equipment")]
    public class CreateEquipmentReadingAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            return new ActionMetadata("taFSEquipmentReading-create", "Create equipment reading", ActionType.Create,
                "srv-equipment");
        }
        
        /// <summary>
        /// The reading for meter n (Numeric) and its replaced flag (YesNoFlag) share the suffix 1
        /// to 5, so supporting a sixth meter means adding both an I_vMeters_6 entry and an
        /// I_vReplaces_6 entry. The trailing update-if-exists list, the requester flag and the five
        /// user-defined entries repeat the block used by the other actions here.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            return new List<FieldMetadata>
            {
                new("I_vSERLNMBR", "Serial number", FieldType.AlphaNumeric),
                new("I_vITEMNMBR", "Item number", FieldType.AlphaNumeric),
                new("I_vMeters_1", "Current reading for meter 1", FieldType.Numeric),
                new("I_vMeters_2", "Current reading for meter 2", FieldType.Numeric),
                new("I_vMeters_3", "Current reading for meter 3", FieldType.Numeric),
                new("I_vMeters_4", "Current reading for meter 4", FieldType.Numeric),
                new("I_vMeters_5", "Current reading for meter 5", FieldType.Numeric),
                new("I_vReplaces_1", "Meter 1 has been replaced", FieldType.YesNoFlag),
                new("I_vReplaces_2", "Meter 2 has been replaced", FieldType.YesNoFlag),
                new("I_vReplaces_3", "Meter 3 has been replaced", FieldType.YesNoFlag),
                new("I_vReplaces_4", "Meter 4 has been replaced", FieldType.YesNoFlag),
                new("I_vReplaces_5", "Meter 5 has been replaced", FieldType.YesNoFlag),
                new("I_vLSTDTEDT", "Last date edited", FieldType.Date),
                new("I_vUpdateIfExists", "Update if exists", FieldType.List)
                {
                    ListItems =
                    [
                        new FieldListItemMetadata("0", "Create only"),
                        new FieldListItemMetadata("1", "Update if exists"),
                        new FieldListItemMetadata("2", "Create, do not update")
                    ]
                },
                new("I_vRequesterTrx", "Requester transaction", FieldType.YesNoFlag),
                new("I_vUSRDEFND1", "User-defined field 1", FieldType.AlphaNumeric),
                new("I_vUSRDEFND2", "User-defined field 2", FieldType.AlphaNumeric),
                new("I_vUSRDEFND3", "User-defined field 3", FieldType.AlphaNumeric),
                new("I_vUSRDEFND4", "User-defined field 4", FieldType.AlphaNumeric),
                new("I_vUSRDEFND5", "User-defined field 5", FieldType.AlphaNumeric),
            };
        }
    }
}
