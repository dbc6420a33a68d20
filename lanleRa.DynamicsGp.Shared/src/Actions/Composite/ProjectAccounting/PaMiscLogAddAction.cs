/*
 * Registers the "pa-misc-log-add" create action for the "pa-misc-log" entity and supplies the
 * metadata, input fields and execution definition it needs. PaMiscLogAddAction holds no state.
 * Each override hands off to the internal PaMiscLogCompositeDefinitions class, which builds new
 * objects on every call. That class also serves the note action for the same entity through its
 * note members, so the header field set and the note field set sit side by side. The add path is
 * defined by a name passed to ActionDefinition, while the note path is a script built from key
 * fields.
 */
using lanleRa.DynamicsGp.Shared.Models;

using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting;

/// <summary>
/// The action id and entity given here are the same strings passed to ActionMetadata below, so both
/// places must be changed together for the routed action and its reported metadata to agree.
/// </summary>
[EntityAction("pa-misc-log-add", "pa-misc-log")]
public sealed class PaMiscLogAddAction : GpCompositeAction
{
    /// <summary>
    /// The metadata is fixed, so it is wrapped in a completed task rather than computed
    /// asynchronously; ActionType.Create marks this as an insert, where the note actions use
    /// Upsert.
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return Task.FromResult(new ActionMetadata("pa-misc-log-add", "Add miscellaneous log", ActionType.Create, "pa-misc-log"));
    }

    /// <summary>
    /// Only the Fields list is taken from the response wrapper. Each call gets a newly built list,
    /// so a caller changing it does not affect later requests.
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(PaMiscLogCompositeDefinitions.GetAddActionFields().Fields);
    }

    /// <summary>
    /// Delegates to the shared definitions class so the add and note actions for this entity read
    /// from one place.
    /// </summary>
    public override ActionDefinition GetDefinition()
    {
        return PaMiscLogCompositeDefinitions.GetAddActionDefinition();
    }
}

/// <summary>
/// Groups the field lists and action definitions for both the add and the note action of the misc
/// log header; every method builds new objects on each call and keeps no state.
/// </summary>
internal static class PaMiscLogCompositeDefinitions
{
    /// <summary>
    /// Built from a single name string, unlike the note definition, which sets a script and the
    /// Script type explicitly.
    /// </summary>
    public static ActionDefinition GetAddActionDefinition()
    {
        return new ActionDefinition("taPAMiscLogHdrInsert");
    }

    public static ActionDefinition GetNoteActionDefinition()
    {
        // These two fields identify a log header. They match the two Required fields in
        // GetNoteActionFields, so a note request that honours those flags carries every value the
        // script is keyed on.
        List<string> keyFields = new List<string>
        {
            "PSMISCLTRXTYPE",
            "PAMISCLDOCNO"
        };

        // The helper receives the table name, the key column list and the note index column name.
        // Type is set to Script alongside it, which the name-only constructor used for the add
        // definition does not do.
        return new ActionDefinition()
        {
            Script = Helpers.ModuleHelper.GetNoteActionScript("PA10200", keyFields, "NOTEINDX"),
            Type = ActionDefinition.ActionType.Script
        };
    }

    /// <summary>
    /// Builds the header field list: the first eight fields are flagged Required, and the rest are
    /// optional and mostly cover currency and exchange-rate settings.
    /// </summary>
    public static FieldMetadataResponse GetAddActionFields()
    {
        // XCHGRATE is the only field given DecimalPlaces, set to 5; the other number and currency
        // fields leave it unset.
        List<FieldMetadata> fields = new List<FieldMetadata>
        {
            new FieldMetadata("PSMISCLTRXTYPE",
                "Transaction type",
                FieldType.SelectionList,
                false)
            {
                // Values 1 and 2 are the stored codes for the two transaction types. The same two
                // codes appear in the note field list and in both line field lists, so a change
                // here needs the same change there.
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
            new FieldMetadata("BACHNUMB",
                "Btach number",
                FieldType.Text,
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
                "Reporting date",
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
                "Reference document number",
                FieldType.Text,
                false),
            new FieldMetadata("PAreptsuff",
                "Reporting suffix",
                FieldType.Text,
                false),
            new FieldMetadata("PACOMM",
                "Comment",
                FieldType.Text,
                false),
            new FieldMetadata("PATQTY",
                "Quantity",
                FieldType.Number,
                false),
            new FieldMetadata("PAtotcosts",
                "Total costs",
                FieldType.Currency,
                false),
            new FieldMetadata("PATACRV",
                "Total accrued revenues",
                FieldType.Currency,
                false),
            new FieldMetadata("XCHGRATE",
                "Exchange rate",
                FieldType.Number,
                false)
            {
                DecimalPlaces = 5
            },
            new FieldMetadata("RATETPID",
                "Rate type ID",
                FieldType.Text,
                false),
            new FieldMetadata("EXPNDATE",
                "Expiration date",
                FieldType.Date,
                false),
            new FieldMetadata("EXCHDATE",
                "Exchange date",
                FieldType.Date,
                false),
            new FieldMetadata("EXGTBDSC",
                "Exchange table description",
                FieldType.Text,
                false),
            new FieldMetadata("EXTBLSRC",
                "Exchange table source",
                FieldType.Text,
                false),
            new FieldMetadata("RATEEXPR",
                "Rate expiration",
                FieldType.SelectionList,
                false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Daily"),
                    new FieldListItemMetadata(2, "Weekly"),
                    new FieldListItemMetadata(3, "Bi-Weekly"),
                    new FieldListItemMetadata(4, "Semi-Monthly"),
                    new FieldListItemMetadata(5, "Monthly"),
                    new FieldListItemMetadata(6, "Quarterly"),
                    new FieldListItemMetadata(7, "Annually"),
                    new FieldListItemMetadata(8, "Miscellaneous"),
                    new FieldListItemMetadata(9, "None")
                }
            },
            new FieldMetadata("DYSTINCR",
                "Days to increment",
                FieldType.Sequence,
                false),
            new FieldMetadata("RATEVARC",
                "Rate variance",
                FieldType.Number,
                false),
            new FieldMetadata("TRXDTDEF",
                "Trx date default",
                FieldType.SelectionList,
                false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, "Exact date"),
                    new FieldListItemMetadata(1, "Next date"),
                    new FieldListItemMetadata(2, "Previous date")
                }
            },
            new FieldMetadata("RTCLCMTD",
                "Rate calculation method",
                FieldType.SelectionList,
                false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new(0, string.Empty),
                    new(1, "Multiply"),
                    new(2, "Divide")
                }
            },
            new FieldMetadata("PRVDSLMT",
                "Previous days limits",
                FieldType.SelectionList,
                false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new(0, "Unlimited"),
                    new(1, "Limited")
                }
            },
            new FieldMetadata("DATELMTS",
                "Date limits",
                FieldType.SelectionList,
                false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new(0, "Unlimited"),
                    new(1, "Limited")
                }
            },
            new FieldMetadata("TIME1",
                "Exchange time",
                FieldType.Time,
                false)
        };


        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }

    /// <summary>
    /// Field set for the note action: the two key fields are Required, and Note, Append and AddDate
    /// are optional inputs beside them. The key fields repeat those in GetNoteActionDefinition and
    /// must stay aligned with it.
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
}
