/*
 * Describes a create action for RMA line lots on the srv-rma-line entity, so a connector can list
 * it and its input fields. The EntityAction attribute and GetActionMetadata both carry the key
 * taFSRMALineLot, and GetFields returns the ordered list of fields a caller fills in. Neither
 * method touches shared state, so the two can be called in any order, and each GetFields call
 * builds its own new list.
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
    /// The key and entity in this attribute are repeated as literals in GetActionMetadata; keep
    /// both copies identical when renaming, or the two will describe different actions.
    /// </summary>
    [EntityAction("taFSRMALineLot", "srv-rma-line")]
    public class CreateRmaLineLotAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // Returns a fixed description, with ActionType.Create marking it as a create action;
            // nothing is awaited, so the returned task is already complete.
            return new ActionMetadata("taFSRMALineLot", "Create rma line lot", ActionType.Create, "srv-rma-line");
        }

        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Fields are appended in the order they are listed. A fresh list and fresh
            // FieldMetadata objects are made on every call, so a caller that changes the result
            // does not affect later calls.
            var fields = new List<FieldMetadata>();

            // Every field here passes false as the fourth argument. The FieldType sets how each
            // value is typed; for example, the record type is Integer but the line sequence number
            // below is Decimal.
            fields.Add(new FieldMetadata("I_vReturn_Record_Type", "RMA record type", FieldType.Integer, false));
            fields.Add(new FieldMetadata("I_vRETDOCID", "Return document ID", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vLNSEQNBR", "Line seq number", FieldType.Decimal, false));
            // Dropdown values are the strings "1" to "5", not numbers; choosing Damaged sends "5".
            // The serial action repeats the same five pairs, so a change here should be mirrored
            // there.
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
            fields.Add(new FieldMetadata("I_vLOTNUMBR", "Lot number", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vLOCNCODE", "Location code", FieldType.Text, false));
            // Unlike the line sequence number, which is Decimal, the serial/lot sequence number is
            // typed Integer.
            fields.Add(new FieldMetadata("I_vSLTSQNUM", "Serial/lot seq number", FieldType.Integer, false));
            fields.Add(new FieldMetadata("I_vBIN", "Bin", FieldType.Text, false));
            // Date fields use DateTimeOffset, so each value carries an offset along with the date
            // and time.
            fields.Add(new FieldMetadata("I_vDATERECD", "Date received", FieldType.DateTimeOffset, false));
            fields.Add(new FieldMetadata("I_vDTSEQNUM", "Date seq number", FieldType.Decimal, false));
            fields.Add(new FieldMetadata("I_vENTDTE", "Date the RMA was entered", FieldType.DateTimeOffset, false));
            fields.Add(new FieldMetadata("I_vReplaceItem", "Line is for a replacement item", FieldType.Boolean, false));
            // The autocreate flag and the manufacture and expiration dates appear only in this lot
            // action, not in the serial one.
            fields.Add(new FieldMetadata("I_vAUTOCREATELOT", "Autocreate lot numbers on the fly", FieldType.Boolean, false));
            fields.Add(new FieldMetadata("I_vMFGDATE", "Manufacture date", FieldType.DateTimeOffset, false));
            fields.Add(new FieldMetadata("I_vEXPNDATE", "Expiration date", FieldType.DateTimeOffset, false));
            // Three modes keyed "0", "1" and "2"; for example, choosing Update if exists sends
            // "1". The same list appears in the other two actions in this namespace.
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
            fields.Add(new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text, false));

            return fields;
        }
    }
}
