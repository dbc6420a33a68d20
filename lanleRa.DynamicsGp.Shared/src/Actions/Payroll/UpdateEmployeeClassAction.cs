/*
 * Describes an update action on the "employee-class" entity, giving its key, label and kind along
 * with the inputs it accepts, but does not perform the update. The attribute and GetActionMetadata
 * carry the same key and entity strings. GetFields returns a fixed list of keys, labels and value
 * types. Neither method reads its request or any state, so every call returns the same data
 * regardless of call order.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// The action key comes first and the entity second. GetActionMetadata repeats both strings, so a
/// rename has to change both places.
/// </summary>
[EntityAction("taCreateEmployeeClass-update", "employee-class")]
public class UpdateEmployeeClassAction : GpBaseAction
{
    /// <summary>
    /// There is no await here, so the method completes synchronously and returns a task that is
    /// already finished, holding a new ActionMetadata.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taCreateEmployeeClass-update", "Update employee class", ActionType.Update, "employee-class");
    }

    /// <summary>
    /// Builds a new list on each call, so changes a caller makes to it do not reach later callers.
    /// Every entry passes false as its fourth argument.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Dropdown entries pair a code string with a label. For "Which cash account for pay", "0"
        // is Checkbook and "1" is Employee, and employment type runs from "1" (Full-time regular)
        // to "5" (Intern). The fields for vacation and sick-time accrual, available hours and
        // below-zero warnings follow the same key pattern for each kind of leave. The closing
        // block, from I_vUpdateIfExists (codes 0 to 2) through the five user-defined fields, uses
        // the same keys, labels and codes as the employee benefit action.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vEMPLCLAS", "Employee class", FieldType.Text, false),
            new FieldMetadata("I_vDSCRIPTN", "Description", FieldType.Text, false),
            new FieldMetadata("I_vDEPRTMNT", "Department", FieldType.Text, false),
            new FieldMetadata("I_vJOBTITLE", "Job title", FieldType.Text, false),
            new FieldMetadata("I_vSUTASTAT", "Suta state", FieldType.Text, false),
            new FieldMetadata("I_vWRKRCOMP", "Workers comp", FieldType.Text, false),
            new FieldMetadata("I_vMINETPAY", "Minimum net pay", FieldType.Number, false),
            new FieldMetadata("I_vWKHRPRYR", "Work hours per year", FieldType.Number, false),
            new FieldMetadata("I_vWCACFPAY", "Which cash account for pay", FieldType.Dropdown, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Checkbook"),
                    new FieldListItemMetadata("1", "Employee")
                }
            },
            new FieldMetadata("I_vAccountNumber", "Account number", FieldType.Text, false),
            new FieldMetadata("I_vUSERDEF1", "User defined 1", FieldType.Text, false),
            new FieldMetadata("I_vUSERDEF2", "User defined 2", FieldType.Text, false),
            new FieldMetadata("I_vATACRVAC", "Auto accrue vacation", FieldType.YesNo, false),
            new FieldMetadata("I_vVACCRMTH", "Vacation accrual method", FieldType.YesNo, false),
            new FieldMetadata("I_vVACCRAMT", "Vacation accrual amount", FieldType.Number, false),
            new FieldMetadata("I_vVACAPRYR", "Vacation hours per year", FieldType.Number, false),
            new FieldMetadata("I_vVACAVLBL", "Vacation available", FieldType.Number, false),
            new FieldMetadata("I_vWRNVCNFLSBLWZR", "Warn vacation falls below zero", FieldType.YesNo, false),
            new FieldMetadata("I_vATACRSTM", "Auto accrue sick time", FieldType.Boolean, false),
            new FieldMetadata("I_vSTMACMTH", "Sick time accrual method", FieldType.Boolean, false),
            new FieldMetadata("I_vSKTMACAM", "Sick time accrual amount", FieldType.Number, false),
            new FieldMetadata("I_vSKTMHPYR", "Sick time hours per year", FieldType.Number, false),
            new FieldMetadata("I_vSIKTIMAV", "Sick time available", FieldType.Number, false),
            new FieldMetadata("I_vWRNSTFLSBLWZR", "Warn sick time falls below zero", FieldType.YesNo, false),
            new FieldMetadata("I_vDEFLTCLS", "Default class", FieldType.YesNo, false),
            new FieldMetadata("I_vCalc_Min_Wage_Bal", "Calculate minimum wage balance", FieldType.YesNo, false),
            new FieldMetadata("I_vEMPLOYMENTTYPE", "Type of employment", FieldType.Dropdown, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Full-time regular"),
                    new FieldListItemMetadata("2", "Full-time temporary"),
                    new FieldListItemMetadata("3", "Part-time regular"),
                    new FieldListItemMetadata("4", "Part-time temporary"),
                    new FieldListItemMetadata("5", "Intern")
                }
            },
            new FieldMetadata("I_vDefaultFromClass", "Default from class", FieldType.YesNo, false),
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
