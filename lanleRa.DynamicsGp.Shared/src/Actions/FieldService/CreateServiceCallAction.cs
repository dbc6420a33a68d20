/*
 * Describes the create-service-call action: an id and display name bound to the srv-service-call
 * route, plus the input fields a caller may fill, each with a label, a field type and, for a few
 * coded fields, a fixed list of choices. Both methods return values built only from literals,
 * ignore the request they receive and touch no shared state, so they can be called in any order
 * and as often as needed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.FieldService
{
    /// <summary>
    /// The action id and route here repeat the strings passed to the ActionMetadata constructor
    /// below; if either is renamed, both places have to change or the attribute and the returned
    /// metadata will disagree.
    /// </summary>
    [EntityActionAttribute("taFSServiceCallMaster-create", "srv-service-call")]
    public class CreateServiceCallAction : GpBaseAction
    {
        /// <summary>
        /// Has no await, so the task is already complete when it returns, and the request argument
        /// is not read. The route is passed by name, leaving any other optional ActionMetadata
        /// parameters at their defaults.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
            new("taFSServiceCallMaster-create", "Create service call",
                route: "srv-service-call");

        /// <summary>
        /// Builds a new list on every call, so a caller that adds, removes or edits entries does
        /// not change what the next call returns.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Entries with no third argument take FieldMetadata's default type. For the coded
            // fields the choice values are strings even where the type is TinyInt; for example, a
            // Quote record is given as "1" under I_vSRVRECTYPE. Dates and times are separate
            // DateTime fields, such as I_vETADTE and I_vETATME, so a full expected arrival needs
            // both. I_vUpdateIfExists offers 0, 1 and 2, matching its "Create only", "Update if
            // exists" and "Create, do not update" labels.
            return new List<FieldMetadata>
            {
                new("I_vSRVRECTYPE", "Service record type", FieldType.TinyInt) { ListItems = new() { new("1", "Quote"), new("2", "Open") } },
                new("I_vCALLNBR", "Call number"),
                new("I_vSRVSTAT", "Status of the service call line"),
                new("I_vSRVTYPE", "Service type"),
                new("I_vSVCDESCR", "Service description"),
                new("I_vpriorityLevel", "Priority level", FieldType.Int),
                new("I_vCUSTNMBR", "Customer number"),
                new("I_vCustomer_Reference", "Customer reference"),
                new("I_vADRSCODE", "Address code"),
                new("I_vCUSTNAME", "Customer name"),
                new("I_vADDRESS1", "Address 1"),
                new("I_vADDRESS2", "Address 2"),
                new("I_vADDRESS3", "Address 3"),
                new("I_vCITY", "City"),
                new("I_vSTATE", "State"),
                new("I_vZIP", "Zip"),
                new("I_vCOUNTRY", "Country"),
                new("I_vCNTCPRSN", "Contact person"),
                new("I_vPHONE1", "Phone 1"),
                new("I_vCKHOLD", "Check vendor hold", FieldType.TinyInt) { ListItems = new() { new("0", "Do not check"), new("1", "Check") } },
                new("I_vOFFID", "Service office"),
                new("I_vSVCAREA", "Service area"),
                new("I_vTECHID", "Primary technician"),
                new("I_vTIMEZONE", "Time zone"),
                new("I_vCONTNBR", "Contract number"),
                new("I_vPRICELVL", "Inventory price level for the line"),
                new("I_vENTDTE", "Date the RMA was entered", FieldType.DateTime),
                new("I_vENTTME", "Time the RMA was entered", FieldType.DateTime),
                new("I_vETADTE", "Expected arrival date", FieldType.DateTime),
                new("I_vETATME", "Expected arrival time", FieldType.DateTime),
                new("I_vDISPDTE", "Dispatch date", FieldType.DateTime),
                new("I_vDISPTME", "Dispatch time", FieldType.DateTime),
                new("I_vARRIVDTE", "Arrival date", FieldType.DateTime),
                new("I_vARRIVTME", "Arrival time", FieldType.DateTime),
                new("I_vCOMPDTE", "Date the RMA was closed", FieldType.DateTime),
                new("I_vCOMPTME", "Time the RMA was closed", FieldType.DateTime),
                new("I_vResponse_Date", "Response date", FieldType.DateTime),
                new("I_vResponse_Time", "Response time", FieldType.DateTime),
                new("I_vSLPRSNID", "Salesperson ID"),
                new("I_vPORDNMBR", "Purchase order number"),
                new("I_vNOTETXT", "Notes field"),
                new("I_vUSERDEF1", "User defined 1"),
                new("I_vUSERDEF2", "User defined 2"),
                new("I_vUSRDEF03", "User defined 3"),
                new("I_vUSRDEF04", "User defined 4"),
                new("I_vUSRDEF05", "User defined 5"),
                new("I_vSVC_On_Hold", "Service call is on hold", FieldType.Int),
                new("I_vPYMTRMID", "Payment terms ID"),
                new("I_vSVC_FO_ID", "Front office integration ID"),
                new("I_vCURNCYID", "Currency ID"),
                new("I_vAutoCreateLabor", "Auto-create labor lines", FieldType.Bit),
                new("I_vUpdateIfExists", "Update if exists", FieldType.TinyInt) { ListItems = new() { new("0", "Create only"), new("1", "Update if exists"), new("2", "Create, do not update") } },
                new("I_vRequesterTrx", "Requester transaction", FieldType.Bit),
                new("I_vUSRDEFND1", "User-defined field 1"),
                new("I_vUSRDEFND2", "User-defined field 2"),
                new("I_vUSRDEFND3", "User-defined field 3"),
                new("I_vUSRDEFND4", "User-defined field 4"),
                new("I_vUSRDEFND5", "User-defined field 5")
            };
        }
    }
}
