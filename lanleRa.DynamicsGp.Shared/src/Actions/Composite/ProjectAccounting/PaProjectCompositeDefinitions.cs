/*
 * Declares the field schemas and action definitions for the project-accounting project actions.
 * GetAddActionFields and GetNoteActionFields each build a fresh list of FieldMetadata and wrap it
 * in a FieldMetadataResponse; the action classes return its Fields list from GetFields. The
 * definition getters return the ActionDefinition that those classes hand back from GetDefinition.
 * Nothing is cached or shared between calls, so each caller gets its own objects.
 */
using System.Collections.Generic;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting;

/// <summary>
/// Internal, so only code in this assembly, such as PaProjectNoteAction, can reach these
/// definitions.
/// </summary>
internal static class PaProjectCompositeDefinitions
{
    /// <summary>
    /// Builds the add-project definition from the single name "taPAProjects", with no children,
    /// defaults or script set on it.
    /// </summary>
    public static ActionDefinition GetAddActionDefinition()
    {
        return new ActionDefinition("taPAProjects");
    }

    /// <summary>
    /// PaProjectNoteAction.GetDefinition returns this value. It is made with the parameterless
    /// constructor, so it carries only what ActionDefinition sets by default.
    /// </summary>
    public static ActionDefinition GetNoteActionDefinition()
    {
        return new ActionDefinition();
    }

    /// <summary>
    /// Each entry pairs a GP column name with a display label and a FieldType. ListItem fields also
    /// carry numeric codes with labels; for example, a PASTAT value of 3 is listed as "Closed".
    /// </summary>
    public static FieldMetadataResponse GetAddActionFields()
    {
        var fields = new List<FieldMetadata>
        {
            new("CUSTNMBR", "Customer ID", FieldType.String)
            {
                // Only the first five entries (customer, contract, project ID, project name and
                // project number) are marked Required, and every later field is optional.
                Required = true
            },
            new("PACONTNUMBER", "Contract number", FieldType.String)
            {
                Required = true
            },
            new("PAprojid", "Project ID", FieldType.String)
            {
                Required = true
            },
            new("PAprojname", "Project name", FieldType.String)
            {
                Required = true
            },
            new("PAPROJNUMBER", "Project number", FieldType.String)
            {
                Required = true
            },
            new("PAProjectType", "Project type", "Project type", FieldType.ListItem)
            {
                ListItems =
                [
                    new(1, "Time and materials"),
                    new(2, "Cost plus"),
                    new(3, "Fixed price")
                ]
            },
            new("PAAcctgMethod", "Accounting method", FieldType.ListItem)
            {
                ListItems =
                [
                    new(1, "When performed"),
                    new(2, "When billed"),
                    new(3, "Cost-to-cost"),
                    new(4, "Effort-expended"),
                    new(5, "Completed"),
                    new(6, "Effort expended - labor only")
                ]
            },
            new("PASTAT", "Status", FieldType.ListItem)
            {
                ListItems =
                [
                    new(1, "Open"),
                    new(2, "On hold"),
                    new(3, "Closed"),
                    new(4, "Estimate"),
                    new(5, "Completed")
                ]
            },
            new("PABBeginDate", "Begin date", FieldType.Date),
            new("PABEndDate", "End date", FieldType.Date),
            new("PAprjclsid", "Project class ID", FieldType.String),
            new("PApurordnum", "Purchase order number", FieldType.String),
            new("PAcloseProjcosts", "Close to project costs", FieldType.Boolean),
            new("PAclosetobillings", "Close to billings", FieldType.Boolean),
            new("PADepartment", "Department", FieldType.String),
            new("PAEstimatorID", "Estimator ID", FieldType.String),
            new("PAprojmngrid", "Project manager ID", FieldType.String),
            new("PABusMgrID", "Business manager ID", FieldType.String),
            new("PALabor_Rate_Table_ID", "Labor rate table ID", FieldType.String),
            new("PALabor_RateTable_Type", "Labor rate table type", FieldType.ListItem)
            {
                ListItems =
                [
                    new(1, "Employee"),
                    new(2, "Position")
                ]
            },
            new("PALabor_Rate_Table_Acc", "Labor rate table accept", FieldType.Boolean),
            new("PAEquip_Rate_Table_ID", "Equip rate table ID", FieldType.String),
            new("PAEquip_Rate_Table_Acc", "Equip rate table accept", FieldType.Boolean),
            new("PAbllngtype", "Billing type", FieldType.ListItem)
            {
                ListItems =
                [
                    new(1, "Standard"),
                    new(2, "N/C"),
                    new(3, "N/B")
                ]
            },
            new("PABILLFORMAT", "Bill format", FieldType.String),
            new("DSCPCTAM", "Discount percent", FieldType.Percentage),
            new("PA_Retention_Percent", "Retention percent", FieldType.Percentage),
            new("PAUD1Proj", "User defined 1", FieldType.String),
            new("PAUD2_Proj", "User defined 2", FieldType.String),
            new("PASegmentCB", "Account segment checkbox", FieldType.Boolean),
            new("PRBTADCD", "Primary bill to address code", FieldType.String),
            new("PABILLCYCLEID1", "Billing cycle ID", FieldType.String),
            new("PA_RestrictCustomerList", "Restrict customer list", FieldType.Boolean),
            new("WRKRCOMP", "Workers comp", FieldType.String),
            new("SUTASTAT", "SUTA state", FieldType.String),
            new("PATRKCHGORDS", "Track change orders", FieldType.Boolean),
            new("PATRKCOBDGADDFLY", "Track change orders for new budget add on the fly", FieldType.Boolean),
            new("UpdateExisting", "Update if exists", FieldType.Boolean)
        };

        // The list is handed over as built, so reordering the entries above changes the order of
        // Fields that callers receive.
        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }

    /// <summary>
    /// Schema for the project note action: the project number identifies the record, and the other
    /// three fields carry the note text and two Boolean flags for appending and adding the date and
    /// time.
    /// </summary>
    public static FieldMetadataResponse GetNoteActionFields()
    {
        var fields = new List<FieldMetadata>
        {
            new("PAPROJNUMBER", "Project number", FieldType.String)
            {
                // Project number is the only required field, so a note request may leave out the
                // note text and both flags.
                Required = true
            },
            new("Note", "Note", FieldType.Note),
            new("Append", "Append to existing note", FieldType.Boolean),
            new("AddDate", "Add date and time", FieldType.Boolean)
        };

        // Wrapped the same way as the add schema; PaProjectNoteAction reads only the Fields list
        // from it.
        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }
}
