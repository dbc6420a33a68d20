/*
 * Turns a SmartList Designer definition, named by an entity of the form sld-<number>, into
 * TableMetadata for a root table plus the inner joins hanging off it. Scope uses Read and
 * DictionaryId to find the single dictionary id for that number and returns a where-clause
 * fragment on both key columns. BuildTables then resolves every logical table and field name to a
 * physical name through the field rows, throwing InvalidOperationException whenever a mapping or
 * join shape is ambiguous or unsupported.
 */
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Enums;
using System.Data;
using System.Data.Common;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules;

/// <summary>
/// Reads SmartList Designer definitions and resolves their joins into the
/// microservice's table metadata model.
/// </summary>
internal static class DesignerDefinition
{
    internal static DataTable Read(DbConnection db, string sql, string entity)
    {
        var result = DatabaseHelper.GetDataSet(db, sql);
        // Only a DataSet holding exactly one table is accepted; any other result becomes an
        // InvalidOperationException, with the result attached as the inner exception when it is an
        // Exception.
        if (result is DataSet results && results.Tables.Count == 1) return results.Tables[0];
        throw new InvalidOperationException($"Could not read SmartList Designer definition '{entity}'.", result as Exception);
    }

    internal static int DictionaryId(DataTable headers, string entity)
    {
        // Zero rows and several rows both fail, so a type number must map to exactly one
        // definition.
        if (headers.Rows.Count != 1)
            throw new InvalidOperationException($"SmartList Designer '{entity}' has {headers.Rows.Count} matching definitions; exactly one is required.");
        return Convert.ToInt32(headers.Rows[0]["ASI_Favorite_Dict_ID"]);
    }

    internal static string Scope(DbConnection db, string database, string entity)
    {
        // The entity must be sld- followed by an integer, e.g. sld-12 gives type 12; the parsed
        // int, not the raw text, goes into the SQL.
        if (!entity.StartsWith("sld-") || !int.TryParse(entity[4..], out var type))
            throw new InvalidOperationException($"Invalid SmartList Designer entity '{entity}'.");
        // Closing brackets in the database name are doubled so it stays one bracketed identifier.
        var header = $"select ASI_Favorite_Dict_ID from [{database.Replace("]", "]]")}]..ADH00100 " +
                     $"where ASI_Favorite_Type = {type}";
        var dictionary = DesignerDefinition.DictionaryId(DesignerDefinition.Read(db, header, entity), entity);
        // For type 12 and dictionary 7 this yields "ASI_Favorite_Type = 12 and
        // ASI_Favorite_Dict_ID = 7".
        return $"ASI_Favorite_Type = {type} and ASI_Favorite_Dict_ID = {dictionary}";
    }

    internal static List<TableMetadata> BuildTables(DataTable fields, DataTable joins, string entity)
    {
        // Field rows are the lookup source for every table and field name resolution below.
        List<DataRow> rows = [.. fields.Rows.Cast<DataRow>()];
        List<TableMetadata> tables = [];

        // process the joins in sequence order so the first source becomes the root table
        foreach (var relationship in joins.Rows.Cast<DataRow>().OrderBy(r => Convert.ToInt32(r["ASI_Sequence"])))
        {
            var from = Physical(Text(relationship, "ADHTableFrom"));
            // The first join row in sequence order seeds the root table, which gets no join
            // target.
            if (tables.Count == 0) tables.Add(new TableMetadata(from));
            // Each later source must already be in the list, so joins must be declared outward
            // from the root.
            if (!tables.Any(t => t.Table == from)) throw Unsupported("join source '" + from + "' is not connected to the root table.");

            var toLogical = Text(relationship, "ADHTableTo");
            var joinType = Convert.ToInt32(relationship["ADHJoinType"]);
            if (toLogical.Length == 0)
            {
                // A row with no target only names a source and is accepted when its join type is 0
                // and both field names are blank.
                if (joinType != 0 || Text(relationship, "ADHFieldFrom").Length != 0 ||
                    Text(relationship, "ADHFieldTo").Length != 0)
                    throw Unsupported("incomplete join definition.");
                continue;
            }
            // A join to a table that no field row references is dropped whatever its type; for
            // tables that supply fields only type 3 is accepted, and it becomes an inner join.
            if (joinType != 3 && ResolveAll(toLogical).Count == 0) continue;
            if (joinType != 3) throw Unsupported($"join type '{joinType}' is not supported.");

            var to = Physical(toLogical);
            var fromField = ResolveField(from, Text(relationship, "ADHFieldFrom"));
            var toField = ResolveField(to, Text(relationship, "ADHFieldTo"));
            var toTable = tables.FirstOrDefault(t => t.Table == to);
            var fromBrackets = "[" + from.Replace("]", "]]") + "]";
            if (toTable == null)
            {
                toTable = new TableMetadata(to)
                {
                    JoinToTable = fromBrackets,
                    JoinMethod = JoinMethod.Inner
                };
                tables.Add(toTable);
            }
            // A target already registered under a different source is rejected, so each table has
            // one path to the root.
            if (toTable.JoinToTable != fromBrackets) throw Unsupported($"ambiguous or cyclic join to '{to}'.");
            // Several rows for the same source and target form a composite join; repeating a
            // target field with a different source field fails.
            if (toTable.JoinFields.TryGetValue(toField, out var existingFromField) && existingFromField != fromField)
                throw Unsupported($"conflicting join predicates for '{to}.{toField}'.");
            toTable.JoinFields[toField] = fromField;
        }

        if (tables.Count == 0) throw Unsupported("no source table definition was found.");
        // Each field row's physical table must be among the joined tables, so no column lacks a
        // join path.
        if (rows.Any(r => tables.All(t => t.Table != Text(r, "ADHTablePhysicalName"))))
            throw Unsupported("field metadata references a table outside the resolved joins.");
        return tables;

        #region Local Helpers
        InvalidOperationException Unsupported(string reason) =>
            new InvalidOperationException($"SmartList Designer '{entity}': {reason}");

        // Matches the name, ignoring case, against technical, display and physical table names and
        // returns the distinct physical names.
        List<string> ResolveAll(string name) => rows
            .Where(r => new[] { "ADHTableTechnicalName", "ADHTableDisplayName", "ADHTablePhysicalName" }
                .Any(c => string.Equals(Text(r, c), name, StringComparison.OrdinalIgnoreCase)))
            .Select(r => Text(r, "ADHTablePhysicalName")).Distinct(StringComparer.OrdinalIgnoreCase).ToList();

        string Physical(string name)
        {
            var values = ResolveAll(name);
            // Needs exactly one non-blank physical name; a display name shared by two physical
            // tables gives two values and fails.
            if (string.IsNullOrWhiteSpace(name) || values.Count != 1 || string.IsNullOrWhiteSpace(values[0]))
                throw Unsupported($"table '{name}' has no unambiguous physical mapping. No joins were omitted.");
            return values[0];
        }

        string ResolveField(string table, string name)
        {
            // Only rows of the given physical table are searched, matching the field's display or
            // physical name.
            var values = rows.Where(r => string.Equals(Text(r, "ADHTablePhysicalName"), table, StringComparison.OrdinalIgnoreCase) &&
                    new[] { "ADHFieldDisplayName", "ADHFieldPhysicalName" }
                        .Any(c => string.Equals(Text(r, c), name, StringComparison.OrdinalIgnoreCase)))
                .Select(r => Text(r, "ADHFieldPhysicalName")).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            if (string.IsNullOrWhiteSpace(name) || values.Count != 1 || string.IsNullOrWhiteSpace(values[0]))
                throw Unsupported($"join field '{table}.{name}' has no unambiguous physical mapping.");
            return values[0];
        }
        #endregion
    }

    /// <summary>
    /// DBNull values become empty strings, which the blank-name checks above rely on.
    /// </summary>
    internal static string Text(DataRow row, string column) => row[column].ToString().Trim();
}
