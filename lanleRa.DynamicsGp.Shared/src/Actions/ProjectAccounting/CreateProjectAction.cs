/*
 * Publishes the metadata for a create action on projects: its name, kind and group, and a long
 * list of the project fields a caller may supply. The two methods share no state and build new
 * objects on each call, so a result from one call can be modified without affecting the next.
 * Fields are typed String, Number, Decimal, Date, Boolean or List, and only the List fields carry
 * a fixed set of coded choices. Every field passes false as its last constructor argument, as in
 * the sibling project accounting actions.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.ProjectAccounting;

/// <summary>
/// The attribute's entity name and group match the literals passed to ActionMetadata in
/// GetActionMetadata. A rename has to touch both, since nothing in this class ties the two
/// together.
/// </summary>
[EntityAction("taPAProjects", "pa-project")]
public class CreateProjectAction : GpBaseAction
{
    /// <summary>
    /// Runs without any await, so the returned task is already complete when the method returns. An
    /// exception thrown while building the metadata would be carried by that task rather than
    /// thrown directly to the caller.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taPAProjects", "Create project", ActionType.Create, "pa-project");
    }

    /// <summary>
    /// Field order in the returned list follows the order written below. It starts with the
    /// customer and contract identifiers and ends with the update flag, the requester flag and the
    /// five user-defined strings.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The four List fields use string codes that start at "1", and no item has code "0":
        // project type runs 1 to 3, accounting method 1 to 6, status 1 to 5 and billing type 1 to
        // 3. Retention percent is the only Decimal field, while discount percent amount and the
        // close-to and rate table settings are Number. Begin and end dates are the only Date
        // fields. I_vPABILLCYCLEID1 carries a trailing 1, unlike I_vPABILLCYCLEID in the billing
        // cycle action, so the two names are separate keys.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.String, false),
            new FieldMetadata("I_vPACONTNUMBER", "PA contract number", FieldType.String, false),
            new FieldMetadata("I_vPAprojid", "PA project ID", FieldType.String, false),
            new FieldMetadata("I_vPAprojname", "PA project name", FieldType.String, false),
            new FieldMetadata("I_vPAPROJNUMBER", "PA project number", FieldType.String, false),
            new FieldMetadata("I_vPAProjectType", "PA project type", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Time and materials"),
                    new FieldListItemMetadata("2", "Cost plus"),
                    new FieldListItemMetadata("3", "Fixed price")
                }
            },
            new FieldMetadata("I_vPAAcctgMethod", "PA accounting method", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "When performed"),
                    new FieldListItemMetadata("2", "When billed"),
                    new FieldListItemMetadata("3", "Cost to cost"),
                    new FieldListItemMetadata("4", "Effort expended"),
                    new FieldListItemMetadata("5", "Completed"),
                    new FieldListItemMetadata("6", "Effort expended labor only")
                }
            },
            new FieldMetadata("I_vPASTAT", "PA status", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Open"),
                    new FieldListItemMetadata("2", "On hold"),
                    new FieldListItemMetadata("3", "Closed"),
                    new FieldListItemMetadata("4", "Estimate"),
                    new FieldListItemMetadata("5", "Completed")
                }
            },
            new FieldMetadata("I_vPABBeginDate", "PA begin date", FieldType.Date, false),
            new FieldMetadata("I_vPABEndDate", "PA end date", FieldType.Date, false),
            new FieldMetadata("I_vPAprjclsid", "PA project class ID", FieldType.String, false),
            new FieldMetadata("I_vPApurordnum", "PA purchase order number", FieldType.String, false),
            new FieldMetadata("I_vPAcloseProjcosts", "PA close to project costs", FieldType.Number, false),
            new FieldMetadata("I_vPAclosetobillings", "PA close to billings", FieldType.Number, false),
            new FieldMetadata("I_vPADepartment", "PA department", FieldType.String, false),
            new FieldMetadata("I_vPAEstimatorID", "PA estimator ID", FieldType.String, false),
            new FieldMetadata("I_vPAprojmngrid", "PA project manager ID", FieldType.String, false),
            new FieldMetadata("I_vPABusMgrID", "PA business manager ID", FieldType.String, false),
            new FieldMetadata("I_vPALabor_Rate_Table_ID", "PA labor rate table ID", FieldType.String, false),
            new FieldMetadata("I_vPALabor_RateTable_Type", "PA labor rate table type", FieldType.Number, false),
            new FieldMetadata("I_vPALabor_Rate_Table_Acc", "Labor rate table accept", FieldType.Number, false),
            new FieldMetadata("I_vPAEquip_Rate_Table_ID", "PA equipment rate table ID", FieldType.String, false),
            new FieldMetadata("I_vPAEquip_Rate_Table_Acc", "Equipment rate table accept", FieldType.Number, false),
            new FieldMetadata("I_vPAbllngtype", "PA billing type", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Standard"),
                    new FieldListItemMetadata("2", "No charge"),
                    new FieldListItemMetadata("3", "No billing")
                }
            },
            new FieldMetadata("I_vPABILLFORMAT", "PA billing format ID", FieldType.String, false),
            new FieldMetadata("I_vDSCPCTAM", "Discount percent amount", FieldType.Number, false),
            new FieldMetadata("I_vPA_Retention_Percent", "PA retention percent", FieldType.Decimal, false),
            new FieldMetadata("I_vPAUD1Proj", "PA user defined 1", FieldType.String, false),
            new FieldMetadata("I_vPAUD2_Proj", "PA user defined 2", FieldType.String, false),
            new FieldMetadata("I_vPASegmentCB", "PA account segment check box", FieldType.Number, false),
            new FieldMetadata("I_vPRBTADCD", "Primary billto address code", FieldType.String, false),
            new FieldMetadata("I_vPAbillnoteDefault", "PA billing note--default", FieldType.String, false),
            new FieldMetadata("I_vPAbillnoteTS", "PA billing note--timesheets", FieldType.String, false),
            new FieldMetadata("I_vPAbillnoteEL", "PA billing note--equipment logs", FieldType.String, false),
            new FieldMetadata("I_vPAbillnoteML", "PA billing note--miscellaneous logs", FieldType.String, false),
            new FieldMetadata("I_vPAbillnoteVI", "PA billing note--vi", FieldType.String, false),
            new FieldMetadata("I_vPAbillnoteEE", "PA billing note--employee expense", FieldType.String, false),
            new FieldMetadata("I_vPAbillnoteINV", "PA billing note--inventory", FieldType.String, false),
            new FieldMetadata("I_vPAbillnoteFEE", "PA billing note--fee", FieldType.String, false),
            new FieldMetadata("I_vPABILLCYCLEID1", "PA billing cycle ID", FieldType.String, false),
            new FieldMetadata("I_vPA_RestrictCustomerList", "PA restrict to customer list", FieldType.Number, false),
            new FieldMetadata("I_vWRKRCOMP", "Workers comp", FieldType.String, false),
            new FieldMetadata("I_vSUTASTAT", "Suta state", FieldType.String, false),
            new FieldMetadata("I_vPATRKCHGORDS", "PA track change orders", FieldType.Number, false),
            new FieldMetadata("I_vPATRKCOBDGADDFLY", "Track change orders on the fly", FieldType.Number, false),
            new FieldMetadata("I_vUpdateExisting", "Update existing", FieldType.Number, false),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false)
        };
    }
}
