/*
 * Describes an action that creates a payables transaction, as metadata only. The routing attribute
 * binds the class to the action name taPMTransactionInsert and the entity key pm-payables-trx.
 * GetActionMetadata repeats those two strings with a display label and ActionType.Create, and
 * GetFields lists the input fields a caller can fill. Neither method reads its MetadataRequest, so
 * every call gives the same answer whatever the request holds. Each call builds new objects, so a
 * caller can change the returned list without affecting later calls.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Purchasing;

/// <summary>
/// GetActionMetadata repeats these two strings word for word, so changing one place without the
/// other leaves the attribute and the metadata naming different actions or entities.
/// </summary>
[EntityAction("taPMTransactionInsert", "pm-payables-trx", false)]
public class CreatePayablesTransactionAction : GpBaseAction
{
    /// <summary>
    /// Since the method is async and awaits nothing, it returns a task that has already completed,
    /// holding a new ActionMetadata.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The arguments are the action name, the display label, the action kind and the entity
        // key, in that order. The entity key is the same string the tax insert action uses.
        return new ActionMetadata("taPMTransactionInsert", "Create payables transaction", ActionType.Create, "pm-payables-trx");
    }

    /// <summary>
    /// Builds a new list on each call. Its entries keep the order written here, and the list has no
    /// filtering or lookup that depends on the request.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Each entry is a field key, a display label, a FieldType and a trailing false; every
        // field in this list passes that same false. Date and time values use FieldType.Date,
        // including I_vTIME1, while amounts, rates and the percent discount use FieldType.Double.
        // Four fields are lists, and their items pair a digit string with a label: for I_vRATEEXPR
        // the item labelled Monthly carries "5", and for I_vRTCLCMTD the item labelled Divide
        // carries "1". The value is stored as text, not as a number, so any code that compares
        // these values compares strings.
        return new List<FieldMetadata>()
        {
            new("I_vBACHNUMB", "Batch number", FieldType.Text, false),
            new("I_vVCHNUMWK", "Voucher number - work", FieldType.Text, false),
            new("I_vVENDORID", "Vendor ID", FieldType.Text, false),
            new("I_vDOCNUMBR", "Document number", FieldType.Text, false),
            new("I_vDOCTYPE", "Document type", FieldType.Number, false),
            new("I_vDOCAMNT", "Document amount", FieldType.Double, false),
            new("I_vDOCDATE", "Document date", FieldType.Date, false),
            new("I_vPSTGDATE", "Posting date", FieldType.Date, false),
            new("I_vVADCDTRO", "Vendor address code - remit to", FieldType.Text, false),
            new("I_vVADDCDPR", "Vendor address code - primary", FieldType.Text, false),
            new("I_vPYMTRMID", "Payment terms ID", FieldType.Text, false),
            new("I_vTAXSCHID", "Tax schedule ID", FieldType.Text, false),
            new("I_vDUEDATE", "Due date", FieldType.Date, false),
            new("I_vDSCDLRAM", "Discount dollar amount", FieldType.Double, false),
            new("I_vDISCDATE", "Discount date", FieldType.Date, false),
            new("I_vPRCHAMNT", "Purchases amount", FieldType.Double, false),
            new("I_vCHRGAMNT", "Charge amount", FieldType.Double, false),
            new("I_vCASHAMNT", "Cash amount", FieldType.Double, false),
            new("I_vCAMCBKID", "Cash amount checkbook ID", FieldType.Text, false),
            new("I_vCDOCNMBR", "Cash document number", FieldType.Text, false),
            new("I_vCAMTDATE", "Cash amount date", FieldType.Date, false),
            new("I_vCAMPMTNM", "Cash amount payment number", FieldType.Text, false),
            new("I_vCHEKAMNT", "Check amount", FieldType.Double, false),
            new("I_vCHAMCBID", "Check amount checkbook ID", FieldType.Text, false),
            new("I_vCHEKDATE", "Check date", FieldType.Date, false),
            new("I_vCAMPYNBR", "Check amount payment number", FieldType.Text, false),
            new("I_vCRCRDAMT", "Credit card amount", FieldType.Double, false),
            new("I_vCCAMPYNM", "Credit card amount payment number", FieldType.Text, false),
            new("I_vCHEKNMBR", "Check number", FieldType.Text, false),
            new("I_vCARDNAME", "Card name", FieldType.Text, false),
            new("I_vCCRCTNUM", "Credit card receipt number", FieldType.Text, false),
            new("I_vCRCARDDT", "Credit card date", FieldType.Date, false),
            new("I_vCHEKBKID", "Checkbook ID", FieldType.Text, false),
            new("I_vTRXDSCRN", "Transaction description", FieldType.Text, false),
            new("I_vTRDISAMT", "Trade discount amount", FieldType.Double, false),
            new("I_vTAXAMNT", "Tax amount", FieldType.Double, false),
            new("I_vFRTAMNT", "Freight amount", FieldType.Double, false),
            new("I_vTEN99AMNT", "1099 amount", FieldType.Double, false),
            new("I_vMSCCHAMT", "Misc charges amount", FieldType.Double, false),
            new("I_vPORDNMBR", "Purchase order number", FieldType.Text, false),
            new("I_vSHIPMTHD", "Shipping method", FieldType.Text, false),
            new("I_vDISAMTAV", "Discount amount available", FieldType.Double, false),
            new("I_vDISTKNAM", "Discount taken amount", FieldType.Double, false),
            new("I_vAPDSTKAM", "Applied discount taken amount", FieldType.Double, false),
            new("I_vMDFUSRID", "Modified user ID", FieldType.Text, false),
            new("I_vPOSTEDDT", "Posted date", FieldType.Date, false),
            new("I_vPTDUSRID", "Posted user ID", FieldType.Text, false),
            new("I_vPCHSCHID", "Purchase schedule ID", FieldType.Text, false),
            new("I_vFRTSCHID", "Freight schedule ID", FieldType.Text, false),
            new("I_vMSCSCHID", "Misc schedule ID", FieldType.Text, false),
            new("I_vPRCTDISC", "Percent discount", FieldType.Double, false),
            new("I_vTax_Date", "Tax date", FieldType.Date, false),
            new("I_vCURNCYID", "Currency ID", FieldType.Text, false),
            new("I_vXCHGRATE", "Exchange rate", FieldType.Double, false),
            new("I_vRATETPID", "Rate type ID", FieldType.Text, false),
            new("I_vEXPNDATE", "Expiration date", FieldType.Date, false),
            new("I_vEXCHDATE", "Exchange date", FieldType.Date, false),
            new("I_vEXGTBDSC", "Exchange table description", FieldType.Text, false),
            new("I_vEXTBLSRC", "Exchange table source", FieldType.Text, false),
            new("I_vRATEEXPR", "Rate expiration", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new("0", "None"),
                    new("1", "Daily"),
                    new("2", "Weekly"),
                    new("3", "Biweekly"),
                    new("4", "Semimonthly"),
                    new("5", "Monthly"),
                    new("6", "Quarterly"),
                    new("7", "Annually"),
                    new("8", "Miscellaneous"),
                    new("9", "None")
                }
            },
            new("I_vDYSTINCR", "Days to increment", FieldType.Number, false),
            new("I_vRATEVARC", "Rate variance", FieldType.Double, false),
            new("I_vTRXDTDEF", "Transaction date default", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new("0", "Exact date"),
                    new("1", "Next date"),
                    new("2", "Previous date")
                }
            },
            new("I_vRTCLCMTD", "Rate calculation method", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new("0", "Multiply"),
                    new("1", "Divide")
                }
            },
            new("I_vPRVDSLMT", "Previous days limit", FieldType.Number, false),
            new("I_vDATELMTS", "Date limits", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new("0", "Unlimited"),
                    new("1", "Limited")
                }
            },
            new("I_vTIME1", "Time", FieldType.Date, false),
            new("I_vBatchCHEKBKID", "Checkbook ID for the batch", FieldType.Text, false),
            new("I_vCREATEDIST", "Auto-create distributions", FieldType.Bool, false),
            new("I_vRequesterTrx", "Requester transaction", FieldType.Bool, false),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.Text, false),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.Text, false),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.Text, false),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.Text, false),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.Text, false)
        };
    }
}
