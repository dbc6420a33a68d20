/*
 * Publishes metadata for an update action on the "srv-service-call" entity: GetActionMetadata
 * returns the action's id and display name, and GetFields returns the ordered list of input fields
 * a request may carry, each with a key, a label and a FieldType. Neither method reads its
 * MetadataRequest, keeps state or calls the other, so they can be called in any order and give the
 * same answer each time. Several integer fields publish their allowed values as ListItems, and
 * those values are strings, so a caller maps a label such as "Open" back to "2".
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Actions.FieldService
{
    /// <summary>
    /// The action id and entity key in this attribute are the same strings GetActionMetadata
    /// returns below; when renaming either, change both places so the routing attribute and the
    /// published metadata keep naming the same action.
    /// </summary>
    [global::lanleRa.ConnectorLib.Routing.EntityAction("taFSServiceCallMaster-update", "srv-service-call", false)]
    public class UpdateServiceCallAction : GpBaseAction
    {
        /// <summary>
        /// Builds the descriptor fresh on each call from constants only; nothing is awaited, so the
        /// async method runs to its end at once and hands back an already completed task.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            return new ActionMetadata("taFSServiceCallMaster-update", "Update service call", ActionType.Create, "srv-service-call");
        }

        /// <summary>
        /// Each call makes a new list, so a caller can change what it receives without affecting
        /// later results. Fields come out in the order they are added here, and every entry passes
        /// false as its last constructor argument.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            List<FieldMetadata> returnValue = new List<FieldMetadata>();

            // Service record type is declared Int, but its choices carry string values: a quote is
            // sent as 1 and an open call as 2, and no other value is listed.
            returnValue.Add(new FieldMetadata("I_vSRVRECTYPE", "Service record type", FieldType.Int, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Quote"),
                    new FieldListItemMetadata("2", "Open")
                }
            });
            // The equipment and line update actions start with this same pair of fields, record
            // type first and call number second.
            returnValue.Add(new FieldMetadata("I_vCALLNBR", "Call number", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vSRVSTAT", "Status of the service call line", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vSRVTYPE", "Service type", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vSVCDESCR", "Service description", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vpriorityLevel", "Priority level", FieldType.Number, false));
            returnValue.Add(new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vCustomer_Reference", "Customer reference", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vADRSCODE", "Address code", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vCUSTNAME", "Customer name", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vADDRESS1", "Address 1", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vADDRESS2", "Address 2", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vADDRESS3", "Address 3", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vCITY", "City", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vSTATE", "State", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vZIP", "Zip", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vCOUNTRY", "Country", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vCNTCPRSN", "Contact person", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vPHONE1", "Phone 1", FieldType.String, false));
            // Vendor hold check is an Int with two listed values, 0 for do not check and 1 for
            // check, rather than a Bool like the auto-create labor flag further down.
            returnValue.Add(new FieldMetadata("I_vCKHOLD", "Check vendor hold", FieldType.Int, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Do not check"),
                    new FieldListItemMetadata("1", "Check")
                }
            });
            returnValue.Add(new FieldMetadata("I_vOFFID", "Service office", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vSVCAREA", "Service area", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vTECHID", "Primary technician", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vTIMEZONE", "Time zone", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vCONTNBR", "Contract number", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vPRICELVL", "Inventory price level for the line", FieldType.String, false));
            // Each entered, expected arrival, dispatch, arrival, completion and response moment is
            // split into a date key and a time key, and both halves are declared with
            // FieldType.Date.
            returnValue.Add(new FieldMetadata("I_vENTDTE", "Date the RMA was entered", FieldType.Date, false));
            returnValue.Add(new FieldMetadata("I_vENTTME", "Time the RMA was entered", FieldType.Date, false));
            returnValue.Add(new FieldMetadata("I_vETADTE", "Expected arrival date", FieldType.Date, false));
            returnValue.Add(new FieldMetadata("I_vETATME", "Expected arrival time", FieldType.Date, false));
            returnValue.Add(new FieldMetadata("I_vDISPDTE", "Dispatch date", FieldType.Date, false));
            returnValue.Add(new FieldMetadata("I_vDISPTME", "Dispatch time", FieldType.Date, false));
            returnValue.Add(new FieldMetadata("I_vARRIVDTE", "Arrival date", FieldType.Date, false));
            returnValue.Add(new FieldMetadata("I_vARRIVTME", "Arrival time", FieldType.Date, false));
            returnValue.Add(new FieldMetadata("I_vCOMPDTE", "Date the RMA was closed", FieldType.Date, false));
            returnValue.Add(new FieldMetadata("I_vCOMPTME", "Time the RMA was closed", FieldType.Date, false));
            returnValue.Add(new FieldMetadata("I_vResponse_Date", "Response date", FieldType.Date, false));
            returnValue.Add(new FieldMetadata("I_vResponse_Time", "Response time", FieldType.Date, false));
            returnValue.Add(new FieldMetadata("I_vSLPRSNID", "Salesperson ID", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vPORDNMBR", "Purchase order number", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vNOTETXT", "Notes field", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vUSERDEF1", "User defined 1", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vUSERDEF2", "User defined 2", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vUSRDEF03", "User defined 3", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vUSRDEF04", "User defined 4", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vUSRDEF05", "User defined 5", FieldType.String, false));
            // The on-hold flag is declared Number, not Bool or a listed Int, so no allowed values
            // are published for it.
            returnValue.Add(new FieldMetadata("I_vSVC_On_Hold", "Service call is on hold", FieldType.Number, false));
            returnValue.Add(new FieldMetadata("I_vPYMTRMID", "Payment terms ID", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vSVC_FO_ID", "Front office integration ID", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.String, false));
            // AutoCreateLabor and RequesterTrx are the only Bool fields in this list.
            returnValue.Add(new FieldMetadata("I_vAutoCreateLabor", "Auto-create labor lines", FieldType.Bool, false));
            // Update-if-exists offers three choices sent as strings: 0 creates only, 1 updates an
            // existing record, 2 creates without updating. The equipment and line actions list the
            // same three values, and keeping the three lists identical keeps the choices aligned
            // across them.
            returnValue.Add(new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.Int, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Create only"),
                    new FieldListItemMetadata("1", "Update if exists"),
                    new FieldListItemMetadata("2", "Create, do not update")
                }
            });
            returnValue.Add(new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Bool, false));
            // The USRDEFND1 to USRDEFND5 keys are separate from USERDEF1, USERDEF2 and USRDEF03 to
            // USRDEF05 above; both sets are listed, so a caller can send all ten values
            // independently.
            returnValue.Add(new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false));

            return returnValue;
        }
    }
}
