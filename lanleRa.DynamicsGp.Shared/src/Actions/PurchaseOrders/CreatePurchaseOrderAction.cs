/*
 * Describes a purchase-order creation action to its host: who it is, and which input fields a
 * caller may fill in. Two members do this: one returns the action's identity, the other returns
 * the field catalogue. Both return fixed data built in code and never read the request, so the
 * output depends only on this file. No instance state is kept, so the two methods can be called in
 * any order, any number of times. Each call builds new objects, so a caller that edits a returned
 * list does not affect later calls.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Enums;

namespace lanleRa.DynamicsGp.Shared.Actions.PurchaseOrders
{
    /// <summary>
    /// The attribute carries the same action id "taPoHdr-create" and entity "pm-purchase-order"
    /// that GetActionMetadata returns. If either string is renamed in one place, it must be renamed
    /// in the other, or the two descriptions of the same class will disagree. The third argument,
    /// false, is passed as it stands and is not read anywhere in this class.
    /// </summary>
    [EntityAction("taPoHdr-create", "pm-purchase-order", false)]
    public class CreatePurchaseOrderAction : GpBaseAction
    {
        /// <summary>
        /// The method has no await, so it runs synchronously and hands back an already-completed
        /// task. The request parameter is ignored, so every caller gets the same description
        /// whatever the request holds. An override that later needs the request, or real
        /// asynchronous work, can add it without changing the signature.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // Builds the description from four literals: the action id, a display name,
            // ActionType.Void, and the entity key. The id and entity must match the attribute on
            // the class. The display name is only a label and can change freely. Changing
            // ActionType.Void changes how the action is classified in its metadata, but nothing
            // else in this file depends on it.
            return new ActionMetadata("taPoHdr-create", "Create purchase order", ActionType.Void, "pm-purchase-order");
        }

        /// <summary>
        /// Returns the catalogue of input fields for a new purchase order. Like GetActionMetadata,
        /// it has no await and ignores its request, so it finishes synchronously and every call
        /// yields an equal list. Each call allocates a new list with new FieldMetadata objects, so
        /// no state is shared between callers. The list order is exactly the order of the
        /// initializer below, which keeps header, address, purchase-address, tax, currency, date
        /// and user-defined entries grouped together. Inserting a field anywhere in the initializer
        /// shifts the position of every entry after it.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Each entry passes four arguments: a field id, a display label, a FieldType and
            // false. Every entry uses false as the last argument, so the fields do not differ on
            // it. The types in use are ShortString, Amount, Date, Boolean, Int64 and List. Int64
            // is used only for days to increment, previous days limit and requester transaction,
            // and Boolean only for allowing sales-order commitments and using header-level taxes.
            // The field labelled "Time" is declared as Date, not as a separate time type. The ids
            // must be kept character for character, including mixed case such as I_vCCode and
            // I_vPurchase_Freight_Taxable, because they are the only key that ties an entry to its
            // value.
            return new List<FieldMetadata>
            {
                new FieldMetadata("I_vPOTYPE", "PO type", FieldType.List, false)
                {
                    // The twelve List-typed fields are the only ones given ListItems. Besides PO
                    // type, they are print phone number, hold, freight taxable, miscellaneous
                    // taxable, rate expiration, transaction date default, rate calculation method,
                    // date limits, PO status, control blanket by, and update if exists. Each item
                    // pairs a string code with a label, so codes compare as text, not numbers.
                    // Numbering differs by field. PO type, both taxable lists and PO status start
                    // at "1", while the others start at "0". For example, choosing "Drop ship"
                    // here yields code "2", and choosing "Not on hold" for hold yields "0".
                    // Reusing a code within a field would make two labels share one value.
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("1", "Standard (items shipped to business)"),
                        new FieldListItemMetadata("2", "Drop ship (items shipped direct to customer)"),
                        new FieldListItemMetadata("3", "Blanket"),
                        new FieldListItemMetadata("4", "Drop ship blanket"),
                    }
                },
                new FieldMetadata("I_vPONUMBER", "PO number", FieldType.ShortString, false),
                new FieldMetadata("I_vVENDORID", "Vendor ID", FieldType.ShortString, false),
                new FieldMetadata("I_vVENDNAME", "Vendor name", FieldType.ShortString, false),
                new FieldMetadata("I_vDOCDATE", "Document date", FieldType.Date, false),
                new FieldMetadata("I_vBUYERID", "Buyer ID", FieldType.ShortString, false),
                new FieldMetadata("I_vALLOWSOCMTS", "Allow so commitments", FieldType.Boolean, false),
                new FieldMetadata("I_vTRDISAMT", "Trade discount amount", FieldType.Amount, false),
                new FieldMetadata("I_vFRTAMNT", "Freight amount", FieldType.Amount, false),
                new FieldMetadata("I_vMSCCHAMT", "Misc charges amount", FieldType.Amount, false),
                new FieldMetadata("I_vTAXAMNT", "Tax amount", FieldType.Amount, false),
                new FieldMetadata("I_vSUBTOTAL", "Subtotal", FieldType.Amount, false),
                new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.ShortString, false),
                new FieldMetadata("I_vPRSTADCD", "Primary shipto address code", FieldType.ShortString, false),
                new FieldMetadata("I_vCMPNYNAM", "Company name", FieldType.ShortString, false),
                new FieldMetadata("I_vCONTACT", "Contact", FieldType.ShortString, false),
                new FieldMetadata("I_vADDRESS1", "Address 1", FieldType.ShortString, false),
                new FieldMetadata("I_vADDRESS2", "Address 2", FieldType.ShortString, false),
                new FieldMetadata("I_vADDRESS3", "Address 3", FieldType.ShortString, false),
                new FieldMetadata("I_vCITY", "City", FieldType.ShortString, false),
                new FieldMetadata("I_vSTATE", "State", FieldType.ShortString, false),
                new FieldMetadata("I_vZIPCODE", "Zip code", FieldType.ShortString, false),
                new FieldMetadata("I_vCCode", "Country code", FieldType.ShortString, false),
                new FieldMetadata("I_vCOUNTRY", "Country", FieldType.ShortString, false),
                new FieldMetadata("I_vPHONE1", "Phone 1", FieldType.ShortString, false),
                new FieldMetadata("I_vPHONE2", "Phone 2", FieldType.ShortString, false),
                new FieldMetadata("I_vPHONE3", "Phone 3", FieldType.ShortString, false),
                new FieldMetadata("I_vFAX", "Fax", FieldType.ShortString, false),
                new FieldMetadata("I_vPrint_Phone_NumberGB", "Print phone number", FieldType.List, false)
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
                new FieldMetadata("I_vVADCDPAD", "Vendor address code - purchase address", FieldType.ShortString, false),
                new FieldMetadata("I_vPURCHCMPNYNAM", "Purchase company name", FieldType.ShortString, false),
                new FieldMetadata("I_vPURCHCONTACT", "Purchase contact", FieldType.ShortString, false),
                new FieldMetadata("I_vPURCHADDRESS1", "Purchase address 1", FieldType.ShortString, false),
                new FieldMetadata("I_vPURCHADDRESS2", "Purchase address 2", FieldType.ShortString, false),
                new FieldMetadata("I_vPURCHADDRESS3", "Purchase address 3", FieldType.ShortString, false),
                new FieldMetadata("I_vPURCHCITY", "Purchase city", FieldType.ShortString, false),
                new FieldMetadata("I_vPURCHSTATE", "Purchase state", FieldType.ShortString, false),
                new FieldMetadata("I_vPURCHZIPCODE", "Purchase zip code", FieldType.ShortString, false),
                new FieldMetadata("I_vPURCHCCode", "Purchase country code", FieldType.ShortString, false),
                new FieldMetadata("I_vPURCHCOUNTRY", "Purchase country", FieldType.ShortString, false),
                new FieldMetadata("I_vPURCHPHONE1", "Purchase phone 1", FieldType.ShortString, false),
                new FieldMetadata("I_vPURCHPHONE2", "Purchase phone 2", FieldType.ShortString, false),
                new FieldMetadata("I_vPURCHPHONE3", "Purchase phone 3", FieldType.ShortString, false),
                new FieldMetadata("I_vPURCHFAX", "Purchase fax", FieldType.ShortString, false),
                new FieldMetadata("I_vPRBTADCD", "Primary billto address code", FieldType.ShortString, false),
                new FieldMetadata("I_vSHIPMTHD", "Shipping method", FieldType.ShortString, false),
                new FieldMetadata("I_vPYMTRMID", "Payment terms ID", FieldType.ShortString, false),
                new FieldMetadata("I_vDSCPCTAM", "Discount percent amount", FieldType.Amount, false),
                new FieldMetadata("I_vDSCDLRAM", "Discount dollar amount", FieldType.Amount, false),
                new FieldMetadata("I_vDISAMTAV", "Discount amount available", FieldType.Amount, false),
                new FieldMetadata("I_vDUEDATE", "Due date", FieldType.Date, false),
                new FieldMetadata("I_vDISCDATE", "Discount date", FieldType.Date, false),
                new FieldMetadata("I_vTXRGNNUM", "Tax registration number", FieldType.ShortString, false),
                new FieldMetadata("I_vCONFIRM1", "Confirm with", FieldType.ShortString, false),
                new FieldMetadata("I_vCOMMNTID", "Comment ID", FieldType.ShortString, false),
                new FieldMetadata("I_vCOMMENT_1", "Comment[1]", FieldType.ShortString, false),
                new FieldMetadata("I_vCOMMENT_2", "Comment[2]", FieldType.ShortString, false),
                new FieldMetadata("I_vCOMMENT_3", "Comment[3]", FieldType.ShortString, false),
                new FieldMetadata("I_vCOMMENT_4", "Comment[4]", FieldType.ShortString, false),
                new FieldMetadata("I_vHOLD", "Hold", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "Not on hold"),
                        new FieldListItemMetadata("1", "Hold"),
                    }
                },
                new FieldMetadata("I_vTAXSCHID", "Tax schedule ID", FieldType.ShortString, false),
                new FieldMetadata("I_vPurchase_Freight_Taxable", "Purchase freight taxable", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("1", "Taxable"),
                        new FieldListItemMetadata("2", "Nontaxable"),
                        new FieldListItemMetadata("3", "Base on vendor"),
                    }
                },
                new FieldMetadata("I_vPurchase_Misc_Taxable", "Purchase miscellaneous taxable", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("1", "Taxable"),
                        new FieldListItemMetadata("2", "Nontaxable"),
                        new FieldListItemMetadata("3", "Base on vendor"),
                    }
                },
                new FieldMetadata("I_vFRTSCHID", "Freight schedule ID", FieldType.ShortString, false),
                new FieldMetadata("I_vMSCSCHID", "Misc schedule ID", FieldType.ShortString, false),
                new FieldMetadata("I_vFRTTXAMT", "Freight tax amount", FieldType.Amount, false),
                new FieldMetadata("I_vMSCTXAMT", "Misc tax amount", FieldType.Amount, false),
                new FieldMetadata("I_vBCKTXAMT", "Backout tax amount", FieldType.Amount, false),
                new FieldMetadata("I_vBackoutFreightTaxAmt", "Back out freight tax amount", FieldType.Amount, false),
                new FieldMetadata("I_vBackoutMiscTaxAmt", "Back out miscellaneous tax amount", FieldType.Amount, false),
                new FieldMetadata("I_vBackoutTradeDiscTax", "Back out trade discount tax amount", FieldType.Amount, false),
                new FieldMetadata("I_vUSINGHEADERLEVELTAXES", "Using header level taxes", FieldType.Boolean, false),
                new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.ShortString, false),
                new FieldMetadata("I_vXCHGRATE", "Exchange rate", FieldType.Amount, false),
                new FieldMetadata("I_vRATETPID", "Rate type ID", FieldType.ShortString, false),
                new FieldMetadata("I_vEXPNDATE", "Expiration date", FieldType.Date, false),
                new FieldMetadata("I_vEXCHDATE", "Exchange date", FieldType.Date, false),
                new FieldMetadata("I_vEXGTBDSC", "Exchange table description", FieldType.ShortString, false),
                new FieldMetadata("I_vEXTBLSRC", "Exchange table source", FieldType.ShortString, false),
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
                    }
                },
                new FieldMetadata("I_vDYSTINCR", "Days to increment", FieldType.Int64, false),
                new FieldMetadata("I_vRATEVARC", "Rate variance", FieldType.Amount, false),
                new FieldMetadata("I_vTRXDTDEF", "Transaction date default", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "Exact date"),
                        new FieldListItemMetadata("1", "Next date"),
                        new FieldListItemMetadata("2", "Previous date"),
                    }
                },
                new FieldMetadata("I_vRTCLCMTD", "Rate calculation method", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "Multiply"),
                        new FieldListItemMetadata("1", "Divide"),
                    }
                },
                new FieldMetadata("I_vPRVDSLMT", "Previous days limit", FieldType.Int64, false),
                new FieldMetadata("I_vDATELMTS", "Date limits", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "Unlimited"),
                        new FieldListItemMetadata("1", "Limited"),
                    }
                },
                new FieldMetadata("I_vTIME1", "Time", FieldType.Date, false),
                new FieldMetadata("I_vUSERID", "User ID", FieldType.ShortString, false),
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
                    }
                },
                new FieldMetadata("I_vCMMTTEXT", "Comment text", FieldType.ShortString, false),
                new FieldMetadata("I_vPRMDATE", "Promised date", FieldType.Date, false),
                new FieldMetadata("I_vPRMSHPDTE", "Promised ship date", FieldType.Date, false),
                new FieldMetadata("I_vREQDATE", "Required date", FieldType.Date, false),
                new FieldMetadata("I_vCONTENDDTE", "Contract end date", FieldType.Date, false),
                new FieldMetadata("I_vCNTRLBLKTBY", "Control blanket by", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "Quantity"),
                        new FieldListItemMetadata("1", "Value"),
                    }
                },
                new FieldMetadata("I_vREQTNDT", "Requisition date", FieldType.Date, false),
                new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "Create only"),
                        new FieldListItemMetadata("1", "Update if exists"),
                        new FieldListItemMetadata("2", "Create, do not update"),
                    }
                },
                new FieldMetadata("I_vNOTETEXT", "Notes for the dimension code", FieldType.ShortString, false),
                new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Int64, false),
                new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.ShortString, false),
                new FieldMetadata ("I_vUSRDEFND2", "User-defined field 2", FieldType.ShortString, false),
                new FieldMetadata ("I_vUSRDEFND3", "User-defined field 3", FieldType.ShortString, false),
                new FieldMetadata ("I_vUSRDEFND4", "User-defined field 4", FieldType.ShortString, false),
                new FieldMetadata ("I_vUSRDEFND5", "User-defined field 5", FieldType.ShortString, false)
            };
        }
    }
}
