/*
 * Builds the JSON reply for a query: status, count and a filters flag always, then the rows placed
 * inline, stored in the blob cache under a new id, or left out for upload and action requests.
 */
using System;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using Newtonsoft.Json.Linq;

namespace lanleRa.Microservice.Shared.Helpers;

public static class QueryResponseHelper
{
    public static async Task<object> GetResponse(QueryRequest request, QueryResponse queryResponse)
    {
        var response = new JObject
        {
            ["Status"] = "ok",
            ["Count"] = queryResponse.Count,
            ["AllFiltersHandled"] = true
        };

        switch (request.ReturnType)
        {
            case Enums.ReturnType.Cache:
                var cacheSettings = new CacheSettings();
                var cacheId = Guid.NewGuid().ToString();
                // The rows are stored as JSON text under a fresh GUID, so each reply gets its own
                // cache entry and the caller receives only CacheId.
                await CacheHelper.PutData(cacheSettings, cacheId, queryResponse.Data.ToString());
                response["CacheId"] = cacheId;
                break;

            case Enums.ReturnType.Upload:
                break;
            
            case Enums.ReturnType.Action:
                break;

            default:
                // Every other return type places the rows in a new JArray under Data.
                response["Data"] = new JArray (queryResponse.Data);
                break;
        }

        return response;
    }
}
