using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.DynamicsGp.Shared.Models;
using System.Collections.Generic;
using lanleRa.DynamicsGp.Shared.Helpers;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Provides access to the prospect composite definitions.
/// </summary>
internal static class ProspectCompositeDefinitions
{
    /// <summary>
    /// Gets the add action fields for the prospect composite definitions.
    /// </summary>
    /// <returns>The add action fields for the prospect composite definitions.</returns>
    public static FieldMetadataResponse GetAddActionFields()
    {
        // The add list requires both the prospect ID and the name. The update list requires only
        // the ID, so the two lists are kept as separate copies and differ in the Required flag on
        // CUSTNAME. Adding a field to one list does not add it to the other.
        return new FieldMetadataResponse
        {
            Fields = new List<FieldMetadata>
            {
                new FieldMetadata("PROSPID", "Prospect ID", FieldType.Text) { Required = true },
                new FieldMetadata("CUSTNAME", "Name", FieldType.Text) { Required = true },
                new FieldMetadata("CNTCPRSN", "Contact person", FieldType.Text),
                new FieldMetadata("ADDRESS1", "Address 1", FieldType.Text),
                new FieldMetadata("ADDRESS2", "Address 2", FieldType.Text),
                new FieldMetadata("ADDRESS3", "Address 3", FieldType.Text),
                new FieldMetadata("CITY", "City", FieldType.Text),
                new FieldMetadata("STATE", "State", FieldType.Text),
                new FieldMetadata("ZIP", "ZIP code", FieldType.Text),
                new FieldMetadata("COUNTRY", "Country", FieldType.Text),
                new FieldMetadata("CUSTCLAS", "Customer class", FieldType.Text),
                new FieldMetadata("PHONE1", "Phone 1", FieldType.Text),
                new FieldMetadata("PHONE2", "Phone 2", FieldType.Text),
                new FieldMetadata("PHONE3", "Phone 3", FieldType.Text),
                new FieldMetadata("PRCLEVEL", "Price level", FieldType.Text),
                new FieldMetadata("FAX", "Fax number", FieldType.Text),
                new FieldMetadata("SHIPMTHD", "Shipping method ID", FieldType.Text),
                new FieldMetadata("TAXSCHID", "Tax schedule ID", FieldType.Text),
                new FieldMetadata("USERDEF1", "User defined 1", FieldType.Text),
                new FieldMetadata("USERDEF2", "User defined 2", FieldType.Text),
            },
        };
    }

    /// <summary>
    /// Gets the update action fields for the prospect composite definitions.
    /// </summary>
    /// <returns>The update action fields for the prospect composite definitions.</returns>
    public static FieldMetadataResponse GetUpdateActionFields()
    {
        // Only PROSPID is required here, so an update can send just the fields it changes. This
        // rests on the update definition passing UpdateIfExists, which lets the same create call
        // act on an existing prospect.
        return new FieldMetadataResponse
        {
            Fields = new List<FieldMetadata>
            {
                new FieldMetadata("PROSPID", "Prospect ID", FieldType.Text) { Required = true },
                new FieldMetadata("CUSTNAME", "Name", FieldType.Text),
                new FieldMetadata("CNTCPRSN", "Contact person", FieldType.Text),
                new FieldMetadata("ADDRESS1", "Address 1", FieldType.Text),
                new FieldMetadata("ADDRESS2", "Address 2", FieldType.Text),
                new FieldMetadata("ADDRESS3", "Address 3", FieldType.Text),
                new FieldMetadata("CITY", "City", FieldType.Text),
                new FieldMetadata("STATE", "State", FieldType.Text),
                new FieldMetadata("ZIP", "ZIP code", FieldType.Text),
                new FieldMetadata("COUNTRY", "Country", FieldType.Text),
                new FieldMetadata("CUSTCLAS", "Customer class", FieldType.Text),
                new FieldMetadata("PHONE1", "Phone 1", FieldType.Text),
                new FieldMetadata("PHONE2", "Phone 2", FieldType.Text),
                new FieldMetadata("PHONE3", "Phone 3", FieldType.Text),
                new FieldMetadata("PRCLEVEL", "Price level", FieldType.Text),
                new FieldMetadata("FAX", "Fax number", FieldType.Text),
                new FieldMetadata("SHIPMTHD", "Shipping method ID", FieldType.Text),
                new FieldMetadata("TAXSCHID", "Tax schedule ID", FieldType.Text),
                new FieldMetadata("USERDEF1", "User defined 1", FieldType.Text),
                new FieldMetadata("USERDEF2", "User defined 2", FieldType.Text),
            },
        };
    }

    /// <summary>
    /// Gets the note action fields for the prospect composite definitions.
    /// </summary>
    /// <returns>The note action fields for the prospect composite definitions.</returns>
    public static FieldMetadataResponse GetNoteActionFields()
    {
        // The Note, Append and AddDate names are read by the note script rather than passed to an
        // import call. PROSPID is the only key here and has to match the key list in
        // GetNoteActionDefinition.
        return new FieldMetadataResponse
        {
            Fields = new List<FieldMetadata>
            {
                new FieldMetadata("PROSPID", "Prospect ID", FieldType.Text) { Required = true },
                new FieldMetadata("Note", "Note", FieldType.MultipleText),
                new FieldMetadata("Append", "Append to existing note", FieldType.Checkbox),
                new FieldMetadata("AddDate", "Add date and time", FieldType.Checkbox),
            },
        };
    }

    /// <summary>
    /// Gets the add action definition for the prospect composite definitions.
    /// </summary>
    /// <returns>The add action definition for the prospect composite definitions.</returns>
    public static ActionDefinition GetAddActionDefinition()
    {
        // Add and update call the same import procedure. Add sets no defaults, so its behaviour
        // when the prospect already exists is left to the procedure.
        return new ActionDefinition("taCreateProspect");
    }

    /// <summary>
    /// Gets the update action definition for the prospect composite definitions.
    /// </summary>
    /// <returns>The update action definition for the prospect composite definitions.</returns>
    public static ActionDefinition GetUpdateActionDefinition()
    {
        // The constant UpdateIfExists value of true is what turns the create procedure into an
        // update. The update fields also depend on it, since they drop the Required flag from
        // CUSTNAME. Removing this default would make update behave like add.
        return new ActionDefinition("taCreateProspect")
        {
            DefaultValues = new List<ActionDefinitionDefaultValue>
            {
                new ActionDefinitionDefaultValue("UpdateIfExists", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Constant, true),
            },
        };
    }

    /// <summary>
    /// Gets the note action definition for the prospect composite definitions.
    /// </summary>
    /// <returns>The note action definition for the prospect composite definitions.</returns>
    public static ActionDefinition GetNoteActionDefinition()
    {
        // These key names must match the Required fields in GetNoteActionFields, because the
        // script uses them to find the row in SOP00200 whose NOTEINDX it writes to.
        var keyFields = new List<string> { "PROSPID" };

        // No procedure name is passed here. The Script type tells the caller to run the generated
        // note script instead of an import procedure.
        return new ActionDefinition()
        {
            Script = ModuleHelper.GetNoteActionScript("SOP00200", keyFields, "NOTEINDX"),
            Type = ActionDefinition.ActionType.Script,
        };
    }
}
