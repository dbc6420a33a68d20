/*
 * Supplies the metadata and input fields for the taFSRTVLineSerial-update action, which addresses
 * serial or lot entries of an RTV line by RTV number and line number. GetActionMetadata returns
 * constants. GetFields returns a new list of 23 descriptors on each call, with no shared state and
 * no use of the request. Three inputs are lists with fixed string codes: quantity type, direction
 * and write mode.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.FieldService;

/// <summary>
/// The second string, "srv-rtv-line", is the same one UpdateRtvLineAction uses, so only the first
/// id tells the two actions apart. Keep that id equal to the one in GetActionMetadata.
/// </summary>
[EntityAction("taFSRTVLineSerial-update", "srv-rtv-line")]
public class UpdateRtvLineSerialAction : GpBaseAction
{
    /// <summary>
    /// Returns constants only; the request is not read.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        ActionMetadata actionMetadata = new ActionMetadata("taFSRTVLineSerial-update", "Update rtv line serial", ActionType.Creator, "srv-rtv-line");

        return actionMetadata;
    }

    /// <summary>
    /// Creates a fresh list on every call, so changes a caller makes do not carry over. The list
    /// order follows the Add calls.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        var fields = new List<FieldMetadata>();

        var fieldInput1 = new FieldMetadata("I_vRTV_Number", "RTV number", FieldType.String, false);
        fields.Add(fieldInput1);

        var fieldInput2 = new FieldMetadata("I_vRTV_Line", "Sequence number for the line", FieldType.Decimal, false);
        fields.Add(fieldInput2);

        var fieldInput3 = new FieldMetadata("I_vVENDORID", "Vendor ID", FieldType.String, false);
        fields.Add(fieldInput3);

        var fieldInput4 = new FieldMetadata("I_vADRSCODE", "Address code", FieldType.String, false);
        fields.Add(fieldInput4);

        // Codes here start at "1", not "0": selecting "Damaged" yields "5", and no item carries a
        // zero value.
        var fieldInput5 = new FieldMetadata("I_vQTYTYPE", "Qty type", FieldType.List, false);
        fieldInput5.ListItems = new List<FieldListItemMetadata>
        {
            new FieldListItemMetadata("1", "On Hand"),
            new FieldListItemMetadata("2", "Returned"),
            new FieldListItemMetadata("3", "In Use"),
            new FieldListItemMetadata("4", "In Service"),
            new FieldListItemMetadata("5", "Damaged"),
        };
        fields.Add(fieldInput5);

        var fieldInput6 = new FieldMetadata("I_vSERLTQTY", "Serial/lot qty", FieldType.Decimal, false);
        fields.Add(fieldInput6);

        // The only Int32 input among the three RTV actions' lists. The serial/lot quantity above
        // and the line action's sequence inputs are Decimal.
        var fieldInput7 = new FieldMetadata("I_vSLTSQNUM", "Serial/lot seq number", FieldType.Int32, false);
        fields.Add(fieldInput7);

        // Direction is sent as a string code: "1" for Sent/Out and "2" for Received/In.
        var fieldInput8 = new FieldMetadata("I_vInOrOut", "Incoming item or outgoing item", FieldType.List, false);
        fieldInput8.ListItems = new List<FieldListItemMetadata>
        {
            new FieldListItemMetadata("1", "Sent/Out"),
            new FieldListItemMetadata("2", "Received/In"),
        };
        fields.Add(fieldInput8);

        var fieldInput9 = new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.String, false);
        fields.Add(fieldInput9);

        var fieldInput10 = new FieldMetadata("I_vSERLNMBR", "Serial number", FieldType.String, false);
        fields.Add(fieldInput10);

        var fieldInput11 = new FieldMetadata("I_vBIN", "Bin", FieldType.String, false);
        fields.Add(fieldInput11);

        var fieldInput12 = new FieldMetadata("I_vLOCNCODE", "Location code", FieldType.String, false);
        fields.Add(fieldInput12);

        var fieldInput13 = new FieldMetadata("I_vSVC_Original_Serial", "Original IV serial", FieldType.Boolean, false);
        fields.Add(fieldInput13);

        var fieldInput14 = new FieldMetadata("I_vDATERECD", "Date received", FieldType.Date, false);
        fields.Add(fieldInput14);

        var fieldInput15 = new FieldMetadata("I_vShipped", "Serial has been shipped", FieldType.Boolean, false);
        fields.Add(fieldInput15);

        // A Boolean input: true asks for equipment to be created when none is found, by its label.
        // This method itself does no lookup.
        var fieldInput16 = new FieldMetadata("I_vCREATEEQUIPMENT", "Create equipment if not found", FieldType.Boolean, false);
        fields.Add(fieldInput16);

        // Same three write-mode codes as the header and line actions. For example, "1" selects
        // Update if exists.
        var fieldInput17 = new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List, false);
        fieldInput17.ListItems = new List<FieldListItemMetadata>
        {
            new FieldListItemMetadata("0", "Create only"),
            new FieldListItemMetadata("1", "Update if exists"),
            new FieldListItemMetadata("2", "Create, do not update"),
        };
        fields.Add(fieldInput17);

        var fieldInput18 = new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false);
        fields.Add(fieldInput18);

        // Five user-defined strings end the list; unlike the header and line actions, this list
        // has no I_vUSERDEF or I_vUSRDEF inputs.
        var fieldInput19 = new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false);
        fields.Add(fieldInput19);

        var fieldInput20 = new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false);
        fields.Add(fieldInput20);

        var fieldInput21 = new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false);
        fields.Add(fieldInput21);

        var fieldInput22 = new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false);
        fields.Add(fieldInput22);

        var fieldInput23 = new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false);
        fields.Add(fieldInput23);

        return fields;
    }
}
