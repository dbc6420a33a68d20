/*
 * Publishes the metadata and input fields for the taFSRTVLine-update action, which works on
 * individual lines beneath the header described by UpdateRtvAction. GetActionMetadata returns
 * constants. GetFields builds a new list of 67 descriptors in a fixed order. Neither method reads
 * the request or keeps state, so call order does not matter and repeated calls give the same
 * content. Many inputs reuse the header action's names and labels. To these it adds line-level
 * inputs such as sequence numbers, item and quantity, paired dates and times, tracking, and
 * price/cost amounts.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.FieldService;

/// <summary>
/// The action id must stay equal to the one passed to ActionMetadata below. The second string is
/// also used by UpdateRtvLineSerialAction, so the two actions share it and differ only in their
/// first id.
/// </summary>
[EntityAction("taFSRTVLine-update", "srv-rtv-line")]
public class UpdateRtvLineAction : GpBaseAction
{
    /// <summary>
    /// Returns constants only; the request is ignored, so every call produces the same id, label,
    /// action type and entity string.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        ActionMetadata actionMetadata = new ActionMetadata("taFSRTVLine-update", "Update rtv line", ActionType.Creator, "srv-rtv-line");

        return actionMetadata;
    }

    /// <summary>
    /// Creates a fresh list each call, so callers may modify the result without affecting later
    /// calls. The list order equals the order of the Add calls.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        var fields = new List<FieldMetadata>();

        var fieldInput1 = new FieldMetadata("I_vRTV_Number", "RTV number", FieldType.String, false);
        fields.Add(fieldInput1);

        // This input, I_vLNSEQNBR and I_vSVC_Process_SEQ_Number are all sequence values typed
        // Decimal, not an integer type. By contrast, the serial action's own sequence input,
        // I_vSLTSQNUM, is Int32.
        var fieldInput2 = new FieldMetadata("I_vRTV_Line", "Sequence number for the line", FieldType.Decimal, false);
        fields.Add(fieldInput2);

        var fieldInput3 = new FieldMetadata("I_vRTV_Type", "RTV type", FieldType.String, false);
        fields.Add(fieldInput3);

        var fieldInput4 = new FieldMetadata("I_vVRMA_Document_ID", "Vendor's RMA document number", FieldType.String, false);
        fields.Add(fieldInput4);

        var fieldInput5 = new FieldMetadata("I_vRETDOCID", "Return document ID", FieldType.String, false);
        fields.Add(fieldInput5);

        var fieldInput6 = new FieldMetadata("I_vLNSEQNBR", "Line seq number", FieldType.Decimal, false);
        fields.Add(fieldInput6);

        var fieldInput7 = new FieldMetadata("I_vSVC_Process_SEQ_Number", "Service process sequence number", FieldType.Decimal, false);
        fields.Add(fieldInput7);

        var fieldInput8 = new FieldMetadata("I_vDSCRIPTN", "Description", FieldType.String, false);
        fields.Add(fieldInput8);

        var fieldInput9 = new FieldMetadata("I_vREFRENCE", "Reference", FieldType.String, false);
        fields.Add(fieldInput9);

        var fieldInput10 = new FieldMetadata("I_vReference2", "Additional reference information", FieldType.String, false);
        fields.Add(fieldInput10);

        var fieldInput11 = new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.String, false);
        fields.Add(fieldInput11);

        var fieldInput12 = new FieldMetadata("I_vITEMDESC", "Item description", FieldType.String, false);
        fields.Add(fieldInput12);

        // Quantity is Decimal, so a fractional amount such as 2.5 fits the declared type. The unit
        // of measure that qualifies it is declared next as a separate string.
        var fieldInput13 = new FieldMetadata("I_vQUANTITY", "Qty", FieldType.Decimal, false);
        fields.Add(fieldInput13);

        var fieldInput14 = new FieldMetadata("I_vUOFM", "Unit of measure", FieldType.String, false);
        fields.Add(fieldInput14);

        var fieldInput15 = new FieldMetadata("I_vVENDORID", "Vendor ID", FieldType.String, false);
        fields.Add(fieldInput15);

        // The address inputs from here through I_vShip_Country match the header action's names and
        // labels one for one. The header's I_vVENDNAME and I_vCKHOLD have no counterpart in this
        // list.
        var fieldInput16 = new FieldMetadata("I_vADRSCODE", "Address code", FieldType.String, false);
        fields.Add(fieldInput16);

        var fieldInput17 = new FieldMetadata("I_vShip_Address_Name", "Ship-to contact name", FieldType.String, false);
        fields.Add(fieldInput17);

        var fieldInput18 = new FieldMetadata("I_vShip_Address_1", "Ship to address line 1", FieldType.String, false);
        fields.Add(fieldInput18);

        var fieldInput19 = new FieldMetadata("I_vShip_Address_2", "Ship to address line 2", FieldType.String, false);
        fields.Add(fieldInput19);

        var fieldInput20 = new FieldMetadata("I_vShip_Address_3", "Ship to address line 3", FieldType.String, false);
        fields.Add(fieldInput20);

        var fieldInput21 = new FieldMetadata("I_vShip_City", "Ship-to city", FieldType.String, false);
        fields.Add(fieldInput21);

        var fieldInput22 = new FieldMetadata("I_vShip_State", "State of vendor's ship to address", FieldType.String, false);
        fields.Add(fieldInput22);

        var fieldInput23 = new FieldMetadata("I_vZIPCODE", "Zip code", FieldType.String, false);
        fields.Add(fieldInput23);

        var fieldInput24 = new FieldMetadata("I_vShip_Country", "Ship-to country", FieldType.String, false);
        fields.Add(fieldInput24);

        var fieldInput25 = new FieldMetadata("I_vVNDITNUM", "Vendor item number", FieldType.String, false);
        fields.Add(fieldInput25);

        var fieldInput26 = new FieldMetadata("I_vReturn_Item_Number", "Returned item number", FieldType.String, false);
        fields.Add(fieldInput26);

        var fieldInput27 = new FieldMetadata("I_vOFFID", "Service office", FieldType.String, false);
        fields.Add(fieldInput27);

        var fieldInput28 = new FieldMetadata("I_vLOCCODEB", "Ship-from location code", FieldType.String, false);
        fields.Add(fieldInput28);

        var fieldInput29 = new FieldMetadata("I_vLOCNCODE", "Location code", FieldType.String, false);
        fields.Add(fieldInput29);

        // From here through I_vCOMPTME the inputs come in five date/time pairs: entered, promised,
        // shipped, received and closed. Both halves of each pair are FieldType.Date, so
        // time-of-day values are also carried under the date type.
        var fieldInput30 = new FieldMetadata("I_vENTDTE", "Date the RMA was entered", FieldType.Date, false);
        fields.Add(fieldInput30);

        var fieldInput31 = new FieldMetadata("I_vENTTME", "Time the RMA was entered", FieldType.Date, false);
        fields.Add(fieldInput31);

        var fieldInput32 = new FieldMetadata("I_vPRMDATE", "Promised date", FieldType.Date, false);
        fields.Add(fieldInput32);

        var fieldInput33 = new FieldMetadata("I_vPromised_Time", "Time the RTV line was promised", FieldType.Date, false);
        fields.Add(fieldInput33);

        var fieldInput34 = new FieldMetadata("I_vShipped_Date", "Date the equipment was shipped", FieldType.Date, false);
        fields.Add(fieldInput34);

        var fieldInput35 = new FieldMetadata("I_vShipped_Time", "Time the RTV line was shipped", FieldType.Date, false);
        fields.Add(fieldInput35);

        var fieldInput36 = new FieldMetadata("I_vReceiptdate", "Date the RTV line was received", FieldType.Date, false);
        fields.Add(fieldInput36);

        var fieldInput37 = new FieldMetadata("I_vReceipt_Time", "Time the RTV line was received", FieldType.Date, false);
        fields.Add(fieldInput37);

        var fieldInput38 = new FieldMetadata("I_vCOMPDTE", "Date the RMA was closed", FieldType.Date, false);
        fields.Add(fieldInput38);

        var fieldInput39 = new FieldMetadata("I_vCOMPTME", "Time the RMA was closed", FieldType.Date, false);
        fields.Add(fieldInput39);

        var fieldInput40 = new FieldMetadata("I_vBill_of_Lading_Out", "Outbound bill of lading", FieldType.String, false);
        fields.Add(fieldInput40);

        var fieldInput41 = new FieldMetadata("I_vShipping_Method_Out", "Outbound shipping method", FieldType.String, false);
        fields.Add(fieldInput41);

        var fieldInput42 = new FieldMetadata("I_vBill_of_Lading", "Bill of lading", FieldType.String, false);
        fields.Add(fieldInput42);

        var fieldInput43 = new FieldMetadata("I_vSHIPMTHD", "Shipping method", FieldType.String, false);
        fields.Add(fieldInput43);

        // The tracking number is declared only for lines; the header action's list has no such
        // input.
        var fieldInput44 = new FieldMetadata("I_vTracking_Number", "Shipment tracking number", FieldType.String, false);
        fields.Add(fieldInput44);

        var fieldInput45 = new FieldMetadata("I_vNOTETXT", "Notes field", FieldType.String, false);
        fields.Add(fieldInput45);

        // Customer ownership is a Boolean flag, not a list with string codes like the write-mode
        // input further down.
        var fieldInput46 = new FieldMetadata("I_vCUSTOWN", "Item was owned by customer", FieldType.Boolean, false);
        fields.Add(fieldInput46);

        var fieldInput47 = new FieldMetadata("I_vUSERDEF1", "User defined 1", FieldType.String, false);
        fields.Add(fieldInput47);

        var fieldInput48 = new FieldMetadata("I_vUSERDEF2", "User defined 2", FieldType.String, false);
        fields.Add(fieldInput48);

        var fieldInput49 = new FieldMetadata("I_vUSRDEF03", "User defined 3", FieldType.String, false);
        fields.Add(fieldInput49);

        var fieldInput50 = new FieldMetadata("I_vUSRDEF04", "User defined 4", FieldType.String, false);
        fields.Add(fieldInput50);

        var fieldInput51 = new FieldMetadata("I_vUSRDEF05", "User defined 5", FieldType.String, false);
        fields.Add(fieldInput51);

        // Money inputs come as four price/cost pairs (part, labor, expense, travel), all Decimal,
        // eight inputs in total. This method only declares them; nothing here derives one value
        // from another, such as a margin.
        var fieldInput52 = new FieldMetadata("I_vPart_Price", "Unit price", FieldType.Decimal, false);
        fields.Add(fieldInput52);

        var fieldInput53 = new FieldMetadata("I_vPart_Cost", "Unit cost", FieldType.Decimal, false);
        fields.Add(fieldInput53);

        var fieldInput54 = new FieldMetadata("I_vLabor_Price", "Labor price", FieldType.Decimal, false);
        fields.Add(fieldInput54);

        var fieldInput55 = new FieldMetadata("I_vLabor_Cost", "Labor cost", FieldType.Decimal, false);
        fields.Add(fieldInput55);

        var fieldInput56 = new FieldMetadata("I_vExpense_Price", "Expense price", FieldType.Decimal, false);
        fields.Add(fieldInput56);

        var fieldInput57 = new FieldMetadata("I_vExpense_Cost", "Expense cost", FieldType.Decimal, false);
        fields.Add(fieldInput57);

        var fieldInput58 = new FieldMetadata("I_vTravel_Price", "Travel price", FieldType.Decimal, false);
        fields.Add(fieldInput58);

        var fieldInput59 = new FieldMetadata("I_vTravel_Cost", "Travel cost", FieldType.Decimal, false);
        fields.Add(fieldInput59);

        // Currency ID follows the money inputs as a free string. No list of allowed codes is
        // attached, unlike the list-typed inputs.
        var fieldInput60 = new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.String, false);
        fields.Add(fieldInput60);

        // Uses the same three codes as the header action: choosing "Create, do not update" yields
        // the string "2", "Update if exists" yields "1" and "Create only" yields "0".
        var fieldInput61 = new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List, false);
        fieldInput61.ListItems = new List<FieldListItemMetadata>
        {
            new FieldListItemMetadata("0", "Create only"),
            new FieldListItemMetadata("1", "Update if exists"),
            new FieldListItemMetadata("2", "Create, do not update"),
        };
        fields.Add(fieldInput61);

        var fieldInput62 = new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false);
        fields.Add(fieldInput62);

        // As in the header action, these five inputs are in addition to the I_vUSERDEF and
        // I_vUSRDEF inputs above, giving ten user-defined strings per line.
        var fieldInput63 = new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false);
        fields.Add(fieldInput63);

        var fieldInput64 = new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false);
        fields.Add(fieldInput64);

        var fieldInput65 = new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false);
        fields.Add(fieldInput65);

        var fieldInput66 = new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false);
        fields.Add(fieldInput66);

        var fieldInput67 = new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false);
        fields.Add(fieldInput67);

        // The returned list holds 67 descriptors, all created with false as the fourth constructor
        // argument.
        return fields;
    }
}
