/*
 * Describes the create action named taPopEnterMatchInvHdr on the pm-purchase-order entity. The
 * attribute tags the class with that name and entity. GetActionMetadata reports the same pair with
 * a display title and ActionType.Create. GetFields returns the header's input fields with their
 * labels, their types and, for coded fields, the values they accept. Neither method reads its
 * MetadataRequest, so every request gets the same content. Both methods are async with no awaits,
 * so they finish synchronously and hand back already completed tasks.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Actions.PurchaseOrders;

/// <summary>
/// The action name and entity key here are repeated as literals in GetActionMetadata, so a rename
/// must change both places or the tag and the reported metadata will disagree.
/// </summary>
[EntityActionAttribute("taPopEnterMatchInvHdr", "pm-purchase-order")]
public class CreateMatchInvoiceAction : GpBaseAction
{
    /// <summary>
    /// Builds the ActionMetadata with target-typed new from the action name, the display title
    /// "Create match invoice", ActionType.Create and the entity key; the request argument is not
    /// used.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        => new("taPopEnterMatchInvHdr", "Create match invoice", ActionType.Create, "pm-purchase-order");

    /// <summary>
    /// Builds a new list on every call, so a caller can change the returned list without affecting
    /// later calls. Each entry takes a key and a display label, plus an optional FieldType; entries
    /// with no FieldType get whatever default the FieldMetadata constructor gives. Enum entries add
    /// ListItems that pair a string code with a label; for example, I_vAUTOCOST takes "0" to enter
    /// cost manually and "1" for automatic. Both taxable enums start at "1", not "0".
    /// I_vUSINGHEADERLEVELTAXES is a plain Integer with no list. Fields are reported in list order.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        => new List<FieldMetadata>
        {
            new("I_vPOPRCTNM", "Pop receipt number"),
            new("I_vVNDDOCNM", "Vendor document number"),
            new("I_vreceiptdate", "Date the RTV line was received", FieldType.Date),
            new("I_vBACHNUMB", "Batch number"),
            new("I_vVENDORID", "Vendor ID"),
            new("I_vVENDNAME", "Vendor name"),
            new("I_vSUBTOTAL", "Subtotal", FieldType.Decimal),
            new("I_vTRDISAMT", "Trade discount amount", FieldType.Decimal),
            new("I_vFRTAMNT", "Freight amount", FieldType.Decimal),
            new("I_vMISCAMNT", "Misc amount", FieldType.Decimal),
            new("I_vTAXAMNT", "Tax amount", FieldType.Decimal),
            new("I_vTEN99AMNT", "1099 amount", FieldType.Decimal),
            new("I_vPYMTRMID", "Payment terms ID"),
            new("I_vDSCPCTAM", "Discount percent amount", FieldType.Decimal),
            new("I_vDSCDLRAM", "Discount dollar amount", FieldType.Decimal),
            new("I_vDISAVAMT", "Discount available amount", FieldType.Decimal),
            new("I_vUSER2ENT", "User to enter"),
            new("I_vTIME1", "Time", FieldType.Date),
            new("I_vAUTOCOST", "Auto-fill cost from PO", FieldType.Enum)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("0", "Enter manually"),
                    new("1", "Automatic")
                }
            },
            new("I_vTAXSCHID", "Tax schedule ID"),
            new("I_vPurchase_Freight_Taxable", "Purchase freight taxable", FieldType.Enum)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("1", "Taxable"),
                    new("2", "Nontaxable"),
                    new("3", "Base on vendor")
                }
            },
            new("I_vPurchase_Misc_Taxable", "Purchase miscellaneous taxable", FieldType.Enum)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("1", "Taxable"),
                    new("2", "Nontaxable"),
                    new("3", "Base on vendor")
                }
            },
            new("I_vFRTSCHID", "Freight schedule ID"),
            new("I_vMSCSCHID", "Misc schedule ID"),
            new("I_vFRTTXAMT", "Freight tax amount", FieldType.Decimal),
            new("I_vMSCTXAMT", "Misc tax amount", FieldType.Decimal),
            new("I_vUSINGHEADERLEVELTAXES", "Using header level taxes", FieldType.Integer),
            new("I_vCURNCYID", "Currency ID"),
            new("I_vXCHGRATE", "Exchange rate", FieldType.Decimal),
            new("I_vRATETPID", "Rate type ID"),
            new("I_vEXPNDATE", "Expiration date", FieldType.Date),
            new("I_vEXCHDATE", "Exchange date", FieldType.Date),
            new("I_vEXGTBDSC", "Exchange table description"),
            new("I_vEXTBLSRC", "Exchange table source"),
            new("I_vRATEEXPR", "Rate expiration", FieldType.Enum)
            {
                ListItems = new List<FieldListItemMetadata>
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
            new("I_vDYSTINCR", "Days to increment", FieldType.Integer),
            new("I_vRATEVARC", "Rate variance", FieldType.Decimal),
            new("I_vTRXDTDEF", "Transaction date default", FieldType.Enum)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("0", "Exact date"),
                    new("1", "Next date"),
                    new("2", "Previous date")
                }
            },
            new("I_vRTCLCMTD", "Rate calculation method", FieldType.Enum)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("0", "Multiply"),
                    new("1", "Divide")
                }
            },
            new("I_vPRVDSLMT", "Previous days limit", FieldType.Integer),
            new("I_vDATELMTS", "Date limits", FieldType.Enum)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("0", "Unlimited"),
                    new("1", "Limited")
                }
            },
            new("I_vDUEDATE", "Due date", FieldType.Date),
            new("I_vDISCDATE", "Discount date", FieldType.Date),
            new("I_vNOTETEXT", "Notes for the dimension code"),
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new("I_vCREATEDIST", "Auto-create distributions", FieldType.Boolean),
            new("I_vBackoutTradeDiscTax", "Back out trade discount tax amount", FieldType.Decimal),
            new("I_vVADCDTRO", "Vendor address code - remit to"),
            new("I_vUSRDEFND1", "User-defined field 1"),
            new("I_vUSRDEFND2", "User-defined field 2"),
            new("I_vUSRDEFND3", "User-defined field 3"),
            new("I_vUSRDEFND4", "User-defined field 4"),
            new("I_vUSRDEFND5", "User-defined field 5")
        };
}
