/*
 * Describes one connector action, taFSRTVMaster-update, by returning its metadata and the input
 * fields a caller may fill in. GetActionMetadata and GetFields are independent of each other.
 * Neither reads its request argument or keeps state between calls, so they can be called in any
 * order and return the same content every time. The set of inputs is fixed in code: to add, drop
 * or reorder an input, edit GetFields directly. The order of the returned list follows the order
 * of the Add calls.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.FieldService;

/// <summary>
/// The action id and the second string repeat the values passed to ActionMetadata in
/// GetActionMetadata. If one pair is renamed without the other, the attribute and the returned
/// metadata will name different actions or entities.
/// </summary>
[EntityAction("taFSRTVMaster-update", "srv-rtv")]
public class UpdateRtvAction : GpBaseAction
{
    /// <summary>
    /// Builds a new ActionMetadata from constants only. The request is ignored, so any input yields
    /// the same id, label, action type and entity string.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        ActionMetadata actionMetadata = new ActionMetadata("taFSRTVMaster-update", "Update rtv", ActionType.Creator, "srv-rtv");

        return actionMetadata;
    }

    /// <summary>
    /// Allocates a new list on every call, so a caller that adds, removes or edits entries does not
    /// change what later calls return. Each descriptor is appended in turn, and a descriptor's
    /// position in the list equals its place among the Add calls below.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        var fields = new List<FieldMetadata>();

        var fieldInput1 = new FieldMetadata("I_vRTV_Number", "RTV number", FieldType.String, false);
        fields.Add(fieldInput1);

        var fieldInput2 = new FieldMetadata("I_vRTV_Type", "RTV type", FieldType.String, false);
        fields.Add(fieldInput2);

        var fieldInput3 = new FieldMetadata("I_vRTV_Return_Status", "RTV status", FieldType.String, false);
        fields.Add(fieldInput3);

        var fieldInput4 = new FieldMetadata("I_vVRMA_Document_ID", "Vendor's RMA document number", FieldType.String, false);
        fields.Add(fieldInput4);

        var fieldInput5 = new FieldMetadata("I_vRETDOCID", "Return document ID", FieldType.String, false);
        fields.Add(fieldInput5);

        var fieldInput6 = new FieldMetadata("I_vDSCRIPTN", "Description", FieldType.String, false);
        fields.Add(fieldInput6);

        var fieldInput7 = new FieldMetadata("I_vVENDORID", "Vendor ID", FieldType.String, false);
        fields.Add(fieldInput7);

        var fieldInput8 = new FieldMetadata("I_vVENDNAME", "Vendor name", FieldType.String, false);
        fields.Add(fieldInput8);

        // A list-typed input. ListItems pairs the value passed on with the label shown. Picking
        // "Check" yields the string "1", not a number or a boolean, and "Do not check" yields "0".
        var fieldInput9 = new FieldMetadata("I_vCKHOLD", "Check vendor hold", FieldType.List, false);
        fieldInput9.ListItems = new List<FieldListItemMetadata>
        {
            new FieldListItemMetadata("0", "Do not check"),
            new FieldListItemMetadata("1", "Check"),
        };
        fields.Add(fieldInput9);

        var fieldInput10 = new FieldMetadata("I_vADRSCODE", "Address code", FieldType.String, false);
        fields.Add(fieldInput10);

        var fieldInput11 = new FieldMetadata("I_vShip_Address_Name", "Ship-to contact name", FieldType.String, false);
        fields.Add(fieldInput11);

        var fieldInput12 = new FieldMetadata("I_vShip_Address_1", "Ship to address line 1", FieldType.String, false);
        fields.Add(fieldInput12);

        var fieldInput13 = new FieldMetadata("I_vShip_Address_2", "Ship to address line 2", FieldType.String, false);
        fields.Add(fieldInput13);

        var fieldInput14 = new FieldMetadata("I_vShip_Address_3", "Ship to address line 3", FieldType.String, false);
        fields.Add(fieldInput14);

        var fieldInput15 = new FieldMetadata("I_vShip_City", "Ship-to city", FieldType.String, false);
        fields.Add(fieldInput15);

        var fieldInput16 = new FieldMetadata("I_vShip_State", "State of vendor's ship to address", FieldType.String, false);
        fields.Add(fieldInput16);

        var fieldInput17 = new FieldMetadata("I_vZIPCODE", "Zip code", FieldType.String, false);
        fields.Add(fieldInput17);

        var fieldInput18 = new FieldMetadata("I_vShip_Country", "Ship-to country", FieldType.String, false);
        fields.Add(fieldInput18);

        // Entry date and entry time (next input) are both declared FieldType.Date. No separate
        // time type is used here, so the time-of-day value travels under the date type as well.
        var fieldInput19 = new FieldMetadata("I_vENTDTE", "Date the RMA was entered", FieldType.Date, false);
        fields.Add(fieldInput19);

        var fieldInput20 = new FieldMetadata("I_vENTTME", "Time the RMA was entered", FieldType.Date, false);
        fields.Add(fieldInput20);

        var fieldInput21 = new FieldMetadata("I_vLOCCODEB", "Ship-from location code", FieldType.String, false);
        fields.Add(fieldInput21);

        var fieldInput22 = new FieldMetadata("I_vLOCNCODE", "Location code", FieldType.String, false);
        fields.Add(fieldInput22);

        var fieldInput23 = new FieldMetadata("I_vBill_of_Lading_Out", "Outbound bill of lading", FieldType.String, false);
        fields.Add(fieldInput23);

        var fieldInput24 = new FieldMetadata("I_vShipping_Method_Out", "Outbound shipping method", FieldType.String, false);
        fields.Add(fieldInput24);

        var fieldInput25 = new FieldMetadata("I_vBill_of_Lading", "Bill of lading", FieldType.String, false);
        fields.Add(fieldInput25);

        var fieldInput26 = new FieldMetadata("I_vSHIPMTHD", "Shipping method", FieldType.String, false);
        fields.Add(fieldInput26);

        var fieldInput27 = new FieldMetadata("I_vOFFID", "Service office", FieldType.String, false);
        fields.Add(fieldInput27);

        var fieldInput28 = new FieldMetadata("I_vNOTETXT", "Notes field", FieldType.String, false);
        fields.Add(fieldInput28);

        var fieldInput29 = new FieldMetadata("I_vUSERID", "User ID", FieldType.String, false);
        fields.Add(fieldInput29);

        var fieldInput30 = new FieldMetadata("I_vUSERDEF1", "User defined 1", FieldType.String, false);
        fields.Add(fieldInput30);

        var fieldInput31 = new FieldMetadata("I_vUSERDEF2", "User defined 2", FieldType.String, false);
        fields.Add(fieldInput31);

        var fieldInput32 = new FieldMetadata("I_vUSRDEF03", "User defined 3", FieldType.String, false);
        fields.Add(fieldInput32);

        var fieldInput33 = new FieldMetadata("I_vUSRDEF04", "User defined 4", FieldType.String, false);
        fields.Add(fieldInput33);

        var fieldInput34 = new FieldMetadata("I_vUSRDEF05", "User defined 5", FieldType.String, false);
        fields.Add(fieldInput34);

        var fieldInput35 = new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.String, false);
        fields.Add(fieldInput35);

        // The write mode is chosen by string code: "0" is Create only, "1" is Update if exists,
        // "2" is Create, do not update. The line and line-serial actions declare these same three
        // items. Keep them aligned if the set changes.
        var fieldInput36 = new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List, false);
        fieldInput36.ListItems = new List<FieldListItemMetadata>
        {
            new FieldListItemMetadata("0", "Create only"),
            new FieldListItemMetadata("1", "Update if exists"),
            new FieldListItemMetadata("2", "Create, do not update"),
        };
        fields.Add(fieldInput36);

        // Declared as a plain Boolean rather than as a list with string codes, unlike the
        // check-hold and write-mode inputs above.
        var fieldInput37 = new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false);
        fields.Add(fieldInput37);

        // I_vUSRDEFND1 to I_vUSRDEFND5 are a separate set from I_vUSERDEF1, I_vUSERDEF2 and
        // I_vUSRDEF03 to I_vUSRDEF05 above. Both sets are declared, so the list carries ten
        // user-defined string inputs in all.
        var fieldInput38 = new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false);
        fields.Add(fieldInput38);

        var fieldInput39 = new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false);
        fields.Add(fieldInput39);

        var fieldInput40 = new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false);
        fields.Add(fieldInput40);

        var fieldInput41 = new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false);
        fields.Add(fieldInput41);

        var fieldInput42 = new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false);
        fields.Add(fieldInput42);

        // The returned list holds 42 descriptors. Every one passes false as its fourth constructor
        // argument.
        return fields;
    }
}
