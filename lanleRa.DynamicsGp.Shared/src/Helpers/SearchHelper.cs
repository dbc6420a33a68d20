using lanleRa.Microservice.Shared;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using System.Text.RegularExpressions;
using lanleRa.Microservice.Shared.Enums;
using Bugsnag;
using System.Data.Common;

namespace lanleRa.DynamicsGp.Shared.Helpers;

/// <summary>
/// Contains methods to assist with extended search functionality
/// </summary>
public static class SearchHelper
{
    #region ValidateRequest

    /// <summary>
    /// Validates the search request
    /// </summary>
    /// <param name="request"></param>
    /// <param name="message"></param>
    /// <returns></returns>
    public static bool ValidateRequest(SearchRequest request, out string message)
    {
        // entity is required
        if (string.IsNullOrWhiteSpace(request.Entity))
        {
            message = "Entity cannot be blank";
            return false;
        }

        // search string is required
        if (string.IsNullOrWhiteSpace(request.SearchString))
        {
            message = "Search string cannot be blank";
            return false;
        }

        // make sure instructions on search fields are provided
        if (request.SearchFields == null || request.SearchFields.Count == 0)
        {
            message = "There must be at least one search field";
            return false;
        }

        // make sure at least one return field is specified
        if (request.Fields == null || request.Fields.Count == 0)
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
    /// Gets search data
    /// </summary>
    /// <param name="request"></param>
    /// <param name="bugsnag"></param>
    /// <returns></returns>
    public static async Task<QueryResponse> GetData(SearchRequest request, IClient bugsnag)
    {
        // get database connection
        await using var db = DatabaseHelper.GetDbConnection(request.Company, request.Service, request.Credentials);

        // build the query request
        var queryRequest = GetQuery(request);

        // get the sql
        var sql = QueryHelper.GetSqlScript(db, queryRequest, bugsnag);
        if (string.IsNullOrWhiteSpace(sql)) return new QueryResponse
        {
            Status = "error",
            Error = "Bad request",
            ErrorDescription = "Failed to generate query"
        };

        // get the data using the streaming method
        var data = QueryHelper.GetData(db, sql, queryRequest.Query.Fields.ToDictionary(field => field.Alias ?? field.Name, field => field.Type));
        var results = new QueryResponse { Status = "ok", IsCompressed = true };
        results.CompressedData = await CompressionHelper.CompressJsonArray(data);
        return results;
    }

    #endregion

    #region GetQuery

    /// <summary>
    /// Gets the query model to supply to the query helper for secure database queries
    /// </summary>
    /// <param name="search"></param>
    /// <returns></returns>
    private static QueryRequest GetQuery(SearchRequest search)
    {
        // get the components of the search string (parse quoted terms)
        var searchValues = GetSearchValues(search.SearchString);

        // return a new request instance
        return new QueryRequest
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
    }

    #endregion

    #region GetSearchValues

    /// <summary>
    /// Gets search values from the search string
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    private static List<Tuple<string, RestrictionType>> GetSearchValues(string value)
    {
        // match either quoted strings or non-whitespace character strings
        var stringParts = Regex.Matches(value, @"[\""].+?[\""]|[^ ]+")
            .Select(term => term.Value)
            .Where(term => !string.IsNullOrWhiteSpace(term))
            .Distinct()
            .ToList();

        // define list to return
        var results = new List<Tuple<string, RestrictionType>>();

        // iterate parts
        foreach (var part in stringParts)
            // if the part is quoted, parse out the quotes and make sure we'll do an exact match
            if (part.StartsWith("\"") && part.EndsWith("\""))
                results.Add(new Tuple<string, RestrictionType>(part.Replace("\"", ""), RestrictionType.Equals));
            // otherwise, use a like match
            else results.Add(new Tuple<string, RestrictionType>(part, RestrictionType.Contains));

        //return the results
        return results;
    }

    #endregion

    #region GetRestrictions

    /// <summary>
    /// Gets restrictions from search fields and search values
    /// </summary>
    /// <param name="searchFields"></param>
    /// <param name="searchValues"></param>
    /// <returns></returns>
    private static List<QueryRestrictionModel> GetRestrictions(List<QueryFieldModel> searchFields,
        List<Tuple<string, RestrictionType>> searchValues)
    {
        // define list to return
        var results = new List<QueryRestrictionModel>();

        // iterate search fields
        foreach (var searchField in searchFields)
        foreach (var value in searchValues)
        {
            // destructure value
            var (val, type) = value;

            // create restriction
            var restriction = new QueryRestrictionModel
            {
                Conjunctive = RestrictionConjunctive.Or,
                Field = searchField,
                Type = type,
                Value = new QueryRestrictionValueModel
                {
                    Type = RestrictionValueType.Constant,
                    ConstantValue = val
                }
            };

            // add to the results
            results.Add(restriction);
        }

        // set the first conjunctive to blank
        results[0].Conjunctive = RestrictionConjunctive.None;

        // return results
        return results;
    }

    #endregion
}
