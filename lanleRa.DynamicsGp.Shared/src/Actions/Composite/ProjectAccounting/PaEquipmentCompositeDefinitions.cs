/*
 * Builds the script definition and input field list for adding or updating a note on a Project
 * Accounting equipment record. PaEquipmentNoteAction returns GetNoteActionFields().Fields as its
 * fields and GetNoteActionDefinition() as its definition. Both methods create new objects on each
 * call, so a caller can change the returned list without affecting later calls.
 */
using lanleRa.DynamicsGp.Shared.Helpers;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting
{
    /// <summary>
    /// Composite action definitions for Project Accounting equipment entity
    /// </summary>
    internal static class PaEquipmentCompositeDefinitions
    {
        /// <summary>
        /// Get action definition for note action
        /// </summary>
        public static ActionDefinition GetNoteActionDefinition()
        {
            // Keys the note script on PAEQUIPTID alone and writes through PANOTEINDEX, not the
            // NOTEINDX used by the log, inventory transfer and miscellaneous definitions.
            return new ActionDefinition
            {
                Script = ModuleHelper.GetNoteActionScript(
                    table: "PA00701",
                    keyFields: new List<string> { "PAEQUIPTID" },
                    noteIndexField: "PANOTEINDEX"),
                Type = ActionDefinition.ActionType.Script
            };
        }

        /// <summary>
        /// Get field metadata for note action
        /// </summary>
        public static FieldMetadataResponse GetNoteActionFields()
        {
            return new FieldMetadataResponse
            {
                Fields = new List<FieldMetadata>
                {
                    new FieldMetadata("PAEQUIPTID", "Equipment ID", Microservice.Shared.Enums.FieldType.String, false)
                    {
                        // The key field is the only required input; Note, Append and AddDate are
                        // left optional.
                        Required = true
                    },
                    new FieldMetadata("Note", "Note", Microservice.Shared.Enums.FieldType.MultiLineText, false),
                    new FieldMetadata("Append", "Append to existing note", Microservice.Shared.Enums.FieldType.Boolean, false),
                    new FieldMetadata("AddDate", "Add date and time", Microservice.Shared.Enums.FieldType.Boolean, false)
                }
            };
        }
    }
}
