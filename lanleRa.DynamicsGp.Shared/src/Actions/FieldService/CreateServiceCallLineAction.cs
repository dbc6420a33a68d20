/*
 * Describes the action that creates one line on a service call, bound to its own
 * srv-service-call-line route rather than the route shared by the call and equipment actions. One
 * field list serves every kind of line: quantities and prices for parts, start and end times and
 * billable time for labor, plus mileage, purchase-order creation and address options. Both methods
 * return literal values, ignore the request and keep no state.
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
    /// Must match the id and route given in GetActionMetadata below; the route differs from the
    /// service call's, so line actions are listed under a separate route.
    /// </summary>
    [EntityActionAttribute("taFSServiceCallLine-create", "srv-service-call-line")]
    public class CreateServiceCallLineAction : GpBaseAction
    {
        /// <summary>
        /// Completes synchronously with no await; the request is not read, so every request gets
        /// back the same id, name and route.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
            new("taFSServiceCallLine-create", "Create service call line",
                route: "srv-service-call-line");

        /// <summary>
        /// Builds a new list per call. I_vEQPLINE and I_vLNITMSEQ are Int sequence numbers next to
        /// I_vCALLNBR; quantity, cost, price, time and percent fields are DecimalType, so a
        /// fractional billable time such as 1.5 fits, while the mileage fields are Int.
        /// I_vNonInventory and I_vUpdateIfExists use string choices ("0"/"1" and "0"/"1"/"2")
        /// though typed TinyInt, and the Bit fields carry no choice list. The metadata does not
        /// restrict which fields go with which line type; I_vCKCREATEPO, for instance, is listed
        /// regardless of I_vLINITMTYP.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // I_vLINITMTYP is declared as a text field, and its choice values are the letters A, E, L
            // and P; any value sent for it comes from this choice list, not from a number.
            // I_vSVC_Address_Option allows 0 to 4, and 0 is the choice for labor, additional
            // charge and expense lines.
            return new List<FieldMetadata>
            {
                new("I_vSRVRECTYPE", "Service record type", FieldType.TinyInt) { ListItems = new() { new("1", "Quote"), new("2", "Open") } },
                new("I_vCALLNBR", "Call number"),
                new("I_vEQPLINE", "Equipment sequence line", FieldType.Int),
                new("I_vLNITMSEQ", "Line item sequence", FieldType.Int),
                new("I_vLINITMTYP", "Type of service call line") { ListItems = new() { new("A", "Additional Charge"), new("E", "Expense"), new("L", "Labor"), new("P", "Parts") } },
                new("I_vSRVSTAT", "Status of the service call line"),
                new("I_vTECHID", "Primary technician"),
                new("I_vCUSTNMBR", "Customer number"),
                new("I_vADRSCODE", "Address code"),
                new("I_vITEMNMBR", "Item number"),
                new("I_vCKNORETURNS", "No return line for returnable items", FieldType.Bit),
                new("I_vITEMDESC", "Item description"),
                new("I_vLOCNCODE", "Location code"),
                new("I_vUOFM", "Unit of measure"),
                new("I_vQTYORDER", "Qty ordered", FieldType.DecimalType),
                new("I_vATYALLOC", "Qty allocated", FieldType.DecimalType),
                new("I_vQTYBACKO", "Backorder quantity", FieldType.DecimalType),
                new("I_vQTYSOLD", "Qty sold", FieldType.DecimalType),
                new("I_vUNITCOST", "Unit cost", FieldType.DecimalType),
                new("I_vUNITPRCE", "Unit price", FieldType.DecimalType),
                new("I_vXTNDPRCE", "Extended price", FieldType.DecimalType),
                new("I_vNOTETXT", "Notes field"),
                new("I_vSTRTDATE", "Start date", FieldType.DateTime),
                new("I_vSTRTTIME", "Start time", FieldType.DateTime),
                new("I_vENDDATE", "End date", FieldType.DateTime),
                new("I_vENDTME", "Time on which the labor line ended", FieldType.DateTime),
                new("I_vTRANSTME", "Actual time for a labor line", FieldType.DecimalType),
                new("I_vBILLABLTIM", "Billable time", FieldType.DecimalType),
                new("I_vENTDTE", "Date the RMA was entered", FieldType.DateTime),
                new("I_vENTTME", "Time the RMA was entered", FieldType.DateTime),
                new("I_vLABPCT", "Labor billable percent", FieldType.DecimalType),
                new("I_vPARTPCT", "Parts billable percent", FieldType.DecimalType),
                new("I_vMISCPCT", "Billable percent", FieldType.DecimalType),
                new("I_vCKCREATEPO", "Create a PO for a parts line", FieldType.Bit),
                new("I_vVENDORID", "Vendor ID"),
                new("I_vPRMDATE", "Promised date", FieldType.DateTime),
                new("I_vMiles_Start", "Starting mileage for the line", FieldType.Int),
                new("I_vMiles_End", "Ending mileage for the line", FieldType.Int),
                new("I_vMiles_Used", "Total mileage for the line", FieldType.Int),
                new("I_vPRICELVL", "Inventory price level for the line"),
                new("I_vSVC_Address_Option", "Address option selection", FieldType.TinyInt) { ListItems = new() { new("0", "Labor, Additional Charge or Expense record"), new("1", "Customer address ID"), new("2", "Tech Site"), new("3", "Misc Address Code"), new("4", "Transfer Header Modified") } },
                new("I_vSVC_Misc_Address_Code", "Miscellaneous address code"),
                new("I_vSVC_Disable_XFR_Grouping", "Disable transfer grouping", FieldType.Bit),
                new("I_vWork_Type", "Work type code for the line"),
                new("I_vSVC_FO_ID", "Front office integration ID"),
                new("I_vCURNCYID", "Currency ID"),
                new("I_vNonInventory", "Non-inventory items", FieldType.TinyInt) { ListItems = new() { new("0", "Inventory item"), new("1", "Noninventory item") } },
                new("I_vCreate_Overtime_Labor", "Overtime labor rate", FieldType.Bit),
                new("I_vOvertime_Labor_Item_Number", "Overtime labor item number"),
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
