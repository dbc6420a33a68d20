/*
 * Supplies query metadata for project miscellaneous cost items: the base table PA00801 with its
 * class table PA40801 left-joined on PAMISCCID, the field list, a one-to-many link to log records,
 * a note-edit form and a numeric field lookup. The table names that GetFieldName returns are the
 * ones GetTables declares. Its empty-table entries carry the same strings that label the scripted
 * percent fields in GetFields, so a numbered lookup can reach a computed column as well as a
 * stored one.
 */
using lanleRa.ConnectorLib.Filters;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;
namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.ProjectAccounting
{
    /// <summary>
    /// Metadata for project miscellaneous cost items in PA00801, with the class description joined
    /// in from PA40801.
    /// </summary>
    public static class PaMisc
    {
        /// <summary>
        /// Maps a numeric field number to a table and column pair. An empty table name means the
        /// entry is a computed field identified by its display label, and any number not listed
        /// returns null.
        /// </summary>
        public static Tuple<string, string>? GetFieldName(int fieldNumber)
        {
            // The arms are distinct constants, so their order has no effect. Numbers 32108 and
            // 32116 both resolve to PA00801.PATMProfitAmount, so a caller gets the same pair for
            // either. The percent entries (32113, 32117 to 32119) return no table and must keep
            // the exact label text used in GetFields to be matched.
            return fieldNumber switch
            {
                32108 => new Tuple<string, string>("PA00801", "PATMProfitAmount"),
                32106 => new Tuple<string, string>("PA40801", "PAMCN"),
                32102 => new Tuple<string, string>("PA00801", "PAinactive"),
                32113 => new Tuple<string, string>("", "Markup percent - TM"),
                32103 => new Tuple<string, string>("PA00801", "PAMISCCID"),
                32100 => new Tuple<string, string>("PA00801", "PSMISCID"),
                32101 => new Tuple<string, string>("PA00801", "PAMISCEN"),
                32114 => new Tuple<string, string>("PA00801", "PAProfitAmountCP"),
                32115 => new Tuple<string, string>("PA00801", "PAFFProfitAmount"),
                32116 => new Tuple<string, string>("PA00801", "PATMProfitAmount"),
                32117 => new Tuple<string, string>("", "Profit percent - CP"),
                32118 => new Tuple<string, string>("", "Profit percent - FP"),
                32119 => new Tuple<string, string>("", "Profit percent - TM"),
                32109 => new Tuple<string, string>("PA00801", "PAProfit_Type__CP"),
                32111 => new Tuple<string, string>("PA00801", "PAFFProfitType"),
                32107 => new Tuple<string, string>("PA00801", "PATMProfitType"),
                32105 => new Tuple<string, string>("PA00801", "PAUNITCOST"),
                32104 => new Tuple<string, string>("PA00801", "PAUnit_of_Measure"),
                32120 => new Tuple<string, string>("PA00801", "PAUD1"),
                32121 => new Tuple<string, string>("PA00801", "PAUD2"),
                _ => null,
            };
        }
        /// <summary>
        /// Returns the base table first and then each joined table, so a join can name its parent,
        /// which is already in the list.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            List<TableMetadata> tables = new List<TableMetadata>();
            // The base table is declared with no join, and the PA40801 entry below names "PA00801"
            // as its parent, so renaming this entry would leave that join without a match.
            tables.Add(new TableMetadata("PA00801"));
            // A left join keeps items whose PAMISCCID has no matching class row, and for those
            // items PAMCN comes back null.
            tables.Add(new TableMetadata("PA40801", "PA00801", JoinMethod.Left, "PAMISCCID", "PAMISCCID"));
            return tables;
        }
        /// <summary>
        /// Links each item to its log records through the "pa-misc-log" key, so every log row whose
        /// PSMISCID equals the item's PSMISCID is a child of that item.
        /// </summary>
        public static RelationshipMetadataResponse GetRelationships()
        {
            RelationshipMetadataResponse response = new RelationshipMetadataResponse();
            // Both sides of the link use PSMISCID, the same column that GetFields marks as key 1,
            // so one item can have many logs but each log points to one item.
            response.Relationships = new List<RelationshipMetadata>() {
                new RelationshipMetadata("Miscellaneous logs", "pa-misc-log", RelationshipType.OneToMany, true, "PSMISCID", "PSMISCID")
            };
            return response;
        }
        /// <summary>
        /// Builds the field list the query layer uses to select, label and type the columns of
        /// PA00801 and the joined PA40801.
        /// </summary>
        public static FieldMetadataResponse GetFields()
        {
            // The stored profit percents are divided by 10000.0 in the scripts, so a stored value
            // of 2550 is shown as 0.255. The ".0" makes T-SQL divide in decimal rather than
            // integer arithmetic, which would truncate 2550 / 10000 to 0. The Note script takes
            // the first SY03900 text row whose NOTEINDX equals PANOTEINDEX and returns an empty
            // string when none exists, so items without a note never yield null. PAMCN is null for
            // items whose class ID has no row in PA40801.
            List<FieldMetadata> fields = new List<FieldMetadata>()
            {
                new FieldMetadata("PA00801", "PSMISCID", "Miscellaneous ID", FieldType.text, keyNumber: 1, defaultField: true),
                new FieldMetadata("PA00801", "PAMISCEN", "Name", FieldType.text, defaultField: true),
                new FieldMetadata("PA00801", "PAinactive", "Inactive", FieldType.boolean),
                new FieldMetadata("PA00801", "PAMISCCID", "Miscellaneous class ID", FieldType.text),
                new FieldMetadata("PA00801", "PAUnit_of_Measure", "Unit of measure", FieldType.text),
                new FieldMetadata("PA00801", "PAUNITCOST", "Unit cost", FieldType.currency),
                new FieldMetadata("PA40801", "PAMCN", "Class ID description", FieldType.text),
                new FieldMetadata("PA00801", "PATMProfitAmount", "Billing rate - TM", FieldType.currency),
                new FieldMetadata("PA00801", "PAProfitAmountCP", "Profit amount - CP", FieldType.currency),
                new FieldMetadata("PA00801", "PAFFProfitAmount", "Profit amount - FP", FieldType.currency),
                new FieldMetadata("PA00801", "PATMProfitAmount", "Profit amount - TM", FieldType.currency),
                new FieldMetadata("PA00801", "PAUD1", "User defined 1", FieldType.text),
                new FieldMetadata("PA00801", "PAUD2", "User defined 2", FieldType.text),
                new FieldMetadata("PA00801", "PATMProfitType", "Profit type - TM", FieldType.listItem) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(1, "Billing rate"), new FieldListItemMetadata(2, "Markup %"), new FieldListItemMetadata(3, "Profit/unit - fixed"), new FieldListItemMetadata(4, "Profit/unit - variable"), new FieldListItemMetadata(5, "Total profit"), new FieldListItemMetadata(6, "% of baseline"), new FieldListItemMetadata(7, "% of actual"), new FieldListItemMetadata(8, "None"), new FieldListItemMetadata(9, "Price level") } },
                new FieldMetadata("PA00801", "PAProfit_Type__CP", "Profit type - CP", FieldType.listItem) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(1, "Billing rate"), new FieldListItemMetadata(2, "Markup %"), new FieldListItemMetadata(3, "Profit/unit - fixed"), new FieldListItemMetadata(4, "Profit/unit - variable"), new FieldListItemMetadata(5, "Total profit"), new FieldListItemMetadata(6, "% of baseline"), new FieldListItemMetadata(7, "% of actual"), new FieldListItemMetadata(8, "None"), new FieldListItemMetadata(9, "Price level") } },
                new FieldMetadata("PA00801", "PAFFProfitType", "Profit type - FP", FieldType.listItem) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(1, "Billing rate"), new FieldListItemMetadata(2, "Markup %"), new FieldListItemMetadata(3, "Profit/unit - fixed"), new FieldListItemMetadata(4, "Profit/unit - variable"), new FieldListItemMetadata(5, "Total profit"), new FieldListItemMetadata(6, "% of baseline"), new FieldListItemMetadata(7, "% of actual"), new FieldListItemMetadata(8, "None"), new FieldListItemMetadata(9, "Price level") } },
                new FieldMetadata("", "Markup percent - TM", FieldType.percent, false) { Script = "PA00801.PATMProfitPercent / 10000.0", ScriptLanguage = Enum.GetName<ScriptLanguage>(ScriptLanguage.TSql) },
                new FieldMetadata("", "Profit percent - CP", FieldType.percent, false) { Script = "PA00801.PAProfitPercentCP / 10000.0", ScriptLanguage = Enum.GetName<ScriptLanguage>(ScriptLanguage.TSql) },
                new FieldMetadata("", "Profit percent - FP", FieldType.percent, false) { Script = "PA00801.PAFFProfitPercent / 10000.0", ScriptLanguage = Enum.GetName<ScriptLanguage>(ScriptLanguage.TSql) },
                new FieldMetadata("", "Profit percent - TM", FieldType.percent, false) { Script = "PA00801.PATMProfitPercent / 10000.0", ScriptLanguage = Enum.GetName<ScriptLanguage>(ScriptLanguage.TSql) },
                new FieldMetadata("PA00801", "PANOTEINDEX", "Note index", FieldType.integer, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Count) },
                new FieldMetadata("", "Note", FieldType.memo, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = PA00801.PANOTEINDEX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.TSql) },
            };
            FieldMetadataResponse response = new FieldMetadataResponse()
            {
                Fields = fields
            };
            return response;
        }
        /// <summary>
        /// Returns one form that edits the item's note, keyed by the module and note names that the
        /// note editor looks up.
        /// </summary>
        public static List<FormMetadata> GetForms()
        {
            // The form keys "pa-misc" and "pa-misc-note" must match the names the note editor uses
            // for this module.
            List<FormMetadata> forms = new List<FormMetadata>()
            {
                ModuleHelper.GetEditNoteForm("Edit project miscellaneous note", "pa-misc", "pa-misc-note")
            };
            return forms;
        }
    }
}
