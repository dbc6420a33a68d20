/*
 * Supplies the note script definition and input fields for a Project Accounting inventory transfer
 * record. PaIvTransferNoteAction returns GetNoteActionFields().Fields and
 * GetNoteActionDefinition(). Each call builds new objects.
 */
using lanleRa.DynamicsGp.Shared.Helpers;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting
{
    /// <summary>
    /// Composite action definitions for Project Accounting inventory transfer entity
    /// </summary>
    internal static class PaInventoryTransferCompositeDefinitions
    {
        /// <summary>
        /// Get action definition for note action
        /// </summary>
        public static ActionDefinition GetNoteActionDefinition()
        {
            // Keys the note on PAIV_Document_No then PAIV_Transfer_Type and writes through
            // NOTEINDX; both names reappear as required fields in GetNoteActionFields and must
            // stay spelled alike in both places.
            return new ActionDefinition
            {
                Script = ModuleHelper.GetNoteActionScript(
                    table: "PA10900",
                    keyFields: new List<string> { "PAIV_Document_No", "PAIV_Transfer_Type" },
                    noteIndexField: "NOTEINDX"),
                Type = ActionDefinition.ActionType.Script
            };
        }

        /// <summary>
        /// Get field metadata for note action
        /// </summary>
        public static FieldMetadataResponse GetNoteActionFields()
        {
            // Lists the two keys first, then the optional Note, Append and AddDate inputs.
            return new FieldMetadataResponse
            {
                Fields = new List<FieldMetadata>
                {
                    new("PAIV_Document_No", "IV document number", Microservice.Shared.Enums.FieldType.String, false)
                    {
                        // Both keys are required; the transfer type dropdown offers 1 Standard, 2
                        // Return and 3 Return from project, so a document number is always paired
                        // with one of these three values.
                        Required = true
                    },
                    new("PAIV_Transfer_Type", "IV transfer type", Microservice.Shared.Enums.FieldType.Dropdown, false)
                    {
                        Required = true,
                        ListItems = new List<FieldListItemMetadata>
                        {
                            new(1, "Standard"),
                            new(2, "Return"),
                            new(3, "Return from project")
                        }
                    },
                    new("Note", "Note", Microservice.Shared.Enums.FieldType.MultiLineText, false),
                    new("Append", "Append to existing note", Microservice.Shared.Enums.FieldType.Boolean, false),
                    new("AddDate", "Add date and time", Microservice.Shared.Enums.FieldType.Boolean, false)
                }
            };
        }
    }
}
