/*
 * Describes the create action for RMA line serials on the srv-rma-line entity, under the key
 * taFSRMALineSerial-create. The attribute and GetActionMetadata name and describe the action, and
 * GetFields returns its ordered inputs. The field set mostly follows the lot action for the same
 * entity. It drops the lot-specific fields and adds customer, address, serial number and an
 * original-serial flag.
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
    /// Unlike the lot action's key, this key ends in -create. It is repeated in GetActionMetadata,
    /// and the two strings should stay identical.
    /// </summary>
    [EntityAction("taFSRMALineSerial-create", "srv-rma-line")]
    public class CreateRmaLineSerialAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // Returns a fixed create description for the same entity as the attribute; the task is
            // already complete when returned because nothing is awaited.
            return new ActionMetadata("taFSRMALineSerial-create", "Create rma line serial", ActionType.Create, "srv-rma-line");
        }

        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // A new list is built on each call, with fields in display order and false as the
            // fourth argument throughout.
            var fields = new List<FieldMetadata>();

            fields.Add(new FieldMetadata("I_vReturn_Record_Type", "RMA record type", FieldType.Integer, false));
            fields.Add(new FieldMetadata("I_vRETDOCID", "Return document ID", FieldType.Text, false));
            // Customer number and address code are present here but not in the lot action.
            fields.Add(new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vADRSCODE", "Address code", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vLNSEQNBR", "Line seq number", FieldType.Decimal, false));
            // Values are the strings "1" to "5"; for example, In Use sends "3". These match the
            // lot action's list.
            fields.Add(new FieldMetadata("I_vQTYTYPE", "Qty type", FieldType.Dropdown, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "On Hand"),
                    new FieldListItemMetadata("2", "Returned"),
                    new FieldListItemMetadata("3", "In Use"),
                    new FieldListItemMetadata("4", "In Service"),
                    new FieldListItemMetadata("5", "Damaged")
                }
            });
            fields.Add(new FieldMetadata("I_vSERLTQTY", "Serial/lot qty", FieldType.Decimal, false));
            fields.Add(new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.Text, false));
            // Serial number takes the place of the lot action's lot number, and both are Text.
            fields.Add(new FieldMetadata("I_vSERLNMBR", "Serial number", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vLOCNCODE", "Location code", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vSLTSQNUM", "Serial/lot seq number", FieldType.Integer, false));
            fields.Add(new FieldMetadata("I_vBIN", "Bin", FieldType.Text, false));
            // This Boolean flag appears only in the serial action and has no counterpart among the
            // lot fields.
            fields.Add(new FieldMetadata("I_vSVC_Original_Serial", "Original IV serial", FieldType.Boolean, false));
            fields.Add(new FieldMetadata("I_vDATERECD", "Date received", FieldType.DateTimeOffset, false));
            fields.Add(new FieldMetadata("I_vReplaceItem", "Line is for a replacement item", FieldType.Boolean, false));
            // Create only, Update if exists and Create, do not update map to "0", "1" and "2".
            fields.Add(new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.Dropdown, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Create only"),
                    new FieldListItemMetadata("1", "Update if exists"),
                    new FieldListItemMetadata("2", "Create, do not update")
                }
            });
            fields.Add(new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false));
            // Five Text user-defined fields, numbered 1 to 5, close the list, as in the lot
            // action.
            fields.Add(new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text, false));

            return fields;
        }
    }
}
