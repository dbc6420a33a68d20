/*
 * Declares the create action for the receipt header itself. Its receipt number field uses the same
 * key that the lot, serial and multibin actions carry. GetActionMetadata gives its name, label and
 * Create type. GetFields returns the header inputs: document identity, vendor, amounts, tax,
 * currency and exchange-rate settings, due and discount dates, and cash, check and credit-card
 * payment details, ending with the shared requester and user-defined fields. List-typed fields
 * ship their allowed values, so a caller sends one of the listed code strings rather than free
 * text.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.PurchaseOrders;

/// <summary>
/// The first attribute string is the action name and the second is the entity key. The entity key
/// is shared with the three other receiving actions, which places all four under one entity.
/// </summary>
[EntityAction("taPopRcptHdrInsert", "pm-receivings-trx")]
public class CreateReceivingsTransactionAction : GpBaseAction
{
  /// <summary>
  /// Returns a fresh ActionMetadata on each call. Its first and last arguments repeat the attribute
  /// strings and must stay equal to them, and ActionType.Create marks it as a create action like
  /// its three siblings.
  /// </summary>
  public override async Task<ActionMetadata?> GetActionMetadata(MetadataRequest request) =>
    new ActionMetadata("taPopRcptHdrInsert", "Create receivings transaction", ActionType.Create, "pm-receivings-trx");

  /// <summary>
  /// Each list item pairs a code string with a label; for example, choosing Shipment/invoice for
  /// I_vPOPTYPE sends "3". Codes start at 1 for pop type and the two taxable flags, but at 0 for
  /// the auto-cost, rate-expiration, date-default, calculation-method and date-limit lists, so a
  /// code cannot be inferred from position. Entries given only a key and label take the
  /// constructor's default type. Days to increment, previous days limit and header-level taxes use
  /// ReferenceNumber. The cash, check and credit-card groups each carry an amount, a checkbook or
  /// card, a document or receipt number, a date and a payment number.
  /// </summary>
  public override async Task<List<FieldMetadata>?> GetFields(MetadataRequest request) =>
    new List<FieldMetadata>
    {
      new ("I_vPOPRCTNM", "Pop receipt number"),
      new ("I_vPOPTYPE", "Pop type", FieldType.List)
      {
        ListItems = new List<FieldListItemMetadata>
        {
          new ("1", "Shipment"),
          new ("2", "Invoice"),
          new ("3", "Shipment/invoice")
        }
      },
      new ("I_vVNDDOCNM", "Vendor document number"),
      new ("I_vreceiptdate", "Date the RTV line was received",  FieldType.Date),
      new ("I_vACTLSHIP", "Actual ship date",  FieldType.Date),
      new ("I_vBACHNUMB", "Batch number"),
      new ("I_vVENDORID", "Vendor ID"),
      new ("I_vVENDNAME", "Vendor name"),
      new ("I_vSUBTOTAL", "Subtotal",  FieldType.Number),
      new ("I_vTRDISAMT", "Trade discount amount",  FieldType.Number),
      new ("I_vFRTAMNT", "Freight amount",  FieldType.Number),
      new ("I_vMISCAMNT", "Misc amount",  FieldType.Number),
      new ("I_vTAXAMNT", "Tax amount",  FieldType.Number),
      new ("I_vTEN99AMNT", "1099 amount",  FieldType.Number),
      new ("I_vPYMTRMID", "Payment terms ID"),
      new ("I_vDSCPCTAM", "Discount percent amount",  FieldType.Number),
      new ("I_vDSCDLRAM", "Discount dollar amount",  FieldType.Number),
      new ("I_vDISAVAMT", "Discount available amount",  FieldType.Number),
      new ("I_vREFRENCE", "Reference"),
      new ("I_vUSER2ENT", "User to enter"),
      new ("I_vVCHRNMBR", "Voucher number"),
      new ("I_vTax_Date", "Tax date", FieldType.Date),
      new ("I_vTIME1", "Time", FieldType.Date),
      new ("I_vWITHHAMT", "Withholding amount",  FieldType.Number),
      new ("I_vTXRGNNUM", "Tax registration number"),
      new ("I_vAUTOCOST", "Auto-fill cost from PO", FieldType.List)
      {
        ListItems = new List<FieldListItemMetadata>
        {
          new ("0", "Enter manually"),
          new ("1", "Automatic")
        }
      },
      new ("I_vTAXSCHID", "Tax schedule ID"),
      new ("I_vPurchase_Freight_Taxable", "Purchase freight taxable", FieldType.List)
      {
        ListItems = new List<FieldListItemMetadata>
        {
          new ("1", "Taxable"),
          new ("2", "Nontaxable"),
          new ("3", "Base on vendor")
        }
      },
      new ("I_vPurchase_Misc_Taxable", "Purchase miscellaneous taxable", FieldType.List)
      {
        ListItems = new List<FieldListItemMetadata>
        {
          new ("1", "Taxable"),
          new ("2", "Nontaxable"),
          new ("3", "Base on vendor")
        }
      },
      new ("I_vFRTSCHID", "Freight schedule ID"),
      new ("I_vMSCSCHID", "Misc schedule ID"),
      new ("I_vFRTTXAMT", "Freight tax amount",  FieldType.Number),
      new ("I_vMSCTXAMT", "Misc tax amount",  FieldType.Number),
      new ("I_vBCKTXAMT", "Backout tax amount",  FieldType.Number),
      new ("I_vBackoutTradeDiscTax", "Back out trade discount tax amount",  FieldType.Number),
      new ("I_vSHIPMTHD", "Shipping method"),
      new ("I_vUSINGHEADERLEVELTAXES", "Using header level taxes", FieldType.ReferenceNumber),
      new ("I_vCREATEDIST", "Auto-create distributions",  FieldType.Boolean),
      new ("I_vCURNCYID", "Currency ID"),
      new ("I_vXCHGRATE", "Exchange rate",  FieldType.Number),
      new ("I_vRATETPID", "Rate type ID"),
      new ("I_vEXPNDATE", "Expiration date",  FieldType.Date),
      new ("I_vEXCHDATE", "Exchange date",  FieldType.Date),
      new ("I_vEXGTBDSC", "Exchange table description"),
      new ("I_vEXTBLSRC", "Exchange table source"),
      new ("I_vRATEEXPR", "Rate expiration", FieldType.List)
      {
        ListItems = new List<FieldListItemMetadata>
        {
          new ("0", "None"),
          new ("1", "Daily"),
          new ("2", "Weekly"),
          new ("3", "Biweekly"),
          new ("4", "Semimonthly"),
          new ("5", "Monthly"),
          new ("6", "Quarterly"),
          new ("7", "Annually"),
          new ("8", "Miscellaneous"),
          new ("9", "None")
        }
      },
      new ("I_vDYSTINCR", "Days to increment", FieldType.ReferenceNumber),
      new ("I_vRATEVARC", "Rate variance",  FieldType.Number),
      new ("I_vTRXDTDEF", "Transaction date default", FieldType.List)
      {
        ListItems = new List<FieldListItemMetadata>
        {
          new ("0", "Exact date"),
          new ("1", "Next date"),
          new ("2", "Previous date")
        }
      },
      new ("I_vRTCLCMTD", "Rate calculation method", FieldType.List)
      {
        ListItems = new List<FieldListItemMetadata>
        {
          new ("0", "Multiply"),
          new ("1", "Divide")
        }
      },
      new ("I_vPRVDSLMT", "Previous days limit", FieldType.ReferenceNumber),
      new ("I_vDATELMTS", "Date limits", FieldType.List)
      {
        ListItems = new List<FieldListItemMetadata>
        {
          new ("0", "Unlimited"),
          new ("1", "Limited")
        }
      },
      new ("I_vDUEDATE", "Due date", FieldType.Date),
      new ("I_vDISCDATE", "Discount date", FieldType.Date),
      new ("I_vNOTETEXT", "Notes for the dimension code"),
      new ("I_vVADCDTRO", "Vendor address code - remit to"),
      new ("I_vCASHAMNT", "Cash amount",  FieldType.Number),
      new ("I_vCAMCBKID", "Cash amount checkbook ID"),
      new ("I_vCDOCNMBR", "Cash document number"),
      new ("I_vCAMTDATE", "Cash amount date",  FieldType.Date),
      new ("I_vCAMPMTNM", "Cash amount payment number"),
      new ("I_vCHEKAMNT", "Check amount",  FieldType.Number),
      new ("I_vCHAMCBID", "Check amount checkbook ID"),
      new ("I_vCHEKNMBR", "Check number"),
      new ("I_vCHEKDATE", "Check date",  FieldType.Date),
      new ("I_vCAMPYNBR", "Check amount payment number"),
      new ("I_vCRCRDAMT", "Credit card amount",  FieldType.Number),
      new ("I_vCARDNAME", "Card name"),
      new ("I_vCCRCTNUM", "Credit card receipt number"),
      new ("I_vCRCARDDT", "Credit card date",  FieldType.Date),
      new ("I_vCCAMPYNM", "Credit card amount payment number"),
      new ("I_vDISTKNAM", "Discount taken amount",  FieldType.Number),
      
      new ("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
      new ("I_vUSRDEFND1", "User-defined field 1"),
      new ("I_vUSRDEFND2", "User-defined field 2"),
      new ("I_vUSRDEFND3", "User-defined field 3"),
      new ("I_vUSRDEFND4", "User-defined field 4"),
      new ("I_vUSRDEFND5", "User-defined field 5")

    };
}
