/*
 * Describes one payroll action that creates a deduction record, exposing it to the connector's
 * routing through the EntityAction attribute and overriding two GpBaseAction methods that return
 * fixed descriptions of it. GetActionMetadata returns the action's identity, display name, kind
 * and entity, and GetFields returns the input fields with their keys, labels, value types and
 * allowed list codes. Neither method reads the request or touches any field of the class, so they
 * keep no shared state and can be called in any order or more than once with the same result. Each
 * call builds new objects, so a caller that changes a returned list or item does not affect later
 * calls.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// Action id is repeated in GetActionMetadata below; the two strings must stay identical or the
/// metadata will describe an action the routing attribute does not register.
/// </summary>
[EntityAction("taCreateDeduction-create", "deduction", false)]
public class CreateDeductionAction : GpBaseAction
{
    /// <summary>
    /// Declared async with no await, so it completes synchronously; the compiler warns but the
    /// returned task is already finished.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The named entity argument repeats the attribute's second argument, "deduction", just as
        // the id repeats its first, so changing the entity in one place only would leave routing
        // and metadata naming different entities. ActionType.Action is the same kind that both
        // other actions in this folder report, and the label "Create deduction" is the only value
        // here that differs from the attribute's wording.
        return new ActionMetadata("taCreateDeduction-create", "Create deduction", ActionType.Action, entity: "deduction");
    }
    
    /// <summary>
    /// Field keys are sent as-is to the accounting system, so renaming one breaks existing
    /// integration mappings even if the label stays the same. List values are codes, not display
    /// text; only the label is shown to users.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The five numbered amount, percent, tier max and tier max units fields describe up to
        // five tiers; index n in each group belongs to the same tier, so keep the groups the same
        // length.
        return new List<FieldMetadata>
        {
            new("I_vDEDUCTON", "Deduction"),
            new("I_vDSCRIPTN", "Description"),
            new("I_vINACTIVE", "Inactive", FieldType.List) { ListItems = new List<FieldListItemMetadata> { new("0", "Active"), new("1", "Inactive") } },
            new("I_vDEDBEGDT", "Deduction beg date", FieldType.Date),
            new("I_vDEDENDDT", "Deduction end date", FieldType.Date),
            new("I_vDEDTYPE", "Deduction type", FieldType.List) { ListItems = new List<FieldListItemMetadata> { new("1", "Standard"), new("2", "Garnishment") } },
            new("I_vGARNCAT", "Garnishment category", FieldType.List) { ListItems = new List<FieldListItemMetadata> { new("1", "Support order"), new("2", "Tax levy"), new("3", "Bankruptcy"), new("4", "Garnishment"), new("5", "Other") } },
            new("I_vVARDEDTN", "Variable deduction", FieldType.Boolean),
            new("I_vDEDNFREQ", "Deduction frequency", FieldType.List) { ListItems = new List<FieldListItemMetadata> { new("1", "Weekly"), new("2", "Biweekly"), new("3", "Semimonthly"), new("4", "Monthly"), new("5", "Quarterly"), new("6", "Semiannually"), new("7", "Annually"), new("8", "Daily/miscellaneous") } },
            new("I_vSFRFEDTX", "Sheltered from federal tax", FieldType.Boolean),
            new("I_vSHFRFICA", "Sheltered from FICA", FieldType.Boolean),
            new("I_vSHFRSTTX", "Sheltered from state tax", FieldType.Boolean),
            new("I_vSFRLCLTX", "Sheltered from local tax", FieldType.Boolean),
            new("I_vBSDORCDS", "Based on records", FieldType.Boolean),
            new("I_vDEDNMTHD", "Deduction method", FieldType.List) { ListItems = new List<FieldListItemMetadata> { new("1", "Percentage of gross wages"), new("2", "Percentage of net wages"), new("3", "Fixed amount"), new("4", "Amount per unit"), new("5", "Percentage of earnings wage") } },
            new("I_vDEDFRMLA", "Deduction formula", FieldType.List) { ListItems = new List<FieldListItemMetadata> { new("0", "Single"), new("1", "Multiple") } },
            new("I_vEARNINGSCODE", "Earnings code"),
            new("I_vDEDCAMNT_1", "Deduction amount[1]", FieldType.Number),
            new("I_vDEDCAMNT_2", "Deduction amount[2]", FieldType.Number),
            new("I_vDEDCAMNT_3", "Deduction amount[3]", FieldType.Number),
            new("I_vDEDCAMNT_4", "Deduction amount[4]", FieldType.Number),
            new("I_vDEDCAMNT_5", "Deduction amount[5]", FieldType.Number),
            new("I_vDEDNPRCT_1", "Deduction percent[1]", FieldType.Number),
            new("I_vDEDNPRCT_2", "Deduction percent[2]", FieldType.Number),
            new("I_vDEDNPRCT_3", "Deduction percent[3]", FieldType.Number),
            new("I_vDEDNPRCT_4", "Deduction percent[4]", FieldType.Number),
            new("I_vDEDNPRCT_5", "Deduction percent[5]", FieldType.Number),
            new("I_vDEDTRMAX_1", "Deduction tier max[1]", FieldType.Number),
            new("I_vDEDTRMAX_2", "Deduction tier max[2]", FieldType.Number),
            new("I_vDEDTRMAX_3", "Deduction tier max[3]", FieldType.Number),
            new("I_vDEDTRMAX_4", "Deduction tier max[4]", FieldType.Number),
            new("I_vDEDTRMAX_5", "Deduction tier max[5]", FieldType.Number),
            new("I_vDETRMXUN_1", "Deduction tier max units[1]", FieldType.Number),
            new("I_vDETRMXUN_2", "Deduction tier max units[2]", FieldType.Number),
            new("I_vDETRMXUN_3", "Deduction tier max units[3]", FieldType.Number),
            new("I_vDETRMXUN_4", "Deduction tier max units[4]", FieldType.Number),
            new("I_vDETRMXUN_5", "Deduction tier max units[5]", FieldType.Number),
            new("I_vDEPYPRMX", "Deduction pay period max", FieldType.Number),
            new("I_vDEDYRMAX", "Deduction year max", FieldType.Number),
            new("I_vDeduction_Fiscal_Yr_Max", "Deduction fiscal year maximum", FieldType.Number),
            new("I_vDEDLTMAX", "Deduction lifetime max", FieldType.Number),
            new("I_vW2BXNMBR", "W2 box number", FieldType.Integer),
            new("I_vW2BXLABL", "W2 box label"),
            new("I_vW2BXNMBR2", "W2 box number 2", FieldType.Integer),
            new("I_vW2BXLABL2", "W2 box label 2"),
            new("I_vW2BXNMBR3", "W2 box number 3", FieldType.Integer),
            new("I_vW2BXLABL3", "W2 box label 3"),
            new("I_vW2BXNMBR4", "W2 box number 4", FieldType.Integer),
            new("I_vW2BXLABL4", "W2 box label 4"),
            new("I_vDATAENTDFLT", "Data entry default", FieldType.Boolean),
            new("I_vUpdateIfExists", "Update if exists", FieldType.List) { ListItems = new List<FieldListItemMetadata> { new("0", "Create only"), new("1", "Update if exists"), new("2", "Create, do not update") } },
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new("I_vUSRDEFND1", "User-defined field 1"),
            new("I_vUSRDEFND2", "User-defined field 2"),
            new("I_vUSRDEFND3", "User-defined field 3"),
            new("I_vUSRDEFND4", "User-defined field 4"),
            new("I_vUSRDEFND5", "User-defined field 5"),
            new("I_vSHFRFICAMED", "Sheltered from FICA medicare", FieldType.Integer),
        };
    }
}
