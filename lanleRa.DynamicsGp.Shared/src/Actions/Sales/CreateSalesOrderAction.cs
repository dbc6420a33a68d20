/*
 * Describes one create action for the "rm-sales-trx" entity. The attribute registers the class
 * under an action ID and an entity ID. GetActionMetadata returns the display name and action type,
 * and GetFields returns the input fields a caller may supply, with their labels, types and list
 * choices. Neither method reads its MetadataRequest, so every call gives the same result whatever
 * the request holds. The class keeps no state, and each GetFields call builds a new list, so a
 * caller can change the returned list without affecting later calls.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Actions.Sales
{
    /// <summary>
    /// Registers the class under the action ID "taSopHdrIvcInsert-create" and the entity ID
    /// "rm-sales-trx". GetActionMetadata repeats both literals, so change them together, or the
    /// registration and the returned metadata will name different actions. The commission action
    /// uses the same entity ID with a different action ID, so only the action ID tells the two
    /// apart.
    /// </summary>
    [EntityAction("taSopHdrIvcInsert-create", "rm-sales-trx", false)]
    public class CreateSalesOrderAction : GpBaseAction
    {
        /// <summary>
        /// Expression-bodied and has no await, so it runs synchronously and returns an
        /// already-completed task; the async keyword only wraps the result. "Create sales order" is
        /// the display name, while the ID and entity strings must stay equal to those in the
        /// attribute. ActionType.CreateMaster is the same classification the commission action
        /// uses.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) => new ActionMetadata("taSopHdrIvcInsert-create", "Create sales order", Microservice.Shared.Enums.ActionType.CreateMaster, "rm-sales-trx");

        /// <summary>
        /// Returns the header fields in a fixed order, grouped under the // headings. The request
        /// is ignored, so the list never differs between callers. Every entry passes false as its
        /// last constructor argument. Keys use the I_v prefix, and the labels are only for display.
        /// Keys must stay unique: two entries share the label "Days to increment" (I_vDYSTINCR and
        /// I_vQUOTEDYSTINCR) and differ only by key. The heading "Miscellaneous fields" appears
        /// twice; headings are plain comments and group nothing in the returned data.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // List fields carry their choices in ListItems with string keys. A caller who picks
            // "Fax" for print phone number sends "4", and one who picks "Divide" for rate
            // calculation method sends "1". The trx frequency choices start at "1", not "0". Each
            // key has a fixed type. Percentages such as I_vTRADEPCT and I_vCOMPRCNT use Money, and
            // I_vTIME1 uses Date. I_vCREATEDIST and I_vREPTING are Boolean, while I_vCREATETAXES
            // and I_vUSINGHEADERLEVELTAXES are Int. Changing a type changes how that input is
            // described to callers.
            return new List<FieldMetadata>()
            {
                // Document type
                new FieldMetadata("I_vSOPTYPE", "SOP type", Microservice.Shared.Enums.FieldType.Int, false),

                // Document details
                new FieldMetadata("I_vDOCID", "Document ID", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vSOPNUMBE", "SOP number", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vORIGNUMB", "Original number", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vORIGTYPE", "Original type", Microservice.Shared.Enums.FieldType.Int, false),
                new FieldMetadata("I_vTAXSCHID", "Tax schedule ID", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vFRTSCHID", "Freight schedule ID", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vMSCSCHID", "Misc schedule ID", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vSHIPMTHD", "Shipping method", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vTAXAMNT", "Tax amount", Microservice.Shared.Enums.FieldType.Money, false),
                new FieldMetadata("I_vLOCNCODE", "Location code", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vDOCDATE", "Document date", Microservice.Shared.Enums.FieldType.Date, false),
                new FieldMetadata("I_vFREIGHT", "Freight", Microservice.Shared.Enums.FieldType.Money, false),
                new FieldMetadata("I_vMISCAMNT", "Misc amount", Microservice.Shared.Enums.FieldType.Money, false),
                new FieldMetadata("I_vTRDISAMT", "Trade discount amount", Microservice.Shared.Enums.FieldType.Money, false),
                new FieldMetadata("I_vTRADEPCT", "Trade discount percentage", Microservice.Shared.Enums.FieldType.Money, false),
                new FieldMetadata("I_vDISTKNAM", "Discount taken amount", Microservice.Shared.Enums.FieldType.Money, false),
                new FieldMetadata("I_vMRKDNAMT", "Markdown amount", Microservice.Shared.Enums.FieldType.Money, false),

                // Customer and shipping details
                new FieldMetadata("I_vCUSTNMBR", "Customer number", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vCUSTNAME", "Customer name", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vCSTPONBR", "Customer PO number", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vShipToName", "Ship to name", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vADDRESS1", "Address 1", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vADDRESS2", "Address 2", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vADDRESS3", "Address 3", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vCNTCPRSN", "Contact person", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vFAXNUMBR", "Fax number", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vCITY", "City", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vSTATE", "State", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vZIPCODE", "Zip code", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vCOUNTRY", "Country", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vPHNUMBR1", "Phone number 1", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vPHNUMBR2", "Phone number 2", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vPHNUMBR3", "Phone 3", Microservice.Shared.Enums.FieldType.Text, false),

                // Print settings
                new FieldMetadata("I_vPrint_Phone_NumberGB", "Print phone number", Microservice.Shared.Enums.FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "Do not print"),
                        new FieldListItemMetadata("1", "Phone 1"),
                        new FieldListItemMetadata("2", "Phone 2"),
                        new FieldListItemMetadata("3", "Phone 3"),
                        new FieldListItemMetadata("4", "Fax"),
                    }
                },

                // Financial details
                new FieldMetadata("I_vSUBTOTAL", "Subtotal", Microservice.Shared.Enums.FieldType.Money, false),
                new FieldMetadata("I_vDOCAMNT", "Document amount", Microservice.Shared.Enums.FieldType.Money, false),
                new FieldMetadata("I_vPYMTRCVD", "Payment received", Microservice.Shared.Enums.FieldType.Money, false),

                // Sales and salesperson details
                new FieldMetadata("I_vSALSTERR", "Sales territory", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vSLPRSNID", "Salesperson ID", Microservice.Shared.Enums.FieldType.Text, false),

                // Miscellaneous fields
                new FieldMetadata("I_vUPSZONE", "UPS zone", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vUSER2ENT", "User to enter", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vBACHNUMB", "Batch number", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vPRBTADCD", "Primary billto address code", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vPRSTADCD", "Primary shipto address code", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vFRTTXAMT", "Freight tax amount", Microservice.Shared.Enums.FieldType.Money, false),
                new FieldMetadata("I_vMSCTXAMT", "Misc tax amount", Microservice.Shared.Enums.FieldType.Money, false),

                // Order details
                new FieldMetadata("I_vORDRDATE", "Order date", Microservice.Shared.Enums.FieldType.Date, false),
                new FieldMetadata("I_vMSTRNUMB", "Master number", Microservice.Shared.Enums.FieldType.Int, false),
                new FieldMetadata("I_vPYMTRMID", "Payment terms ID", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vDUEDATE", "Due date", Microservice.Shared.Enums.FieldType.Date, false),
                new FieldMetadata("I_vDISCDATE", "Discount date", Microservice.Shared.Enums.FieldType.Date, false),
                new FieldMetadata("I_vREFRENCE", "Reference", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vUSINGHEADERLEVELTAXES", "Using header level taxes", Microservice.Shared.Enums.FieldType.Int, false),

                // Batch and commission details
                new FieldMetadata("I_vBatchCHEKBKID", "Checkbook ID for the batch", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vCREATECOMM", "Flag to autocreate commissions", Microservice.Shared.Enums.FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "Manual"),
                        new FieldListItemMetadata("1", "Automatic"),
                    }
                },
                new FieldMetadata("I_vCOMMAMNT", "Commission amount", Microservice.Shared.Enums.FieldType.Money, false),
                new FieldMetadata("I_vCOMPRCNT", "Commission percent", Microservice.Shared.Enums.FieldType.Money, false),
                new FieldMetadata("I_vCREATEDIST", "Auto-create distributions", Microservice.Shared.Enums.FieldType.Boolean, false),

                // Taxes and schedules
                new FieldMetadata("I_vCREATETAXES", "Auto-create taxes", Microservice.Shared.Enums.FieldType.Int, false),
                new FieldMetadata("I_vDEFTAXSCHDS", "Default tax schedules", Microservice.Shared.Enums.FieldType.Int, false),

                // Currency and exchange rates
                new FieldMetadata("I_vCURNCYID", "Currency ID", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vXCHGRATE", "Exchange rate", Microservice.Shared.Enums.FieldType.Money, false),
                new FieldMetadata("I_vRATETPID", "Rate type ID", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vEXPNDATE", "Expiration date", Microservice.Shared.Enums.FieldType.Date, false),
                new FieldMetadata("I_vEXCHDATE", "Exchange date", Microservice.Shared.Enums.FieldType.Date, false),
                new FieldMetadata("I_vEXGTBDSC", "Exchange table description", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vEXTBLSRC", "Exchange table source", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vRATEEXPR", "Rate expiration", Microservice.Shared.Enums.FieldType.List, false)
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
                    }
                },
                new FieldMetadata("I_vDYSTINCR", "Days to increment", Microservice.Shared.Enums.FieldType.Int, false),
                new FieldMetadata("I_vRATEVARC", "Rate variance", Microservice.Shared.Enums.FieldType.Money, false),
                new FieldMetadata("I_vTRXDTDEF", "Transaction date default", Microservice.Shared.Enums.FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "Exact date"),
                        new FieldListItemMetadata("1", "Next date"),
                        new FieldListItemMetadata("2", "Previous date"),
                    }
                },
                new FieldMetadata("I_vRTCLCMTD", "Rate calculation method", Microservice.Shared.Enums.FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "Multiply"),
                        new FieldListItemMetadata("1", "Divide"),
                    }
                },
                new FieldMetadata("I_vPRVDSLMT", "Previous days limit", Microservice.Shared.Enums.FieldType.Int, false),
                new FieldMetadata("I_vDATELMTS", "Date limits", Microservice.Shared.Enums.FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "Unlimited"),
                        new FieldListItemMetadata("1", "Limited"),
                    }
                },
                new FieldMetadata("I_vTIME1", "Time", Microservice.Shared.Enums.FieldType.Date, false),

                // Discounts
                new FieldMetadata("I_vDISAVAMT", "Discount available amount", Microservice.Shared.Enums.FieldType.Money, false),
                new FieldMetadata("I_vDSCDLRAM", "Discount dollar amount", Microservice.Shared.Enums.FieldType.Money, false),
                new FieldMetadata("I_vDSCPCTAM", "Discount percent amount", Microservice.Shared.Enums.FieldType.Money, false),

                // Tax details
                new FieldMetadata("I_vFREIGTBLE", "Freight taxable", Microservice.Shared.Enums.FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "Default from SOP setup"),
                        new FieldListItemMetadata("1", "Taxable"),
                        new FieldListItemMetadata("2", "Nontaxable"),
                        new FieldListItemMetadata("3", "Base on customers"),
                    }
                },
                new FieldMetadata("I_vMISCTBLE", "Miscellaneous amount taxable", Microservice.Shared.Enums.FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "Default from SOP setup"),
                        new FieldListItemMetadata("1", "Taxable"),
                        new FieldListItemMetadata("2", "Nontaxable"),
                        new FieldListItemMetadata("3", "Base on customers"),
                    }
                },

                // Comments
                new FieldMetadata("I_vCOMMNTID", "Comment ID", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vCOMMENT_1", "Comment[1]", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vCOMMENT_2", "Comment[2]", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vCOMMENT_3", "Comment[3]", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vCOMMENT_4", "Comment[4]", Microservice.Shared.Enums.FieldType.Text, false),

                // Miscellaneous fields
                new FieldMetadata("I_vGPSFOINTEGRATIONID", "Gpsfo integration ID", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vINTEGRATIONSOURCE", "Integration source", Microservice.Shared.Enums.FieldType.Int, false),
                new FieldMetadata("I_vINTEGRATIONID", "Integration ID", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vReqShipDate", "Requested ship date", Microservice.Shared.Enums.FieldType.Date, false),
                new FieldMetadata("I_vRequesterTrx", "Requester transaction", Microservice.Shared.Enums.FieldType.Boolean, false),
                new FieldMetadata("I_vCKCreditLimit", "Check credit limit at line level", Microservice.Shared.Enums.FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "Do not check credit limit"),
                        new FieldListItemMetadata("1", "Check limit"),
                    }
                },
                new FieldMetadata("I_vCKHOLD", "Check vendor hold", Microservice.Shared.Enums.FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "Do not check"),
                        new FieldListItemMetadata("1", "Check"),
                    }
                },
                new FieldMetadata("I_vUpdateExisting", "Update existing", Microservice.Shared.Enums.FieldType.Int, false),
                new FieldMetadata("I_vQUOEXPDA", "Quote expiration date", Microservice.Shared.Enums.FieldType.Date, false),
                new FieldMetadata("I_vQUOTEDAT", "Quote date", Microservice.Shared.Enums.FieldType.Date, false),
                new FieldMetadata("I_vINVODATE", "Invoice date", Microservice.Shared.Enums.FieldType.Date, false),
                new FieldMetadata("I_vBACKDATE", "Back order date", Microservice.Shared.Enums.FieldType.Date, false),
                new FieldMetadata("I_vRETUDATE", "Return date", Microservice.Shared.Enums.FieldType.Date, false),
                new FieldMetadata("I_vCMMTTEXT", "Comment text", Microservice.Shared.Enums.FieldType.Text, false),

                // Pricing details
                new FieldMetadata("I_vPRCLEVEL", "Pricelevel", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vDEFPRICING", "Default pricing", Microservice.Shared.Enums.FieldType.Int, false),
                new FieldMetadata("I_vTAXEXMT1", "Tax exempt 1", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vTAXEXMT2", "Tax exempt 2", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vTXRGNNUM", "Tax registration number", Microservice.Shared.Enums.FieldType.Text, false),

                // Recurring and repeating details
                new FieldMetadata("I_vREPTING", "Repeating", Microservice.Shared.Enums.FieldType.Boolean, false),
                new FieldMetadata("I_vTRXFREQU", "Trx frequency", Microservice.Shared.Enums.FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("1", "Weekly"),
                        new FieldListItemMetadata("2", "Biweekly"),
                        new FieldListItemMetadata("3", "Semimonthly"),
                        new FieldListItemMetadata("4", "Monthly"),
                        new FieldListItemMetadata("5", "Bi-monthly"),
                        new FieldListItemMetadata("6", "Quarterly"),
                        new FieldListItemMetadata("7", "Misc."),
                    }
                },
                new FieldMetadata("I_vTIMETREP", "Times to repeat", Microservice.Shared.Enums.FieldType.Int, false),
                new FieldMetadata("I_vQUOTEDYSTINCR", "Days to increment", Microservice.Shared.Enums.FieldType.Int, false),

                // Notes and user-defined fields
                new FieldMetadata("I_vNOTETEXT", "Notes for the dimension code", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", Microservice.Shared.Enums.FieldType.Text, false),
            };
        }
    }
}
