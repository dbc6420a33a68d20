/*
 * Builds the script definition and input fields for a shipping method note, and
 * CmpShippingMethodNoteAction calls both methods. The single identity column given to the script
 * must match the one field marked Required. New objects are built on every call.
 */
using System;
using System.Collections.Generic;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using DG = global::lanleRa.DynamicsGp;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Company
{
    internal static class ShippingMethodCompositeDefinitions
    {
        public static ActionDefinition GetNoteActionDefinition()
        {
            var identityFields = new List<string> { "SHIPMTHD" };
            // Passes the table name, the identity column list and the note index column to the
            // helper, which builds the script text that becomes a Script-type definition.
            var script = DG.Shared.Helpers.ModuleHelper.GetNoteActionScript("SY03000", identityFields, "NOTEINDX");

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
                new FieldMetadata("SHIPMTHD", "Shipping method", FieldType.Text, false)
                {
                    // The shipping method is required because it is the only identity column given
                    // to the script; the note text, Append and AddDate stay optional.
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
