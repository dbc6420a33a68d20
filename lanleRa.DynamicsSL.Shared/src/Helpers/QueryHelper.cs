using System.Data;
using System.Text;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Request;
using Microsoft.Data.SqlClient;
using Newtonsoft.Json.Linq;

namespace lanleRa.DynamicsSL.Shared.Helpers;

/// <summary>
/// Builds and runs the SQL of a query against an SL view or table, kept to the requested company.
/// </summary>
public static class QueryHelper
{
    /// <summary>
    /// Builds the SELECT for the request. The restrictions form one parenthesised group, ANDed with
    /// the company filter; values go in as escaped Unicode literals. Resolve's errors are thrown.
    /// </summary>
    public static string GetSqlScript(SqlConnection connection, QueryRequest request)
    {
        var settings = CompanyQueryScope.Resolve(connection, request.Service["Database"], request.Entity, request.Company);
        var companyId = CompanyQueryScope.CompanyId(request.Company);
        var sql = new StringBuilder("SELECT ");
        if (request.Query.MaxRecords is > 0)
        {
            sql.Append("TOP (" + request.Query.MaxRecords + ") ");
        }

        sql.Append(string.Join(", ", request.Query.Fields.Select(FormatField)));
        sql.Append(" FROM " + settings.SqlView);

        var filters = new List<string>();
        var whereClause = GetWhereClause(request.Query.Restrictions ?? []);
        if (whereClause.Length > 0)
        {
            filters.Add("(" + whereClause + ")");
        }

        if (settings.CompanyColumn != null && companyId != null)
        {
            filters.Add(CompanyQueryScope.Identifier(settings.CompanyColumn) + " = " + CompanyQueryScope.Literal(companyId));
        }

        return filters.Count > 0 ? sql + " WHERE " + string.Join(" AND ", filters) : sql.ToString();
    }

    /// <summary>
    /// Runs the SQL and returns its rows keyed by the given fields (nulls left out, strings
    /// trimmed), or the error message when it fails.
    /// </summary>
    public static async Task<object> GetData(SqlConnection connection, string sql, Dictionary<string, FieldType> fields)
    {
        var opened = connection.State == ConnectionState.Closed;
        try
        {
            if (opened) await connection.OpenAsync();
            await using var command = new SqlCommand(sql, connection);
            await using var reader = await command.ExecuteReaderAsync();
            var rows = new List<Dictionary<string, object>>();
            while (await reader.ReadAsync())
            {
                var row = new Dictionary<string, object>();
                foreach (var field in fields.Keys)
                {
                    var value = reader.GetValue(reader.GetOrdinal(field));
                    if (value is not DBNull) row[field] = value is string text ? text.Trim() : value;
                }
                rows.Add(row);
            }
            return rows;
        }
        catch (Exception exception)
        {
            return exception.Message;
        }
        finally { if (opened) await connection.CloseAsync(); }
    }

    /// <summary>
    /// Turns the rows into the JSON objects of a query response.
    /// </summary>
    public static List<JObject> ToResponseRows(List<Dictionary<string, object>> rows) => rows.Select(JObject.FromObject).ToList();

    private static string FormatField(QueryFieldModel field)
    {
        // A script field (such as a note) is selected as its script under its alias or name.
        if (!string.IsNullOrWhiteSpace(field.Script))
        {
            return field.Script + " AS " + CompanyQueryScope.Identifier(field.Alias ?? field.Name);
        }

        return CompanyQueryScope.Identifier(field.Name) + (string.IsNullOrWhiteSpace(field.Alias) ? "" : " AS " + CompanyQueryScope.Identifier(field.Alias));
    }

    private static string GetWhereClause(List<QueryRestrictionModel> restrictions)
    {
        // The first restriction's conjunctive is ignored; the group is parenthesised by the caller.
        var whereClause = new StringBuilder();
        foreach (var restriction in restrictions)
        {
            var item = GetWhereItem(restriction);
            if (string.IsNullOrWhiteSpace(item))
            {
                continue;
            }

            if (whereClause.Length > 0)
            {
                whereClause.Append(restriction.Conjunctive == RestrictionConjunctive.Or ? " OR " : " AND ");
            }

            whereClause.Append(item);
        }

        return whereClause.ToString();
    }

    private static string GetWhereItem(QueryRestrictionModel restriction)
    {
        if (restriction.Field == null)
        {
            return string.Empty;
        }

        var fieldSql = string.IsNullOrWhiteSpace(restriction.Field.Script) ? CompanyQueryScope.Identifier(restriction.Field.Name) : restriction.Field.Script;
        if (restriction.Value is not { Type: RestrictionValueType.Constant })
        {
            return string.Empty;
        }

        // LIKE wildcards in the value are bracketed so that they match themselves.
        var value = restriction.Value.ConstantValue ?? "";
        var like = value.Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]");
        return restriction.Type switch
        {
            RestrictionType.Equals => fieldSql + " = " + CompanyQueryScope.Literal(value),
            RestrictionType.DoesNotEqual => fieldSql + " <> " + CompanyQueryScope.Literal(value),
            RestrictionType.GreaterThan => fieldSql + " > " + CompanyQueryScope.Literal(value),
            RestrictionType.GreaterThanOrEqualTo => fieldSql + " >= " + CompanyQueryScope.Literal(value),
            RestrictionType.LessThan => fieldSql + " < " + CompanyQueryScope.Literal(value),
            RestrictionType.LessThanOrEqualTo => fieldSql + " <= " + CompanyQueryScope.Literal(value),
            RestrictionType.Contains => fieldSql + " LIKE " + CompanyQueryScope.Literal("%" + like + "%"),
            RestrictionType.DoesNotContain => fieldSql + " NOT LIKE " + CompanyQueryScope.Literal("%" + like + "%"),
            RestrictionType.StartsWith => fieldSql + " LIKE " + CompanyQueryScope.Literal(like + "%"),
            RestrictionType.DoesNotStartWith => fieldSql + " NOT LIKE " + CompanyQueryScope.Literal(like + "%"),
            RestrictionType.EndsWith => fieldSql + " LIKE " + CompanyQueryScope.Literal("%" + like),
            RestrictionType.DoesNotEndWith => fieldSql + " NOT LIKE " + CompanyQueryScope.Literal("%" + like),
            _ => string.Empty
        };
    }
}
