/*
 * Describes the employee deduction create action to the connector. The EntityAction attribute
 * registers it under a key and the upr-employee entity. GetActionMetadata returns that same key
 * with a display name and ActionType.Create, and GetFields returns the input fields the action
 * accepts. Neither method reads its MetadataRequest or awaits anything, so both return already
 * completed tasks with the same content on every call. Each field is a FieldMetadata built from a
 * key, a label, a FieldType and a false flag. The five list fields also carry ListItems, which
 * pair digit-string values with labels.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// Create employee deduction
/// </summary>
[EntityAction("taCreateEmployeeDeduction-create", "upr-employee")]
public class CreateEmployeeDeductionAction : GpBaseAction
{
    /// <inheritdoc />
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The key and entity repeat the strings in the EntityAction attribute on the class, and
        // nothing in this method ties them together. Editing one without the other leaves the
        // attribute and the returned metadata disagreeing. ActionType.Create classifies the
        // action, while the second argument is the human-readable name shown for it. The request
        // argument is ignored, so the result is identical for every caller and every request.
        return new ActionMetadata("taCreateEmployeeDeduction-create", "Create employee deduction", ActionType.Create, "upr-employee");
    }

    /// <inheritdoc />
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // A new list is built on each call, so a caller can change it without affecting later
        // calls. Repeated slots follow one pattern: the key gets an underscore and an index, and
        // the label gets the same index in brackets. Percent, amount, tier max and tier max units
        // each have slots 1 to 5, for example I_vDEDNPRCT_3 is labelled Deduction percent[3]. W2
        // box number and label pairs run unsuffixed, then 2, 3 and 4. List values are strings:
        // frequency uses "1" to "8" and method "1" to "5", while Inactive, formula and update mode
        // start at "0".
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vEMPLOYID", "Employee ID", FieldType.Text, false),
            new FieldMetadata("I_vDEDUCTON", "Deduction", FieldType.Text, false),
            new FieldMetadata("I_vINACTIVE", "Inactive", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Active"),new FieldListItemMetadata("1", "Inactive"),
                }
            },
            new FieldMetadata("I_vDEDBEGDT", "Deduction beg date", FieldType.Date, false),
            new FieldMetadata("I_vDEDENDDT", "Deduction end date", FieldType.Date, false),
            new FieldMetadata("I_vVARDEDTN", "Variable deduction", FieldType.Boolean, false),
            new FieldMetadata("I_vDEDNFREQ", "Deduction frequency", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Weekly"),new FieldListItemMetadata("2", "Biweekly"),new FieldListItemMetadata("3", "Semimonthly"),new FieldListItemMetadata("4", "Monthly"),new FieldListItemMetadata("5", "Quarterly"),new FieldListItemMetadata("6", "Semiannually"),new FieldListItemMetadata("7", "Annually"),new FieldListItemMetadata("8", "Daily/miscellaneous"),
                }
            },
            new FieldMetadata("I_vSFRFEDTX", "Sheltered from federal tax", FieldType.Boolean, false),
            new FieldMetadata("I_vSHFRFICA", "Sheltered from FICA", FieldType.Boolean, false),
            new FieldMetadata("I_vSHFRSTTX", "Sheltered from state tax", FieldType.Boolean, false),
            new FieldMetadata("I_vSFRLCLTX", "Sheltered from local tax", FieldType.Boolean, false),
            new FieldMetadata("I_vBSDORCDS", "Based on records", FieldType.Boolean, false),
            new FieldMetadata("I_vDEDNMTHD", "Deduction method", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Percentage of gross wages"),new FieldListItemMetadata("2", "Percentage of net wages"),new FieldListItemMetadata("3", "Fixed amount"),new FieldListItemMetadata("4", "Amount per unit"),new FieldListItemMetadata("5", "Percentage of earnings wage"),
                }
            },
            new FieldMetadata("I_vDEDFRMLA", "Deduction formula", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Single"),new FieldListItemMetadata("1", "Multiple"),
                }
            },
            new FieldMetadata("I_vDEDNPRCT_1", "Deduction percent[1]", FieldType.Number, false),
            new FieldMetadata("I_vDEDNPRCT_2", "Deduction percent[2]", FieldType.Number, false),
            new FieldMetadata("I_vDEDNPRCT_3", "Deduction percent[3]", FieldType.Number, false),
            new FieldMetadata("I_vDEDNPRCT_4", "Deduction percent[4]", FieldType.Number, false),
            new FieldMetadata("I_vDEDNPRCT_5", "Deduction percent[5]", FieldType.Number, false),
            new FieldMetadata("I_vDEDCAMNT_1", "Deduction amount[1]", FieldType.Number, false),
            new FieldMetadata("I_vDEDCAMNT_2", "Deduction amount[2]", FieldType.Number, false),
            new FieldMetadata("I_vDEDCAMNT_3", "Deduction amount[3]", FieldType.Number, false),
            new FieldMetadata("I_vDEDCAMNT_4", "Deduction amount[4]", FieldType.Number, false),
            new FieldMetadata("I_vDEDCAMNT_5", "Deduction amount[5]", FieldType.Number, false),
            new FieldMetadata("I_vDEDTRMAX_1", "Deduction tier max[1]", FieldType.Number, false),
            new FieldMetadata("I_vDEDTRMAX_2", "Deduction tier max[2]", FieldType.Number, false),
            new FieldMetadata("I_vDEDTRMAX_3", "Deduction tier max[3]", FieldType.Number, false),
            new FieldMetadata("I_vDEDTRMAX_4", "Deduction tier max[4]", FieldType.Number, false),
            new FieldMetadata("I_vDEDTRMAX_5", "Deduction tier max[5]", FieldType.Number, false),
            new FieldMetadata("I_vDETRMXUN_1", "Deduction tier max units[1]", FieldType.Number, false),
            new FieldMetadata("I_vDETRMXUN_2", "Deduction tier max units[2]", FieldType.Number, false),
            new FieldMetadata("I_vDETRMXUN_3", "Deduction tier max units[3]", FieldType.Number, false),
            new FieldMetadata("I_vDETRMXUN_4", "Deduction tier max units[4]", FieldType.Number, false),
            new FieldMetadata("I_vDETRMXUN_5", "Deduction tier max units[5]", FieldType.Number, false),
            new FieldMetadata("I_vDEPYPRMX", "Deduction pay period max", FieldType.Number, false),
            new FieldMetadata("I_vDEDYRMAX", "Deduction year max", FieldType.Number, false),
            new FieldMetadata("I_vDeduction_Fiscal_Yr_Max", "Deduction fiscal year maximum", FieldType.Number, false),
            new FieldMetadata("I_vDEDLTMAX", "Deduction lifetime max", FieldType.Number, false),
            new FieldMetadata("I_vW2BXNMBR", "W2 box number", FieldType.Integer, false),
            new FieldMetadata("I_vW2BXLABL", "W2 box label", FieldType.Text, false),
            new FieldMetadata("I_vW2BXNMBR2", "W2 box number 2", FieldType.Integer, false),
            new FieldMetadata("I_vW2BXLABL2", "W2 box label 2", FieldType.Text, false),
            new FieldMetadata("I_vW2BXNMBR3", "W2 box number 3", FieldType.Integer, false),
            new FieldMetadata("I_vW2BXLABL3", "W2 box label 3", FieldType.Text, false),
            new FieldMetadata("I_vW2BXNMBR4", "W2 box number 4", FieldType.Integer, false),
            new FieldMetadata("I_vW2BXLABL4", "W2 box label 4", FieldType.Text, false),
            new FieldMetadata("I_vDATAENTDFLT", "Data entry default", FieldType.Boolean, false),
            new FieldMetadata("I_vUseDefaultCoDeduction", "Use default company deduction", FieldType.Integer, false),
            new FieldMetadata("I_vEARNINGSCODE", "Earnings code", FieldType.Text, false),
            new FieldMetadata("I_vCOURTDATE", "Court date", FieldType.Date, false),
            new FieldMetadata("I_vCOURTNAME", "Court name", FieldType.Text, false),
            new FieldMetadata("I_vDOCDESCR", "Document description", FieldType.Text, false),
            new FieldMetadata("I_vORIGINALAMOUNT", "Original amount", FieldType.Number, false),
            new FieldMetadata("I_vAMNTTAKEN", "Amount taken", FieldType.Number, false),
            new FieldMetadata("I_vFEDMAXDED", "Federal maximum deduction", FieldType.Text, false),
            new FieldMetadata("I_vSTATEMAXDED", "State maximum deduction", FieldType.Text, false),
            new FieldMetadata("I_vVENDORID", "Vendor ID", FieldType.Text, false),
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Create only"),new FieldListItemMetadata("1", "Update if exists"),new FieldListItemMetadata("2", "Create, do not update"),
                }
            },
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text, false),
            new FieldMetadata("I_vSHFRFICAMED", "Sheltered from FICA medicare", FieldType.Integer, false),
        };
    }
}
