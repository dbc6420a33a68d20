/*
 * Describes two composite actions on sales territories, an add and a note action, each as a pair
 * of methods. One method returns the input field metadata offered to a caller, and the other
 * returns the ActionDefinition that carries the action out. The add action is defined by name
 * alone, while the note action carries a T-SQL script built by ModuleHelper. The methods share no
 * state and build new objects on each call, so they can be called in any order.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using lanleRa.DynamicsGp.Shared.Helpers;
using lanleRa.DynamicsGp.Shared.Models;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Composite action is to be used
/// </summary>
internal static class SalesTerritoryCompositeDefinitions
{
    /// <summary>
    /// Gets the parameters for the composite action add
    /// </summary>
    /// <returns></returns>
    public static FieldMetadataResponse GetAddActionFields()
    {
        // Seventeen fields, of which only the territory ID is marked Required; the rest are
        // optional strings, currency amounts and two booleans.
        var actionParams = new List<FieldMetadata>
        {
            new FieldMetadata("SALSTERR", "Sales territory ID", FieldType.String, false){ Required = true },
            new FieldMetadata("SLTERDSC", "Description", FieldType.String, false),
            new FieldMetadata("SLPRSNID", "Manager salesperson ID", FieldType.String, false),
            new FieldMetadata("STMGRFNM", "Manager first name", FieldType.String, false),
            new FieldMetadata("STMGRMNM", "Manager middle name", FieldType.String, false),
            new FieldMetadata("STMGRLNM", "Manager last name", FieldType.String, false),
            new FieldMetadata("COUNTRY", "Country", FieldType.String, false),
            new FieldMetadata("COSTTODT", "Cost of sales (year to date)", FieldType.Currency, false),
            new FieldMetadata("TTLCOMTD", "Total commissions (year to date)", FieldType.Currency, false),
            new FieldMetadata("TTLCOMLY", "Total commissions (last year)", FieldType.Currency, false),
            new FieldMetadata("NCOMSLYR", "Non-commissioned sales (last year)", FieldType.Currency, false),
            new FieldMetadata("COMSLLYR", "Commisioned sales (last year)", FieldType.Currency, false),
            new FieldMetadata("CSTLSTYR", "Cost of sales (last year)", FieldType.Currency, false),
            new FieldMetadata("COMSLTDT", "Commisioned sales (year to date)", FieldType.Currency, false),
            new FieldMetadata("NCOMSLTD", "Non-commissioned sales (year to date)", FieldType.Currency, false),
            new FieldMetadata("KPCALHST", "Maintain history (calendar year)", FieldType.Boolean, false),
            new FieldMetadata("KPERHIST", "Maintain history (fiscal year)", FieldType.Boolean, false)
        };

        // Wraps the list as the response's Fields; no other property of the response is set here.
        var fieldMetadataResponse = new FieldMetadataResponse
        {
            Fields = actionParams
        };
        return fieldMetadataResponse;
    }

    /// <summary>
    /// Get fields for add sales territory note action
    /// </summary>
    /// <returns>FieldMetadataResponse</returns>
    public static FieldMetadataResponse GetNoteActionFields()
    {
        // Four fields: the required territory ID, the note text as a textarea, and two optional
        // boolean flags.
        var actionParams = new List<FieldMetadata>
        {
            new FieldMetadata("SALSTERR", "Sales territory ID", FieldType.String, false){ Required = true },
            new FieldMetadata("Note", "Note", FieldType.Textarea, false),
            new FieldMetadata("Append", "Append to existing note", FieldType.Boolean, false),
            new FieldMetadata("AddDate", "Add date and time", FieldType.Boolean, false)
        };

        var fieldMetadataResponse = new FieldMetadataResponse
        {
            Fields = actionParams
        };
        return fieldMetadataResponse;
    }

    /// <summary>
    /// Add sales territory action definition
    /// </summary>
    /// <returns>ActionDefinition</returns>
    public static ActionDefinition GetAddActionDefinition()
    {
        // Only the name is given; unlike the note action, no Script or Type is set here.
        var action = new ActionDefinition("taCreateTerritory");
        return action;
    }

    /// <summary>
    /// Add sales territory note action definition
    /// </summary>
    /// <returns>ActionDefinition</returns>
    public static ActionDefinition GetNoteActionDefinition()
    {
        // Names the same SALSTERR column that GetNoteActionFields marks as required, so keep the
        // two in step when renaming either.
        var keyColumns = new List<string> { "SALSTERR" };

        // The script is generated from the table name "RM00303", the key column list and
        // "NOTEINDX"; how the script is composed is left to ModuleHelper.
        var tsqlScript = ModuleHelper.GetNoteActionScript("RM00303", keyColumns, "NOTEINDX");

        // Setting the type to Script makes this action carry the generated T-SQL, in contrast to
        // the name-only form used by the add action.
        var action = new ActionDefinition
        {
            Script = tsqlScript,
            Type = ActionDefinition.ActionType.Script
        };
        return action;
    }
}
