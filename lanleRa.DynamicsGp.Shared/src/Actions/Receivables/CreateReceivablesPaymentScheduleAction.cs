/*
 * Describes the action that creates a receivables payment schedule on the rm-trx entity. The
 * attribute and GetActionMetadata name the same action, and GetFields returns the inputs a caller
 * may set. Three of those inputs are list fields whose allowed values are fixed code/label pairs.
 * Several accounts are offered both as an Integer index and as a Text account string, listed side
 * by side.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Receivables;

/// <summary>
/// Shares the rm-trx entity key with the receivables transaction action, so only the action name
/// tells the two apart.
/// </summary>
[EntityAction("taRMSchedPmnts", "rm-trx")]
public class CreateReceivablesPaymentScheduleAction : GpBaseAction
{
    /// <summary>
    /// Builds new metadata on every call. Keep its name and entity in step with the attribute
    /// above.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The second argument is the readable label; the first and last must match the attribute's
        // literals.
        return new ActionMetadata("taRMSchedPmnts", "Create receivables payment schedule", ActionType.Create, "rm-trx");
    }
    
    /// <summary>
    /// Returns a new list on each call, in the order written. List fields attach their items
    /// through an object initializer after construction. The codes are strings, not positions, so a
    /// list's codes need not be contiguous: the original document type jumps from 1 to 3.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Worked example: to ask for monthly payments, a caller sends code "2", the key paired
        // with Monthly in the payment frequency list. For compound interest it sends "0", and for
        // simple interest "1". Account pairs such as the receivables account index and receivables
        // account string are both present, and every field passes false as its last argument.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vORIG_DOC_NUMBER", "Original document number", FieldType.Text, false),
            new FieldMetadata("I_vORIG_DOC_TYPE", "Original document type", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Invoice"),
                    new FieldListItemMetadata("3", "Miscellaneous charge"),
                }
            },
            new FieldMetadata("I_vREC_OFFSET_ACCT_IDX", "Receivables offset account index", FieldType.Integer, false),
            new FieldMetadata("I_vRecOffsetAccount", "Receivings offset account", FieldType.Text, false),
            new FieldMetadata("I_vFIRST_INV_DOC_DATE", "First invoice document date", FieldType.Date, false),
            new FieldMetadata("I_vFIRST_INV_DUE_DATE", "First invoice due date", FieldType.Date, false),
            new FieldMetadata("I_vINT_INCOME_ACCT_IDX", "Interest income account index", FieldType.Integer, false),
            new FieldMetadata("I_vIntIncomeAccount", "Interest income account string", FieldType.Text, false),
            new FieldMetadata("I_vPAYMENT_AMOUNT", "Payment amount", FieldType.Decimal, false),
            new FieldMetadata("I_vNUM_PAYMENTS", "Number of payments", FieldType.Integer, false),
            new FieldMetadata("I_vSCHEDULE_NUMBER", "Schedule number", FieldType.Text, false),
            new FieldMetadata("I_vPYMNT_FREQUENCY", "Payment frequency", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Semimonthly"),
                    new FieldListItemMetadata("2", "Monthly"),
                    new FieldListItemMetadata("3", "Quarterly"),
                    new FieldListItemMetadata("4", "Semiannually"),
                    new FieldListItemMetadata("5", "Annually"),
                }
            },
            new FieldMetadata("I_vREC_ACCT_IDX", "Account receivable account index", FieldType.Integer, false),
            new FieldMetadata("I_vRecAccount", "Receivables account string", FieldType.Text, false),
            new FieldMetadata("I_vSCH_DOC_DATE", "Schedule document date", FieldType.Date, false),
            new FieldMetadata("I_vSCHEDULE_AMOUNT", "Schedule amount", FieldType.Decimal, false),
            new FieldMetadata("I_vSCHEDULE_DESC", "Schedule description", FieldType.Text, false),
            new FieldMetadata("I_vSCHEDULE_INT_RATE", "Schedule interest rate", FieldType.Decimal, false),
            new FieldMetadata("I_vSCHEDULE_INT_TYPE1", "Schedule interest type", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Compound"),
                    new FieldListItemMetadata("1", "Simple")
                }
            },
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Bool, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text, false),
        };
    }
}
