/*
 * Publishes metadata for updating a single line of a service call on the "srv-service-call-line"
 * entity, a different entity key from the header and equipment actions. GetActionMetadata names
 * the action and GetFields returns its inputs in a fixed order: call number and sequence numbers,
 * then line type, item and quantities, pricing, labor times, billing percentages, purchasing,
 * mileage and address choices. Neither method uses its request or keeps state, so repeated calls
 * return equal results. Choice fields carry string values, including letter codes for the line
 * type.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Actions.FieldService
{
    /// <summary>
    /// The action id and entity key here are the same strings returned by GetActionMetadata below
    /// and have to stay equal to them.
    /// </summary>
    [global::lanleRa.ConnectorLib.Routing.EntityAction("taFSServiceCallLine-update", "srv-service-call-line", false)]
    public class UpdateServiceCallLineAction : GpBaseAction
    {
        /// <summary>
        /// Returns a new descriptor built only from constants; the method awaits nothing, so its
        /// task is already complete when returned.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            return new ActionMetadata("taFSServiceCallLine-update", "Update service call line", ActionType.Create, "srv-service-call-line");
        }

        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            List<FieldMetadata> returnValue = new List<FieldMetadata>();

            returnValue.Add(new FieldMetadata("I_vSRVRECTYPE", "Service record type", FieldType.Int, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Quote"),
                    new FieldListItemMetadata("2", "Open")
                }
            });
            returnValue.Add(new FieldMetadata("I_vCALLNBR", "Call number", FieldType.String, false));
            // Besides the call number, the line carries two sequence numbers, equipment line and
            // line item, both declared Number rather than Int.
            returnValue.Add(new FieldMetadata("I_vEQPLINE", "Equipment sequence line", FieldType.Number, false));
            returnValue.Add(new FieldMetadata("I_vLNITMSEQ", "Line item sequence", FieldType.Number, false));
            // The choices here are the single letters A, E, L and P, and the field type is String.
            // A client building a request should send these letter values as listed.
            returnValue.Add(new FieldMetadata("I_vLINITMTYP", "Type of service call line", FieldType.String, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("A", "Additional Charge"),
                    new FieldListItemMetadata("E", "Expense"),
                    new FieldListItemMetadata("L", "Labor"),
                    new FieldListItemMetadata("P", "Parts")
                }
            });
            returnValue.Add(new FieldMetadata("I_vSRVSTAT", "Status of the service call line", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vTECHID", "Primary technician", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vADRSCODE", "Address code", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.String, false));
            // The no-returns flag is a Bool, as are the create-PO, disable-transfer-grouping and
            // create-overtime-labor flags further down.
            returnValue.Add(new FieldMetadata("I_vCKNORETURNS", "No return line for returnable items", FieldType.Bool, false));
            returnValue.Add(new FieldMetadata("I_vITEMDESC", "Item description", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vLOCNCODE", "Location code", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vUOFM", "Unit of measure", FieldType.String, false));
            // Quantities, costs and prices use FieldType.Decimal so fractional values can be sent;
            // a unit price of 12.50 on a quantity of 2 goes in as two decimals, and extended price
            // is its own input, since nothing here computes 25.00 from them.
            returnValue.Add(new FieldMetadata("I_vQTYORDER", "Qty ordered", FieldType.Decimal, false));
            returnValue.Add(new FieldMetadata("I_vATYALLOC", "Qty allocated", FieldType.Decimal, false));
            returnValue.Add(new FieldMetadata("I_vQTYBACKO", "Backorder quantity", FieldType.Decimal, false));
            returnValue.Add(new FieldMetadata("I_vQTYSOLD", "Qty sold", FieldType.Decimal, false));
            returnValue.Add(new FieldMetadata("I_vUNITCOST", "Unit cost", FieldType.Decimal, false));
            returnValue.Add(new FieldMetadata("I_vUNITPRCE", "Unit price", FieldType.Decimal, false));
            returnValue.Add(new FieldMetadata("I_vXTNDPRCE", "Extended price", FieldType.Decimal, false));
            returnValue.Add(new FieldMetadata("I_vNOTETXT", "Notes field", FieldType.String, false));
            // Start, end and entered moments are each split into a date key and a time key, all
            // typed Date, while actual and billable time below are Decimal amounts rather than
            // moments.
            returnValue.Add(new FieldMetadata("I_vSTRTDATE", "Start date", FieldType.Date, false));
            returnValue.Add(new FieldMetadata("I_vSTRTTIME", "Start time", FieldType.Date, false));
            returnValue.Add(new FieldMetadata("I_vENDDATE", "End date", FieldType.Date, false));
            returnValue.Add(new FieldMetadata("I_vENDTME", "Time on which the labor line ended", FieldType.Date, false));
            returnValue.Add(new FieldMetadata("I_vTRANSTME", "Actual time for a labor line", FieldType.Decimal, false));
            returnValue.Add(new FieldMetadata("I_vBILLABLTIM", "Billable time", FieldType.Decimal, false));
            returnValue.Add(new FieldMetadata("I_vENTDTE", "Date the RMA was entered", FieldType.Date, false));
            returnValue.Add(new FieldMetadata("I_vENTTME", "Time the RMA was entered", FieldType.Date, false));
            // The labor, parts and other billable percents are Decimal, and nothing in this
            // metadata limits them to a range such as 0 to 100.
            returnValue.Add(new FieldMetadata("I_vLABPCT", "Labor billable percent", FieldType.Decimal, false));
            returnValue.Add(new FieldMetadata("I_vPARTPCT", "Parts billable percent", FieldType.Decimal, false));
            returnValue.Add(new FieldMetadata("I_vMISCPCT", "Billable percent", FieldType.Decimal, false));
            returnValue.Add(new FieldMetadata("I_vCKCREATEPO", "Create a PO for a parts line", FieldType.Bool, false));
            returnValue.Add(new FieldMetadata("I_vVENDORID", "Vendor ID", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vPRMDATE", "Promised date", FieldType.Date, false));
            // Mileage start, end and used are separate Number inputs, and used is not derived from
            // the other two here; a caller sending start 100 and end 150 has to send 50 for used
            // itself if it wants that total.
            returnValue.Add(new FieldMetadata("I_vMiles_Start", "Starting mileage for the line", FieldType.Number, false));
            returnValue.Add(new FieldMetadata("I_vMiles_End", "Ending mileage for the line", FieldType.Number, false));
            returnValue.Add(new FieldMetadata("I_vMiles_Used", "Total mileage for the line", FieldType.Number, false));
            returnValue.Add(new FieldMetadata("I_vPRICELVL", "Inventory price level for the line", FieldType.String, false));
            // The address option lists five values, 0 through 4, sent as strings; choice 3 names a
            // miscellaneous address, whose code has its own field right after this one.
            returnValue.Add(new FieldMetadata("I_vSVC_Address_Option", "Address option selection", FieldType.Int, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Labor, Additional Charge or Expense record"),
                    new FieldListItemMetadata("1", "Customer address ID"),
                    new FieldListItemMetadata("2", "Tech Site"),
                    new FieldListItemMetadata("3", "Misc Address Code"),
                    new FieldListItemMetadata("4", "Transfer Header Modified")
                }
            });
            returnValue.Add(new FieldMetadata("I_vSVC_Misc_Address_Code", "Miscellaneous address code", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vSVC_Disable_XFR_Grouping", "Disable transfer grouping", FieldType.Bool, false));
            returnValue.Add(new FieldMetadata("I_vWork_Type", "Work type code for the line", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vSVC_FO_ID", "Front office integration ID", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.String, false));
            // The non-inventory flag is an Int with values 0 for an inventory item and 1 for a
            // noninventory item, not a Bool.
            returnValue.Add(new FieldMetadata("I_vNonInventory", "Non-inventory items", FieldType.Int, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Inventory item"),
                    new FieldListItemMetadata("1", "Noninventory item")
                }
            });
            // Overtime labor is a Bool switch, followed by a separate string field for the
            // overtime labor item number.
            returnValue.Add(new FieldMetadata("I_vCreate_Overtime_Labor", "Overtime labor rate", FieldType.Bool, false));
            returnValue.Add(new FieldMetadata("I_vOvertime_Labor_Item_Number", "Overtime labor item number", FieldType.String, false));
            // These are the same three update modes as on the header and equipment actions: 0
            // create only, 1 update if exists, 2 create without updating.
            returnValue.Add(new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.Int, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Create only"),
                    new FieldListItemMetadata("1", "Update if exists"),
                    new FieldListItemMetadata("2", "Create, do not update")
                }
            });
            // The requester transaction flag and five user-defined string fields close the list,
            // in the same order as on the other two update actions.
            returnValue.Add(new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Bool, false));
            returnValue.Add(new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false));
            returnValue.Add(new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false));

            return returnValue;
        }
    }
}
