/*
 * Declares metadata for one action keyed "taCreateBenefit-update" and routed under "benefit". The
 * attribute and GetActionMetadata announce the action, and GetFields lists each input field a
 * caller can fill in, with its label, type and, for list fields, its allowed codes. Neither method
 * reads its MetadataRequest, so every request gets the same answer. Field names keep their "I_v"
 * prefix exactly as written, because the name is the only key tying a supplied value to its field.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// The key and route here repeat the values passed to ActionMetadata in GetActionMetadata, so a
/// change to one pair should be made to the other as well.
/// </summary>
[EntityAction("taCreateBenefit-update", "benefit")]
public class UpdateBenefitAction : GpBaseAction
{
    /// <summary>
    /// Builds a fixed descriptor from literals alone and never awaits anything, so the returned
    /// task is already complete.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The display name "Update benefit" is the only value here that the attribute does not
        // also carry.
        return new ActionMetadata("taCreateBenefit-update", "Update benefit", route: "benefit");
    }

    /// <summary>
    /// Like GetActionMetadata, this returns the same field set whatever the request holds.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Creates a new list and new field objects on every call, so a caller that edits the
        // result does not change what later calls return. List-type fields pair a string code with
        // a label. For example, choosing "Monthly" for the benefit frequency sends "4", and
        // choosing "Update if exists" sends "1". Codes stay strings even when they look numeric,
        // and the inactive flag starts at "0" where the other lists start at "1". Percent, amount,
        // tier max and tier max units each come as five slots with the suffixes _1 to _5, matching
        // the labels [1] to [5]. The W2 box fields form four number and label pairs. The first
        // pair has no suffix and the rest end in 2, 3 and 4, with the box number typed as
        // Character, not String. The last eight fields, from update-if-exists through the five
        // user-defined strings, appear with the same names in the department action, so shared
        // handling of them stays consistent across both actions.
        return new List<FieldMetadata>()
        {
            new FieldMetadata("I_vBENEFIT", "Benefit", FieldType.String),
            new FieldMetadata("I_vDSCRIPTN", "Description", FieldType.String),
            new FieldMetadata("I_vINACTIVE", "Inactive", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata("0", "Active"),
                    new FieldListItemMetadata("1", "Inactive")
                ]
            },
            new FieldMetadata("I_vBNFBEGDT", "Benefit beg date", FieldType.Date),
            new FieldMetadata("I_vBNFENDDT", "Benefit end date", FieldType.Date),
            new FieldMetadata("I_vVARBENFT", "Variable benefit", FieldType.Boolean),
            new FieldMetadata("I_vBNFTFREQ", "Benefit frequency", FieldType.List)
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
            new FieldMetadata("I_vSBJTFDTX", "Subject to federal tax", FieldType.Boolean),
            new FieldMetadata("I_vSBJTSSEC", "Subject to social security", FieldType.Boolean),
            new FieldMetadata("I_vSBJTMCAR", "Subject to medicare", FieldType.Boolean),
            new FieldMetadata("I_vSBJTSTTX", "Subject to state tax", FieldType.Boolean),
            new FieldMetadata("I_vSBJTLTAX", "Subject to local tax", FieldType.Boolean),
            new FieldMetadata("I_vSBJTFUTA", "Subject to FUTA", FieldType.Boolean),
            new FieldMetadata("I_vSBJTSUTA", "Subject to suta", FieldType.Boolean),
            new FieldMetadata("I_vFFEDTXRT", "Flat federal tax rate", FieldType.Decimal),
            new FieldMetadata("I_vFLSTTXRT", "Flat state tax rate", FieldType.Decimal),
            new FieldMetadata("I_vBORCDTYP", "Based on record type", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata("1", "Pay codes"),
                    new FieldListItemMetadata("2", "Deductions")
                ]
            },
            new FieldMetadata("I_vBSDORCDS", "Based on records", FieldType.Boolean),
            new FieldMetadata("I_vBNFTMTHD", "Benefit method", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata("1", "% of gross"),
                    new FieldListItemMetadata("2", "% of net wages"),
                    new FieldListItemMetadata("3", "% of deduction"),
                    new FieldListItemMetadata("4", "Fixed amount"),
                    new FieldListItemMetadata("5", "Amount per unit")
                ]
            },
            new FieldMetadata("I_vBNFFRMLA", "Benefit formula", FieldType.Character),
            new FieldMetadata("I_vBNFPRCNT_1", "Benefit percent[1]", FieldType.Decimal),
            new FieldMetadata("I_vBNFPRCNT_2", "Benefit percent[2]", FieldType.Decimal),
            new FieldMetadata("I_vBNFPRCNT_3", "Benefit percent[3]", FieldType.Decimal),
            new FieldMetadata("I_vBNFPRCNT_4", "Benefit percent[4]", FieldType.Decimal),
            new FieldMetadata("I_vBNFPRCNT_5", "Benefit percent[5]", FieldType.Decimal),
            new FieldMetadata("I_vBNFITAMT_1", "Benefit amount[1]", FieldType.Decimal),
            new FieldMetadata("I_vBNFITAMT_2", "Benefit amount[2]", FieldType.Decimal),
            new FieldMetadata("I_vBNFITAMT_3", "Benefit amount[3]", FieldType.Decimal),
            new FieldMetadata("I_vBNFITAMT_4", "Benefit amount[4]", FieldType.Decimal),
            new FieldMetadata("I_vBNFITAMT_5", "Benefit amount[5]", FieldType.Decimal),
            new FieldMetadata("I_vBNFTRMAX_1", "Benefit tier max[1]", FieldType.Decimal),
            new FieldMetadata("I_vBNFTRMAX_2", "Benefit tier max[2]", FieldType.Decimal),
            new FieldMetadata("I_vBNFTRMAX_3", "Benefit tier max[3]", FieldType.Decimal),
            new FieldMetadata("I_vBNFTRMAX_4", "Benefit tier max[4]", FieldType.Decimal),
            new FieldMetadata("I_vBNFTRMAX_5", "Benefit tier max[5]", FieldType.Decimal),
            new FieldMetadata("I_vBNTRMXUN_1", "Benefit tier max units[1]", FieldType.Decimal),
            new FieldMetadata("I_vBNTRMXUN_2", "Benefit tier max units[2]", FieldType.Decimal),
            new FieldMetadata("I_vBNTRMXUN_3", "Benefit tier max units[3]", FieldType.Decimal),
            new FieldMetadata("I_vBNTRMXUN_4", "Benefit tier max units[4]", FieldType.Decimal),
            new FieldMetadata("I_vBNTRMXUN_5", "Benefit tier max units[5]", FieldType.Decimal),
            new FieldMetadata("I_vBNPAYPMX", "Benefit pay period max", FieldType.Decimal),
            new FieldMetadata("I_vBNFYRMAX", "Benefit year max", FieldType.Decimal),
            new FieldMetadata("I_vBenefit_Fiscal_Max", "Benefit fiscal year maximum", FieldType.Decimal),
            new FieldMetadata("I_vBNFLFMAX", "Benefit lifetime max", FieldType.Decimal),
            new FieldMetadata("I_vW2BXNMBR", "W2 box number", FieldType.Character),
            new FieldMetadata("I_vW2BXLABL", "W2 box label", FieldType.String),
            new FieldMetadata("I_vW2BXNMBR2", "W2 box number 2", FieldType.Character),
            new FieldMetadata("I_vW2BXLABL2", "W2 box label 2", FieldType.String),
            new FieldMetadata("I_vW2BXNMBR3", "W2 box number 3", FieldType.Character),
            new FieldMetadata("I_vW2BXLABL3", "W2 box label 3", FieldType.String),
            new FieldMetadata("I_vW2BXNMBR4", "W2 box number 4", FieldType.Character),
            new FieldMetadata("I_vW2BXLABL4", "W2 box label 4", FieldType.String),
            new FieldMetadata("I_vDATAENTDFLT", "Data entry default", FieldType.Boolean),
            new FieldMetadata("I_vEMPLRMAXMAT", "Employer maximum match", FieldType.Decimal),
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
        };
    }
}
