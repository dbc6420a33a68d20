/*
 * Describes the project equipment record to a metadata-driven query layer. The base table PA00701
 * is left-joined to PA40701 to get the class name, and the record exposes typed, labelled fields,
 * a one-to-many link to equipment logs and a note-editing form. GetFieldName turns a numeric field
 * number into a table and column pair. An empty table name there marks a calculated field, and its
 * second item matches that field's label in GetFields. The methods share no state, and each call
 * builds new metadata objects.
 */
namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.ProjectAccounting;

using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

/// <summary>
/// Static and stateless, so its methods can be called in any order, and each result is built
/// independently of earlier calls.
/// </summary>
public static class PaEquipment
{
    /// <summary>
    /// Resolves a field number through a switch expression, and any number not listed falls to the
    /// default arm, so callers get null instead of an exception. For example, 32054 gives
    /// ("PA40701", "PAEQPTCLSNME"), a column that only exists through the class join in GetTables.
    /// 32063 gives an empty table and the label "Markup percent - TM", which points at the
    /// calculated field of that name rather than a stored column.
    /// </summary>
    public static Tuple<string, string>? GetFieldName(int fieldNumber)
        => fieldNumber switch
        {
            32058 => new Tuple<string, string>("PA00701", "PATMProfitAmount"),
            32053 => new Tuple<string, string>("PA00701", "PAEQUIPTCLSID"),
            32054 => new Tuple<string, string>("PA40701", "PAEQPTCLSNME"),
            32050 => new Tuple<string, string>("PA00701", "PAEQUIPTID"),
            32052 => new Tuple<string, string>("PA00701", "PAinactive"),
            32063 => new Tuple<string, string>("", "Markup percent - TM"),
            32051 => new Tuple<string, string>("PA00701", "PAEQNME"),
            32064 => new Tuple<string, string>("PA00701", "PAProfitAmountCP"),
            32065 => new Tuple<string, string>("PA00701", "PAFFProfitAmount"),
            32066 => new Tuple<string, string>("PA00701", "PATMProfitAmount"),
            32067 => new Tuple<string, string>("", "Profit percent - CP"),
            32068 => new Tuple<string, string>("", "Profit percent - FP"),
            32069 => new Tuple<string, string>("", "Profit percent - TM"),
            32059 => new Tuple<string, string>("PA00701", "PAProfit_Type__CP"),
            32061 => new Tuple<string, string>("PA00701", "PAFFProfitType"),
            32057 => new Tuple<string, string>("PA00701", "PATMProfitType"),
            32056 => new Tuple<string, string>("PA00701", "PAUNITCOST"),
            32055 => new Tuple<string, string>("PA00701", "PAUnit_of_Measure"),
            32070 => new Tuple<string, string>("PA00701", "PAUD1"),
            32071 => new Tuple<string, string>("PA00701", "PAUD2"),
            _ => null
        };

    /// <summary>
    /// The first entry is the base table and the second is joined to it. PAEQUIPTCLSID is named on
    /// both sides, and the join is Left, so equipment with no matching class row still appears,
    /// with a null class description.
    /// </summary>
    public static List<TableMetadata> GetTables()
        => [
            new TableMetadata("PA00701"),
            new TableMetadata("PA40701", "PA00701", JoinMethod.Left, ["PAEQUIPTCLSID", "PAEQUIPTCLSID"]),
        ];

    /// <summary>
    /// Declares one one-to-many link from an equipment record to the "pa-equipment-log" module,
    /// matched on PAEQUIPTID on both sides. That is the same column PaEquipmentLog uses to join
    /// back to PA00701.
    /// </summary>
    public static RelationshipMetadataResponse GetRelationships() => new()
    {
        Relationships =
        [
            new RelationshipMetadata
            (
                "Equipment logs", "pa-equipment-log", RelationshipType.OneToMany,
                true, ["PAEQUIPTID", "PAEQUIPTID"]
            ),
        ]
    };

    /// <summary>
    /// Each field names its source table or alias, column, label and type, and the table must be
    /// one that GetTables supplies. The profit type lists share the codes 1 to 9, so a stored 2
    /// displays as "Markup %". The percent fields have no table and compute the value from their
    /// script. A stored percent of 1250 divided by 10000.0 gives 0.125, and the .0 forces decimal
    /// rather than integer division. The Note script takes the first SY03900 text whose NOTEINDX
    /// equals the equipment's PANOTEINDEX, and isnull turns a missing note into an empty string.
    /// </summary>
    public static FieldMetadataResponse GetFields() => new()
    {
        Fields =
        [
            new FieldMetadata("PA00701", "PAEQUIPTID", "Equipment ID", FieldType.String, 1, true),
            new FieldMetadata("PA00701", "PAEQNME", "Name", FieldType.String, true),
            new FieldMetadata("PA00701", "PAinactive", "Inactive", FieldType.Boolean),
            new FieldMetadata("PA00701", "PAEQUIPTCLSID", "Class ID", FieldType.String),
            new FieldMetadata("PA40701", "PAEQPTCLSNME", "Class ID description", FieldType.String),
            new FieldMetadata("PA00701", "PAUnit_of_Measure", "Unit of measure", FieldType.String),
            new FieldMetadata("PA00701", "PAUNITCOST", "Unit cost", FieldType.String),
            new FieldMetadata("PA00701", "PATMProfitAmount", "Billing rate - TM", FieldType.Currency),
            new FieldMetadata("PA00701", "PAProfitAmountCP", "Profit amount - CP", FieldType.Currency),
            new FieldMetadata("PA00701", "PAFFProfitAmount", "Profit amount - FP", FieldType.Currency),
            new FieldMetadata("PA00701", "PATMProfitAmount", "Profit amount - TM", FieldType.Currency),
            new FieldMetadata("PA00701", "PAUD1", "User defined 1", FieldType.String),
            new FieldMetadata("PA00701", "PAUD2", "User defined 2", FieldType.String),
            new FieldMetadata("PA00701", "PATMProfitType", "Profit type - TM", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata(1, "Billing rate"),
                    new FieldListItemMetadata(2, "Markup %"),
                    new FieldListItemMetadata(3, "Profit/unit - fixed"),
                    new FieldListItemMetadata(4, "Profit/unit - variable"),
                    new FieldListItemMetadata(5, "Total profit"),
                    new FieldListItemMetadata(6, "% of baseline"),
                    new FieldListItemMetadata(7, "% of actual"),
                    new FieldListItemMetadata(8, "None"),
                    new FieldListItemMetadata(9, "Price level"),
                ]
            },
            new FieldMetadata("PA00701", "PAProfit_Type__CP", "Profit type - CP", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata(1, "Billing rate"),
                    new FieldListItemMetadata(2, "Markup %"),
                    new FieldListItemMetadata(3, "Profit/unit - fixed"),
                    new FieldListItemMetadata(4, "Profit/unit - variable"),
                    new FieldListItemMetadata(5, "Total profit"),
                    new FieldListItemMetadata(6, "% of baseline"),
                    new FieldListItemMetadata(7, "% of actual"),
                    new FieldListItemMetadata(8, "None"),
                    new FieldListItemMetadata(9, "Price level"),
                ]
            },
            new FieldMetadata("PA00701", "PAFFProfitType", "Profit type - FP", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata(1, "Billing rate"),
                    new FieldListItemMetadata(2, "Markup %"),
                    new FieldListItemMetadata(3, "Profit/unit - fixed"),
                    new FieldListItemMetadata(4, "Profit/unit - variable"),
                    new FieldListItemMetadata(5, "Total profit"),
                    new FieldListItemMetadata(6, "% of baseline"),
                    new FieldListItemMetadata(7, "% of actual"),
                    new FieldListItemMetadata(8, "None"),
                    new FieldListItemMetadata(9, "Price level"),
                ]
            },
            new FieldMetadata("", "Markup percent - TM", FieldType.Multiply)
            {
                Script = "PA00701.PATMProfitPercent / 10000.0",
                ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.Calculated),
            },
            new FieldMetadata("", "Profit percent - CP", FieldType.Multiply)
            {
                Script = "PA00701.PAProfitPercentCP / 10000.0",
                ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.Calculated),
            },
            new FieldMetadata("", "Profit percent - FP", FieldType.Multiply)
            {
                Script = "PA00701.PAFFProfitPercent / 10000.0",
                ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.Calculated),
            },
            new FieldMetadata("", "Profit percent - TM", FieldType.Multiply)
            {
                Script = "PA00701.PATMProfitPercent / 10000.0",
                ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.Calculated),
            },
            new FieldMetadata("PA00701", "PANOTEINDEX", "Note index", FieldType.Increment)
            {
                DecimalPlaces = 0,
                SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum),
            },
            new FieldMetadata("", "Note", FieldType.Note)
            {
                Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = PA00701.PANOTEINDEX),'')",
                ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.Calculated),
            },
        ]
    };

    /// <summary>
    /// Returns a single note-editing form from the shared ModuleHelper builder, passing a title,
    /// this module's key "pa-equipment" and the key "pa-equipment-note".
    /// </summary>
    public static List<FormMetadata> GetForms() => [
        ModuleHelper.GetEditNoteForm
        (
            "Edit project equipment note", "pa-equipment", "pa-equipment-note"
        )
    ];
}
