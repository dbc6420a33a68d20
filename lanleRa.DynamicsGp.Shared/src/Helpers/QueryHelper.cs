using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text;
using Bugsnag;
using lanleRa.DynamicsGp.Shared.Helpers.Modules;
using lanleRa.Microservice.Shared;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Helpers;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers;

/// <summary>
/// Builds the T-SQL of a query from an entity's table and field metadata and runs it. Values from
/// a request go into the SQL as escaped literals and names as bracketed identifiers.
/// </summary>
public static class QueryHelper
{
    /// <summary>
    /// Field types whose constants are written as 1 or 0
    /// </summary>
    private static readonly HashSet<FieldType> YesNoTypes =
    [
        FieldType.YesNo, FieldType.Boolean, FieldType.Bool, FieldType.BOOLEAN, FieldType.boolean, FieldType.BOOL,
        FieldType.Bit, FieldType.Checkbox, FieldType.CheckBox, FieldType.Toggle, FieldType.Switch, FieldType.BoolType,
        FieldType.BooleanInteger, FieldType.YesNoFlag, FieldType.TRUE_FALSE, FieldType.StandardBoolean, FieldType.BoolYesNo,
        FieldType.Flag, FieldType.FLAG
    ];

    /// <summary>
    /// Field types whose constants are written as dates
    /// </summary>
    private static readonly HashSet<FieldType> DateTypes =
    [
        FieldType.Date, FieldType.DateTime, FieldType.DateOnly, FieldType.DATE, FieldType.DateField, FieldType.DateTimeOffset,
        FieldType.DateType, FieldType.StandardDate, FieldType.Timestamp, FieldType.datetime, FieldType.DateTimeFormatted, FieldType.date
    ];

    #region ValidateRequest

    /// <summary>
    /// Validates the query request
    /// </summary>
    /// <param name="request"></param>
    /// <param name="message"></param>
    /// <returns></returns>
    public static bool ValidateRequest(QueryRequest request, out string message)
    {
        // entity is required
        if (string.IsNullOrWhiteSpace(request.Entity))
        {
            message = "Entity cannot be blank";
            return false;
        }

        // make sure at least one return field is specified
        if (request.Query?.Fields == null || request.Query.Fields.Count == 0)
        {
            message = "You must return at least one field";
            return false;
        }

        message = null;
        return true;
    }

    #endregion

    #region GetData

    /// <summary>
    /// Runs the query and returns its rows compressed, as the search does
    /// </summary>
    /// <param name="request"></param>
    /// <param name="bugsnag"></param>
    /// <returns></returns>
    public static async Task<QueryResponse> GetData(QueryRequest request, IClient bugsnag)
    {
        try
        {
            // get database connection
            await using var db = DatabaseHelper.GetDbConnection(request.Company, request.Service, request.Credentials);

            // get the sql
            var sql = GetSql(db, request, bugsnag, false);

            // get the data using the streaming method
            var data = GetData(db, sql, request.Query.Fields.ToDictionary(field => field.Alias ?? field.Name, field => field.Type));
            var results = new QueryResponse { Status = "ok", IsCompressed = true };
            results.CompressedData = await CompressionHelper.CompressJsonArray(data);
            return results;
        }
        catch (Exception ex)
        {
            bugsnag?.Notify(ex);
            return QueryResponse.ErrorResponse("Query failed", ex.Message);
        }
    }

    /// <summary>
    /// Runs the SQL and streams its rows keyed by the given fields (nulls left out, strings
    /// trimmed). A closed connection is opened for the read and closed again after it.
    /// </summary>
    /// <param name="db"></param>
    /// <param name="sql"></param>
    /// <param name="fields"></param>
    /// <returns></returns>
    public static async IAsyncEnumerable<Dictionary<string, object>> GetData(DbConnection db, string sql, Dictionary<string, FieldType> fields)
    {
        var opened = db.State == ConnectionState.Closed;
        if (opened) await db.OpenAsync();

        try
        {
            await using var cmd = db.CreateCommand();
            cmd.CommandText = sql;
            cmd.CommandTimeout = 1000;

            await using var reader = await cmd.ExecuteReaderAsync();
            var ordinals = fields.Keys.ToDictionary(field => field, field => reader.GetOrdinal(field));
            while (await reader.ReadAsync())
            {
                var row = new Dictionary<string, object>();
                foreach (var (field, ordinal) in ordinals)
                {
                    var value = reader.GetValue(ordinal);
                    if (value is not DBNull) row[field] = value is string text ? text.Trim() : value;
                }

                yield return row;
            }
        }
        finally
        {
            if (opened) await db.CloseAsync();
        }
    }

    #endregion

    #region GetSqlScript

    /// <summary>
    /// Gets the select statement of a query request, or null when it can't be built
    /// </summary>
    /// <param name="db"></param>
    /// <param name="request"></param>
    /// <param name="bugsnag"></param>
    /// <returns></returns>
    public static string GetSqlScript(DbConnection db, QueryRequest request, IClient bugsnag = null)
    {
        try
        {
            return GetSql(db, request, bugsnag, false);
        }
        catch (Exception ex)
        {
            bugsnag?.Notify(ex);
            return null;
        }
    }

    /// <summary>
    /// Builds select [top N] fields from tables [where restrictions] [group by] [order by]. For a
    /// count the fields give way to a constant column and the order is left out.
    /// </summary>
    private static string GetSql(DbConnection db, QueryRequest request, IClient bugsnag, bool count)
    {
        var database = request.Service["Database"];
        var version = request.Service.ContainsKey("Version") ? request.Service["Version"] : null;
        var prefix = ModuleHelper.GetEntityPrefix(request.Entity);
        var query = request.Query;
        var queryFields = query.Fields ?? [];
        var tables = GetTables(db, database, request.Company, request.Entity, version, bugsnag);

        // restrictions saved with a SmartList are applied along with the request's own
        var restrictions = new List<List<QueryRestrictionModel>> { query.Restrictions ?? [] };
        if (prefix == "slb") restrictions.Add(SmartListBuilder.GetRestrictions(db, database, request.Entity));
        if (prefix == "sld") restrictions.Add(SmartListDesigner.GetRestrictions(db, database, request.Entity));

        // a column a SmartList's source lacks in this company is read as a typed null
        var nulls = prefix is "slb" or "sld"
            ? SourceColumns.NullsForAbsent(db, database, request.Company, tables, queryFields)
            : new Dictionary<QueryFieldModel, string>();

        var fields = new List<string>();
        var groupBy = new List<string>();
        if (prefix == "slb" && SmartListBuilder.IsSummarySmartList(db, database, request.Entity.Substring(4)))
        {
            // a summary SmartList aggregates its fields and groups by the rest
            var smartListId = request.Entity.Substring(4);
            var smartListFields = SmartListBuilder.GetFields(db, database, smartListId);
            foreach (var field in queryFields)
            {
                var fieldSql = SmartListBuilder.GetSummaryFieldSql(field, smartListFields, db, smartListId, database, request.CompanyName ?? "", request.Company, false);
                if (fieldSql == null)
                {
                    fieldSql = GetFieldSql(field);
                    groupBy.Add(fieldSql);
                }
                else if (fieldSql == SmartListBuilder.GetFieldSql(field, smartListFields, db, smartListId, database))
                    groupBy.Add(fieldSql);

                fields.Add($"{fieldSql} as {QuoteName(field.Alias ?? field.Name)}");
            }
        }
        else
        {
            fields.AddRange(queryFields.Select(field => $"{(nulls.TryGetValue(field, out var nullSql) ? nullSql : GetFieldSql(field))} as {QuoteName(field.Alias ?? field.Name)}"));
        }

        var sql = new StringBuilder("select ");
        if (query.MaxRecords is > 0) sql.Append($"top {query.MaxRecords} ");
        sql.Append(count && groupBy.Count == 0 ? "1 as [Row]" : string.Join(", ", fields));
        sql.Append(" from " + GetFromSql(tables));

        // the company's fiscal periods are read only when a fiscal date value needs them
        var fiscalYears = new Lazy<List<FiscalYear>>(() => MetadataHelper.GetFiscalYears(db));
        var where = restrictions.Select(items => GetWhereClause(items, fiscalYears)).Where(clause => clause.Length > 0).ToList();
        if (where.Count > 0) sql.Append(" where " + string.Join(" and ", where.Select(clause => $"({clause})")));

        if (groupBy.Count > 0) sql.Append(" group by " + string.Join(", ", groupBy));

        // a selected field is sorted by its alias, which also holds for a summary's aggregates
        var sorting = (query.Sorting ?? []).Select(sort => (queryFields.Any(field => (field.Alias ?? field.Name) == (sort.Field.Alias ?? sort.Field.Name))
            ? QuoteName(sort.Field.Alias ?? sort.Field.Name) : GetFieldSql(sort.Field)) + (sort.Direction == SortDirection.Descending ? " desc" : " asc")).ToList();
        if (!count && sorting.Count > 0) sql.Append(" order by " + string.Join(", ", sorting));

        return sql.ToString();
    }

    #endregion

    #region GetTableSql

    /// <summary>
    /// Gets the from-clause text (tables and their joins) of an entity, or null when it can't be
    /// built
    /// </summary>
    /// <param name="db"></param>
    /// <param name="database"></param>
    /// <param name="company"></param>
    /// <param name="entity"></param>
    /// <param name="version"></param>
    /// <param name="bugsnag"></param>
    /// <returns></returns>
    public static string GetTableSql(DbConnection db, string database, string company, string entity, string version, IClient bugsnag)
    {
        try
        {
            return GetFromSql(GetTables(db, database, company, entity, version, bugsnag));
        }
        catch (Exception ex)
        {
            bugsnag?.Notify(ex);
            return null;
        }
    }

    /// <summary>
    /// Gets the text of one table: [database]..[table] [alias], or (script) [alias]
    /// </summary>
    /// <param name="table"></param>
    /// <returns></returns>
    public static string GetTableSql(TableMetadata table)
    {
        if (!string.IsNullOrWhiteSpace(table.Script)) return $"({table.Script}) {QuoteName(table.Alias)}";

        var name = (string.IsNullOrWhiteSpace(table.DatabaseName) ? "" : QuoteName(table.DatabaseName) + "..") + QuoteName(table.Table);
        return string.IsNullOrWhiteSpace(table.Alias) ? name : $"{name} {QuoteName(table.Alias)}";
    }

    /// <summary>
    /// The first table is the root; each later table joins the earlier table it names on its join
    /// fields (this table's field = the named table's field), or is cross joined without any
    /// </summary>
    private static string GetFromSql(List<TableMetadata> tables)
    {
        var sql = new StringBuilder(GetTableSql(tables[0]));
        foreach (var table in tables.Skip(1))
        {
            var name = QuoteName(string.IsNullOrWhiteSpace(table.Alias) ? table.Table : table.Alias);
            var conditions = table.JoinFields.Select(pair => $"{GetJoinFieldSql(name, pair.Key)} = {GetJoinFieldSql(table.JoinToTable, pair.Value)}").ToList();
            if (conditions.Count == 0 || table.JoinMethod == JoinMethod.Cross)
            {
                sql.Append(" cross join " + GetTableSql(table));
                continue;
            }

            var join = table.JoinMethod switch
            {
                JoinMethod.Left => "left",
                JoinMethod.Right => "right",
                JoinMethod.Full => "full outer",
                _ => "inner"
            };
            sql.Append($" {join} join {GetTableSql(table)} on {string.Join(" and ", conditions)}");
        }

        return sql.ToString();
    }

    /// <summary>
    /// A join field that is a column name is qualified with its table; any other text (a SmartList
    /// expression) is used as it is. The table named by JoinToTable is used as given.
    /// </summary>
    private static string GetJoinFieldSql(string table, string field)
    {
        return SmartListBuilder.IsColumnName(field) ? $"{table}.{QuoteName(field)}" : field;
    }

    /// <summary>
    /// The tables of an entity, by its prefix
    /// </summary>
    private static List<TableMetadata> GetTables(DbConnection db, string database, string company, string entity, string version, IClient bugsnag)
    {
        var tables = ModuleHelper.GetEntityPrefix(entity) switch
        {
            "aa" => Modules.AnalyticalAccounting.AnalyticalAccounting.GetTables(entity),
            "cmp" => Modules.Company.Company.GetTables(entity),
            "srv" => Modules.FieldService.FieldService.GetTables(entity, version),
            "gl" => Modules.Financial.Financial.GetTables(entity, version, database, db),
            "fa" => Modules.FixedAssets.FixedAssets.GetTables(entity),
            "hr" => Modules.HumanResources.HumanResources.GetTables(entity, database),
            "iv" => Modules.Inventory.Inventory.GetTables(entity),
            "mfg" => Modules.Manufacturing.Manufacturing.GetTables(entity),
            "upr" => Modules.Payroll.Payroll.GetTables(entity),
            "pa" => Modules.ProjectAccounting.ProjectAccounting.GetTables(entity),
            "pm" => Modules.Purchasing.Purchasing.GetTables(entity, version),
            "rm" => Modules.Sales.Sales.GetTables(entity, version),
            "slb" => SmartListBuilder.GetTables(entity, database, db, company, bugsnag),
            "sld" => SmartListDesigner.GetTables(entity, database, db),
            "table" => [new TableMetadata(entity.Substring(6))],
            _ => null
        };

        if (tables == null || tables.Count == 0) throw new InvalidOperationException($"Entity '{entity}' has no tables");
        return tables;
    }

    #endregion

    #region GetWhereClause

    /// <summary>
    /// Joins the restrictions with their conjunctives; the first one's conjunctive is ignored
    /// </summary>
    private static string GetWhereClause(List<QueryRestrictionModel> restrictions, Lazy<List<FiscalYear>> fiscalYears)
    {
        var where = new StringBuilder();
        foreach (var restriction in restrictions)
        {
            if (where.Length > 0) where.Append(restriction.Conjunctive == RestrictionConjunctive.Or ? " or " : " and ");
            where.Append(GetWhereItem(restriction, fiscalYears));
        }

        return where.ToString();
    }

    private static string GetWhereItem(QueryRestrictionModel restriction, Lazy<List<FiscalYear>> fiscalYears)
    {
        if (restriction.Field == null) throw new NotSupportedException("A restriction without a field is not supported");

        var field = restriction.Field;
        var fieldSql = GetFieldSql(field);
        return restriction.Type switch
        {
            RestrictionType.Equals => $"{fieldSql} = {GetValueSql(restriction.Value, field, fiscalYears)}",
            RestrictionType.DoesNotEqual => $"{fieldSql} <> {GetValueSql(restriction.Value, field, fiscalYears)}",
            RestrictionType.GreaterThan => $"{fieldSql} > {GetValueSql(restriction.Value, field, fiscalYears)}",
            RestrictionType.GreaterThanOrEqualTo => $"{fieldSql} >= {GetValueSql(restriction.Value, field, fiscalYears)}",
            RestrictionType.LessThan => $"{fieldSql} < {GetValueSql(restriction.Value, field, fiscalYears)}",
            RestrictionType.LessThanOrEqualTo => $"{fieldSql} <= {GetValueSql(restriction.Value, field, fiscalYears)}",
            RestrictionType.Contains => $"{fieldSql} like {GetLikeSql(restriction.Value, "%", "%")}",
            RestrictionType.DoesNotContain => $"{fieldSql} not like {GetLikeSql(restriction.Value, "%", "%")}",
            RestrictionType.StartsWith => $"{fieldSql} like {GetLikeSql(restriction.Value, "", "%")}",
            RestrictionType.DoesNotStartWith => $"{fieldSql} not like {GetLikeSql(restriction.Value, "", "%")}",
            RestrictionType.EndsWith => $"{fieldSql} like {GetLikeSql(restriction.Value, "%", "")}",
            RestrictionType.DoesNotEndWith => $"{fieldSql} not like {GetLikeSql(restriction.Value, "%", "")}",
            RestrictionType.Between => $"{fieldSql} between {GetValueSql(restriction.Values[0], field, fiscalYears)} and {GetValueSql(restriction.Values[1], field, fiscalYears)}",
            RestrictionType.NotBetween => $"{fieldSql} not between {GetValueSql(restriction.Values[0], field, fiscalYears)} and {GetValueSql(restriction.Values[1], field, fiscalYears)}",
            RestrictionType.OneOf => $"{fieldSql} in ({string.Join(", ", restriction.Values.Select(value => GetValueSql(value, field, fiscalYears)))})",
            RestrictionType.NotOneOf => $"{fieldSql} not in ({string.Join(", ", restriction.Values.Select(value => GetValueSql(value, field, fiscalYears)))})",
            RestrictionType.ContainsOneOf => GetLikeListSql(fieldSql, "like", " or ", restriction.Values, "%", "%"),
            RestrictionType.DoesNotContainOneOf => GetLikeListSql(fieldSql, "not like", " and ", restriction.Values, "%", "%"),
            RestrictionType.StartsWithOneOf => GetLikeListSql(fieldSql, "like", " or ", restriction.Values, "", "%"),
            RestrictionType.DoesNotStartWithOneOf => GetLikeListSql(fieldSql, "not like", " and ", restriction.Values, "", "%"),
            RestrictionType.EndsWithOneOf => GetLikeListSql(fieldSql, "like", " or ", restriction.Values, "%", ""),
            RestrictionType.DoesNotEndWithOneOf => GetLikeListSql(fieldSql, "not like", " and ", restriction.Values, "%", ""),
            RestrictionType.Null => $"{fieldSql} is null",
            RestrictionType.NotNull => $"{fieldSql} is not null",
            _ => throw new NotSupportedException($"Restriction type '{restriction.Type}' is not supported")
        };
    }

    /// <summary>
    /// One like comparison per value, e.g. (F like 'a%' or F like 'b%')
    /// </summary>
    private static string GetLikeListSql(string fieldSql, string comparison, string conjunctive, List<QueryRestrictionValueModel> values, string before, string after)
    {
        return "(" + string.Join(conjunctive, values.Select(value => $"{fieldSql} {comparison} {GetLikeSql(value, before, after)}")) + ")";
    }

    /// <summary>
    /// A like pattern from a constant; its own [ % and _ are bracketed so that they match
    /// themselves
    /// </summary>
    private static string GetLikeSql(QueryRestrictionValueModel value, string before, string after)
    {
        if (value?.Type != RestrictionValueType.Constant) throw new NotSupportedException("Only constant values can be matched with like");

        var text = (value.ConstantValue ?? "").Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]");
        return DatabaseHelper.FormatString(before + text + after);
    }

    /// <summary>
    /// A constant as an escaped literal (yes/no as 1 or 0, dates in ISO 8601), another field, or a
    /// date value worked out by DateHelper
    /// </summary>
    private static string GetValueSql(QueryRestrictionValueModel value, QueryFieldModel field, Lazy<List<FiscalYear>> fiscalYears)
    {
        switch (value?.Type)
        {
            case RestrictionValueType.Constant:
                var text = value.ConstantValue;
                if (YesNoTypes.Contains(field.Type) && text != null)
                    return text.Trim().ToLowerInvariant() is "true" or "yes" or "1" ? "1" : "0";

                if (DateTypes.Contains(field.Type) && value.DateConstant.HasValue)
                    return FormatDate(value.DateConstant.Value);

                return DatabaseHelper.FormatString(text);
            case RestrictionValueType.Field:
                return GetFieldSql(value.Field);
            case RestrictionValueType.DateTimeValue:
                return FormatDate(GetDateValue(value.DateValue, fiscalYears));
            default:
                throw new NotSupportedException($"Restriction value type '{value?.Type}' is not supported");
        }
    }

    /// <summary>
    /// The date of a date value; the fiscal ones come from the company's fiscal periods
    /// </summary>
    private static DateTime GetDateValue(DateValue? dateValue, Lazy<List<FiscalYear>> fiscalYears)
    {
        var today = DateTime.Today;
        var date = dateValue switch
        {
            // SmartList's same-day dates
            DateValue.LastSameDay => today.AddDays(-7),
            DateValue.LastMonthSameDay => today.AddMonths(-1),
            DateValue.LastYearSameDay => today.AddYears(-1),
            DateValue.NextYearSameDay => today.AddYears(1),
            _ => DateHelper.GetDateValue(dateValue, DateHelper.IsDateFiscalValue(dateValue) ? fiscalYears.Value : null)
        };

        if (date == DateTime.MaxValue) throw new NotSupportedException($"Date value '{dateValue}' is not supported");
        return date;
    }

    /// <summary>
    /// ISO 8601, which SQL Server reads the same whatever its date format setting
    /// </summary>
    private static string FormatDate(DateTime date)
    {
        return $"'{date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)}'";
    }

    #endregion

    #region GetFieldSql

    /// <summary>
    /// A field's script in parentheses, or its bracketed column qualified by its table
    /// </summary>
    private static string GetFieldSql(QueryFieldModel field)
    {
        if (!string.IsNullOrWhiteSpace(field.Script)) return $"({field.Script})";

        return string.IsNullOrWhiteSpace(field.TableName) ? QuoteName(field.Name) : $"{QuoteName(field.TableName)}.{QuoteName(field.Name)}";
    }

    /// <summary>
    /// Brackets a name, doubling any "]", so "a]b" becomes [a]]b]
    /// </summary>
    private static string QuoteName(string name)
    {
        return "[" + name.Replace("]", "]]") + "]";
    }

    #endregion

    #region GetSplitQueryRestrictions

    /// <summary>
    /// Gets the restrictions that split an entity's query into date ranges, or null when the
    /// entity isn't split
    /// </summary>
    /// <param name="request"></param>
    /// <param name="bugsnag"></param>
    /// <returns></returns>
    public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(SplitQueryRequest request, IClient bugsnag)
    {
        try
        {
            await using var db = DatabaseHelper.GetDbConnection(request.Company, request.Service, request.Credentials);
            var entity = request.Entity;
            return ModuleHelper.GetEntityPrefix(entity) switch
            {
                "cmp" => await Modules.Company.Company.GetSplitQueryRestrictions(db, entity),
                "srv" => await Modules.FieldService.FieldService.GetSplitQueryRestrictions(db, entity),
                "gl" => await Modules.Financial.Financial.GetSplitQueryRestrictions(db, entity),
                "iv" => await Modules.Inventory.Inventory.GetSplitQueryRestrictions(db, entity),
                "upr" => await Modules.Payroll.Payroll.GetSplitQueryRestrictions(db, entity),
                "pa" => await Modules.ProjectAccounting.ProjectAccounting.GetSplitQueryRestrictions(db, entity),
                "pm" => await Modules.Purchasing.Purchasing.GetSplitQueryRestrictions(db, entity),
                "rm" => await Modules.Sales.Sales.GetSplitQueryRestrictions(db, entity),
                _ => null
            };
        }
        catch (Exception ex)
        {
            // reports the error and rethrows it, so the caller still sees the failure
            bugsnag?.Notify(ex);
            throw;
        }
    }

    #endregion

    #region GetCount

    /// <summary>
    /// Counts the rows the query returns
    /// </summary>
    /// <param name="request"></param>
    /// <param name="bugsnag"></param>
    /// <returns></returns>
    public static async Task<CountResponse> GetCount(QueryRequest request, IClient bugsnag)
    {
        try
        {
            await using var db = DatabaseHelper.GetDbConnection(request.Company, request.Service, request.Credentials);
            var sql = $"select count(*) from ({GetSql(db, request, bugsnag, true)}) [Count]";

            if (db.State == ConnectionState.Closed) await db.OpenAsync();
            await using var cmd = db.CreateCommand();
            cmd.CommandText = sql;
            cmd.CommandTimeout = 1000;
            return new CountResponse(Convert.ToInt64(await cmd.ExecuteScalarAsync()));
        }
        catch (Exception ex)
        {
            bugsnag?.Notify(ex);
            return CountResponse.ErrorResponse("Count failed", ex.Message);
        }
    }

    #endregion

    #region GetStartEndDates

    /// <summary>
    /// Gets the earliest and latest date of a table's date field, leaving out the blank date
    /// 1900-01-01; null when the table has no dates
    /// </summary>
    /// <param name="db"></param>
    /// <param name="table"></param>
    /// <param name="field"></param>
    /// <returns></returns>
    public static async Task<Tuple<DateTime, DateTime>> GetStartEndDates(DbConnection db, string table, string field)
    {
        var column = QuoteName(field);
        return await GetStartEndDates(db, $"select min({column}) as StartDate, max({column}) as EndDate from {QuoteName(table)} where {column} <> '1900-01-01'");
    }

    /// <summary>
    /// Runs SQL that returns StartDate and EndDate columns; null when either is null
    /// </summary>
    /// <param name="db"></param>
    /// <param name="sql"></param>
    /// <returns></returns>
    public static async Task<Tuple<DateTime, DateTime>> GetStartEndDates(DbConnection db, string sql)
    {
        var opened = db.State == ConnectionState.Closed;
        if (opened) await db.OpenAsync();

        try
        {
            await using var cmd = db.CreateCommand();
            cmd.CommandText = sql;
            cmd.CommandTimeout = 1000;

            await using var reader = await cmd.ExecuteReaderAsync();
            if (!await reader.ReadAsync()) return null;

            var start = reader["StartDate"];
            var end = reader["EndDate"];
            return start is DBNull || end is DBNull ? null : new Tuple<DateTime, DateTime>(Convert.ToDateTime(start), Convert.ToDateTime(end));
        }
        finally
        {
            if (opened) await db.CloseAsync();
        }
    }

    #endregion
}
