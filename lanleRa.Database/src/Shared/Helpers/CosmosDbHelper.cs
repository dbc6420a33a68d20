using System.Net;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Microsoft.Azure.Cosmos;
using Newtonsoft.Json.Linq;

namespace lanleRa.Database.Shared.Helpers;

public static partial class CosmosDbHelper
{
    public static CosmosClient GetClient(string? server, string? key)
    {
        // A bare account name becomes its documents.azure.com endpoint; a full https URL is used
        // as given.
        return new CosmosClient(
            server?.StartsWith("https://", StringComparison.OrdinalIgnoreCase) == true
                ? server
                : $"https://{server}.documents.azure.com:443/",
            key,
            new CosmosClientOptions
            {
                // Gateway mode uses plain HTTPS, which works behind corporate proxies/firewalls.
                ConnectionMode = ConnectionMode.Gateway
            });
    }

    /// <summary>
    /// Read the specified database without returning the account wide database list.
    /// This confirms the endpoint, key, and database name using data-plane permissions only.
    /// </summary>
    public static async Task Validate(string server, string key, string database)
    {
        using var client = GetClient(server, key);
        try
        {
            // A NotFound here means the database name did not match, which is rethrown with a
            // readable message.
            await client.GetDatabase(database).ReadAsync();
        }
        catch (CosmosException e) when (e.StatusCode == HttpStatusCode.NotFound)
        {
            throw new Exception(
                $"Database '{database}' was not found in account '{server}'. Cosmos DB names are case-sensitive.", e);
        }
    }

    /// <summary>
    /// List the containers within the database sorted by name.
    /// </summary>
    public static async Task<List<string>> GetContainerNames(string server, string key, string database)
    {
        using var client = GetClient(server, key);
        var names = new List<string>();

        using var iterator = client.GetDatabase(database).GetContainerQueryIterator<ContainerProperties>();
        while (iterator.HasMoreResults)
        {
            FeedResponse<ContainerProperties> response;
            try
            {
                response = await iterator.ReadNextAsync();
            }
            catch (CosmosException e) when (e.StatusCode == HttpStatusCode.NotFound)
            {
                // Listing containers of a missing database fails only on the first page read, so
                // the check sits inside the loop.
                throw new Exception(
                    $"Database '{database}' was not found in account '{server}'. Cosmos DB names are case-sensitive.", e);
            }
            names.AddRange(response.Select(container => container.Id));
        }

        // Sorting ignores case, so "Orders" and "orders" sit together although the service treats
        // them as different names.
        names.Sort(StringComparer.OrdinalIgnoreCase);
        return names;
    }

    /// <summary>
    /// Execute a SQL API query and stream the raw items, removing the system properties (_rid, _self, _etag, _attachments, _ts) from each document.
    /// </summary>
    public static async IAsyncEnumerable<JObject> StreamQuery(string server, string key, string database, string containerName, string querySql)
    {
        using var client = GetClient(server, key);
        Container container = client.GetContainer(database, containerName);
        using var iterator = container.GetItemQueryIterator<JObject>(new QueryDefinition(querySql));
        while (iterator.HasMoreResults)
        {
            FeedResponse<JObject> response;
            try
            {
                response = await iterator.ReadNextAsync();
            }
            catch (CosmosException e) when (e.StatusCode == HttpStatusCode.NotFound)
            {
                throw new Exception(
                    $"Container '{containerName}' or database '{database}' was not found in account '{server}'. Cosmos DB names are case-sensitive.", e);
            }
            foreach (var item in response)
            {
                // Removing a property that is absent does nothing, so documents without some
                // system fields pass through unchanged.
                foreach (var property in SystemProperties)
                {
                    item.Remove(property);
                }

                // The client is disposed only when enumeration ends or the caller disposes the
                // enumerator, so consumers must finish or dispose it.
                yield return item;
            }
        }
    }

    /// <summary>
    /// Sample a number of documents (top 100) from the container and return a dictionary of field names and types (string, integer, float, boolean, date, object, array, null, guid).
    /// When the same field appears with differing types, the first non-null type encountered wins.
    /// </summary>
    public static async Task<Dictionary<string, string>> GetFieldTypes(string server, string key, string database, string containerName)
    {
        var fields = new Dictionary<string, string>();
        // Only the first 100 documents are read, so fields that appear only in later documents are
        // not reported.
        await foreach (var item in StreamQuery(server, key, database, containerName, $"select top {FieldSampleSize} * from c"))
        {
            foreach (var property in item.Properties())
            {
                var record = GetTypeName(property.Value);
                // A "null" type is replaced by the next concrete type seen, e.g. null then
                // "integer" gives "integer", while an earlier concrete type is never overwritten.
                if (!fields.TryGetValue(property.Name, out var value) || value == "null")
                {
                    fields[property.Name] = record;
                }
            }
        }
        return fields;
    }

    /// <summary>
    /// Map a raw JSON token to a type name.
    /// Strings starting with an ISO 8601 date are treated as dates; everything else stays a string.
    /// </summary>
    private static string GetTypeName(JToken token) => token.Type switch
    {
        JTokenType.Integer => "integer",
        JTokenType.Float => "float",
        JTokenType.Boolean => "boolean",
        JTokenType.Date => "date",
        JTokenType.Guid => "guid",
        JTokenType.Object => "object",
        JTokenType.Array => "array",
        JTokenType.Null or JTokenType.Undefined => "null",
        JTokenType.String => IsoDatePattern().IsMatch(token.ToString()) ? "date" : "string",
        _ => "string"
    };

    private static readonly string[] SystemProperties = ["_rid", "_self", "_etag", "_attachments", "_ts"];

    private const int FieldSampleSize = 100;

    /// <summary>
    /// Anchored only at the start, so "2024-01-01 notes" also counts as a date.
    /// </summary>
    [GeneratedRegex(@"^\d{4}-\d{2}-\d{2}(T\d{2}:\d{2}:\d{2})?")]
    private static partial Regex IsoDatePattern();
}
