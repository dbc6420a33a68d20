/*
 * Describes one routable action, which creates a benefit record for an employee, by returning its
 * metadata and a descriptor for every input field it accepts. Both methods build new objects from
 * literals on each call. Neither reads its request, and the class keeps no state, so the methods
 * can be called in any order and any number of times. Option descriptors carry ListItems that pair
 * the code string sent for a choice with the label shown for it. The other descriptors give a
 * FieldType or, like Employee ID, leave it out.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Extensions;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// The attribute registers the class under the action id "taCreateEmployeeBenefit-create" and the
/// route "upr-employee". GetActionMetadata repeats the same two strings, so a change to either must
/// be made in both places or the registered action and its reported metadata will disagree.
/// </summary>
[EntityAction("taCreateEmployeeBenefit-create", "upr-employee")]
public class CreateEmployeeBenefitAction : GpBaseAction
{
    /// <summary>
    /// Returns a new ActionMetadata on each call. The method contains no await, so the returned
    /// task is already complete, and the request argument is not consulted.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(Microservice.Shared.Request.MetadataRequest request)
    {
        // Pairs the action id with the display name "Create employee benefit" and passes the route
        // by name. The id and the route match the EntityAction attribute on the class.
        return new ActionMetadata("taCreateEmployeeBenefit-create", "Create employee benefit", route: "upr-employee");
    }

    /// <summary>
    /// Builds the full field list for the action, the same for every request. Entries that pass
    /// defaultField: false differ from their neighbours only in that argument. The list order is
    /// the order in which the entries are written, with the employee and benefit keys first and the
    /// user-defined fields last.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(Microservice.Shared.Request.MetadataRequest request)
    {
        // Option fields map labels to stored codes. Choosing "Monthly" for benefit frequency sends
        // "4", and choosing "Fixed amount" for benefit method also sends "4", so a code only has
        // meaning together with its key. Update if exists takes "0", "1" or "2", and Inactive
        // takes "0" or "1". Percent, amount, tier max and tier max units each come as five keys
        // suffixed _1 to _5. The four W2 box number and label pairs use no suffix for the first
        // pair and 2, 3 and 4 for the rest.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vEMPLOYID", "Employee ID"),
            new FieldMetadata("I_vBENEFIT", "Benefit"),
            new FieldMetadata("I_vINACTIVE", "Inactive", FieldType.Option, defaultField: false) { ListItems = new List<FieldListItemMetadata>
            {
                new FieldListItemMetadata("0", "Active"),
                new FieldListItemMetadata("1", "Inactive")
            } },
            new FieldMetadata("I_vBNFBEGDT", "Benefit beg date", FieldType.DateTime),
            new FieldMetadata("I_vBNFENDDT", "Benefit end date", FieldType.DateTime),
            new FieldMetadata("I_vVARBENFT", "Variable benefit", FieldType.Boolean),
            new FieldMetadata("I_vBNFTFREQ", "Benefit frequency", FieldType.Option, defaultField: false) { ListItems = new List<FieldListItemMetadata>
            {
                new FieldListItemMetadata("1", "Weekly"),
                new FieldListItemMetadata("2", "Biweekly"),
                new FieldListItemMetadata("3", "Semimonthly"),
                new FieldListItemMetadata("4", "Monthly"),
                new FieldListItemMetadata("5", "Quarterly"),
                new FieldListItemMetadata("6", "Semiannually"),
                new FieldListItemMetadata("7", "Annually"),
                new FieldListItemMetadata("8", "Daily/miscellaneous")
            } },
            new FieldMetadata("I_vSBJTFDTX", "Subject to federal tax", FieldType.Boolean, defaultField: false),
            new FieldMetadata("I_vSBJTSSEC", "Subject to social security", FieldType.Boolean, defaultField: false),
            new FieldMetadata("I_vSBJTMCAR", "Subject to medicare", FieldType.Boolean, defaultField: false),
            new FieldMetadata("I_vSBJTSTTX", "Subject to state tax", FieldType.Boolean, defaultField: false),
            new FieldMetadata("I_vSBJTLTAX", "Subject to local tax", FieldType.Boolean, defaultField: false),
            new FieldMetadata("I_vSBJTFUTA", "Subject to FUTA", FieldType.Boolean, defaultField: false),
            new FieldMetadata("I_vSBJTSUTA", "Subject to suta", FieldType.Boolean, defaultField: false),
            new FieldMetadata("I_vFFEDTXRT", "Flat federal tax rate", FieldType.Decimal),
            new FieldMetadata("I_vFLSTTXRT", "Flat state tax rate", FieldType.Decimal),
            new FieldMetadata("I_vBORCDTYP", "Based on record type", FieldType.Option, defaultField: false) { ListItems = new List<FieldListItemMetadata>
            {
                new FieldListItemMetadata("1", "Pay codes"),
                new FieldListItemMetadata("2", "Deductions")
            } },
            new FieldMetadata("I_vBSDORCDS", "Based on records", FieldType.Boolean, defaultField: false),
            new FieldMetadata("I_vBNFTMTHD", "Benefit method", FieldType.Option, defaultField: false) { ListItems = new List<FieldListItemMetadata>
            {
                new FieldListItemMetadata("1", "% of gross"),
                new FieldListItemMetadata("2", "% of net wages"),
                new FieldListItemMetadata("3", "% of deduction"),
                new FieldListItemMetadata("4", "Fixed amount"),
                new FieldListItemMetadata("5", "Amount per unit")
            } },
            new FieldMetadata("I_vBNFFRMLA", "Benefit formula", FieldType.Int),
            new FieldMetadata("I_vBNFPRCNT_1", "Benefit percent[1]", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vBNFPRCNT_2", "Benefit percent[2]", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vBNFPRCNT_3", "Benefit percent[3]", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vBNFPRCNT_4", "Benefit percent[4]", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vBNFPRCNT_5", "Benefit percent[5]", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vBNFITAMT_1", "Benefit amount[1]", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vBNFITAMT_2", "Benefit amount[2]", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vBNFITAMT_3", "Benefit amount[3]", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vBNFITAMT_4", "Benefit amount[4]", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vBNFITAMT_5", "Benefit amount[5]", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vBNFTRMAX_1", "Benefit tier max[1]", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vBNFTRMAX_2", "Benefit tier max[2]", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vBNFTRMAX_3", "Benefit tier max[3]", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vBNFTRMAX_4", "Benefit tier max[4]", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vBNFTRMAX_5", "Benefit tier max[5]", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vBNTRMXUN_1", "Benefit tier max units[1]", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vBNTRMXUN_2", "Benefit tier max units[2]", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vBNTRMXUN_3", "Benefit tier max units[3]", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vBNTRMXUN_4", "Benefit tier max units[4]", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vBNTRMXUN_5", "Benefit tier max units[5]", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vBNPAYPMX", "Benefit pay period max", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vBNFYRMAX", "Benefit year max", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vBenefit_Fiscal_Max", "Benefit fiscal year maximum", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vBNFLFMAX", "Benefit lifetime max", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vW2BXNMBR", "W2 box number", FieldType.Int),
            new FieldMetadata("I_vW2BXLABL", "W2 box label"),
            new FieldMetadata("I_vW2BXNMBR2", "W2 box number 2", FieldType.Int),
            new FieldMetadata("I_vW2BXLABL2", "W2 box label 2"),
            new FieldMetadata("I_vW2BXNMBR3", "W2 box number 3", FieldType.Int),
            new FieldMetadata("I_vW2BXLABL3", "W2 box label 3"),
            new FieldMetadata("I_vW2BXNMBR4", "W2 box number 4", FieldType.Int),
            new FieldMetadata("I_vW2BXLABL4", "W2 box label 4"),
            new FieldMetadata("I_vDATAENTDFLT", "Data entry default", FieldType.Boolean, defaultField: false),
            new FieldMetadata("I_vEMPLRMAXMAT", "Employer maximum match", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vUseDefaultCoBenefit", "Use default company benefit", FieldType.Int),
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.Option, defaultField: false) { ListItems = new List<FieldListItemMetadata>
            {
                new FieldListItemMetadata("0", "Create only"),
                new FieldListItemMetadata("1", "Update if exists"),
                new FieldListItemMetadata("2", "Create, do not update")
            } },
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, defaultField: false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1"),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2"),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3"),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4"),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5"),
        };
    }
}
