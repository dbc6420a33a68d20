/*
 * Describes the create action for change order budget lines, keyed taPAChangeOrderEntryBudget
 * under the same pa-change-order entity as the header action. GetActionMetadata and GetFields
 * build their results from literals only, share no state and need no call order. The field list
 * repeats the header's change order and contract numbers and adds project, cost category and line
 * sequence. Quantity, cost, markup, profit, overhead and tax figures follow.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.DynamicsGp.Shared.Actions.ProjectAccounting;

/// <summary>
/// The key and entity here must stay equal to the strings given to ActionMetadata in
/// GetActionMetadata.
/// </summary>
[EntityAction("taPAChangeOrderEntryBudget", "pa-change-order")]
public class CreateChangeOrderBudgetAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) {
        // Type Create and the entity pa-change-order match the header action, and only the action
        // key and label differ from it.
        return new ActionMetadata("taPAChangeOrderEntryBudget", "Create change order budget", ActionType.Create, "pa-change-order");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) {
        // Quantities, costs, percentages and amounts are typed Decimal, and only the line item
        // sequence is Number. Nothing here ties a variance field to its base field, such as
        // I_vPAVarianceQty to I_vPAQtyQ, so keeping them consistent is left to whatever consumes
        // the values. Status and track-changes use the same codes as the header action, 1 to 5 and
        // 0 or 1. Both tax option lists code 1 Taxable, 2 Nontaxable and 3 Based on customer.
        return [
            new FieldMetadata("I_vPACHGORDNO", "PA change order number", FieldType.Text, false),
            new FieldMetadata("I_vPACONTNUMBER", "PA contract number", FieldType.Text, false),
            new FieldMetadata("I_vPAPROJNUMBER", "PA project number", FieldType.Text, false),
            new FieldMetadata("I_vPACOSTCATID", "PA cost category ID", FieldType.Text, false),
            new FieldMetadata("I_vLNITMSEQ", "Line item sequence", FieldType.Number, false),
            new FieldMetadata("I_vPAbegindate", "PA begin date", FieldType.Date, false),
            new FieldMetadata("I_vPAEnDate", "PA end date", FieldType.Date, false),
            new FieldMetadata("I_vPAVarianceQty", "PA variance quantity", FieldType.Decimal, false),
            new FieldMetadata("I_vPAQtyQ", "PA quantity", FieldType.Decimal, false),
            new FieldMetadata("I_vPAVarianceCosts", "PA variance costs", FieldType.Decimal, false),
            new FieldMetadata("I_vPAUNITCOST", "PA unit costs", FieldType.Decimal, false),
            new FieldMetadata("I_vPAVARMUPRCNT", "PA variance mark up percent", FieldType.Decimal, false),
            new FieldMetadata("I_vPAProfitPercent", "PA profit percent", FieldType.Decimal, false),
            new FieldMetadata("I_vPAVARPROFAMT", "PA variance profit amount", FieldType.Decimal, false),
            new FieldMetadata("I_vPAProfitAmount", "PA profit amount", FieldType.Decimal, false),
            new FieldMetadata("I_vPAOvhdAmtPerUnit", "PA overhead amount per unit", FieldType.Decimal, false),
            new FieldMetadata("I_vPAOverheaPercentage", "PA overhead percentage", FieldType.Decimal, false),
            new FieldMetadata("I_vPAVAROVRHDUNIT", "Variance overhead per unit", FieldType.Decimal, false),
            new FieldMetadata("I_vPAVAROVERHDPRCNT", "PA variance overhead percentage", FieldType.Decimal, false),
            new FieldMetadata("I_vPACOSTATUS", "PA change order status", FieldType.Select, false) { ListItems = [new FieldListItemMetadata("1", "Pending"), new FieldListItemMetadata("2", "Unapproved"), new FieldListItemMetadata("3", "Approved"), new FieldListItemMetadata("4", "Canceled"), new FieldListItemMetadata("5", "Completed")] },
            new FieldMetadata("I_vPAGBTRKCHG", "Track changes", FieldType.Select, false) { ListItems = [new FieldListItemMetadata("0", "Baseline"), new FieldListItemMetadata("1", "Forecast")] },
            new FieldMetadata("I_vPASales_Tax_Options", "PA sales tax options", FieldType.Select, false) { ListItems = [new FieldListItemMetadata("1", "Taxable"), new FieldListItemMetadata("2", "Nontaxable"), new FieldListItemMetadata("3", "Based on customer")] },
            new FieldMetadata("I_vPAbilltaxscheduleid", "PA billing tax schedule ID", FieldType.Text, false),
            new FieldMetadata("I_vPAPurchase_Tax_Options", "PA purchase tax options", FieldType.Select, false) { ListItems = [new FieldListItemMetadata("1", "Taxable"), new FieldListItemMetadata("2", "Nontaxable"), new FieldListItemMetadata("3", "Based on customer")] },
            new FieldMetadata("I_vPAPURCHTAXSCHED", "PA purchase tax schedule ID", FieldType.Text, false),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text, false)
        ];
    }
}
