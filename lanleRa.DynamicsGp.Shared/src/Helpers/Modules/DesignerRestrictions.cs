/*
 * Turns at most one saved SmartList Designer restriction row into a single equality restriction
 * for the query engine, or throws. Build finds the row's field in the fields table by display
 * names and dictionary id, takes the physical table and column from that one match, and converts
 * the saved value according to the field's datatype code. Every case it cannot map raises
 * NotSupportedException through the local Unsupported helper instead of returning a list without
 * the restriction, so callers get either the full filter or an error.
 */
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Enums;
using System.Data;
using System.Globalization;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules;

/// <summary>
/// Converts SmartList Designer's stored restriction metadata into the query
/// engine's parameterized restriction model while preserving its no-drop rule.
/// </summary>
internal static class DesignerRestrictions
{
    internal static List<QueryRestrictionModel> Build(DataTable restrictions, DataTable fields, string entity)
    {
        List<QueryRestrictionModel> models = [];
        // An empty restrictions table is the only case that yields an empty list; every other
        // unsupported shape throws below.
        if (restrictions.Rows.Count == 0) return models;
        if (restrictions.Rows.Count != 1) throw Unsupported("Multiple saved restrictions are not supported yet.");
        var row = restrictions.Rows[0];
        if (Convert.ToInt32(row["ADHFilterType"]) != 3)
            throw Unsupported("Only equality restrictions are supported.");
        // Both sides go through Text, so padding in either table does not block a match; zero
        // matches and several matches both throw.
        var matches = fields.Rows.Cast<DataRow>().Where(f => Text(f, "ADHTableDisplayName") ==
                Text(row, "ADHTableDisplayName") &&
                Text(f, "ADHFieldDisplayName") == Text(row, "ADHFieldDisplayName") &&
                Convert.ToInt32(f["ADHFieldDictID"]) == Convert.ToInt32(row["ADHFieldDictID"])).ToList();
        if (matches.Count != 1) throw Unsupported("The restricted field has no unambiguous metadata mapping.");
        var metadata = matches[0];
        var table = Text(metadata, "ADHTablePhysicalName");
        var column = Text(metadata, "ADHFieldPhysicalName");
        if (table.Length == 0 || column.Length == 0) throw Unsupported("The restricted field has no physical table or column.");
        if (row.IsNull("ADHFilterValue")) throw Unsupported("The restriction has no saved value.");
        // Only trailing spaces are removed here, unlike Text, which trims both ends.
        var value = row["ADHFilterValue"].ToString().TrimEnd();
        FieldType type;
        switch (Convert.ToInt32(metadata["ASI_Field_Datatype"]))
        {
            case 5:
                type = FieldType.Integer;
                break;
            case 3:
                // Each format is tried and the distinct successful parses are kept: a slash value
                // with day and month both 12 or less parses under M/d/yyyy and d/M/yyyy to two
                // different days and is rejected, while an equal day and month collapse to one
                // result.
                var dates = new[] { "yyyyMMdd", "yyyy-MM-dd", "M/d/yyyy", "d/M/yyyy" }
                    .Select(format => DateTime.TryParseExact(value, format, CultureInfo.InvariantCulture,
                        DateTimeStyles.None, out var y) ? (DateTime?)y : null).Where(y => y.HasValue).Select(y => y!.Value)
                    .Distinct().ToList();
                if (dates.Count != 1 || dates[0] < new DateTime(1753, 1, 1))
                    throw Unsupported($"Date '{value}' is invalid or ambiguous.");
                // The accepted date is rewritten as yyyyMMdd whatever format it was saved in.
                value = dates[0].ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                type = FieldType.DateTime;
                break;
            case 7:
                // One and only one trusted enumeration mapping is allowed.
                if (Convert.ToInt32(metadata["ADHFieldDictID"]) != 0 || table != "ASIEXP06" || column != "SOPTYPE")
                    throw Unsupported("The enum field has no verified label mapping.");
                // Labels must match exactly, case included, after the trailing trim; the result is
                // the numeric code as text.
                string text = value switch
                {
                    "Quote" => "1", "Order" => "2", "Invoice" => "3", "Return" => "4",
                    "Back Order" => "5", "Fulfillment Order" => "6", _ => throw Unsupported($"SOP type label '{value}' is not recognized.")
                };
                value = text;
                type = FieldType.Enum;
                break;
            default: throw Unsupported("The restricted field's datatype is not supported yet.");
        }
        models.Add(new QueryRestrictionModel
        {
            Type = RestrictionType.Equals,
            Field = new QueryFieldModel { TableName = table, Name = column, Type = type },
            Value = new QueryRestrictionValueModel(value)
        });
        return models;

        #region Local Helpers
        // Adds the list name and the no-omit sentence to each reason, so every rejection reads the
        // same way.
        NotSupportedException Unsupported(string reason) =>
            new NotSupportedException($"SmartList Designer '{entity}': {reason} The saved restriction cannot be omitted.");
        #endregion
    }

    /// <summary>
    /// A DBNull cell becomes an empty string, which is how a missing physical name reaches the
    /// length check in Build.
    /// </summary>
    internal static string Text(DataRow row, string column) => row[column].ToString().Trim();
}
