/*
 * Builds the field schemas and action definitions for project-accounting timesheets. The add
 * definition nests a line-insert action named "Lines" under a header-insert action named "Header".
 * The note definition is a script produced by ModuleHelper from the timesheet key fields. The two
 * field builders return fresh lists on each call, and the two required fields they share
 * (transaction type and timesheet number) are the same columns the note script uses as keys.
 */
using System.Collections.Generic;
using lanleRa.DynamicsGp.Shared.Helpers;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting;

/// <summary>
/// A stateless static holder; PaTimesheetAddAction reads the add schema and the add definition from
/// it.
/// </summary>
internal static class PaTimesheetCompositeDefinitions
{
    /// <summary>
    /// A two-level definition: the header procedure is the parent and the line procedure is its
    /// only child, so one add request carries a header plus its lines.
    /// </summary>
    public static ActionDefinition GetAddActionDefinition()
    {
        return new ActionDefinition("taPATimeSheetHdrInsert")
        {
            Name = "Header",
            Children =
            [
                new ActionDefinition("taPATimeSheetLineInsert")
                {
                    // The child gets a DefaultValues list that holds one default-constructed
                    // ActionDefinitionDefaultValue.
                    Name = "Lines",
                    DefaultValues = [new ActionDefinitionDefaultValue()]
                }
            ]
        };
    }

    /// <summary>
    /// Unlike the header add, this definition carries a generated script rather than a procedure
    /// name.
    /// </summary>
    public static ActionDefinition GetNoteActionDefinition()
    {
        // These key columns locate the timesheet. They match the two required fields of
        // GetNoteActionFields, so changing one list means changing the other.
        var keyFields = new List<string>
        {
            "PATSTYP",
            "PATSNO"
        };

        // Passes "PA10000", the key list and "NOTEINDX" to ModuleHelper.GetNoteActionScript, and
        // sets Type to Script to match the generated script.
        return new ActionDefinition
        {
            Script = ModuleHelper.GetNoteActionScript("PA10000", keyFields, "NOTEINDX"),
            Type = ActionDefinition.ActionType.Script
        };
    }

    /// <summary>
    /// ListItem codes start at 1 for most lists but at 0 for the last four rate settings, so a
    /// code's value does not follow the same rule across fields.
    /// </summary>
    public static FieldMetadataResponse GetAddActionFields()
    {
        // Eight fields are required: transaction type, timesheet number, document date, batch,
        // employee, reporting period, reporting date and currency. The rest are optional.
        var fields = new List<FieldMetadata>
        {
            new("PATSTYP", "Transaction type", FieldType.ListItem)
            {
                // Transaction type is both required and limited to codes 1 and 2.
                Required = true,
                ListItems =
                [
                    new(1, "Standard"),
                    new(2, "Referenced")
                ]
            },
            new("PATSNO", "Timesheet number", FieldType.String)
            {
                Required = true
            },
            new("PADOCDT", "Document date", FieldType.Date)
            {
                Required = true
            },
            new("BACHNUMB", "Batch number", FieldType.String)
            {
                Required = true
            },
            new("EMPLOYID", "Employee ID", FieldType.String)
            {
                Required = true
            },
            new("PAREPD", "Reporting period", FieldType.Integer)
            {
                Required = true
            },
            new("PAREPDT", "Reporting date", FieldType.Date)
            {
                Required = true
            },
            new("CURNCYID", "Currency ID", FieldType.String)
            {
                Required = true
            },
            new("PAREFNO", "Reference document number", FieldType.String),
            new("PAreptsuff", "Reporting suffix", FieldType.String),
            new("PACOMM", "Comment", FieldType.String),
            new("PATQTY", "Quantity", FieldType.Decimal),
            new("PAtotcosts", "Total costs", FieldType.Currency),
            new("PATACRV", "Total accrued revenues", FieldType.Currency),
            new("XCHGRATE", "Exchange rate", FieldType.Decimal)
            {
                DecimalPlaces = 5
            },
            new("RATETPID", "Rate type ID", FieldType.String),
            new("EXPNDATE", "Expiration date", FieldType.Date),
            new("EXCHDATE", "Exchange date", FieldType.Date),
            new("EXGTBDSC", "Exchange table description", FieldType.String),
            new("EXTBLSRC", "Exchange table source", FieldType.String),
            new("RATEEXPR", "Rate expiration", FieldType.ListItem)
            {
                ListItems =
                [
                    new(1, "Daily"),
                    new(2, "Weekly"),
                    new(3, "Bi-Weekly"),
                    new(4, "Semi-Monthly"),
                    new(5, "Monthly"),
                    new(6, "Quarterly"),
                    new(7, "Annually"),
                    new(8, "Miscellaneous"),
                    new(9, "None")
                ]
            },
            new("DYSTINCR", "Days to increment", FieldType.Integer),
            new("RATEVARC", "Rate variance", FieldType.Decimal),
            new("TRXDTDEF", "Trx date default", FieldType.ListItem)
            {
                ListItems =
                [
                    new(0, "Exact date"),
                    new(1, "Next date"),
                    new(2, "Previous date")
                ]
            },
            new("RTCLCMTD", "Rate calculation method", FieldType.ListItem)
            {
                ListItems =
                [
                    new(0, ""),
                    new(1, "Multiply"),
                    new(2, "Divide")
                ]
            },
            new("PRVDSLMT", "Previous days limits", FieldType.ListItem)
            {
                ListItems =
                [
                    new(0, "Unlimited"),
                    new(1, "Limited")
                ]
            },
            new("DATELMTS", "Date limits", FieldType.ListItem)
            {
                ListItems =
                [
                    new(0, "Unlimited"),
                    new(1, "Limited")
                ]
            },
            new("TIME1", "Exchange time", FieldType.Time),
            new("USERID", "User ID", FieldType.String),
            new("PDK_TS_No", "PDK timesheet number", FieldType.String)
        };

        // Returned as a new response on each call, so changes a caller makes to Fields do not
        // affect later calls.
        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }

    /// <summary>
    /// Note schema: the two timesheet key fields plus the note text and two Boolean flags.
    /// </summary>
    public static FieldMetadataResponse GetNoteActionFields()
    {
        var fields = new List<FieldMetadata>
        {
            new("PATSTYP", "Transaction type", FieldType.ListItem)
            {
                // Uses the same two codes as the add schema, so both lists must be kept in step.
                Required = true,
                ListItems =
                [
                    new(1, "Standard"),
                    new(2, "Referenced")
                ]
            },
            new("PATSNO", "Timesheet number", FieldType.String)
            {
                Required = true
            },
            new("Note", "Note", FieldType.Note),
            new("Append", "Append to existing note", FieldType.Boolean),
            new("AddDate", "Add date and time", FieldType.Boolean)
        };

        // Wrapped the same way as the add schema.
        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }
}
