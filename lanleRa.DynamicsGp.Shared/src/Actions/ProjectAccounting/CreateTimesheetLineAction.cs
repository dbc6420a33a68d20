/*
 * Describes the action that inserts a project accounting timesheet line. Fixed metadata ties the
 * action id to the pa-timesheet-line entity. The field list covers the timesheet keys, the line's
 * project, cost category, quantity and cost values, and coded lists for the transaction, billing
 * and salary posting types. Both methods ignore the request argument, so their output never
 * varies.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.ProjectAccounting;

/// <summary>
/// Uses the same id and entity strings that GetActionMetadata returns, so both copies must stay
/// identical.
/// </summary>
[EntityAction("taPATimeSheetLineInsert", "pa-timesheet-line", false)]
public class CreateTimesheetLineAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taPATimeSheetLineInsert", "Create timesheet line", ActionType.MASTER, "pa-timesheet-line");
    }

    /// <summary>
    /// Builds a new list on each call and returns it in the order the entries are written.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // I_vLNITMSEQ is a NUMBER, while I_vPAQtyQ, I_vPAUNITCOST and I_vPATOTCST are DECIMAL.
        // I_vPASalary_Posting_Type is the only list here whose codes start at "0" (No post).
        return new List<FieldMetadata>
        {
            new("I_vPATSTYP", "PA timesheet transaction type", FieldType.LIST, false)
            {
                // Codes are local to each list: "1" means Standard both here and for
                // I_vPAbllngtype, but "2" means Referenced here and No charge there, so a code
                // only has meaning together with its field key.
                ListItems = new List<FieldListItemMetadata>
                {
                    new("1", "Standard"),
                    new("2", "Referenced")
                }
            },
            new("I_vPATSNO", "PA timesheet number", FieldType.TEXT, false),
            new("I_vEMPLOYID", "Employee ID", FieldType.TEXT, false),
            new("I_vCURNCYID", "Currency ID", FieldType.TEXT, false),
            new("I_vPAREFNO", "PA reference document number", FieldType.TEXT, false),
            new("I_vLNITMSEQ", "Line item sequence", FieldType.NUMBER, false),
            new("I_vPADT", "Scheduled date", FieldType.DATE, false),
            new("I_vPAPROJNUMBER", "PA project number", FieldType.TEXT, false),
            new("I_vPACOSTCATID", "PA cost category ID", FieldType.TEXT, false),
            new("I_vPATB", "PA time begin", FieldType.DATE, false),
            new("I_vPATE", "PA time end", FieldType.DATE, false),
            new("I_vPAQtyQ", "PA quantity", FieldType.DECIMAL, false),
            new("I_vPAbllngtype", "PA billing type", FieldType.LIST, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("1", "Standard"),
                    new("2", "No charge"),
                    new("3", "No billing")
                }
            },
            new("I_vPAUnit_of_Measure", "PA unit of measure", FieldType.TEXT, false),
            new("I_vPAUNITCOST", "PA unit costs", FieldType.DECIMAL, false),
            new("I_vPAPayCode", "PA pay code", FieldType.TEXT, false),
            new("I_vPADepartment", "PA department", FieldType.TEXT, false),
            new("I_vPAJob_Title", "PA job title", FieldType.TEXT, false),
            new("I_vPATOTCST", "PA total cost", FieldType.DECIMAL, false),
            new("I_vPASalary_Posting_Type", "PA salary posting type", FieldType.LIST, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("0", "No post"),
                    new("1", "Reallocate dollars"),
                    new("2", "Reallocate hours"),
                    new("3", "Additional amount")
                }
            },
            new("I_vRequesterTrx", "Requester transaction", FieldType.BOOLEAN, false),
            new("I_vPAtx500", "PA billing note text", FieldType.TEXT, false),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.TEXT, false),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.TEXT, false),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.TEXT, false),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.TEXT, false),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.TEXT, false)
        };
    }
}
