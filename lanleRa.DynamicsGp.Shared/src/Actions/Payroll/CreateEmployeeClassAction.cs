/*
 * Describes an action that creates an employee class, returning its metadata under the route
 * "employee-class" and the list of fields the action accepts. As in the other payroll actions,
 * both methods build new objects from literals on each call, ignore their request and share no
 * state. Some text entries pass required: false, and many typed entries pass defaultField: false.
 * Option entries list their allowed codes in ListItems, so a caller sends the code string rather
 * than the label.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Extensions;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// The action id "taCreateEmployeeClass-create" and the route "employee-class" are repeated in
/// GetActionMetadata and must be kept equal to it.
/// </summary>
[EntityAction("taCreateEmployeeClass-create", "employee-class")]
public class CreateEmployeeClassAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(Microservice.Shared.Request.MetadataRequest request)
    {
        // Returns the display name "Create employee class". The task completes synchronously
        // because nothing is awaited.
        return new ActionMetadata("taCreateEmployeeClass-create", "Create employee class", route: "employee-class");
    }

    /// <summary>
    /// Returns the same list for any request. The update-if-exists option, the requester flag and
    /// the five user-defined fields at the end use the same keys and codes as the employee benefit
    /// action.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(Microservice.Shared.Request.MetadataRequest request)
    {
        // Which cash account for pay sends "0" for Checkbook and "1" for Employee. Type of
        // employment sends "1" through "5", so "Part-time regular" becomes "3". Department, job
        // title, SUTA state, workers comp, account number and the two User defined entries pass
        // required: false. The five User-defined field entries at the end do not, so the two
        // groups are described differently despite their similar labels. Vacation and sick time
        // each have entries for auto accrue, accrual method, accrual amount, hours per year,
        // available and a below-zero warning.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vEMPLCLAS", "Employee class"),
            new FieldMetadata("I_vDSCRIPTN", "Description"),
            new FieldMetadata("I_vDEPRTMNT", "Department", required: false),
            new FieldMetadata("I_vJOBTITLE", "Job title", required: false),
            new FieldMetadata("I_vSUTASTAT", "Suta state", required: false),
            new FieldMetadata("I_vWRKRCOMP", "Workers comp", required: false),
            new FieldMetadata("I_vMINETPAY", "Minimum net pay", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vWKHRPRYR", "Work hours per year", FieldType.Int, defaultField: false),
            new FieldMetadata("I_vWCACFPAY", "Which cash account for pay", FieldType.Option, defaultField: false) { ListItems = new List<FieldListItemMetadata>
            {
                new FieldListItemMetadata("0", "Checkbook"),
                new FieldListItemMetadata("1", "Employee")
            } },
            new FieldMetadata("I_vAccountNumber", "Account number", required: false),
            new FieldMetadata("I_vUSERDEF1", "User defined 1", required: false),
            new FieldMetadata("I_vUSERDEF2", "User defined 2", required: false),
            new FieldMetadata("I_vATACRVAC", "Auto accrue vacation", FieldType.Boolean, defaultField: false),
            new FieldMetadata("I_vVACCRMTH", "Vacation accrual method", FieldType.Boolean, defaultField: false),
            new FieldMetadata("I_vVACCRAMT", "Vacation accrual amount", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vVACAPRYR", "Vacation hours per year", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vVACAVLBL", "Vacation available", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vWRNVCNFLSBLWZR", "Warn vacation falls below zero", FieldType.Boolean, defaultField: false),
            new FieldMetadata("I_vATACRSTM", "Auto accrue sick time", FieldType.Int, defaultField: false),
            new FieldMetadata("I_vSTMACMTH", "Sick time accrual method", FieldType.Int, defaultField: false),
            new FieldMetadata("I_vSKTMACAM", "Sick time accrual amount", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vSKTMHPYR", "Sick time hours per year", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vSIKTIMAV", "Sick time available", FieldType.Decimal, defaultField: false),
            new FieldMetadata("I_vWRNSTFLSBLWZR", "Warn sick time falls below zero", FieldType.Boolean, defaultField: false),
            new FieldMetadata("I_vDEFLTCLS", "Default class", FieldType.Boolean, defaultField: false),
            new FieldMetadata("I_vCalc_Min_Wage_Bal", "Calculate minimum wage balance", FieldType.Boolean, defaultField: false),
            new FieldMetadata("I_vEMPLOYMENTTYPE", "Type of employment", FieldType.Option, defaultField: false) { ListItems = new List<FieldListItemMetadata>
            {
                new FieldListItemMetadata("1", "Full-time regular"),
                new FieldListItemMetadata("2", "Full-time temporary"),
                new FieldListItemMetadata("3", "Part-time regular"),
                new FieldListItemMetadata("4", "Part-time temporary"),
                new FieldListItemMetadata("5", "Intern")
            } },
            new FieldMetadata("I_vDefaultFromClass", "Default from class", FieldType.Boolean, defaultField: false),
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
