/*
 * Supplies the note script definition and input field list for a Project Accounting miscellaneous
 * record keyed by PSMISCID; each call returns new objects.
 */
using lanleRa.DynamicsGp.Shared.Helpers;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting
{
    /// <summary>
    /// Composite action definitions for Project Accounting miscellaneous entity
    /// </summary>
    internal static class PaMiscCompositeDefinitions
    {
        /// <summary>
        /// Get action definition for note action
        /// </summary>
        public static ActionDefinition GetNoteActionDefinition()
        {
            // A single key, PSMISCID, identifies the record, and the note is written through
            // NOTEINDX.
            return new ActionDefinition
            {
                Script = ModuleHelper.GetNoteActionScript(
                    table: "PA00801",
                    keyFields: new List<string> { "PSMISCID" },
                    noteIndexField: "NOTEINDX"),
                Type = ActionDefinition.ActionType.Script
            };
        }

        /// <summary>
        /// Get field metadata for note action
        /// </summary>
        public static FieldMetadataResponse GetNoteActionFields()
        {
            // The key comes first, followed by Note, Append and AddDate, the three note inputs
            // shared by every note field list here.
            return new FieldMetadataResponse
            {
                Fields = new List<FieldMetadata>
                {
                    new("PSMISCID", "Miscellaneous ID", Microservice.Shared.Enums.FieldType.String, false)
                    {
                        // PSMISCID is the only required input, matching the one key passed to the
                        // script.
                        Required = true
                    },
                    new("Note", "Note", Microservice.Shared.Enums.FieldType.MultiLineText, false),
                    new("Append", "Append to existing note", Microservice.Shared.Enums.FieldType.Boolean, false),
                    new("AddDate", "Add date and time", Microservice.Shared.Enums.FieldType.Boolean, false)
                }
            };
        }
    }
}
