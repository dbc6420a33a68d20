/*
 * Supplies the definitions and field metadata for project accounting timesheet lines. The add
 * action gets a name-only definition and a long field list. The note action gets a script
 * definition, which ModuleHelper produces from a table name, two key fields and the note index
 * column. Each method builds fresh objects on every call and keeps no state. The note keys PATSNO
 * and LNITMSEQ appear three times: in the identifier list, as required fields in
 * GetNoteActionFields, and as required fields in the add field list. Keep all three in step when
 * renaming.
 */
using System.Collections.Generic;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting;

internal static class PaTimesheetLineCompositeDefinitions
{
    public static ActionDefinition GetAddActionDefinition()
    {
        // The name-only constructor is used here, so unlike the note definition there is no Script
        // or Type to set.
        return new("taPATimeSheetLineInsert");
    }

    public static ActionDefinition GetNoteActionDefinition()
    {
        // The key pair combines the timesheet number with the line item sequence. Changing either
        // name here means changing the matching required field in GetNoteActionFields.
        List<string> identifierFields = ["PATSNO", "LNITMSEQ"];

        // Type marks this definition as script-based. The script text comes entirely from
        // ModuleHelper, using the table name, this key list and NOTEINDX.
        return new()
        {
            Script = DynamicsGp.Shared.Helpers.ModuleHelper.GetNoteActionScript("PA10001", identifierFields, "NOTEINDX"),
            Type = ActionDefinition.ActionType.Script
        };
    }

    public static FieldMetadataResponse GetAddActionFields()
    {
        // Eight fields are required: PATSTYP, PATSNO, EMPLOYID, CURNCYID, LNITMSEQ, PADT,
        // PAPROJNUMBER and PACOSTCATID. All the others are optional. PATSTYP offers values 1 to 2
        // and PAbllngtype offers values 1 to 3. PASalary_Posting_Type starts at 0 and runs to 3,
        // so its values are not aligned with the other option lists.
        List<FieldMetadata> fields =
        [
            new FieldMetadata("PATSTYP", "Transaction type", Microservice.Shared.Enums.FieldType.Options, false)
            {
                Required = true,
                ListItems =
                [
                    new FieldListItemMetadata(1, "Standard"),
                    new FieldListItemMetadata(2, "Referenced")
                ]
            },
            new FieldMetadata("PATSNO", "Timesheet number", Microservice.Shared.Enums.FieldType.Text, false)
            {
                Required = true
            },
            new FieldMetadata("EMPLOYID", "Employee ID", Microservice.Shared.Enums.FieldType.Text, false)
            {
                Required = true
            },
            new FieldMetadata("CURNCYID", "Currency ID", Microservice.Shared.Enums.FieldType.Text, false)
            {
                Required = true
            },
            new FieldMetadata("PAREFNO", "Reference number", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("LNITMSEQ", "Line item sequence", Microservice.Shared.Enums.FieldType.Integer, false)
            {
                Required = true
            },
            new FieldMetadata("PADT", "Date", Microservice.Shared.Enums.FieldType.Date, false)
            {
                Required = true
            },
            new FieldMetadata("PAPROJNUMBER", "Project number", Microservice.Shared.Enums.FieldType.Text, false)
            {
                Required = true
            },
            new FieldMetadata("PACOSTCATID", "Cost category ID", Microservice.Shared.Enums.FieldType.Text, false)
            {
                Required = true
            },
            new FieldMetadata("PATB", "Begin time", Microservice.Shared.Enums.FieldType.Time, false),
            new FieldMetadata("PATE", "End time", Microservice.Shared.Enums.FieldType.Time, false),
            new FieldMetadata("PAQtyQ", "Quantity", Microservice.Shared.Enums.FieldType.Number, false),
            new FieldMetadata("PAbllngtype", "Billing type", Microservice.Shared.Enums.FieldType.Options, false)
            {
                ListItems =
                [
                    new FieldListItemMetadata(1, "Standard"),
                    new FieldListItemMetadata(2, "N/C"),
                    new FieldListItemMetadata(3, "N/B")
                ]
            },
            new FieldMetadata("PAUnit_of_Measure", "U of M", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("PAUNITCOST", "Unit cost", Microservice.Shared.Enums.FieldType.Currency, false),
            new FieldMetadata("PAPayCode", "Pay code", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("PADepartment", "Department", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("PAJob_Title", "Job title", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("PATOTCST", "Total cost", Microservice.Shared.Enums.FieldType.Currency, false),
            new FieldMetadata("PASalary_Posting_Type", "Salary posting type", Microservice.Shared.Enums.FieldType.Options, false)
            {
                ListItems =
                [
                    new FieldListItemMetadata(0, "No post"),
                    new FieldListItemMetadata(1, "Reallocate amount"),
                    new FieldListItemMetadata(2, "Reallocate hours"),
                    new FieldListItemMetadata(3, "Additional amount")
                ]
            },
            new FieldMetadata("PAtx500", "Note", Microservice.Shared.Enums.FieldType.MultilineText, false)
        ];

        return new()
        {
            Fields = fields
        };
    }

    public static FieldMetadataResponse GetNoteActionFields()
    {
        // Only the two line keys are required. Note, Append and AddDate are optional, with Append
        // and AddDate as bit fields.
        List<FieldMetadata> fields =
        [
            new FieldMetadata("PATSNO", "Timesheet number", Microservice.Shared.Enums.FieldType.Text, false)
            {
                Required = true
            },
            new FieldMetadata("LNITMSEQ", "Line item sequence", Microservice.Shared.Enums.FieldType.Integer, false)
            {
                Required = true
            },
            new FieldMetadata("Note", "Note", Microservice.Shared.Enums.FieldType.MultilineText, false),
            new FieldMetadata("Append", "Append to existing note", Microservice.Shared.Enums.FieldType.Bit, false),
            new FieldMetadata("AddDate", "Add date and time", Microservice.Shared.Enums.FieldType.Bit, false),
        ];

        return new()
        {
            Fields = fields
        };
    }
}
