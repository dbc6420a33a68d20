/*
 * Turns a free-text search request into a structured query against a company's SQL database and
 * returns either result rows or an error response. GetData resolves a connection, and GetQuery
 * splits the search string into tokens, with quoted tokens as exact matches and the rest as prefix
 * matches. Each search field is paired with each token, and the generated SQL runs with a map of
 * returned field types. GetData does not repeat ValidateRequest's checks, so a null Company or
 * Fields throws there.
 */
using System.Text.RegularExpressions;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsSL.Shared.Helpers;

public static partial class SearchHelper
{
    /// <summary>
    /// Checks run in a fixed order and only the first failure is reported; on success the message
    /// is null.
    /// </summary>
    public static bool ValidateRequest(SearchRequest request, out string message)
    {
        if (string.IsNullOrWhiteSpace(request.Entity))
        {
            message = "Entity cannot be blank";
            return false;
        }

        if (string.IsNullOrWhiteSpace(request.SearchString))
        {
            message = "Search string cannot be blank";
            return false;
        }

        if (string.IsNullOrWhiteSpace(request.Company))
        {
            message = "Company cannot be blank";
            return false;
        }

        if (request.SearchFields == null || request.SearchFields.Count == 0)
        {
            message = "There must be at least one search field";
            return false;
        }

        if (request.Fields == null || request.Fields.Count == 0)
        {
            message = "You must return at least one field";
            return false;
        }

        message = null;
        return true;
    }

    public static async Task<QueryResponse> GetData(SearchRequest request)
    {
        // For a company value such as "A:B", only the part before the first colon picks the
        // connection, while GetQuery still passes the full value into the query request.
        var sqlConnection = DatabaseHelper.GetSqlConnection(request.Company.Contains(':') ? request.Company.Split(':')[0] : request.Company, request.Service, request.Credentials);
        var queryRequest = GetQuery(request);

        var query = QueryHelper.GetSqlScript(sqlConnection, queryRequest);
        if (string.IsNullOrWhiteSpace(query))
        {
            return new QueryResponse
            {
                Status = "error",
                Error = "Bad request",
                ErrorDescription = "Failed to generate query"
            };
        }
        
        // Keys are the alias when set, otherwise the name, so two fields that resolve to the same
        // key make ToDictionary throw.
        var fields = request.Fields.ToDictionary(field => field.Alias ?? field.Name, field => field.Type);
        var responseData = await QueryHelper.GetData(sqlConnection, query, fields);

        return CreateSearchResponse(responseData);
    }

    internal static QueryResponse CreateSearchResponse(object data)
    {
        // Anything other than a row list from QueryHelper.GetData counts as an error, and its
        // ToString text becomes the message, or default text if it is null.
        if (data is List<Dictionary<string, object>> rows)
        {
            return new QueryResponse
            {
                Data = QueryHelper.ToResponseRows(rows)
            };
        }

        return new QueryResponse
        {
            Status = "error",
            Error = data?.ToString() ?? "The search query could not be completed.",
            ErrorDescription = ""
        };
    }

    private static QueryRequest GetQuery(SearchRequest search)
    {
        var searchValues = GetSearchValues(search.SearchString);
        
        var request = new QueryRequest
        {
            Service = search.Service,
            Credentials = search.Credentials,
            Entity = search.Entity,
            Company = search.Company,
            CompanyName = search.CompanyName,
            Query = new QueryModel
            {
                Fields = search.Fields,
                MaxRecords = search.MaxRecords,
                Restrictions = GetRestrictions(search.SearchFields, searchValues)
            }
        };

        return request;
    }

    private static List<Tuple<string, RestrictionType>> GetSearchValues(string value)
    {
        // A token is either a quoted run up to the next quote or a run of non-space characters, so
        // the input abc "x y" yields abc and "x y". Distinct drops only tokens repeated exactly as
        // written.
        var terms = QuotedTokenRegex()
            .Matches(value)
            .Select(term => term.Value)
            .Where(term => !string.IsNullOrWhiteSpace(term))
            .Distinct()
            .ToList();

        var searchValues = new List<Tuple<string, RestrictionType>>();
        foreach (var term in terms)
        {
            if (term.StartsWith('"') && term.EndsWith('"'))
            {
                // All quote characters are removed, so "x y" becomes an exact match on x y, and
                // any other token becomes a prefix match.
                searchValues.Add(new Tuple<string, RestrictionType>(term.Replace("\"", ""),RestrictionType.Equals));
            }
            else
            {
                searchValues.Add(new Tuple<string, RestrictionType>(term,RestrictionType.StartsWith));
            }
        }
        
        return searchValues;
    }

    private static List<QueryRestrictionModel> GetRestrictions(List<QueryFieldModel> searchFields, List<Tuple<string, RestrictionType>> searchValues)
    {
        var restrictions = new List<QueryRestrictionModel>();
        // Restrictions are ordered field by field: fields F1 and F2 with tokens a and b give F1 a,
        // F1 b, F2 a, F2 b, all joined with Or.
        foreach (var searchField in searchFields)
        {
            foreach (var (value, searchType) in searchValues)
            {
                var restriction = new QueryRestrictionModel
                {
                    Conjunctive = RestrictionConjunctive.Or,
                    Field = searchField,
                    Type = searchType,
                    Value = new QueryRestrictionValueModel
                    {
                        Type = RestrictionValueType.Constant,
                        ConstantValue = value
                    }
                };
                
                restrictions.Add(restriction);
            }
        }

        if (restrictions.Count > 0)
        {
            // Only the first entry is switched to And and the rest stay Or. An empty list, from no
            // fields or no tokens, is returned unchanged.
            restrictions[0].Conjunctive = RestrictionConjunctive.And;
        }
        
        return restrictions;
    }

    [GeneratedRegex(@"[\""].+?[\""]|[^ ]+")]
    private static partial Regex QuotedTokenRegex();
}
