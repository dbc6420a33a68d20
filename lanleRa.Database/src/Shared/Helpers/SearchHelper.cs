/*
 * Checks a search request before use and stops at the first failing rule, in order: entity, search
 * string, search fields, returned fields. Whitespace-only strings count as blank, and a null or
 * empty field list fails.
 */
using lanleRa.Microservice.Shared.Request;
namespace lanleRa.Database.Shared.Helpers;

public static class SearchHelper
{
    public static bool ValidateRequest(SearchRequest request, out string? message)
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
        // Message is left null only on success, so a false result always carries its reason.
        message = null;
        return true;
    }
}
