/*
 * Builds the two pieces a batch note action needs: a script definition keyed by the batch identity
 * columns, and the matching input fields. CmpBatchNoteAction calls both methods, so the identity
 * columns passed to the script must stay in step with the fields marked Required. Every call
 * builds new objects.
 */
using System;
using System.Collections.Generic;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using DG = global::lanleRa.DynamicsGp;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Company
{
    internal static class BatchCompositeDefinitions
    {
        public static ActionDefinition GetNoteActionDefinition()
        {
            var identityFields = new List<string> { "BACHNUMB", "BCHSOURC" };
            // Passes the table name, the two identity columns and the note index column to the
            // helper, which builds the script text; the definition is then marked as a Script
            // type.
            var script = DG.Shared.Helpers.ModuleHelper.GetNoteActionScript("SY00500", identityFields, "NOTEINDX");

            return new ActionDefinition
            {
                Script = script,
                Type = ActionDefinition.ActionType.Script
            };
        }

        public static FieldMetadataResponse GetNoteActionFields()
        {
            var fields = new List<FieldMetadata>
            {
                new FieldMetadata("BCHSOURC", "Source", FieldType.Text, false)
                {
                    // Source and batch number are both required because together they form the
                    // identity key given to the script; the note text and the two checkboxes stay
                    // optional.
                    Required = true,
                },
                new FieldMetadata("BACHNUMB", "Batch number", FieldType.Text, false)
                {
                    Required = true,
                },
                new FieldMetadata("Note", "Note", FieldType.TextArea, false),
                new FieldMetadata("Append", "Append to existing note", FieldType.Checkbox, false),
                new FieldMetadata("AddDate", "Add date and time", FieldType.Checkbox, false),
            };

            var fieldMetadataResponse = new FieldMetadataResponse()
            {
                Fields = fields
            };

            return fieldMetadataResponse;
        }
    }
}
