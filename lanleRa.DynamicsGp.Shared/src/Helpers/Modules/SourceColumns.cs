using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules
{
    // The columns the sources of a smart list actually offer in each company database.
    //
    // One result set for all databases and sources, routed on each row's S, instead of a round trip per
    // database. set nocount on so the inserts' own row counts never reach the reader as result sets.
    internal static class SourceColumns
    {
        // GP's own record of every company.
        internal static List<string> Companies(DbConnection db, string systemDatabase)
        {
            DataSet? companies = DatabaseHelper.GetDataSet(db, $"select INTERID from [{systemDatabase.Replace("]", "]]")}]..SY01500") as DataSet;

            // A missing data set gives an empty company list.
            return companies == null
                ? new List<string>()
                : companies.Tables[0].Rows.Cast<DataRow>().Select(row => row["INTERID"].ToString()!.Trim()).ToList();
        }

        // What each database offers the sources we need, and the type SQL Server would give that column.
        // Null when the batch returns no data set.
        internal static List<Column>? Describe(
            DbConnection db,
            IReadOnlyCollection<string> databases,
            IReadOnlyCollection<(string Source, string Sql)> sources)
        {
            // Empty input gives an empty list, not null, so null always means the batch itself
            // returned nothing.
            if (databases.Count == 0 || sources.Count == 0) return new List<Column>();

            StringBuilder statement = new StringBuilder("set nocount on; declare @columns table (S nvarchar(256), C sysname, T nvarchar(256), D sysname); ");

            foreach (string database in databases)
            foreach (var (source, sql) in sources)
            {
                // Each description runs inside the company database, so names resolve there and
                // db_name() reports that database.
                statement.Append($"insert @columns exec [{database.Replace("]", "]]")}].sys.sp_executesql ");
                // Result columns without a name are skipped, so they can never be matched to a
                // field.
                statement.Append("N'select @source, name, system_type_name, db_name() from sys.dm_exec_describe_first_result_set(@script, null, 0) where name is not null', ");
                statement.Append($"N'@source nvarchar(256), @script nvarchar(max)', N{DatabaseHelper.FormatString(source)}, N{DatabaseHelper.FormatString(sql)}; ");
            }

            statement.Append("select S, C, T, D from @columns");

            // Every row carries its source and database, so callers can group the single result
            // set without knowing the order of the batches.
            return DatabaseHelper.GetDataSet(db, statement.ToString()) is DataSet result
                ? result.Tables[0].Rows.Cast<DataRow>()
                    .Select(row => new Column(row["S"].ToString()!, row["C"].ToString()!, row["T"].ToString()!, row["D"].ToString()!))
                    .ToList()
                : null;
        }

        // Drops a standard field whose source is known without a column of that name. Calculated fields,
        // fields without a table and fields whose source couldn't be described are kept.
        internal static List<FieldMetadata> WithoutMissing(List<FieldMetadata> fields, Dictionary<string, HashSet<string>?> sourceColumns) =>
            fields.Where(field => !string.IsNullOrWhiteSpace(field.Script)
                || field.TableName == null
                || !sourceColumns.TryGetValue(field.TableName, out HashSet<string>? columns)
                || columns.Contains(field.Field)).ToList();

        // For every standard field whose source the selected company describes without it, a null of the
        // type another company database gives that column. No company selected yields nothing.
        internal static Dictionary<QueryFieldModel, string> NullsForAbsent(
            DbConnection db,
            string systemDatabase,
            string? company,
            List<TableMetadata>? tables,
            List<QueryFieldModel>? fields)
        {
            var nulls = new Dictionary<QueryFieldModel, string>();
            // Without a company, tables or fields, no nulls are produced.
            if (string.IsNullOrWhiteSpace(company) || tables == null || fields == null) return nulls;

            List<QueryFieldModel> standard = fields
                .Where(field => string.IsNullOrWhiteSpace(field.Script) && !string.IsNullOrWhiteSpace(field.TableName))
                .ToList();
            // A table's alias takes precedence over its name as the source key, so it must match
            // the TableName the fields use.
            List<(string Source, string Sql)> sources = tables
                .Select(table => (string.IsNullOrWhiteSpace(table.Alias) ? table.Table : table.Alias, (string?)("select * from " + QueryHelper.GetTableSql(table))))
                .Where(source => !string.IsNullOrWhiteSpace(source.Item1))
                .ToList();
            if (standard.Count == 0 || sources.Count == 0) return nulls;

            List<Column>? at = Describe(db, new[] { company }, sources);
            if (at == null) return nulls;

            // A source that returned no columns for the company is not counted as described, so
            // its fields are never treated as absent.
            var described = at.Select(column => column.Source).ToHashSet(StringComparer.OrdinalIgnoreCase);
            var absent = standard.Where(field => described.Contains(field.TableName) && !at.Any(column => Is(column, field))).ToList();
            if (absent.Count == 0) return nulls;

            // The other companies GP records, to find the type each absent column has there.
            List<string> elsewhere = Companies(db, systemDatabase).Where(other => !string.Equals(other, company, StringComparison.OrdinalIgnoreCase)).ToList();

            // Only sources that hold an absent field are described again, which keeps the batch to
            // the sources that matter.
            List<Column>? elsewhereAt = Describe(db, elsewhere, sources.Where(source => absent.Any(field => string.Equals(field.TableName, source.Item1, StringComparison.OrdinalIgnoreCase))).ToList());
            if (elsewhereAt == null) return nulls;

            foreach (var field in absent)
            {
                // The first company that has the column sets the type. If no company has it, the
                // field gets no null.
                string? type = elsewhereAt.FirstOrDefault(column => Is(column, field))?.Type;
                if (!string.IsNullOrWhiteSpace(type)) nulls[field] = $"cast(null as {type})";
            }

            return nulls;
        }
        /// <summary>
        /// A column matches a field only on both the source and the name, and the comparison
        /// ignores case.
        /// </summary>
        private static bool Is(Column column, QueryFieldModel field) =>
            string.Equals(column.Source, field.TableName, StringComparison.OrdinalIgnoreCase)
            && string.Equals(column.Name, field.Name, StringComparison.OrdinalIgnoreCase);

        // The column names of each source that was described in at least as many databases as were asked.
        internal static Dictionary<string, HashSet<string>?> InAnyDatabase(List<Column>? columns, int databaseCount)
        {
            var answer = new Dictionary<string, HashSet<string>?>(StringComparer.OrdinalIgnoreCase);
            if (columns == null) return answer;

            // A source that answered in fewer databases than were asked is left out, so its fields
            // are kept. For example, with 3 companies a source described in only 2 is left out.
            foreach (var group in columns.GroupBy(column => column.Source, StringComparer.OrdinalIgnoreCase))
                if (group.Select(column => column.Database).Distinct(StringComparer.OrdinalIgnoreCase).Count() >= databaseCount)
                    answer[group.Key] = group.Select(column => column.Name).ToHashSet(StringComparer.OrdinalIgnoreCase);

            return answer;
        }

        // Type is the SQL Server type name, e.g. bit, datetime, numeric(29,5); Database is the database that answered.
        internal record Column(string Source, string Name, string Type, string Database);
    }
}
