/*
 * Describes a benefit-creation action to the connector. GetActionMetadata names the action, and
 * GetFields lists each input field it accepts with a key, a label, a FieldType and a false flag,
 * plus the allowed codes for LIST fields. Neither method reads its MetadataRequest, so both return
 * the same content for any request and keep no state between calls. The routing attribute on the
 * class repeats the action id and entity that GetActionMetadata returns.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// The first and second strings here reappear as the id and entity in GetActionMetadata, so
/// changing one copy without the other leaves the attribute and the returned metadata naming
/// different actions or entities.
/// </summary>
[EntityAction("taCreateBenefit-create", "benefit", false)]
public class CreateBenefitAction : GpBaseAction
{
    /// <summary>
    /// Builds a new ActionMetadata on each call from literals only, so the request argument has no
    /// effect on the result.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The display name "Create benefit" is the only value here that the class attribute does
        // not repeat.
        return new ActionMetadata("taCreateBenefit-create", "Create benefit", ActionType.MASTER, "benefit");
    }

    /// <summary>
    /// Returns a freshly built list on every call, so a caller that changes it does not affect
    /// later calls; callers receive the entries in the order they are written below.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // LIST fields map string codes to labels: a caller sending "4" for I_vBNFTFREQ selects
        // Monthly, and I_vUpdateIfExists takes "0", "1" or "2". I_vINACTIVE is a LIST with codes
        // "0" and "1" rather than a BOOLEAN like I_vVARBENFT, so callers send the code string for
        // it. Percent, amount, tier max and tier max units each come as five keys suffixed _1 to
        // _5, and keys with the same suffix share the [n] index shown in their labels. W2 box
        // numbers and labels come in four number/label pairs.
        return new List<FieldMetadata>
        {
            new("I_vBENEFIT", "Benefit", FieldType.TEXT, false),
            new("I_vDSCRIPTN", "Description", FieldType.TEXT, false),
            new("I_vINACTIVE", "Inactive", FieldType.LIST, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("0", "Active"),
                    new("1", "Inactive")
                }
            },
            new("I_vBNFBEGDT", "Benefit beg date", FieldType.DATE, false),
            new("I_vBNFENDDT", "Benefit end date", FieldType.DATE, false),
            new("I_vVARBENFT", "Variable benefit", FieldType.BOOLEAN, false),
            new("I_vBNFTFREQ", "Benefit frequency", FieldType.LIST, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("1", "Weekly"),
                    new("2", "Biweekly"),
                    new("3", "Semimonthly"),
                    new("4", "Monthly"),
                    new("5", "Quarterly"),
                    new("6", "Semiannually"),
                    new("7", "Annually"),
                    new("8", "Daily/miscellaneous")
                }
            },
            new("I_vSBJTFDTX", "Subject to federal tax", FieldType.BOOLEAN, false),
            new("I_vSBJTSSEC", "Subject to social security", FieldType.BOOLEAN, false),
            new("I_vSBJTMCAR", "Subject to medicare", FieldType.BOOLEAN, false),
            new("I_vSBJTSTTX", "Subject to state tax", FieldType.BOOLEAN, false),
            new("I_vSBJTLTAX", "Subject to local tax", FieldType.BOOLEAN, false),
            new("I_vSBJTFUTA", "Subject to FUTA", FieldType.BOOLEAN, false),
            new("I_vSBJTSUTA", "Subject to suta", FieldType.BOOLEAN, false),
            new("I_vFFEDTXRT", "Flat federal tax rate", FieldType.DECIMAL, false),
            new("I_vFLSTTXRT", "Flat state tax rate", FieldType.DECIMAL, false),
            new("I_vBORCDTYP", "Based on record type", FieldType.LIST, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("1", "Pay codes"),
                    new("2", "Deductions")
                }
            },
            new("I_vBSDORCDS", "Based on records", FieldType.BOOLEAN, false),
            new("I_vBNFTMTHD", "Benefit method", FieldType.LIST, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("1", "% of gross"),
                    new("2", "% of net wages"),
                    new("3", "% of deduction"),
                    new("4", "Fixed amount"),
                    new("5", "Amount per unit")
                }
            },
            new("I_vBNFFRMLA", "Benefit formula", FieldType.NUMBER, false),
            new("I_vBNFPRCNT_1", "Benefit percent[1]", FieldType.DECIMAL, false),
            new("I_vBNFPRCNT_2", "Benefit percent[2]", FieldType.DECIMAL, false),
            new("I_vBNFPRCNT_3", "Benefit percent[3]", FieldType.DECIMAL, false),
            new("I_vBNFPRCNT_4", "Benefit percent[4]", FieldType.DECIMAL, false),
            new("I_vBNFPRCNT_5", "Benefit percent[5]", FieldType.DECIMAL, false),
            new("I_vBNFITAMT_1", "Benefit amount[1]", FieldType.DECIMAL, false),
            new("I_vBNFITAMT_2", "Benefit amount[2]", FieldType.DECIMAL, false),
            new("I_vBNFITAMT_3", "Benefit amount[3]", FieldType.DECIMAL, false),
            new("I_vBNFITAMT_4", "Benefit amount[4]", FieldType.DECIMAL, false),
            new("I_vBNFITAMT_5", "Benefit amount[5]", FieldType.DECIMAL, false),
            new("I_vBNFTRMAX_1", "Benefit tier max[1]", FieldType.DECIMAL, false),
            new("I_vBNFTRMAX_2", "Benefit tier max[2]", FieldType.DECIMAL, false),
            new("I_vBNFTRMAX_3", "Benefit tier max[3]", FieldType.DECIMAL, false),
            new("I_vBNFTRMAX_4", "Benefit tier max[4]", FieldType.DECIMAL, false),
            new("I_vBNFTRMAX_5", "Benefit tier max[5]", FieldType.DECIMAL, false),
            new("I_vBNTRMXUN_1", "Benefit tier max units[1]", FieldType.DECIMAL, false),
            new("I_vBNTRMXUN_2", "Benefit tier max units[2]", FieldType.DECIMAL, false),
            new("I_vBNTRMXUN_3", "Benefit tier max units[3]", FieldType.DECIMAL, false),
            new("I_vBNTRMXUN_4", "Benefit tier max units[4]", FieldType.DECIMAL, false),
            new("I_vBNTRMXUN_5", "Benefit tier max units[5]", FieldType.DECIMAL, false),
            new("I_vBNPAYPMX", "Benefit pay period max", FieldType.DECIMAL, false),
            new("I_vBNFYRMAX", "Benefit year max", FieldType.DECIMAL, false),
            new("I_vBenefit_Fiscal_Max", "Benefit fiscal year maximum", FieldType.DECIMAL, false),
            new("I_vBNFLFMAX", "Benefit lifetime max", FieldType.DECIMAL, false),
            new("I_vW2BXNMBR", "W2 box number", FieldType.NUMBER, false),
            new("I_vW2BXLABL", "W2 box label", FieldType.TEXT, false),
            new("I_vW2BXNMBR2", "W2 box number 2", FieldType.NUMBER, false),
            new("I_vW2BXLABL2", "W2 box label 2", FieldType.TEXT, false),
            new("I_vW2BXNMBR3", "W2 box number 3", FieldType.NUMBER, false),
            new("I_vW2BXLABL3", "W2 box label 3", FieldType.TEXT, false),
            new("I_vW2BXNMBR4", "W2 box number 4", FieldType.NUMBER, false),
            new("I_vW2BXLABL4", "W2 box label 4", FieldType.TEXT, false),
            new("I_vDATAENTDFLT", "Data entry default", FieldType.BOOLEAN, false),
            new("I_vEMPLRMAXMAT", "Employer maximum match", FieldType.DECIMAL, false),
            new("I_vUpdateIfExists", "Update if exists", FieldType.LIST, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("0", "Create only"),
                    new("1", "Update if exists"),
                    new("2", "Create, do not update")
                }
            },
            new("I_vRequesterTrx", "Requester transaction", FieldType.BOOLEAN, false),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.TEXT, false),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.TEXT, false),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.TEXT, false),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.TEXT, false),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.TEXT, false)
        };
    }
}
