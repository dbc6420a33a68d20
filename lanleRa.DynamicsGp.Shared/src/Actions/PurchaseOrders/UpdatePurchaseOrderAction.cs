/*
 * Describes a purchase order header update as a routable write action and does no update work
 * itself. A routing layer finds the class through its EntityAction attribute. GetActionMetadata
 * reports the action's code, display label, action type and owning entity. GetFields returns the
 * catalogue of input keys a caller may supply, each with a label and a FieldType, and list-typed
 * entries also carry their allowed code and label pairs. Neither method keeps state or reads its
 * request, so both can be called in any order and any number of times with the same result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.PurchaseOrders
{
    /// <summary>
    /// The routing attribute and the metadata returned by GetActionMetadata repeat the same action
    /// name and entity name, so a rename must change both strings together or the routed action and
    /// the described action will no longer match.
    /// </summary>
    [EntityAction("taPoHdr-update", "pm-purchase-order")]
    public class UpdatePurchaseOrderAction : GpBaseAction
    {
        /// <summary>
        /// The result is built synchronously and wrapped with Task.FromResult only to fit the
        /// asynchronous override. The await adds no real asynchronous work, and the request
        /// argument is not read.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // The arguments run as action code, display label, action type and entity code. The
            // label is the only string here that is not also written in the attribute above, so it
            // is the one that can be reworded alone. ActionType.Write classes this as a write
            // action, matching the update it describes.
            return await Task.FromResult(new ActionMetadata("taPoHdr-update", "Update purchase order", ActionType.Write, "pm-purchase-order"));
        }

        /// <summary>
        /// The list is rebuilt on every call, so callers each get their own list and may change it
        /// without affecting one another. The order of entries here is the order in which the
        /// fields are offered, and the request argument is not read.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Every field is declared with its last argument false, so none of these fields is
            // marked as required. A caller may map any subset of them, including an empty one.
            return await Task.FromResult(new List<FieldMetadata>()
            {
                new FieldMetadata("I_vPOTYPE", "PO type", FieldType.List, false)
                {
                    // Each list item pairs the stored code with its display text. Only the code
                    // string is sent on, so the codes must stay as written even if the labels are
                    // reworded. Here the PO type codes start at 1, with no 0.
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("1", "Standard (items shipped to business)"),
                        new FieldListItemMetadata("2", "Drop ship (items shipped direct to customer)"),
                        new FieldListItemMetadata("3", "Blanket"),
                        new FieldListItemMetadata("4", "Drop ship blanket"),
                    },
                },
                new FieldMetadata("I_vPONUMBER", "PO number", FieldType.String, false),
                new FieldMetadata("I_vVENDORID", "Vendor ID", FieldType.String, false),
                new FieldMetadata("I_vVENDNAME", "Vendor name", FieldType.String, false),
                new FieldMetadata("I_vDOCDATE", "Document date", FieldType.DateTime, false),
                new FieldMetadata("I_vBUYERID", "Buyer ID", FieldType.String, false),
                new FieldMetadata("I_vALLOWSOCMTS", "Allow so commitments", FieldType.Int, false),
                new FieldMetadata("I_vTRDISAMT", "Trade discount amount", FieldType.Decimal, false),
                new FieldMetadata("I_vFRTAMNT", "Freight amount", FieldType.Decimal, false),
                new FieldMetadata("I_vMSCCHAMT", "Misc charges amount", FieldType.Decimal, false),
                new FieldMetadata("I_vTAXAMNT", "Tax amount", FieldType.Decimal, false),
                new FieldMetadata("I_vSUBTOTAL", "Subtotal", FieldType.Decimal, false),
                new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.String, false),
                new FieldMetadata("I_vPRSTADCD", "Primary shipto address code", FieldType.String, false),
                new FieldMetadata("I_vCMPNYNAM", "Company name", FieldType.String, false),
                new FieldMetadata("I_vCONTACT", "Contact", FieldType.String, false),
                new FieldMetadata("I_vADDRESS1", "Address 1", FieldType.String, false),
                new FieldMetadata("I_vADDRESS2", "Address 2", FieldType.String, false),
                new FieldMetadata("I_vADDRESS3", "Address 3", FieldType.String, false),
                new FieldMetadata("I_vCITY", "City", FieldType.String, false),
                new FieldMetadata("I_vSTATE", "State", FieldType.String, false),
                new FieldMetadata("I_vZIPCODE", "Zip code", FieldType.String, false),
                new FieldMetadata("I_vCCode", "Country code", FieldType.String, false),
                new FieldMetadata("I_vCOUNTRY", "Country", FieldType.String, false),
                new FieldMetadata("I_vPHONE1", "Phone 1", FieldType.String, false),
                new FieldMetadata("I_vPHONE2", "Phone 2", FieldType.String, false),
                new FieldMetadata("I_vPHONE3", "Phone 3", FieldType.String, false),
                new FieldMetadata("I_vFAX", "Fax", FieldType.String, false),
                new FieldMetadata("I_vPrint_Phone_NumberGB", "Print phone number", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "Do not print"),
                        new FieldListItemMetadata("1", "Phone 1"),
                        new FieldListItemMetadata("2", "Phone 2"),
                        new FieldListItemMetadata("3", "Phone 3"),
                        new FieldListItemMetadata("4", "Fax"),
                    },
                },
                new FieldMetadata("I_vVADCDPAD", "Vendor address code - purchase address", FieldType.String, false),
                new FieldMetadata("I_vPURCHCMPNYNAM", "Purchase company name", FieldType.String, false),
                new FieldMetadata("I_vPURCHCONTACT", "Purchase contact", FieldType.String, false),
                new FieldMetadata("I_vPURCHADDRESS1", "Purchase address 1", FieldType.String, false),
                new FieldMetadata("I_vPURCHADDRESS2", "Purchase address 2", FieldType.String, false),
                new FieldMetadata("I_vPURCHADDRESS3", "Purchase address 3", FieldType.String, false),
                new FieldMetadata("I_vPURCHCITY", "Purchase city", FieldType.String, false),
                new FieldMetadata("I_vPURCHSTATE", "Purchase state", FieldType.String, false),
                new FieldMetadata("I_vPURCHZIPCODE", "Purchase zip code", FieldType.String, false),
                new FieldMetadata("I_vPURCHCCode", "Purchase country code", FieldType.String, false),
                new FieldMetadata("I_vPURCHCOUNTRY", "Purchase country", FieldType.String, false),
                new FieldMetadata("I_vPURCHPHONE1", "Purchase phone 1", FieldType.String, false),
                new FieldMetadata("I_vPURCHPHONE2", "Purchase phone 2", FieldType.String, false),
                new FieldMetadata("I_vPURCHPHONE3", "Purchase phone 3", FieldType.String, false),
                new FieldMetadata("I_vPURCHFAX", "Purchase fax", FieldType.String, false),
                new FieldMetadata("I_vPRBTADCD", "Primary billto address code", FieldType.String, false),
                new FieldMetadata("I_vSHIPMTHD", "Shipping method", FieldType.String, false),
                new FieldMetadata("I_vPYMTRMID", "Payment terms ID", FieldType.String, false),
                new FieldMetadata("I_vDSCPCTAM", "Discount percent amount", FieldType.Decimal, false),
                new FieldMetadata("I_vDSCDLRAM", "Discount dollar amount", FieldType.Decimal, false),
                new FieldMetadata("I_vDISAMTAV", "Discount amount available", FieldType.Decimal, false),
                new FieldMetadata("I_vDUEDATE", "Due date", FieldType.DateTime, false),
                new FieldMetadata("I_vDISCDATE", "Discount date", FieldType.DateTime, false),
                new FieldMetadata("I_vTXRGNNUM", "Tax registration number", FieldType.String, false),
                new FieldMetadata("I_vCONFIRM1", "Confirm with", FieldType.String, false),
                new FieldMetadata("I_vCOMMNTID", "Comment ID", FieldType.String, false),
                new FieldMetadata("I_vCOMMENT_1", "Comment[1]", FieldType.String, false),
                new FieldMetadata("I_vCOMMENT_2", "Comment[2]", FieldType.String, false),
                new FieldMetadata("I_vCOMMENT_3", "Comment[3]", FieldType.String, false),
                new FieldMetadata("I_vCOMMENT_4", "Comment[4]", FieldType.String, false),
                new FieldMetadata("I_vHOLD", "Hold", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "Not on hold"),
                        new FieldListItemMetadata("1", "Hold"),
                    },
                },
                new FieldMetadata("I_vTAXSCHID", "Tax schedule ID", FieldType.String, false),
                new FieldMetadata("I_vPurchase_Freight_Taxable", "Purchase freight taxable", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("1", "Taxable"),
                        new FieldListItemMetadata("2", "Nontaxable"),
                        new FieldListItemMetadata("3", "Base on vendor"),
                    },
                },
                new FieldMetadata("I_vPurchase_Misc_Taxable", "Purchase miscellaneous taxable", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("1", "Taxable"),
                        new FieldListItemMetadata("2", "Nontaxable"),
                        new FieldListItemMetadata("3", "Base on vendor"),
                    },
                },
                new FieldMetadata("I_vFRTSCHID", "Freight schedule ID", FieldType.String, false),
                new FieldMetadata("I_vMSCSCHID", "Misc schedule ID", FieldType.String, false),
                new FieldMetadata("I_vFRTTXAMT", "Freight tax amount", FieldType.Decimal, false),
                new FieldMetadata("I_vMSCTXAMT", "Misc tax amount", FieldType.Decimal, false),
                new FieldMetadata("I_vBCKTXAMT", "Backout tax amount", FieldType.Decimal, false),
                new FieldMetadata("I_vBackoutFreightTaxAmt", "Back out freight tax amount", FieldType.Decimal, false),
                new FieldMetadata("I_vBackoutMiscTaxAmt", "Back out miscellaneous tax amount", FieldType.Decimal, false),
                new FieldMetadata("I_vBackoutTradeDiscTax", "Back out trade discount tax amount", FieldType.Decimal, false),
                new FieldMetadata("I_vUSINGHEADERLEVELTAXES", "Using header level taxes", FieldType.Int, false),
                new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.String, false),
                new FieldMetadata("I_vXCHGRATE", "Exchange rate", FieldType.Decimal, false),
                new FieldMetadata("I_vRATETPID", "Rate type ID", FieldType.String, false),
                new FieldMetadata("I_vEXPNDATE", "Expiration date", FieldType.DateTime, false),
                new FieldMetadata("I_vEXCHDATE", "Exchange date", FieldType.DateTime, false),
                new FieldMetadata("I_vEXGTBDSC", "Exchange table description", FieldType.String, false),
                new FieldMetadata("I_vEXTBLSRC", "Exchange table source", FieldType.String, false),
                new FieldMetadata("I_vRATEEXPR", "Rate expiration", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "None"),
                        new FieldListItemMetadata("1", "Daily"),
                        new FieldListItemMetadata("2", "Weekly"),
                        new FieldListItemMetadata("3", "Biweekly"),
                        new FieldListItemMetadata("4", "Semimonthly"),
                        new FieldListItemMetadata("5", "Monthly"),
                        new FieldListItemMetadata("6", "Quarterly"),
                        new FieldListItemMetadata("7", "Annually"),
                        new FieldListItemMetadata("8", "Miscellaneous"),
                        new FieldListItemMetadata("9", "None"),
                    },
                },
                new FieldMetadata("I_vDYSTINCR", "Days to increment", FieldType.Int, false),
                new FieldMetadata("I_vRATEVARC", "Rate variance", FieldType.Decimal, false),
                new FieldMetadata("I_vTRXDTDEF", "Transaction date default", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "Exact date"),
                        new FieldListItemMetadata("1", "Next date"),
                        new FieldListItemMetadata("2", "Previous date"),
                    },
                },
                new FieldMetadata("I_vRTCLCMTD", "Rate calculation method", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "Multiply"),
                        new FieldListItemMetadata("1", "Divide"),
                    },
                },
                new FieldMetadata("I_vPRVDSLMT", "Previous days limit", FieldType.Int, false),
                new FieldMetadata("I_vDATELMTS", "Date limits", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "Unlimited"),
                        new FieldListItemMetadata("1", "Limited"),
                    },
                },
                new FieldMetadata("I_vTIME1", "Time", FieldType.DateTime, false),
                new FieldMetadata("I_vUSERID", "User ID", FieldType.String, false),
                new FieldMetadata("I_vPOSTATUS", "PO status", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("1", "New"),
                        new FieldListItemMetadata("2", "Released"),
                        new FieldListItemMetadata("3", "Change order"),
                        new FieldListItemMetadata("4", "Received"),
                        new FieldListItemMetadata("5", "Closed"),
                        new FieldListItemMetadata("6", "Cancelled"),
                    },
                },
                new FieldMetadata("I_vCMMTTEXT", "Comment text", FieldType.String, false),
                new FieldMetadata("I_vPRMDATE", "Promised date", FieldType.DateTime, false),
                new FieldMetadata("I_vPRMSHPDTE", "Promised ship date", FieldType.DateTime, false),
                new FieldMetadata("I_vREQDATE", "Required date", FieldType.DateTime, false),
                new FieldMetadata("I_vCONTENDDTE", "Contract end date", FieldType.DateTime, false),
                new FieldMetadata("I_vCNTRLBLKTBY", "Control blanket by", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "Quantity"),
                        new FieldListItemMetadata("1", "Value"),
                    },
                },
                new FieldMetadata("I_vREQTNDT", "Requisition date", FieldType.DateTime, false),
                new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "Create only"),
                        new FieldListItemMetadata("1", "Update if exists"),
                        new FieldListItemMetadata("2", "Create, do not update"),
                    },
                },
                new FieldMetadata("I_vNOTETEXT", "Notes for the dimension code", FieldType.String, false),
                new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Bit, false),
                new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false),
            });
        }
    }
}
