/*
 * Supplies the definitions and field lists behind the equipment log Add and note actions.
 * PaEquipmentLogAddAction returns GetAddActionDefinition and the Fields of GetAddActionFields,
 * while PaEquipmentLogNoteAction does the same with the two note methods. The Add definition is
 * built from a single name, whereas the note definition carries a script generated by ModuleHelper
 * from a key list and a note index field. Both field lists identify a log by the pair PAEQLTRX and
 * PAEQLOGNO, with the transaction type offered as a dropdown of 1 Standard and 2 Referenced. Each
 * method builds fresh objects per call, so a caller may change the returned list without affecting
 * later calls.
 */
using lanleRa.DynamicsGp.Shared.Helpers;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting
{
    /// <summary>
    /// Composite action definitions for Project Accounting equipment log entity
    /// </summary>
    /// <remarks>
    ///     Transaction types:
    ///     1. Standard
    ///     2. Referenced
    /// </remarks>
    internal static class PaEquipmentLogCompositeDefinitions
    {
        /// <summary>
        /// Get action definition for Add action
        /// </summary>
        public static ActionDefinition GetAddActionDefinition()
        {
            // Uses the name constructor instead of setting Script and Type, so the header insert
            // is named only by taPAEquipLogHdrInsert; the field names in GetAddActionFields are
            // the inputs offered for it.
            return new ActionDefinition("taPAEquipLogHdrInsert");
        }

        /// <summary>
        /// Get action definition for note action
        /// </summary>
        public static ActionDefinition GetNoteActionDefinition()
        {
            // Keys the note on two fields, PAEQLTRX then PAEQLOGNO, and writes through NOTEINDX;
            // these two names are also the required entries in GetNoteActionFields, so renaming a
            // key here means renaming it there too.
            return new ActionDefinition
            {
                Script = ModuleHelper.GetNoteActionScript(
                    table: "",
                    keyFields: new List<string> { "PAEQLTRX", "PAEQLOGNO" },
                    noteIndexField: "NOTEINDX"),
                Type = ActionDefinition.ActionType.Script
            };
        }

        /// <summary>
        /// Get field metadata for Add action
        /// </summary>
        public static FieldMetadataResponse GetAddActionFields()
        {
            // Lists header inputs in three groups: eight required fields (transaction type, log
            // number, document date, batch, equipment, reporting period, reporting date and
            // currency), six optional reference, comment, quantity and amount fields, and fourteen
            // calculation fields after the marker comment, none of them required. XCHGRATE keeps
            // five decimal places, so a rate such as 1.23456 fits exactly. Each dropdown item
            // pairs an integer with a label: for RATEEXPR 5 is Monthly and 9 is None, TRXDTDEF
            // runs 0 Exact, 1 Next, 2 Previous, and PRVDSLMT and DATELMTS both use 0 Unlimited and
            // 1 Limited.
            return new FieldMetadataResponse
            {
                Fields = new List<FieldMetadata>
                {
                    new("PAEQLTRX", "Transaction type", Microservice.Shared.Enums.FieldType.Dropdown, false)
                    {
                        // Transaction type is both required and restricted to the two values in
                        // the class remarks, 1 Standard and 2 Referenced; adding a type means
                        // adding a list item here, in GetNoteActionFields, and in the equipment
                        // log line lists that carry the same dropdown.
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
                    new("BACHNUMB", "Batch number", Microservice.Shared.Enums.FieldType.String, false)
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
                    new("PAreptsuff", "Reporting suffix", Microservice.Shared.Enums.FieldType.String, false),
                    new("PACOMM", "Comment", Microservice.Shared.Enums.FieldType.String, false),
                    new("PATQTY", "Quantity", Microservice.Shared.Enums.FieldType.Decimal, false),
                    new("PAtotcosts", "Total costs", Microservice.Shared.Enums.FieldType.Currency, false),
                    new("PATACRV", "Total accrued revenues", Microservice.Shared.Enums.FieldType.Currency, false),

                    // Calculation fields
                    new("XCHGRATE", "Exchange rate", Microservice.Shared.Enums.FieldType.Decimal, false) { DecimalPlaces = 5 },
                    new("RATETPID", "Rate type ID", Microservice.Shared.Enums.FieldType.String, false),
                    new("EXPNDATE", "Expiration date", Microservice.Shared.Enums.FieldType.Date, false),
                    new("EXCHDATE", "Exchange date", Microservice.Shared.Enums.FieldType.Date, false),
                    new("EXGTBDSC", "Exchange table description", Microservice.Shared.Enums.FieldType.String, false),
                    new("EXTBLSRC", "Exchange table source", Microservice.Shared.Enums.FieldType.String, false),
                    new("RATEEXPR", "Rate expiration", Microservice.Shared.Enums.FieldType.Dropdown, false)
                    {
                        ListItems = new List<FieldListItemMetadata>
                        {
                            new(1, "Daily"),
                            new(2, "Weekly"),
                            new(3, "Bi-Weekly"),
                            new(4, "Semi-Monthly"),
                            new(5, "Monthly"),
                            new(6, "Quarterly"),
                            new(7, "Annually"),
                            new(8, "Miscellaneous"),
                            new(9, "None")
                        }
                    },
                    new("DYSTINCR", "Days to increment", Microservice.Shared.Enums.FieldType.Int, false),
                    new("RATEVARC", "Rate variance", Microservice.Shared.Enums.FieldType.Decimal, false),
                    new("TRXDTDEF", "Trx date default", Microservice.Shared.Enums.FieldType.Dropdown, false)
                    {
                        ListItems = new List<FieldListItemMetadata>
                        {
                            new FieldListItemMetadata(0, "Exact date"),
                            new FieldListItemMetadata(1, "Next date"),
                            new FieldListItemMetadata(2, "Previous date")
                        }
                    },
                    new("RTCLCMTD", "Rate calculation method", Microservice.Shared.Enums.FieldType.Dropdown, false)
                    {
                        ListItems = new List<FieldListItemMetadata>
                        {
                            new FieldListItemMetadata(0, ""),
                            new FieldListItemMetadata(1, "Multiply"),
                            new FieldListItemMetadata(2, "Divide")
                        }
                    },
                    new("PRVDSLMT", "Previous days limits", Microservice.Shared.Enums.FieldType.Dropdown, false)
                    {
                        ListItems = new List<FieldListItemMetadata>
                        {
                            new FieldListItemMetadata(0, "Unlimited"),
                            new FieldListItemMetadata(1, "Limited")
                        }
                    },
                    new("DATELMTS", "Date limits", Microservice.Shared.Enums.FieldType.Dropdown, false)
                    {
                        ListItems = new List<FieldListItemMetadata>
                        {
                            new FieldListItemMetadata(0, "Unlimited"),
                            new FieldListItemMetadata(1, "Limited")
                        }
                    },
                    new("TIME1", "Exchange time", Microservice.Shared.Enums.FieldType.Time, false)
                }
            };
        }

        /// <summary>
        /// Get field metadata for note action
        /// </summary>
        public static FieldMetadataResponse GetNoteActionFields()
        {
            // Offers the same two log keys as the Add list, followed by Note, Append and AddDate;
            // no date, batch, equipment or currency field appears, so a note request identifies
            // its log by transaction type and number alone.
            return new FieldMetadataResponse
            {
                Fields = new List<FieldMetadata>
                {
                    new FieldMetadata("PAEQLTRX", "Transaction type", Microservice.Shared.Enums.FieldType.Dropdown, false)
                    {
                        // Mirrors the Add list's transaction type entry exactly, with the same
                        // required flag and the values 1 Standard and 2 Referenced, so a log added
                        // with type 2 is addressed with type 2 here as well.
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
                    new FieldMetadata("Note", "Note", Microservice.Shared.Enums.FieldType.MultiLineText, false),
                    new FieldMetadata("Append", "Append to existing note", Microservice.Shared.Enums.FieldType.Boolean, false),
                    new FieldMetadata("AddDate", "Add date and time", Microservice.Shared.Enums.FieldType.Boolean, false)
                }
            };
        }
    }
}
