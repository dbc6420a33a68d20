/*
 * Describes the action that creates a receivables transaction in Dynamics GP on the rm-trx entity.
 * The EntityAction attribute and GetActionMetadata carry the same action name and entity.
 * GetFields returns the long list of inputs a caller may supply: document identity, amounts, cash,
 * check and credit-card payment details, discounts, currency and exchange-rate settings,
 * commission and user-defined values. Five fields are lists with fixed code/label pairs, and the
 * rest are Text, Decimal, Integer, Date or Bool. Each call builds fresh objects with identical
 * contents, so nothing is shared or cached between calls.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Receivables;

/// <summary>
/// Uses the same rm-trx entity key as the payment schedule action, so the action name is what
/// distinguishes them. Change these literals together with the ones in GetActionMetadata.
/// </summary>
[EntityAction("taRMTransaction", "rm-trx")]
public class CreateReceivablesTransactionAction : GpBaseAction
{
    /// <summary>
    /// Returns a Create action labelled for receivables transactions, and each call allocates a new
    /// ActionMetadata.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The first and last arguments repeat the attribute's name and entity key; they are
        // separate literals and must be edited in step.
        return new ActionMetadata("taRMTransaction", "Create receivables transaction", ActionType.Create, "rm-trx");
    }
    
    /// <summary>
    /// Fields come back in the order written. Payment details are grouped per method, and each
    /// method has its own checkbook ID field. Cash has an amount, checkbook, date and document
    /// number. Check adds a check number. Credit card adds a card name and receipt number. Currency
    /// and exchange-rate settings follow the discount and due-date fields.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Every field passes false as its last argument. Amount-like fields are Decimal. The four
        // Integer fields are trade discount, days to increment, previous days limit and commission
        // applied to. Requester transaction and Auto-create distributions are the only Bool
        // fields.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vRMDTYPAL", "RM document type-all", FieldType.List, false)
            {
                // ListItems is set through an object initializer after the constructor runs.
                // Document type codes are 1, 3, 5 and 8, so the code string, not its position,
                // identifies the choice: picking Returns sends "8", although it is the fourth
                // item. The exchange-rate lists further down follow the same pattern. For example,
                // Divide is code "1" in the rate calculation method list, and Limited is "1" in
                // date limits.
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Sales/invoice"),
                    new FieldListItemMetadata("3", "Debit memo"),
                    new FieldListItemMetadata("5", "Service/repair"),
                    new FieldListItemMetadata("8", "Returns"),
                }
            },
            new FieldMetadata("I_vDOCNUMBR", "Document number", FieldType.Text, false),
            new FieldMetadata("I_vDOCDATE", "Document date", FieldType.Date, false),
            new FieldMetadata("I_vBACHNUMB", "Batch number", FieldType.Text, false),
            new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.Text, false),
            new FieldMetadata("I_vDOCAMNT", "Document amount", FieldType.Decimal, false),
            new FieldMetadata("I_vSLSAMNT", "Sales amount", FieldType.Decimal, false),
            new FieldMetadata("I_vDOCDESCR", "Document description", FieldType.Text, false),
            new FieldMetadata("I_vADRSCODE", "Address code", FieldType.Text, false),
            new FieldMetadata("I_vSLPRSNID", "Salesperson ID", FieldType.Text, false),
            new FieldMetadata("I_vSALSTERR", "Sales territory", FieldType.Text, false),
            new FieldMetadata("I_vSHIPMTHD", "Shipping method", FieldType.Text, false),
            new FieldMetadata("I_vTAXSCHID", "Tax schedule ID", FieldType.Text, false),
            new FieldMetadata("I_vCSTPONBR", "Customer PO number", FieldType.Text, false),
            new FieldMetadata("I_vCOSTAMNT", "Cost amount", FieldType.Decimal, false),
            new FieldMetadata("I_vTRDISAMT", "Trade discount amount", FieldType.Decimal, false),
            new FieldMetadata("I_vTRDDISCT", "Trade discount", FieldType.Integer, false),
            new FieldMetadata("I_vFRTAMNT", "Freight amount", FieldType.Decimal, false),
            new FieldMetadata("I_vMISCAMNT", "Misc amount", FieldType.Decimal, false),
            new FieldMetadata("I_vTAXAMNT", "Tax amount", FieldType.Decimal, false),
            new FieldMetadata("I_vBKTSLSAM", "Backout sales amount", FieldType.Decimal, false),
            new FieldMetadata("I_vBKTFRTAM", "Backout freight amount", FieldType.Decimal, false),
            new FieldMetadata("I_vBKTMSCAM", "Backout misc amount", FieldType.Decimal, false),
            new FieldMetadata("I_vCASHAMNT", "Cash amount", FieldType.Decimal, false),
            new FieldMetadata("I_vCBKIDCSH", "Checkbook ID cash", FieldType.Text, false),
            new FieldMetadata("I_vCASHDATE", "Cash date", FieldType.Date, false),
            new FieldMetadata("I_vDCNUMCSH", "Document number cash", FieldType.Text, false),
            new FieldMetadata("I_vCHEKAMNT", "Check amount", FieldType.Decimal, false),
            new FieldMetadata("I_vCBKIDCHK", "Checkbook ID check", FieldType.Text, false),
            new FieldMetadata("I_vCBKIDCRD", "Checkbook ID credit card", FieldType.Text, false),
            new FieldMetadata("I_vCHEKNMBR", "Check number", FieldType.Text, false),
            new FieldMetadata("I_vCHEKDATE", "Check date", FieldType.Date, false),
            new FieldMetadata("I_vDCNUMCHK", "Document number check", FieldType.Text, false),
            new FieldMetadata("I_vCRCRDAMT", "Credit card amount", FieldType.Decimal, false),
            new FieldMetadata("I_vCRCRDNAM", "Credit card name", FieldType.Text, false),
            new FieldMetadata("I_vRCTNCCRD", "Receipt number credit card", FieldType.Text, false),
            new FieldMetadata("I_vCRCARDDT", "Credit card date", FieldType.Date, false),
            new FieldMetadata("I_vDCNUMCRD", "Document number credit card", FieldType.Text, false),
            new FieldMetadata("I_vDISCRTND", "Discount returned", FieldType.Decimal, false),
            new FieldMetadata("I_vDISTKNAM", "Discount taken amount", FieldType.Decimal, false),
            new FieldMetadata("I_vWROFAMNT", "Write off amount", FieldType.Decimal, false),
            new FieldMetadata("I_vPPSAMDED", "Pps amount deducted", FieldType.Decimal, false),
            new FieldMetadata("I_vGSTDSAMT", "Gst discount amount", FieldType.Decimal, false),
            new FieldMetadata("I_vPYMTRMID", "Payment terms ID", FieldType.Text, false),
            new FieldMetadata("I_vDISAVAMT", "Discount available amount", FieldType.Decimal, false),
            new FieldMetadata("I_vDSCDLRAM", "Discount dollar amount", FieldType.Decimal, false),
            new FieldMetadata("I_vDSCPCTAM", "Discount percent amount", FieldType.Decimal, false),
            new FieldMetadata("I_vLSTUSRED", "Last user to edit", FieldType.Text, false),
            new FieldMetadata("I_vPTDUSRID", "Posted user ID", FieldType.Text, false),
            new FieldMetadata("I_vDistRef", "Distribution reference", FieldType.Text, false),
            new FieldMetadata("I_vBatchCHEKBKID", "Checkbook ID for the batch", FieldType.Text, false),
            new FieldMetadata("I_vDUEDATE", "Due date", FieldType.Date, false),
            new FieldMetadata("I_vDISCDATE", "Discount date", FieldType.Date, false),
            new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.Text, false),
            new FieldMetadata("I_vXCHGRATE", "Exchange rate", FieldType.Decimal, false),
            new FieldMetadata("I_vRATETPID", "Rate type ID", FieldType.Text, false),
            new FieldMetadata("I_vEXPNDATE", "Expiration date", FieldType.Date, false),
            new FieldMetadata("I_vEXCHDATE", "Exchange date", FieldType.Date, false),
            new FieldMetadata("I_vEXGTBDSC", "Exchange table description", FieldType.Text, false),
            new FieldMetadata("I_vEXTBLSRC", "Exchange table source", FieldType.Text, false),
            new FieldMetadata("I_vRATEEXPR", "Rate expiration", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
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
            new FieldMetadata("I_vDYSTINCR", "Days to increment", FieldType.Integer, false),
            new FieldMetadata("I_vRATEVARC", "Rate variance", FieldType.Decimal, false),
            new FieldMetadata("I_vTRXDTDEF", "Transaction date default", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Exact date"),
                    new FieldListItemMetadata("1", "Next date"),
                    new FieldListItemMetadata("2", "Previous date"),
                }
            },
            new FieldMetadata("I_vRTCLCMTD", "Rate calculation method", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Multiply"),
                    new FieldListItemMetadata("1", "Divide"),
                }
            },
            new FieldMetadata("I_vPRVDSLMT", "Previous days limit", FieldType.Integer, false),
            new FieldMetadata("I_vDATELMTS", "Date limits", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Unlimited"),
                    new FieldListItemMetadata("1", "Limited"),
                }
            },
            new FieldMetadata("I_vTIME1", "Time", FieldType.Date, false),
            new FieldMetadata("I_vCOMDLRAM", "Commission dollar amount", FieldType.Decimal, false),
            new FieldMetadata("I_vCOMAPPTO", "Commission applied to", FieldType.Integer, false),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Bool, false),
            new FieldMetadata("I_vCREATEDIST", "Auto-create distributions", FieldType.Bool, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text, false),
        };
    }
}
