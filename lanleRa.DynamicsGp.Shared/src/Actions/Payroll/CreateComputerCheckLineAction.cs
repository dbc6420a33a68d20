/*
 * Exposes the metadata for inserting one computer-check line for an employee in a payroll batch.
 * GetActionMetadata returns fixed identifiers that match the class attribute, and GetFields
 * returns the field definitions, including coded lists for the transaction type and the salary
 * change. Neither method consults the incoming request.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// The id and the payroll-check entity here must match the literals used in GetActionMetadata
/// below.
/// </summary>
[EntityAction("taCreateComputerCheckLineInsert", "payroll-check", false)]
public class CreateComputerCheckLineAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taCreateComputerCheckLineInsert", "Create computer check line", ActionType.MASTER, "payroll-check");
    }

    /// <summary>
    /// Builds a new list on each call and returns the entries in the order they are declared.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // I_vCOMPTRTP chooses among pay code "1", deduction "2" and benefit "3". I_vSALCHG codes
        // run from "1" to "5" and differ from the timesheet action's salary posting type, where
        // "3" means Additional amount rather than Reduce dollars, so codes cannot be copied
        // between the two fields. Hours, rates, amounts, percentages and days or weeks worked are
        // DECIMAL; department, job, tax and workers comp codes are TEXT.
        return new List<FieldMetadata>
        {
            new("I_vBACHNUMB", "Batch number", FieldType.TEXT, false),
            new("I_vEMPLOYID", "Employee ID", FieldType.TEXT, false),
            new("I_vCOMPTRTP", "Computer trx type", FieldType.LIST, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("1", "Pay code"),
                    new("2", "Deduction"),
                    new("3", "Benefit")
                }
            },
            new("I_vSALCHG", "Salary change", FieldType.LIST, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("1", "Reallocate dollars"),
                    new("2", "Reallocate hours"),
                    new("3", "Reduce dollars"),
                    new("4", "Reduce hours"),
                    new("5", "Additional amount")
                }
            },
            new("I_vUPRTRXCD", "Upr trx code", FieldType.TEXT, false),
            new("I_vTRXBEGDT", "Trx beginning date", FieldType.DATE, false),
            new("I_vTRXENDDT", "Trx ending date", FieldType.DATE, false),
            new("I_vTRXHRUNT", "Trx hours/units", FieldType.DECIMAL, false),
            new("I_vHRLYPYRT", "Hourly pay rate", FieldType.DECIMAL, false),
            new("I_vPAYRTAMT", "Pay rate amount", FieldType.DECIMAL, false),
            new("I_vVARDBAMT", "Variable ded/ben amount", FieldType.DECIMAL, false),
            new("I_vVARDBPCT", "Variable ded/ben percent", FieldType.DECIMAL, false),
            new("I_vRECEIPTS", "Receipts", FieldType.DECIMAL, false),
            new("I_vDAYSWRDK", "Days worked", FieldType.DECIMAL, false),
            new("I_vWKSWRKD", "Weeks worked", FieldType.DECIMAL, false),
            new("I_vDEPRTMNT", "Department", FieldType.TEXT, false),
            new("I_vJOBTITLE", "Job title", FieldType.TEXT, false),
            new("I_vSTATECD", "State code", FieldType.TEXT, false),
            new("I_vLOCALTAX", "Local tax", FieldType.TEXT, false),
            new("I_vSUTASTAT", "Suta state", FieldType.TEXT, false),
            new("I_vWRKRCOMP", "Workers comp", FieldType.TEXT, false),
            new("I_vSHFTCODE", "Shift code", FieldType.TEXT, false),
            new("I_vSHFTPREM", "Shift premium", FieldType.DECIMAL, false),
            new("I_vRequesterTrx", "Requester transaction", FieldType.BOOLEAN, false),
            new("I_vUSERID", "User ID", FieldType.TEXT, false),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.TEXT, false),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.TEXT, false),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.TEXT, false),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.TEXT, false),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.TEXT, false)
        };
    }
}
