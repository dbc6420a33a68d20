/*
 * Supplies the definitions and field lists behind the equipment log line Add and note actions.
 * PaEquipmentLogLineAddAction returns the Add definition and the Fields of the Add list, and
 * PaEquipmentLogLineNoteAction does the same with the note pair. A line is named by the log keys
 * PAEQLTRX and PAEQLOGNO together with LNITMSEQ, so the line lists repeat the log's transaction
 * type dropdown and log number. The Add definition is built from a single name, while the note
 * definition carries a script generated by ModuleHelper. Each call returns new objects, so the
 * returned lists can be changed without affecting later calls.
 */
using lanleRa.DynamicsGp.Shared.Helpers;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting
{
    /// <summary>
    /// Composite action definitions for Project Accounting equipment log line entity
    /// </summary>
    /// <remarks>
    ///     Transaction types:
    ///     1. Standard
    ///     2. Referenced
    ///     
    ///     Billing status types:
    ///     1. Standard
    ///     2. No Charge (N/C)
    ///     3. No Bill (N/B)
    /// </remarks>
    internal static class PaEquipmentLogLineCompositeDefinitions
    {
        /// <summary>
        /// Get action definition for Add action
        /// </summary>
        public static ActionDefinition GetAddActionDefinition()
        {
            // Built from the name taPAEquipLogLineInsert rather than a script; the fields from
            // GetAddActionFields are the inputs offered for it.
            return new ActionDefinition("taPAEquipLogLineInsert");
        }

        /// <summary>
        /// Get action definition for note action
        /// </summary>
        public static ActionDefinition GetNoteActionDefinition()
        {
            // The note script matches on three key fields including LNITMSEQ and writes through
            // PAbillnoteidx; the note field list below supplies all three.
            return new ActionDefinition
            {
                Script = ModuleHelper.GetNoteActionScript(
                    table: "PA10101",
                    keyFields: new List<string> { "PAEQLTRX", "PAEQLOGNO", "LNITMSEQ" },
                    noteIndexField: "PAbillnoteidx"),
                Type = ActionDefinition.ActionType.Script
            };
        }

        /// <summary>
        /// Get field metadata for Add action
        /// </summary>
        public static FieldMetadataResponse GetAddActionFields()
        {
            // Ten fields are required: the two log keys, document date, equipment, reporting
            // period, reporting date, currency, line date, project number and cost category.
            // Unlike the header list there is no BACHNUMB here. LNITMSEQ is optional on Add but
            // required in GetNoteActionFields, so a note request must name the line's sequence
            // even when the Add request did not. PAbllngtype offers 1 Standard, 2 N/C and 3 N/B,
            // the billing status types in the class remarks, and is optional along with the begin
            // and end dates, quantity, unit of measure, costs and billing note.
            return new FieldMetadataResponse
            {
                Fields = new List<FieldMetadata>
                {
                    new("PAEQLTRX", "Transaction type", Microservice.Shared.Enums.FieldType.Dropdown, false)
                    {
                        // Transaction type uses the same required flag and the 1 Standard and 2
                        // Referenced items as the equipment log header lists; keep all of them in
                        // step when a type is added.
                        Required = true,
                        ListItems = new List<FieldListItemMetadata>
                        {
                            new(1, "Standard"),
                            new(2, "Referenced")
                        }
                    },
                    new("PAEQLOGNO", "Equipment log number", Microservice.Shared.Enums.FieldType.String, false)
                    {
                        Required = true
                    },
                    new("PADOCDT", "Document date", Microservice.Shared.Enums.FieldType.Date, false)
                    {
                        Required = true
                    },
                    new("PAEQUIPTID", "Equipment ID", Microservice.Shared.Enums.FieldType.String, false)
                    {
                        Required = true
                    },
                    new("PAREPD", "Reporting period", Microservice.Shared.Enums.FieldType.Int, false)
                    {
                        Required = true
                    },
                    new("PAREPDT", "Reporting date", Microservice.Shared.Enums.FieldType.Date, false)
                    {
                        Required = true
                    },
                    new("CURNCYID", "Currency ID", Microservice.Shared.Enums.FieldType.String, false)
                    {
                        Required = true
                    },
                    new("PAREFNO", "Reference document number", Microservice.Shared.Enums.FieldType.String, false),
                    new("LNITMSEQ", "Line item sequence", Microservice.Shared.Enums.FieldType.Int, false),
                    new("PADT", "Date", Microservice.Shared.Enums.FieldType.Date, false)
                    {
                        Required = true
                    },
                    new("PAPROJNUMBER", "Project number", Microservice.Shared.Enums.FieldType.String, false)
                    {
                        Required = true
                    },
                    new("PACOSTCATID", "Cost category ID", Microservice.Shared.Enums.FieldType.String, false)
                    {
                        Required = true
                    },
                    new("PATB", "Begin date", Microservice.Shared.Enums.FieldType.Date, false),
                    new("PATE", "End date", Microservice.Shared.Enums.FieldType.Date, false),
                    new("PAQtyQ", "Quantity", Microservice.Shared.Enums.FieldType.Decimal, false),
                    new("PAbllngtype", "Billing type", Microservice.Shared.Enums.FieldType.Dropdown, false)
                    {
                        ListItems = new List<FieldListItemMetadata>
                        {
                            new(1, "Standard"),
                            new(2, "N/C"),
                            new(3, "N/B")
                        }
                    },
                    new("PAUnit_of_Measure", "U of M", Microservice.Shared.Enums.FieldType.String, false),
                    new("PAUNITCOST", "Unit cost", Microservice.Shared.Enums.FieldType.Currency, false),
                    new("PATOTCST", "Total cost", Microservice.Shared.Enums.FieldType.Currency, false),
                    new("PAtx500", "Billing note", Microservice.Shared.Enums.FieldType.String, false)
                }
            };
        }

        /// <summary>
        /// Get field metadata for note action
        /// </summary>
        public static FieldMetadataResponse GetNoteActionFields()
        {
            // This list offers PAEQLTRX, PAEQLOGNO and LNITMSEQ, matching the three keys the note
            // script above uses.
            return new FieldMetadataResponse
            {
                Fields = new List<FieldMetadata>
                {
                    new FieldMetadata("PAEQLTRX", "Transaction type", Microservice.Shared.Enums.FieldType.Dropdown, false)
                    {
                        // Every key entry in this list is marked required, while Note, Append and
                        // AddDate stay optional, as in the other note field lists.
                        Required = true,
                        ListItems = new List<FieldListItemMetadata>
                        {
                            new(1, "Standard"),
                            new(2, "Referenced")
                        }
                    },
                    new FieldMetadata("PAEQLOGNO", "Equipment log number", Microservice.Shared.Enums.FieldType.String, false)
                    {
                        Required = true
                    },
                    new FieldMetadata("LNITMSEQ", "Line item sequence", Microservice.Shared.Enums.FieldType.Int, false)
                    {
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
