/*
 * Describes equipment log transactions to the metadata query layer. The source is an inline SQL
 * union of open work rows from PA10100 and history rows from PA30200, each tagged with a constant
 * Status. The union is aliased paEquipmentLog and left-joined to PA00701 for equipment details.
 * Fields, the line and distribution relationships and the note form are all declared against that
 * alias. GetSplitQueryRestrictions reads the document-date span of both physical tables and turns
 * it into month-based restrictions on the alias.
 */
namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.ProjectAccounting;

using lanleRa.ConnectorLib.Filters;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;
using System.Data.Common;
using System.Text;

public static class PaEquipmentLog
{
    /// <summary>
    /// Has no numeric field mapping, so it returns null for every input.
    /// </summary>
    public static Tuple<string, string>? GetFieldName(int fieldNumber) => null;

    /// <summary>
    /// The first table is SQL text rather than a table name, and the alias "paEquipmentLog" is what
    /// every field and the split restrictions refer to. The Left join to PA00701 keeps logs whose
    /// equipment ID has no card, and leaves the equipment columns null for them.
    /// </summary>
    public static List<TableMetadata> GetTables()
        => [
            // All equipment logs with a status
            new TableMetadata(GetEquipmentLogView(), "paEquipmentLog"),
            // Get additional information from the equipment ID card
            new TableMetadata("PA00701", "paEquipmentLog", JoinMethod.Left, ["PAEQUIPTID", "PAEQUIPTID"]),
        ];

    /// <summary>
    /// Combines the work and history selects with union all, which keeps every row from both sides
    /// without a duplicate-removal pass. Both inner selects must list the same columns in the same
    /// order, because union all matches columns by position.
    /// </summary>
    private static string GetEquipmentLogView()
    {
        var sb = new StringBuilder();

        // The trailing space keeps the alias paEquipmentLogWork apart from the "union" keyword
        // that the next append adds.
        sb.Append($"select * from ({GetEquipmentLogWorkView()}) paEquipmentLogWork ");
        sb.Append($"union all select * from ({GetEquipmentLogHistoryView()}) paEquipmentLogHistory");

        return sb.ToString();
    }

    /// <summary>
    /// Status 0 marks rows from the work table, matching the "Work" item of the Status list field.
    /// </summary>
    private static string GetEquipmentLogWorkView()
    {
        var sb = new StringBuilder();

        // The column list must stay identical in order and count to the history select. If a
        // column is added to only one side, the union fails.
        sb.Append("select 0 as Status, PAEQLTRX, PAEQLOGNO, PADOCDT, PAEQUIPTID, PATQTY, PAtotcosts, PATACRV, PAYR, USERID, BACHNUMB, BCHSOURC, TRXSORCE, PAREFNO, ");
        // Each fragment ends with a space because the fragments are appended with no separator.
        sb.Append("PAREPD, PAREPDT, PAPeriodEnddate, PACOMM, PAUD1, PAUD2, PAreptsuff, PAPD, CURNCYID, PAORIGTOTCOSTS, PAORIACCRREV ");
        sb.Append("from PA10100");

        return sb.ToString();
    }

    /// <summary>
    /// Status 1 marks rows from the history table, matching the "History" item of the Status list
    /// field.
    /// </summary>
    private static string GetEquipmentLogHistoryView()
    {
        var sb = new StringBuilder();

        // Keep this column list in step with the work select, column for column.
        sb.Append("select 1 as Status, PAEQLTRX, PAEQLOGNO, PADOCDT, PAEQUIPTID, PATQTY, PAtotcosts, PATACRV, PAYR, USERID, BACHNUMB, BCHSOURC, TRXSORCE, PAREFNO, ");
        sb.Append("PAREPD, PAREPDT, PAPeriodEnddate, PACOMM, PAUD1, PAUD2, PAreptsuff, PAPD, CURNCYID, PAORIGTOTCOSTS, PAORIACCRREV ");
        sb.Append("from PA30200");

        return sb.ToString();
    }

    /// <summary>
    /// Both child modules are one-to-many and matched on PAEQLOGNO. Because the parent is the
    /// union, lines and distributions attach to work and history logs alike.
    /// </summary>
    public static RelationshipMetadataResponse GetRelationships() => new()
    {
        Relationships =
        [
            new RelationshipMetadata
            (
                "Lines", "pa-equipment-log-line", RelationshipType.OneToMany,
                true, ["PAEQLOGNO", "PAEQLOGNO"]
            ),

            new RelationshipMetadata
            (
                "Distributions", "pa-equipment-log-distribution", RelationshipType.OneToMany,
                true, ["PAEQLOGNO", "PAEQLOGNO"]
            ),
        ]
    };

    /// <summary>
    /// The first two fields take 1 and 2 as the extra numeric argument, and Status decodes the
    /// constant 0 or 1 set in each inner select. The PA00701 fields come through the left join and
    /// are null when no equipment card matches. The equipment note script reads SY03900 through
    /// PA00701.PANOTEINDEX and falls back to an empty string.
    /// </summary>
    public static FieldMetadataResponse GetFields() => new()
    {
        Fields =
        [
            new FieldMetadata("paEquipmentLog", "PAEQLTRX", "Transaction type", FieldType.List, 1, true)
            {
                // A stored PAEQLTRX of 1 shows as "Standard" and 2 as "Referenced".
                ListItems =
                [
                    new FieldListItemMetadata(1, "Standard"),
                    new FieldListItemMetadata(2, "Referenced"),
                ]
            },
            new FieldMetadata("paEquipmentLog", "PAEQLOGNO", "Equipment log number", FieldType.String, 2, true),
            new FieldMetadata("paEquipmentLog", "PADOCDT", "Document date", FieldType.Date, true),
            new FieldMetadata("paEquipmentLog", "PAEQUIPTID", "Equipment ID", FieldType.String, true),
            new FieldMetadata("paEquipmentLog", "PATQTY", "Total quantity", FieldType.Increment, true),
            new FieldMetadata("paEquipmentLog", "PAtotcosts", "Total costs", FieldType.Currency, true),
            new FieldMetadata("paEquipmentLog", "PATACRV", "Total accrued revenues", FieldType.Currency, true),
            new FieldMetadata("paEquipmentLog", "PAYR", "Year", FieldType.Number)
            {
                SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum),
            },
            new FieldMetadata("paEquipmentLog", "USERID", "User ID", FieldType.String),
            new FieldMetadata("paEquipmentLog", "BACHNUMB", "Batch number", FieldType.String),
            new FieldMetadata("paEquipmentLog", "BCHSOURC", "Batch source", FieldType.String),
            new FieldMetadata("paEquipmentLog", "TRXSORCE", "TRX source", FieldType.String),
            new FieldMetadata("paEquipmentLog", "PAREFNO", "Reference document number", FieldType.String),
            new FieldMetadata("paEquipmentLog", "PAREPD", "Reporting period", FieldType.Number)
            {
                SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum),
            },
            new FieldMetadata("paEquipmentLog", "PAREPDT", "Reporting date", FieldType.Date),
            new FieldMetadata("paEquipmentLog", "PAPeriodEndDate", "Period end date", FieldType.Date),
            new FieldMetadata("paEquipmentLog", "PACOMM", "Comment", FieldType.String),
            new FieldMetadata("paEquipmentLog", "PAUD1", "User defined 1", FieldType.String),
            new FieldMetadata("paEquipmentLog", "PAUD2", "User defined 2", FieldType.String),
            new FieldMetadata("paEquipmentLog", "PAreptsuff", "Reporting suffix", FieldType.String),
            new FieldMetadata("paEquipmentLog", "PAPD", "Post date", FieldType.Date),
            new FieldMetadata("paEquipmentLog", "CURNCYID", "Currency ID", FieldType.String),
            new FieldMetadata("paEquipmentLog", "PAORIGTOTCOSTS", "Originating total costs", FieldType.Currency),
            new FieldMetadata("paEquipmentLog", "PAORIACCRREV", "Originating accrued revenues", FieldType.Currency),
            new FieldMetadata("paEquipmentLog", "Status", "Status", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata(0, "Work"),
                    new FieldListItemMetadata(1, "History"),
                ]
            },
            new FieldMetadata("PA00701", "PAEQNME", "Equipment name", FieldType.String),
            new FieldMetadata("PA00701", "PAinactive", "Equipment inactive", FieldType.Boolean),
            new FieldMetadata("PA00701", "PAUD1", "Equipment user defined 1", FieldType.String),
            new FieldMetadata("PA00701", "PAUD2", "Equipment user defined 2", FieldType.String),
            new FieldMetadata("PA00701", "PANOTEINDEX", "Equipment note index", FieldType.Increment)
            {
                DecimalPlaces = 0,
                SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum),
            },
            new FieldMetadata("", "Equipment note", FieldType.Note)
            {
                Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = PA00701.PANOTEINDEX),'')",
                ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.Calculated),
            },
        ]
    };

    /// <summary>
    /// Returns a single note-editing form built by ModuleHelper, keyed to "pa-equipment-log" and
    /// "pa-equipment-log-note".
    /// </summary>
    public static List<FormMetadata> GetForms() => [
        ModuleHelper.GetEditNoteForm
        (
            "Edit equipment log note", "pa-equipment-log", "pa-equipment-log-note"
        )
    ];

    /// <summary>
    /// Both physical tables are queried separately, because the union alias exists only inside
    /// generated SQL.
    /// </summary>
    public static async Task<List<QueryRestrictionModel>?> GetSplitQueryRestrictions(DbConnection db)
    {
        // The result is nullable, as the ?. uses below show. Item1 is read as the start date and
        // Item2 as the end date.
        var workStartEnd = await QueryHelper.GetStartEndDates(db, "PA10100", "PADOCDT");

        var historyStartEnd = await QueryHelper.GetStartEndDates(db, "PA30200", "PADOCDT");

        // Merges the two possibly-null start dates into one lower bound, so either table alone can
        // supply it.
        var minimumDate = DateRangeHelper.GetMinDate
        (
            workStartEnd?.Item1, historyStartEnd?.Item1
        );

        // Merges the two possibly-null end dates into one upper bound, in the same way as the
        // start dates.
        var maximumDate = DateRangeHelper.GetMaxDate
        (
            workStartEnd?.Item2, historyStartEnd?.Item2
        );

        // If either bound is still missing, no date range can be built.
        if (!minimumDate.HasValue || !maximumDate.HasValue)
        {
            // Null here means no split restrictions, and callers must handle that case.
            return null;
        }

        // Builds month-based restrictions between the two bounds on PADOCDT under the
        // paEquipmentLog alias. They therefore filter the unioned view rather than PA10100 or
        // PA30200 directly.
        return SplitRestrictionHelper.GetMonthRestrictions
        (
            minimumDate.Value, maximumDate.Value, "PADOCDT", "paEquipmentLog"
        );
    }
}
