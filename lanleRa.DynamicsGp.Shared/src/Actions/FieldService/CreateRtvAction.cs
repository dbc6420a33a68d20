/*
 * Describes a create action for RTV masters on the srv-rtv entity, under the key
 * taFSRTVMaster-create. The attribute and GetActionMetadata both name the action. GetFields
 * returns the ordered header inputs: identifiers, vendor details, ship-to address, entry date and
 * time, locations, shipping data, notes, currency and two sets of user fields. Like the RMA line
 * actions in this namespace, it only builds metadata objects and shares no state between calls.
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
    /// This key and the srv-rtv entity are repeated as literals in GetActionMetadata; keep the two
    /// copies identical.
    /// </summary>
    [EntityAction("taFSRTVMaster-create", "srv-rtv")]
    public class CreateRtvAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // Returns a fixed create description with no awaiting, so the task is complete when
            // returned.
            return new ActionMetadata("taFSRTVMaster-create", "Create rtv", ActionType.Create, "srv-rtv");
        }

        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Builds a fresh list each call; each field passes false as the fourth argument and is
            // added in display order.
            var fields = new List<FieldMetadata>();

            // RTV number, type and status are all free Text fields rather than dropdowns, so no
            // fixed list of values is offered for type or status.
            fields.Add(new FieldMetadata("I_vRTV_Number", "RTV number", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vRTV_Type", "RTV type", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vRTV_Return_Status", "RTV status", FieldType.Text, false));
            // The vendor's own RMA number is kept separate from the return document ID that
            // follows.
            fields.Add(new FieldMetadata("I_vVRMA_Document_ID", "Vendor's RMA document number", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vRETDOCID", "Return document ID", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vDSCRIPTN", "Description", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vVENDORID", "Vendor ID", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vVENDNAME", "Vendor name", FieldType.Text, false));
            // A two-value dropdown, unlike the three-mode update list: "0" means Do not check and
            // "1" means Check.
            fields.Add(new FieldMetadata("I_vCKHOLD", "Check vendor hold", FieldType.Dropdown, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Do not check"),
                    new FieldListItemMetadata("1", "Check")
                }
            });
            // The address code is followed by the ship-to block of contact name, three address
            // lines, city, state, zip code and country, all as Text.
            fields.Add(new FieldMetadata("I_vADRSCODE", "Address code", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vShip_Address_Name", "Ship-to contact name", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vShip_Address_1", "Ship to address line 1", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vShip_Address_2", "Ship to address line 2", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vShip_Address_3", "Ship to address line 3", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vShip_City", "Ship-to city", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vShip_State", "State of vendor's ship to address", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vZIPCODE", "Zip code", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vShip_Country", "Ship-to country", FieldType.Text, false));
            // Both the entry date and the entry time are typed DateTimeOffset, so each one is sent
            // as a full date-time value.
            fields.Add(new FieldMetadata("I_vENTDTE", "Date the RMA was entered", FieldType.DateTimeOffset, false));
            fields.Add(new FieldMetadata("I_vENTTME", "Time the RMA was entered", FieldType.DateTimeOffset, false));
            // The ship-from location code is a field of its own, apart from the plain location
            // code below it.
            fields.Add(new FieldMetadata("I_vLOCCODEB", "Ship-from location code", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vLOCNCODE", "Location code", FieldType.Text, false));
            // The outbound bill of lading and shipping method come in separate fields from the
            // plain bill of lading and shipping method.
            fields.Add(new FieldMetadata("I_vBill_of_Lading_Out", "Outbound bill of lading", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vShipping_Method_Out", "Outbound shipping method", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vBill_of_Lading", "Bill of lading", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vSHIPMTHD", "Shipping method", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vOFFID", "Service office", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vNOTETXT", "Notes field", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vUSERID", "User ID", FieldType.Text, false));
            // This first user-defined set uses USERDEF1, USERDEF2, then USRDEF03 to USRDEF05. The
            // USRDEFND1 to USRDEFND5 set further down is a second set of five under distinct
            // names.
            fields.Add(new FieldMetadata("I_vUSERDEF1", "User defined 1", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vUSERDEF2", "User defined 2", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vUSRDEF03", "User defined 3", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vUSRDEF04", "User defined 4", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vUSRDEF05", "User defined 5", FieldType.Text, false));
            fields.Add(new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.Text, false));
            // Same three modes as the RMA line actions: "0", "1" and "2"; for example, Create, do
            // not update sends "2".
            fields.Add(new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.Dropdown, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Create only"),
                    new FieldListItemMetadata("1", "Update if exists"),
                    new FieldListItemMetadata("2", "Create, do not update")
                }
            });
            // The Requester transaction field is a Boolean, typed the same as in the RMA line
            // actions.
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
