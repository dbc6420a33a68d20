/*
 * Describes a create action for bank deposits. The attribute and GetActionMetadata give the action
 * its name, label, type and entity key, and GetFields lists every input field with its display
 * label, data type and, for list fields, the allowed codes. Neither method reads its request, so
 * every caller gets the same results. The name "taBRBankDepositsHeader" and the key
 * "gl-bank-deposit" appear in both the attribute and the metadata, so a rename has to change both
 * copies.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Actions.BankReconciliation;

/// <summary>
/// The update actions beside this one pass only a name and an entity key, but this attribute passes
/// a third argument, false; check EntityAction to see what that flag controls before changing it.
/// </summary>
[EntityAction("taBRBankDepositsHeader", "gl-bank-deposit", false)] // Explicitly false
public class CreateBankDepositAction : GpBaseAction
{
  /// <summary>
  /// Returns a fixed descriptor built from constants, with ActionType.Create marking this as the
  /// create action for the "gl-bank-deposit" entity. The request is not read, and the body never
  /// awaits, so the returned task is already complete.
  /// </summary>
  public override async Task<ActionMetadata> GetActionMetadata(Microservice.Shared.Request.MetadataRequest request)
  {
    return new ActionMetadata("taBRBankDepositsHeader", "Create bank deposit", ActionType.Create, "gl-bank-deposit");
  }

  /// <summary>
  /// Builds a new list on every call, so a caller that edits or reorders the returned fields cannot
  /// change what later calls return. Like GetActionMetadata, it ignores the request and completes
  /// without awaiting.
  /// </summary>
  public override async Task<List<FieldMetadata>> GetFields(Microservice.Shared.Request.MetadataRequest request)
  {
    // Each entry is built as key, label and type, and every key starts with I_v; nothing here maps
    // or validates the keys. Entries keep the order written here, so the option, type and date
    // fields come first and the five user-defined strings come last.
    return new List<FieldMetadata>
            {
                new FieldMetadata("I_vOption", "Deposit option", FieldType.List)
                {
                    // List fields carry their allowed values in ListItems. Each item's first
                    // argument is the code string and its second is the label; for example, the
                    // Void item has code "2" and label "Void". Codes are strings even where they
                    // look numeric. Some lists start at "0" and others at "1", so copy codes from
                    // these tables rather than counting positions.
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("1", "Enter/Edit"),
                        new FieldListItemMetadata("2", "Void")
                    }
                },
                new FieldMetadata("I_vDEPTYPE", "Deposit type", FieldType.List)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("1", "Deposit with receipt"),
                        new FieldListItemMetadata("2", "Deposit without receipt"),
                        new FieldListItemMetadata("3", "Clear unused receipts")
                    }
                },
                new FieldMetadata("I_vDEPDATE", "Deposit date", FieldType.Date),
                new FieldMetadata("I_vGLPOSTDT", "GL posting date", FieldType.Date),
                new FieldMetadata("I_vCHEKBKID", "Checkbook ID", FieldType.String),
                new FieldMetadata("I_vdepositnumber", "Deposit number", FieldType.String),
                new FieldMetadata("I_vDSCRIPTN", "Description", FieldType.String),
                new FieldMetadata("I_vDepAmt", "Deposit amount", FieldType.Money),
                new FieldMetadata("I_vCheckTotal", "Check total", FieldType.Money),
                new FieldMetadata("I_vCheckCount", "Check count", FieldType.Integer),
                new FieldMetadata("I_vCreditCardTotal", "Credit card total", FieldType.Money),
                new FieldMetadata("I_vCreditCardCount", "Credit card count", FieldType.Integer),
                new FieldMetadata("I_vCurrencyAmount", "Currency total", FieldType.Integer),
                new FieldMetadata("I_vCurrencyCount", "Currency count", FieldType.Integer),
                new FieldMetadata("I_vCoinAmount", "Coin total", FieldType.Money),
                new FieldMetadata("I_vXCHGRATE", "Exchange rate", FieldType.Money),
                new FieldMetadata("I_vRATETPID", "Rate type ID", FieldType.String),
                new FieldMetadata("I_vEXPNDATE", "Expiration date", FieldType.Date),
                new FieldMetadata("I_vEXCHDATE", "Exchange date", FieldType.Date),
                new FieldMetadata("I_vEXGTBDSC", "Exchange table description", FieldType.String),
                new FieldMetadata("I_vEXTBLSRC", "Exchange table source", FieldType.String),
                new FieldMetadata("I_vRATEEXPR", "Rate expiration", FieldType.List)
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
                        new FieldListItemMetadata("9", "None")
                    }
                },
                new FieldMetadata("I_vDYSTINCR", "Days to increment", FieldType.Integer),
                new FieldMetadata("I_vRATEVARC", "Rate variance", FieldType.Money),
                new FieldMetadata("I_vTRXDTDEF", "Transaction date default", FieldType.List)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("0", "Exact date"),
                        new FieldListItemMetadata("1", "Next date"),
                        new FieldListItemMetadata("2", "Previous date")
                    }
                },
                new FieldMetadata("I_vRTCLCMTD", "Rate calculation method", FieldType.List)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("0", "Multiply"),
                        new FieldListItemMetadata("1", "Divide")
                    }
                },
                new FieldMetadata("I_vPRVDSLMT", "Previous days limit", FieldType.Integer),
                new FieldMetadata("I_vDATELMTS", "Date limits", FieldType.List)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("0", "Unlimited"),
                        new FieldListItemMetadata("1", "Limited")
                    }
                },
                new FieldMetadata("I_vTIME1", "Time", FieldType.Date),
                new FieldMetadata("I_vMDFUSRID", "Modified user ID", FieldType.String),
                new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.YesNo),
                new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
                new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
                new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
                new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
                new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
            };
  }
}
