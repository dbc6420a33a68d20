/*
 * Describes a deduction update to the connector. The routing attribute registers the class under
 * its action key and category. GetActionMetadata supplies the key, display name and category that
 * callers see, and GetFields supplies the input fields a caller fills in. Neither method reads the
 * request or keeps any state, so the two calls can come in any order and any number of times and
 * still give the same result. No code here sends or checks data; the class only describes what the
 * action accepts.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// The key and category here must agree with GetActionMetadata in the same way as the benefit
/// action, or routing and the advertised metadata will differ.
/// </summary>
[EntityAction("taCreateDeduction-update", "deduction")]
public class UpdateDeductionAction : GpBaseAction
{
    /// <summary>
    /// No await is used, so the task completes synchronously and does not depend on the request.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The category "deduction" repeats the attribute's second argument.
        return new ActionMetadata("taCreateDeduction-update", "Update deduction", route: "deduction");
    }

    /// <summary>
    /// Field keys are passed on as input names, so each must stay spelled exactly as listed, while
    /// labels are display text only. List values are string codes: "2" picks Garnishment as the
    /// deduction type, but the number 2 is not an offered choice. Deduction formula is a choice
    /// list, 0 for single and 1 for multiple, where the benefit action uses a character field.
    /// Amount, percent, tier max and tier max units each have five slots with suffixes _1 to _5, so
    /// tier 3 uses I_vDEDCAMNT_3, I_vDEDNPRCT_3, I_vDEDTRMAX_3 and I_vDETRMXUN_3. The FICA medicare
    /// shelter field is typed Character, not Boolean like the other shelter fields.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Each call returns a fresh list, so edits by a caller do not carry into later calls.
        return new List<FieldMetadata>()
        {
            new FieldMetadata("I_vDEDUCTON", "Deduction", FieldType.String),
            new FieldMetadata("I_vDSCRIPTN", "Description", FieldType.String),
            new FieldMetadata("I_vINACTIVE", "Inactive", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata("0", "Active"),
                    new FieldListItemMetadata("1", "Inactive")
                ]
            },
            new FieldMetadata("I_vDEDBEGDT", "Deduction beg date", FieldType.Date),
            new FieldMetadata("I_vDEDENDDT", "Deduction end date", FieldType.Date),
            new FieldMetadata("I_vDEDTYPE", "Deduction type", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata("1", "Standard"),
                    new FieldListItemMetadata("2", "Garnishment")
                ]
            },
            new FieldMetadata("I_vGARNCAT", "Garnishment category", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata("1", "Support order"),
                    new FieldListItemMetadata("2", "Tax levy"),
                    new FieldListItemMetadata("3", "Bankruptcy"),
                    new FieldListItemMetadata("4", "Garnishment"),
                    new FieldListItemMetadata("5", "Other")
                ]
            },
            new FieldMetadata("I_vVARDEDTN", "Variable deduction", FieldType.Boolean),
            new FieldMetadata("I_vDEDNFREQ", "Deduction frequency", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata("1", "Weekly"),
                    new FieldListItemMetadata("2", "Biweekly"),
                    new FieldListItemMetadata("3", "Semimonthly"),
                    new FieldListItemMetadata("4", "Monthly"),
                    new FieldListItemMetadata("5", "Quarterly"),
                    new FieldListItemMetadata("6", "Semiannually"),
                    new FieldListItemMetadata("7", "Annually"),
                    new FieldListItemMetadata("8", "Daily/miscellaneous")
                ]
            },
            new FieldMetadata("I_vSFRFEDTX", "Sheltered from federal tax", FieldType.Boolean),
            new FieldMetadata("I_vSHFRFICA", "Sheltered from FICA", FieldType.Boolean),
            new FieldMetadata("I_vSHFRSTTX", "Sheltered from state tax", FieldType.Boolean),
            new FieldMetadata("I_vSFRLCLTX", "Sheltered from local tax", FieldType.Boolean),
            new FieldMetadata("I_vBSDORCDS", "Based on records", FieldType.Boolean),
            new FieldMetadata("I_vDEDNMTHD", "Deduction method", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata("1", "Percentage of gross wages"),
                    new FieldListItemMetadata("2", "Percentage of net wages"),
                    new FieldListItemMetadata("3", "Fixed amount"),
                    new FieldListItemMetadata("4", "Amount per unit"),
                    new FieldListItemMetadata("5", "Percentage of earnings wage")
                ]
            },
            new FieldMetadata("I_vDEDFRMLA", "Deduction formula", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata("0", "Single"),
                    new FieldListItemMetadata("1", "Multiple")
                ]
            },
            new FieldMetadata("I_vEARNINGSCODE", "Earnings code", FieldType.String),
            new FieldMetadata("I_vDEDCAMNT_1", "Deduction amount[1]", FieldType.Decimal),
            new FieldMetadata("I_vDEDCAMNT_2", "Deduction amount[2]", FieldType.Decimal),
            new FieldMetadata("I_vDEDCAMNT_3", "Deduction amount[3]", FieldType.Decimal),
            new FieldMetadata("I_vDEDCAMNT_4", "Deduction amount[4]", FieldType.Decimal),
            new FieldMetadata("I_vDEDCAMNT_5", "Deduction amount[5]", FieldType.Decimal),
            new FieldMetadata("I_vDEDNPRCT_1", "Deduction percent[1]", FieldType.Decimal),
            new FieldMetadata("I_vDEDNPRCT_2", "Deduction percent[2]", FieldType.Decimal),
            new FieldMetadata("I_vDEDNPRCT_3", "Deduction percent[3]", FieldType.Decimal),
            new FieldMetadata("I_vDEDNPRCT_4", "Deduction percent[4]", FieldType.Decimal),
            new FieldMetadata("I_vDEDNPRCT_5", "Deduction percent[5]", FieldType.Decimal),
            new FieldMetadata("I_vDEDTRMAX_1", "Deduction tier max[1]", FieldType.Decimal),
            new FieldMetadata("I_vDEDTRMAX_2", "Deduction tier max[2]", FieldType.Decimal),
            new FieldMetadata("I_vDEDTRMAX_3", "Deduction tier max[3]", FieldType.Decimal),
            new FieldMetadata("I_vDEDTRMAX_4", "Deduction tier max[4]", FieldType.Decimal),
            new FieldMetadata("I_vDEDTRMAX_5", "Deduction tier max[5]", FieldType.Decimal),
            new FieldMetadata("I_vDETRMXUN_1", "Deduction tier max units[1]", FieldType.Decimal),
            new FieldMetadata("I_vDETRMXUN_2", "Deduction tier max units[2]", FieldType.Decimal),
            new FieldMetadata("I_vDETRMXUN_3", "Deduction tier max units[3]", FieldType.Decimal),
            new FieldMetadata("I_vDETRMXUN_4", "Deduction tier max units[4]", FieldType.Decimal),
            new FieldMetadata("I_vDETRMXUN_5", "Deduction tier max units[5]", FieldType.Decimal),
            new FieldMetadata("I_vDEPYPRMX", "Deduction pay period max", FieldType.Decimal),
            new FieldMetadata("I_vDEDYRMAX", "Deduction year max", FieldType.Decimal),
            new FieldMetadata("I_vDeduction_Fiscal_Yr_Max", "Deduction fiscal year maximum", FieldType.Decimal),
            new FieldMetadata("I_vDEDLTMAX", "Deduction lifetime max", FieldType.Decimal),
            new FieldMetadata("I_vW2BXNMBR", "W2 box number", FieldType.Character),
            new FieldMetadata("I_vW2BXLABL", "W2 box label", FieldType.String),
            new FieldMetadata("I_vW2BXNMBR2", "W2 box number 2", FieldType.Character),
            new FieldMetadata("I_vW2BXLABL2", "W2 box label 2", FieldType.String),
            new FieldMetadata("I_vW2BXNMBR3", "W2 box number 3", FieldType.Character),
            new FieldMetadata("I_vW2BXLABL3", "W2 box label 3", FieldType.String),
            new FieldMetadata("I_vW2BXNMBR4", "W2 box number 4", FieldType.Character),
            new FieldMetadata("I_vW2BXLABL4", "W2 box label 4", FieldType.String),
            new FieldMetadata("I_vDATAENTDFLT", "Data entry default", FieldType.Boolean),
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata("0", "Create only"),
                    new FieldListItemMetadata("1", "Update if exists"),
                    new FieldListItemMetadata("2", "Create, do not update")
                ]
            },
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String),
            new FieldMetadata("I_vSHFRFICAMED", "Sheltered from FICA medicare", FieldType.Character),
        };
    }
}
