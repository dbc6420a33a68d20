/*
 * Registers the "pa-misc-log-line-add" create action for the "pa-misc-log-line" entity and routes
 * its metadata, fields and definition through the internal PaMiscLogLineCompositeDefinitions
 * class. That class mirrors the header definitions: a name-only add definition, plus a
 * script-based note definition and note field list used by the line note action. Line rows are
 * keyed by transaction type, log number and line item sequence, one key field more than the
 * header. Every method builds new objects per call, and no state is shared between requests.
 */
using lanleRa.DynamicsGp.Shared.Models;

using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting;

/// <summary>
/// The action id and entity repeat the strings passed to ActionMetadata below and must change
/// together.
/// </summary>
[EntityAction("pa-misc-log-line-add", "pa-misc-log-line")]
public sealed class PaMiscLogLineAddAction : GpCompositeAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return Task.FromResult(new ActionMetadata("pa-misc-log-line-add", "Add miscellaneous log line", ActionType.Create, "pa-misc-log-line"));
    }

    /// <summary>
    /// Returns only the Fields list from a newly built response, so a caller can change it without
    /// affecting other requests.
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(PaMiscLogLineCompositeDefinitions.GetAddActionFields().Fields);
    }

    /// <summary>
    /// Delegates so the definition and the field list come from the same class.
    /// </summary>
    public override ActionDefinition GetDefinition()
    {
        return PaMiscLogLineCompositeDefinitions.GetAddActionDefinition();
    }
}

/// <summary>
/// Holds the line-level field lists and definitions shared by the line add and line note actions.
/// </summary>
internal static class PaMiscLogLineCompositeDefinitions
{
    /// <summary>
    /// The first seven fields repeat identifying and period fields from the header add list. PADT,
    /// PAPROJNUMBER and PACOSTCATID are the further Required fields, while LNITMSEQ stays optional
    /// here.
    /// </summary>
    public static FieldMetadataResponse GetAddActionFields()
    {
        List<FieldMetadata> fields = new List<FieldMetadata>
        {
            new FieldMetadata("PSMISCLTRXTYPE",
                "Transaction type",
                FieldType.SelectionList,
                false)
            {
                // These are the same codes 1 and 2 used in the header lists, and they must stay
                // identical across all four transaction type lists.
                Required = true,
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Standard"),
                    new FieldListItemMetadata(2, "Referenced")
                }
            },
            new FieldMetadata("PAMISCLDOCNO",
                "Miscellaneous log number",
                FieldType.Text,
                false)
            {
                Required = true
            },
            new FieldMetadata("PADOCDT",
                "Document date",
                FieldType.Date,
                false)
            {
                Required = true
            },
            new FieldMetadata("PSMISCID",
                "Miscellaneous ID",
                FieldType.Text,
                false)
            {
                Required = true
            },
            new FieldMetadata("PAREPD",
                "Reporting period",
                FieldType.Sequence,
                false)
            {
                Required = true
            },
            new FieldMetadata("PAREPDT",
                "Reporting period begin date",
                FieldType.Date,
                false)
            {
                Required = true
            },
            new FieldMetadata("CURNCYID",
                "Currency ID",
                FieldType.Text,
                false)
            {
                Required = true
            },
            new FieldMetadata("PAREFNO",
                "Reference number",
                FieldType.Text,
                false),
            new FieldMetadata("LNITMSEQ",
                "Line item sequence",
                FieldType.Sequence,
                false),
            new FieldMetadata("PADT",
                "Date",
                FieldType.Date,
                false)
            {
                Required = true
            },
            new FieldMetadata("PAPROJNUMBER",
                "Project number",
                FieldType.Text,
                false)
            {
                Required = true
            },
            new FieldMetadata("PACOSTCATID",
                "Cost category ID",
                FieldType.Text,
                false)
            {
                Required = true
            },
            new FieldMetadata("PAQtyQ",
                "Quantity",
                FieldType.Number,
                false),
            new FieldMetadata("PAbllngtype",
                "Billing type",
                FieldType.SelectionList,
                false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new(1, "Standard"),
                    new(2, "N/C"),
                    new(3, "N/B")
                }
            },
            new FieldMetadata("PAUnit_of_Measure",
                "U of M",
                FieldType.Text,
                false),
            new FieldMetadata("PAUNITCOST",
                "Unit cost",
                FieldType.Currency,
                false),
            new FieldMetadata("PATOTCST",
                "Total cost",
                FieldType.Currency,
                false),
            new FieldMetadata("PAtx500",
                "Billing note",
                FieldType.Text,
                false)
        };


        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }

    /// <summary>
    /// LNITMSEQ is Required here, unlike in the add list, matching its place as the third key field
    /// in GetNoteActionDefinition.
    /// </summary>
    public static FieldMetadataResponse GetNoteActionFields()
    {
        List<FieldMetadata> fields = new List<FieldMetadata>
        {
            new FieldMetadata("PSMISCLTRXTYPE",
                "Transaction type",
                FieldType.SelectionList,
                false)
            {
                Required = true,
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Standard"),
                    new FieldListItemMetadata(2, "Referenced")
                }
            },
            new FieldMetadata("PAMISCLDOCNO",
                "Miscellaneous log number",
                FieldType.Text,
                false)
            {
                Required = true
            },
            new FieldMetadata("LNITMSEQ",
                "Line item sequence",
                FieldType.Sequence,
                false)
            {
                Required = true
            },
            new FieldMetadata("Note",
                "Note",
                FieldType.MultilineText,
                false),
            new FieldMetadata("Append",
                "Append to existing note",
                FieldType.Boolean,
                false),
            new FieldMetadata("AddDate",
                "Add date and time",
                FieldType.Boolean,
                false)
        };

        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }

    /// <summary>
    /// A name-only definition, built the same way as the header's add definition.
    /// </summary>
    public static ActionDefinition GetAddActionDefinition()
    {
        return new ActionDefinition("taPAMiscLogLineInsert");
    }

    public static ActionDefinition GetNoteActionDefinition()
    {
        // The key fields are the two header keys followed by the line sequence. Every entry must
        // also appear in GetNoteActionFields for a note request to supply it.
        List<string> keyFields = new List<string>
        {
            "PSMISCLTRXTYPE",
            "PAMISCLDOCNO",
            "LNITMSEQ"
        };

        // Passes the line table name, the three keys and the line's own note index column to the
        // helper that builds the script; that column differs from the header's NOTEINDX.
        return new ActionDefinition()
        {
            Script = Helpers.ModuleHelper.GetNoteActionScript("PA10201", keyFields, "PAbillnoteidx"),
            Type = ActionDefinition.ActionType.Script
        };
    }
}
