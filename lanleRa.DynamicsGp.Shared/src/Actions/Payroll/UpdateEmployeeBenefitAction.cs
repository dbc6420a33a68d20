/*
 * Describes an update action on the "upr-employee" entity for an employee's benefit record, but
 * does not carry out the update. The class attribute and GetActionMetadata both name the action by
 * the key "taCreateEmployeeBenefit-update". GetFields lists the inputs the action accepts, each
 * with a key, a display label and a value type. Neither method reads its request or any shared
 * state, so every call gives the same description and the two methods can be called in any order.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// The first argument is the action key and the second is the entity the action works on. Both
/// strings are repeated in GetActionMetadata, so renaming either one means changing both places to
/// keep the two descriptions of this action identical.
/// </summary>
[EntityAction("taCreateEmployeeBenefit-update", "upr-employee")]
public class UpdateEmployeeBenefitAction : GpBaseAction
{
    /// <summary>
    /// Builds a new ActionMetadata on each call. The method contains no await, so it runs to the
    /// end synchronously and returns a task that has already finished.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The arguments are, in order, the action key, the display label, the action kind and the
        // entity. The key and the entity must stay equal to the attribute's strings, and
        // ActionType.Update marks this as an update whatever the key's wording.
        return new ActionMetadata("taCreateEmployeeBenefit-update", "Update employee benefit", ActionType.Update, "upr-employee");
    }

    /// <summary>
    /// Returns a new list on every call, so a caller that adds, removes or edits entries changes
    /// only its own copy. Every field passes false as its fourth argument, and entries keep the
    /// order in which they are declared below.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Keys keep the exact I_v spelling shown, and the second argument is the label. Dropdown
        // fields carry ListItems that pair a code string with a label: for example, frequency "4"
        // is "Monthly", method "4" is "Fixed amount", record type "2" is "Deductions" and update
        // mode "1" is "Update if exists". Tiered settings come as four groups of five keys
        // (percent, amount, tier max and tier max units), and the suffix _n matches the bracketed
        // [n] in the label, so I_vBNFPRCNT_3 is "Benefit percent[3]". The W-2 settings form four
        // number/label pairs.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vEMPLOYID", "Employee ID", FieldType.Text, false),
            new FieldMetadata("I_vBENEFIT", "Benefit", FieldType.Text, false),
            new FieldMetadata("I_vINACTIVE", "Inactive", FieldType.Dropdown, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Active"),
                    new FieldListItemMetadata("1", "Inactive")
                }
            },
            new FieldMetadata("I_vBNFBEGDT", "Benefit beg date", FieldType.Date, false),
            new FieldMetadata("I_vBNFENDDT", "Benefit end date", FieldType.Date, false),
            new FieldMetadata("I_vVARBENFT", "Variable benefit", FieldType.YesNo, false),
            new FieldMetadata("I_vBNFTFREQ", "Benefit frequency", FieldType.Dropdown, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Weekly"),
                    new FieldListItemMetadata("2", "Biweekly"),
                    new FieldListItemMetadata("3", "Semimonthly"),
                    new FieldListItemMetadata("4", "Monthly"),
                    new FieldListItemMetadata("5", "Quarterly"),
                    new FieldListItemMetadata("6", "Semiannually"),
                    new FieldListItemMetadata("7", "Annually"),
                    new FieldListItemMetadata("8", "Daily/miscellaneous")
                }
            },
            new FieldMetadata("I_vSBJTFDTX", "Subject to federal tax", FieldType.YesNo, false),
            new FieldMetadata("I_vSBJTSSEC", "Subject to social security", FieldType.YesNo, false),
            new FieldMetadata("I_vSBJTMCAR", "Subject to medicare", FieldType.YesNo, false),
            new FieldMetadata("I_vSBJTSTTX", "Subject to state tax", FieldType.YesNo, false),
            new FieldMetadata("I_vSBJTLTAX", "Subject to local tax", FieldType.YesNo, false),
            new FieldMetadata("I_vSBJTFUTA", "Subject to FUTA", FieldType.YesNo, false),
            new FieldMetadata("I_vSBJTSUTA", "Subject to suta", FieldType.YesNo, false),
            new FieldMetadata("I_vFFEDTXRT", "Flat federal tax rate", FieldType.Number, false),
            new FieldMetadata("I_vFLSTTXRT", "Flat state tax rate", FieldType.Number, false),
            new FieldMetadata("I_vBORCDTYP", "Based on record type", FieldType.Dropdown, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Pay codes"),
                    new FieldListItemMetadata("2", "Deductions")
                }
            },
            new FieldMetadata("I_vBSDORCDS", "Based on records", FieldType.YesNo, false),
            new FieldMetadata("I_vBNFTMTHD", "Benefit method", FieldType.Dropdown, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "% of gross"),
                    new FieldListItemMetadata("2", "% of net wages"),
                    new FieldListItemMetadata("3", "% of deduction"),
                    new FieldListItemMetadata("4", "Fixed amount"),
                    new FieldListItemMetadata("5", "Amount per unit")
                }
            },
            new FieldMetadata("I_vBNFFRMLA", "Benefit formula", FieldType.Boolean, false),
            new FieldMetadata("I_vBNFPRCNT_1", "Benefit percent[1]", FieldType.Number, false),
            new FieldMetadata("I_vBNFPRCNT_2", "Benefit percent[2]", FieldType.Number, false),
            new FieldMetadata("I_vBNFPRCNT_3", "Benefit percent[3]", FieldType.Number, false),
            new FieldMetadata("I_vBNFPRCNT_4", "Benefit percent[4]", FieldType.Number, false),
            new FieldMetadata("I_vBNFPRCNT_5", "Benefit percent[5]", FieldType.Number, false),
            new FieldMetadata("I_vBNFITAMT_1", "Benefit amount[1]", FieldType.Number, false),
            new FieldMetadata("I_vBNFITAMT_2", "Benefit amount[2]", FieldType.Number, false),
            new FieldMetadata("I_vBNFITAMT_3", "Benefit amount[3]", FieldType.Number, false),
            new FieldMetadata("I_vBNFITAMT_4", "Benefit amount[4]", FieldType.Number, false),
            new FieldMetadata("I_vBNFITAMT_5", "Benefit amount[5]", FieldType.Number, false),
            new FieldMetadata("I_vBNFTRMAX_1", "Benefit tier max[1]", FieldType.Number, false),
            new FieldMetadata("I_vBNFTRMAX_2", "Benefit tier max[2]", FieldType.Number, false),
            new FieldMetadata("I_vBNFTRMAX_3", "Benefit tier max[3]", FieldType.Number, false),
            new FieldMetadata("I_vBNFTRMAX_4", "Benefit tier max[4]", FieldType.Number, false),
            new FieldMetadata("I_vBNFTRMAX_5", "Benefit tier max[5]", FieldType.Number, false),
            new FieldMetadata("I_vBNTRMXUN_1", "Benefit tier max units[1]", FieldType.Number, false),
            new FieldMetadata("I_vBNTRMXUN_2", "Benefit tier max units[2]", FieldType.Number, false),
            new FieldMetadata("I_vBNTRMXUN_3", "Benefit tier max units[3]", FieldType.Number, false),
            new FieldMetadata("I_vBNTRMXUN_4", "Benefit tier max units[4]", FieldType.Number, false),
            new FieldMetadata("I_vBNTRMXUN_5", "Benefit tier max units[5]", FieldType.Number, false),
            new FieldMetadata("I_vBNPAYPMX", "Benefit pay period max", FieldType.Number, false),
            new FieldMetadata("I_vBNFYRMAX", "Benefit year max", FieldType.Number, false),
            new FieldMetadata("I_vBenefit_Fiscal_Max", "Benefit fiscal year maximum", FieldType.Number, false),
            new FieldMetadata("I_vBNFLFMAX", "Benefit lifetime max", FieldType.Number, false),
            new FieldMetadata("I_vW2BXNMBR", "W2 box number", FieldType.Boolean, false),
            new FieldMetadata("I_vW2BXLABL", "W2 box label", FieldType.Text, false),
            new FieldMetadata("I_vW2BXNMBR2", "W2 box number 2", FieldType.Boolean, false),
            new FieldMetadata("I_vW2BXLABL2", "W2 box label 2", FieldType.Text, false),
            new FieldMetadata("I_vW2BXNMBR3", "W2 box number 3", FieldType.Boolean, false),
            new FieldMetadata("I_vW2BXLABL3", "W2 box label 3", FieldType.Text, false),
            new FieldMetadata("I_vW2BXNMBR4", "W2 box number 4", FieldType.Boolean, false),
            new FieldMetadata("I_vW2BXLABL4", "W2 box label 4", FieldType.Text, false),
            new FieldMetadata("I_vDATAENTDFLT", "Data entry default", FieldType.YesNo, false),
            new FieldMetadata("I_vEMPLRMAXMAT", "Employer maximum match", FieldType.Number, false),
            new FieldMetadata("I_vUseDefaultCoBenefit", "Use default company benefit", FieldType.Boolean, false),
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.Dropdown, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Create only"),
                    new FieldListItemMetadata("1", "Update if exists"),
                    new FieldListItemMetadata("2", "Create, do not update")
                }
            },
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.YesNo, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text, false)
        };
    }
}
