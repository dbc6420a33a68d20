/*
 * Checks a SearchRequest field by field and stops at the first gap, in order: entity, search
 * string, search fields, then return fields.
 */
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.Microservice.Shared.Helpers
{
    public static class SearchHelper
    {
        /// <summary>
        /// On success message is null; a null request throws NullReferenceException at the first
        /// property read.
        /// </summary>
        public static bool ValidateRequest(SearchRequest request, out string message)
        {
            // Whitespace-only text such as three spaces counts as blank here.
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

            // A null list and an empty list fail alike.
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
    }
}
