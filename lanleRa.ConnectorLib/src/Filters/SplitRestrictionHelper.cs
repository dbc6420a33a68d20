using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using Newtonsoft.Json.Linq;

namespace lanleRa.ConnectorLib.Filters;

/// <summary>
/// Turns the distinct values of a split field into one restriction per part of a split query.
/// </summary>
public static class SplitRestrictionHelper
{
    /// <summary>
    /// One part per value of valueField: the value itself, or with a granularity every value that
    /// starts with it.
    /// </summary>
    public static List<QueryRestrictionModel> GetStringRestrictions(List<JObject> rows, string valueField, string field, string table, int? granularity)
    {
        var type = granularity > 0 ? RestrictionType.StartsWith : RestrictionType.Equals;
        return rows.Select(row => Restriction(field, table, type, new QueryRestrictionValueModel(row.Value<string>(valueField) ?? ""))).ToList();
    }

    /// <summary>
    /// One part per month of the rows' year and month columns.
    /// </summary>
    public static List<QueryRestrictionModel> GetMonthRestrictions(List<JObject> rows, string field, string table)
    {
        return rows.Select(row => new DateTime(row.Value<int>("year"), row.Value<int>("month"), 1))
            .Select(start => Between(field, table, start, start.AddMonths(1).AddDays(-1))).ToList();
    }

    /// <summary>
    /// One part per month from the month of start to the month of end.
    /// </summary>
    public static List<QueryRestrictionModel> GetMonthRestrictions(DateTime start, DateTime end, string fieldName, string tableNameForParamKeys)
    {
        var restrictions = new List<QueryRestrictionModel>();
        for (var month = new DateTime(start.Year, start.Month, 1); month <= end; month = month.AddMonths(1))
        {
            restrictions.Add(Between(fieldName, tableNameForParamKeys, month, month.AddMonths(1).AddDays(-1)));
        }

        return restrictions;
    }

    /// <summary>
    /// One part per year of the rows' year column.
    /// </summary>
    public static List<QueryRestrictionModel> GetYearRestrictions(List<JObject> rows, string field, string table)
    {
        return rows.Select(row => new DateTime(row.Value<int>("year"), 1, 1))
            .Select(start => Between(field, table, start, start.AddYears(1).AddDays(-1))).ToList();
    }

    /// <summary>
    /// One part per day found in the field's column.
    /// </summary>
    public static List<QueryRestrictionModel> GetDailyRestrictions(List<JObject> rows, string field, string table)
    {
        return rows.Where(row => row[field]?.Type == JTokenType.Date)
            .Select(row => row.Value<DateTime>(field).Date)
            .Select(day => Between(field, table, day, day)).ToList();
    }

    private static QueryRestrictionModel Between(string field, string table, DateTime from, DateTime to)
    {
        var restriction = Restriction(field, table, RestrictionType.Between, null);
        restriction.Values = [new QueryRestrictionValueModel(from.ToString("yyyy-MM-dd")), new QueryRestrictionValueModel(to.ToString("yyyy-MM-dd"))];
        return restriction;
    }

    private static QueryRestrictionModel Restriction(string field, string table, RestrictionType type, QueryRestrictionValueModel? value)
    {
        return new QueryRestrictionModel
        {
            Field = new QueryFieldModel { Name = field, TableName = table },
            Type = type,
            Value = value
        };
    }
}
