/*
 * Declares one sales order header update action by pairing an EntityAction attribute with two
 * metadata overrides inherited from GpBaseAction. GetActionMetadata names and classifies the
 * action, and GetFields lists the header fields a caller may supply. Neither method reads its
 * request argument or any instance state, so the two can be called in any order and any number of
 * times with the same result. Both methods only build and return descriptions; they neither send
 * nor read any order data.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Sales
{
    /// <summary>
    /// The action name and the entity name here repeat the two string literals passed to
    /// ActionMetadata in GetActionMetadata. The attribute and the metadata must carry the same two
    /// values. If one copy is renamed without the other, the attribute and the metadata will
    /// describe the action under different names. The action name ends in "-update" while the field
    /// list below includes "I_vUpdateExisting", so an update is expressed through the same set of
    /// header fields. No separate field shape is defined for updates.
    /// </summary>
    [EntityAction("taSopHdrIvcInsert-update", "rm-sales-trx")]
    public class UpdateSalesOrderAction : GpBaseAction
    {
        /// <summary>
        /// Returns the fixed description of this action: its name, its display title, its action
        /// type and the entity it acts on. The request argument is never read, so every caller gets
        /// the same metadata whatever it passes in. The method is marked async but contains no
        /// await. It therefore completes synchronously and hands back an already finished task. Any
        /// exception raised while the object is built is stored in that returned task rather than
        /// thrown at the call site.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(Microservice.Shared.Request.MetadataRequest request)
        {
            // The first and last arguments must stay identical to the strings in the EntityAction
            // attribute above. ActionType.Update is what marks this as an update rather than an
            // insert, even though the name keeps the "taSopHdrIvcInsert" stem. Changing the type
            // here without renaming the action would leave the name and the declared type telling
            // different stories.
            return new ActionMetadata("taSopHdrIvcInsert-update", "Update sales order"
                        , Microservice.Shared.Enums.ActionType.Update, "rm-sales-trx");
        }

        /// <summary>
        /// Returns every sales order header field the caller may set, in the fixed order written
        /// below. As with GetActionMetadata, the request is ignored, so the result does not vary by
        /// caller. A new list is built on each call. A caller can therefore add, remove or reorder
        /// entries in the result without affecting the next call or any other caller. Because the
        /// method awaits nothing, it also completes synchronously.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(Microservice.Shared.Request.MetadataRequest request)
        {
            // Each entry pairs a field key with a display label, a FieldType and a flag that is
            // false on every entry here. Labels are not unique: I_vDYSTINCR and I_vQUOTEDYSTINCR
            // both show "Days to increment", so only the key tells them apart. Entries of type
            // List also carry ListItems that pair a string code with a label. For example,
            // I_vPrint_Phone_NumberGB offers "0" through "4", with "4" labelled "Fax". Those codes
            // do not always start at "0": I_vTRXFREQU runs from "1" to "7".
            return new List<FieldMetadata>()
            {
                new FieldMetadata("I_vSOPTYPE", "SOP type", FieldType.Int, false),
                new FieldMetadata("I_vDOCID", "Document ID", FieldType.String, false),
                new FieldMetadata("I_vSOPNUMBE", "SOP number", FieldType.String, false),
                new FieldMetadata("I_vORIGNUMB", "Original number", FieldType.String, false),
                new FieldMetadata("I_vORIGTYPE", "Original type", FieldType.Int, false),
                new FieldMetadata("I_vTAXSCHID", "Tax schedule ID", FieldType.String, false),
                new FieldMetadata("I_vFRTSCHID", "Freight schedule ID", FieldType.String, false),
                new FieldMetadata("I_vMSCSCHID", "Misc schedule ID", FieldType.String, false),
                new FieldMetadata("I_vSHIPMTHD", "Shipping method", FieldType.String, false),
                new FieldMetadata("I_vTAXAMNT", "Tax amount", FieldType.Decimal, false),
                new FieldMetadata("I_vLOCNCODE", "Location code", FieldType.String, false),
                new FieldMetadata("I_vDOCDATE", "Document date", FieldType.Date, false),
                new FieldMetadata("I_vFREIGHT", "Freight", FieldType.Decimal, false),
                new FieldMetadata("I_vMISCAMNT", "Misc amount", FieldType.Decimal, false),
                new FieldMetadata("I_vTRDISAMT", "Trade discount amount", FieldType.Decimal, false),
                new FieldMetadata("I_vTRADEPCT", "Trade discount percentage", FieldType.Decimal, false),
                new FieldMetadata("I_vDISTKNAM", "Discount taken amount", FieldType.Decimal, false),
                new FieldMetadata("I_vMRKDNAMT", "Markdown amount", FieldType.Decimal, false),
                new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.String, false),
                new FieldMetadata("I_vCUSTNAME", "Customer name", FieldType.String, false),
                new FieldMetadata("I_vCSTPONBR", "Customer PO number", FieldType.String, false),
                new FieldMetadata("I_vShipToName", "Ship to name", FieldType.String, false),
                new FieldMetadata("I_vADDRESS1", "Address 1", FieldType.String, false),
                new FieldMetadata("I_vADDRESS2", "Address 2", FieldType.String, false),
                new FieldMetadata("I_vADDRESS3", "Address 3", FieldType.String, false),
                new FieldMetadata("I_vCNTCPRSN", "Contact person", FieldType.String, false),
                new FieldMetadata("I_vFAXNUMBR", "Fax number", FieldType.String, false),
                new FieldMetadata("I_vCITY", "City", FieldType.String, false),
                new FieldMetadata("I_vSTATE", "State", FieldType.String, false),
                new FieldMetadata("I_vZIPCODE", "Zip code", FieldType.String, false),
                new FieldMetadata("I_vCOUNTRY", "Country", FieldType.String, false),
                new FieldMetadata("I_vPHNUMBR1", "Phone number 1", FieldType.String, false),
                new FieldMetadata("I_vPHNUMBR2", "Phone number 2", FieldType.String, false),
                new FieldMetadata("I_vPHNUMBR3", "Phone 3", FieldType.String, false),
                new FieldMetadata("I_vPrint_Phone_NumberGB", "Print phone number", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>()
                                                                                                                                                                    {
                                                                                                                                                                        new FieldListItemMetadata("0", "Do not print"),
                                                                                                                                                                        new FieldListItemMetadata("1", "Phone 1"),
                                                                                                                                                                        new FieldListItemMetadata("2", "Phone 2"),
                                                                                                                                                                        new FieldListItemMetadata("3", "Phone 3"),
                                                                                                                                                                        new FieldListItemMetadata("4", "Fax")
                                                                                                                                                                    }},
                new FieldMetadata("I_vSUBTOTAL", "Subtotal", FieldType.Decimal, false),
                new FieldMetadata("I_vDOCAMNT", "Document amount", FieldType.Decimal, false),
                new FieldMetadata("I_vPYMTRCVD", "Payment received", FieldType.Decimal, false),
                new FieldMetadata("I_vSALSTERR", "Sales territory", FieldType.String, false),
                new FieldMetadata("I_vSLPRSNID", "Salesperson ID", FieldType.String, false),
                new FieldMetadata("I_vUPSZONE", "UPS zone", FieldType.String, false),
                new FieldMetadata("I_vUSER2ENT", "User to enter", FieldType.String, false),
                new FieldMetadata("I_vBACHNUMB", "Batch number", FieldType.String, false),
                new FieldMetadata("I_vPRBTADCD", "Primary billto address code", FieldType.String, false),
                new FieldMetadata("I_vPRSTADCD", "Primary shipto address code", FieldType.String, false),
                new FieldMetadata("I_vFRTTXAMT", "Freight tax amount", FieldType.Decimal, false),
                new FieldMetadata("I_vMSCTXAMT", "Misc tax amount", FieldType.Decimal, false),
                new FieldMetadata("I_vORDRDATE", "Order date", FieldType.Date, false),
                new FieldMetadata("I_vMSTRNUMB", "Master number", FieldType.Int, false),
                new FieldMetadata("I_vPYMTRMID", "Payment terms ID", FieldType.String, false),
                new FieldMetadata("I_vDUEDATE", "Due date", FieldType.Date, false),
                new FieldMetadata("I_vDISCDATE", "Discount date", FieldType.Date, false),
                new FieldMetadata("I_vREFRENCE", "Reference", FieldType.String, false),
                new FieldMetadata("I_vUSINGHEADERLEVELTAXES", "Using header level taxes", FieldType.Int, false),
                new FieldMetadata("I_vBatchCHEKBKID", "Checkbook ID for the batch", FieldType.String, false),
                new FieldMetadata("I_vCREATECOMM", "Flag to autocreate commissions", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>()
                                                                                                                {
                                                                                                                    new FieldListItemMetadata("0","Manual"),
                                                                                                                    new FieldListItemMetadata("1","Automatic"),
                                                                                                                }},
                new FieldMetadata("I_vCOMMAMNT", "Commission amount", FieldType.Decimal, false),
                new FieldMetadata("I_vCOMPRCNT", "Commission percent", FieldType.Decimal, false),
                new FieldMetadata("I_vCREATEDIST", "Auto-create distributions", FieldType.Boolean, false),
                new FieldMetadata("I_vCREATETAXES", "Auto-create taxes", FieldType.Int, false),
                new FieldMetadata("I_vDEFTAXSCHDS", "Default tax schedules", FieldType.Int, false),
                new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.String, false),
                new FieldMetadata("I_vXCHGRATE", "Exchange rate", FieldType.Decimal, false),
                new FieldMetadata("I_vRATETPID", "Rate type ID", FieldType.String, false),
                new FieldMetadata("I_vEXPNDATE", "Expiration date", FieldType.Date, false),
                new FieldMetadata("I_vEXCHDATE", "Exchange date", FieldType.Date, false),
                new FieldMetadata("I_vEXGTBDSC", "Exchange table description", FieldType.String, false),
                new FieldMetadata("I_vEXTBLSRC", "Exchange table source", FieldType.String, false),
                new FieldMetadata("I_vRATEEXPR", "Rate expiration", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>()
                                                                                                                    {
                                                                                                                        new FieldListItemMetadata("0","None"),
                                                                                                                        new FieldListItemMetadata("1","Daily"),
                                                                                                                        new FieldListItemMetadata("2","Weekly"),
                                                                                                                        new FieldListItemMetadata("3","Biweekly"),
                                                                                                                        new FieldListItemMetadata("4","Semimonthly"),
                                                                                                                        new FieldListItemMetadata("5","Monthly"),
                                                                                                                        new FieldListItemMetadata("6","Quarterly"),
                                                                                                                        new FieldListItemMetadata("7","Annually"),
                                                                                                                        new FieldListItemMetadata("8","Miscellaneous"),
                                                                                                                        new FieldListItemMetadata("9","None"),
                                                                                                                    }},
                new FieldMetadata("I_vDYSTINCR", "Days to increment", FieldType.Int, false),
                new FieldMetadata("I_vRATEVARC", "Rate variance", FieldType.Decimal, false),
                new FieldMetadata("I_vTRXDTDEF", "Transaction date default", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>()
                                                                                                                    {
                                                                                                                        new FieldListItemMetadata("0","Exact date"),
                                                                                                                        new FieldListItemMetadata("1","Next date"),
                                                                                                                        new FieldListItemMetadata("2","Previous date"),
                                                                                                                    }},
                new FieldMetadata("I_vRTCLCMTD", "Rate calculation method", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>()
                                                                                                                    {
                                                                                                                        new FieldListItemMetadata("0","Multiply"),
                                                                                                                        new FieldListItemMetadata("1","Divide"),
                                                                                                                    }},
                new FieldMetadata("I_vPRVDSLMT", "Previous days limit", FieldType.Int, false),
                new FieldMetadata("I_vDATELMTS", "Date limits", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>()
                                                                                                                    {
                                                                                                                        new FieldListItemMetadata("0","Unlimited"),
                                                                                                                        new FieldListItemMetadata("1","Limited"),
                                                                                                                    }},
                new FieldMetadata("I_vTIME1", "Time", FieldType.Date, false),
                new FieldMetadata("I_vDISAVAMT", "Discount available amount", FieldType.Decimal, false),
                new FieldMetadata("I_vDSCDLRAM", "Discount dollar amount", FieldType.Decimal, false),
                new FieldMetadata("I_vDSCPCTAM", "Discount percent amount", FieldType.Decimal, false),
                new FieldMetadata("I_vFREIGTBLE", "Freight taxable", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>()
                                                                                                                    {
                                                                                                                        new FieldListItemMetadata("0","Default from SOP setup"),
                                                                                                                        new FieldListItemMetadata("1","Taxable"),
                                                                                                                        new FieldListItemMetadata("2","Nontaxable"),
                                                                                                                        new FieldListItemMetadata("3","Base on customers"),
                                                                                                                    }},
                new FieldMetadata("I_vMISCTBLE", "Miscellaneous amount taxable", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>()
                                                                                                                    {
                                                                                                                        new FieldListItemMetadata("0","Default from SOP setup"),
                                                                                                                        new FieldListItemMetadata("1","Taxable"),
                                                                                                                        new FieldListItemMetadata("2","Nontaxable"),
                                                                                                                        new FieldListItemMetadata("3","Base on customers"),
                                                                                                                    }},
                new FieldMetadata("I_vCOMMNTID", "Comment ID", FieldType.String, false),
                new FieldMetadata("I_vCOMMENT_1", "Comment[1]", FieldType.String, false),
                new FieldMetadata("I_vCOMMENT_2", "Comment[2]", FieldType.String, false),
                new FieldMetadata("I_vCOMMENT_3", "Comment[3]", FieldType.String, false),
                new FieldMetadata("I_vCOMMENT_4", "Comment[4]", FieldType.String, false),
                new FieldMetadata("I_vGPSFOINTEGRATIONID", "Gpsfo integration ID", FieldType.String, false),
                new FieldMetadata("I_vINTEGRATIONSOURCE", "Integration source", FieldType.Int, false),
                new FieldMetadata("I_vINTEGRATIONID", "Integration ID", FieldType.String, false),
                new FieldMetadata("I_vReqShipDate", "Requested ship date", FieldType.Date, false),
                new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
                new FieldMetadata("I_vCKCreditLimit", "Check credit limit at line level", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>()
                                                                                                                    {
                                                                                                                        new FieldListItemMetadata("0","Do not check credit limit"),
                                                                                                                        new FieldListItemMetadata("1","Check limit"),
                                                                                                                    }},
                new FieldMetadata("I_vCKHOLD", "Check vendor hold", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>()
                                                                                                                    {
                                                                                                                        new FieldListItemMetadata("0","Do not check"),
                                                                                                                        new FieldListItemMetadata("1","Check"),
                                                                                                                    }},
                new FieldMetadata("I_vUpdateExisting", "Update existing", FieldType.Int, false),
                new FieldMetadata("I_vQUOEXPDA", "Quote expiration date", FieldType.Date, false),
                new FieldMetadata("I_vQUOTEDAT", "Quote date", FieldType.Date, false),
                new FieldMetadata("I_vINVODATE", "Invoice date", FieldType.Date, false),
                new FieldMetadata("I_vBACKDATE", "Back order date", FieldType.Date, false),
                new FieldMetadata("I_vRETUDATE", "Return date", FieldType.Date, false),
                new FieldMetadata("I_vCMMTTEXT", "Comment text", FieldType.String, false),
                new FieldMetadata("I_vPRCLEVEL", "Pricelevel", FieldType.String, false),
                new FieldMetadata("I_vDEFPRICING", "Default pricing", FieldType.Int, false),
                new FieldMetadata("I_vTAXEXMT1", "Tax exempt 1", FieldType.String, false),
                new FieldMetadata("I_vTAXEXMT2", "Tax exempt 2", FieldType.String, false),
                new FieldMetadata("I_vTXRGNNUM", "Tax registration number", FieldType.String, false),
                new FieldMetadata("I_vREPTING", "Repeating", FieldType.Boolean, false),
                new FieldMetadata("I_vTRXFREQU", "Trx frequency", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>()
                                                                                                                    {
                                                                                                                        new FieldListItemMetadata("1","Weekly"),
                                                                                                                        new FieldListItemMetadata("2","Biweekly"),
                                                                                                                        new FieldListItemMetadata("3","Semimonthly"),
                                                                                                                        new FieldListItemMetadata("4","Monthly"),
                                                                                                                        new FieldListItemMetadata("5","Bi-monthly"),
                                                                                                                        new FieldListItemMetadata("6","Quarterly"),
                                                                                                                        new FieldListItemMetadata("7","Misc."),
                                                                                                                    }},
                new FieldMetadata("I_vTIMETREP", "Times to repeat", FieldType.Int, false),
                new FieldMetadata("I_vQUOTEDYSTINCR", "Days to increment", FieldType.Int, false),
                new FieldMetadata("I_vNOTETEXT", "Notes for the dimension code", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false),
            };
        }
    }
}
