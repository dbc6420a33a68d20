/*
 * Wraps one configured database service: the constructor reads connection settings and
 * credentials, then loads a per-type syntax description from JSON that supplies the connection
 * string templates, SQL fragments, metadata queries and type mappings used by every other method.
 * Queries, searches, metadata lookups and split requests are turned into SQL text, mostly through
 * QueryHelper, and executed by StreamDataSet. StreamDataSet opens a provider-specific connection
 * and converts each row into a JObject; GetDataSet buffers those rows into a list. Cosmos DB skips
 * the ADO.NET path and calls CosmosDbHelper with Server, Password and Database. SQL Server with
 * OAuth2 gets its access tokens through a callback attached to each connection.
 */
using Bugsnag;
using lanleRa.ConnectorLib;
using lanleRa.ConnectorLib.Filters;
using lanleRa.Database.Shared.Models.Syntax;
using lanleRa.Database.Shared.Helpers;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using Humanizer;
using Microsoft.Data.SqlClient;
using MySqlConnector;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Npgsql;
using Oracle.ManagedDataAccess.Client;
using System.Data;
using System.Data.Common;
using System.Net;
using System.Text.RegularExpressions;
using DatabaseType = lanleRa.Database.Shared.Enums.DatabaseType;

namespace lanleRa.Database.Shared;

public partial class Connector
{
    /// <summary>
    /// When present, GetAccessToken prefers this request over _credentials as the source of the
    /// OAuth2 token.
    /// </summary>
    private readonly BaseRequest? _request;
    /// <summary>
    /// Kept whole because GetAccessToken passes the full dictionary to AuthTokenHelper when no
    /// request was given; only Username and Password are copied out in the constructor.
    /// </summary>
    private readonly IReadOnlyDictionary<string, string>? _credentials;
    /// <summary>
    /// Created on first use in GetSqlConnection and then reused, so every SqlConnection from this
    /// instance gets the same delegate instance.
    /// </summary>
    private Func<SqlAuthenticationParameters, CancellationToken, Task<SqlAuthenticationToken>>? _accessTokenCallback;

    /// <summary>
    /// Matches either a double-quoted phrase, taken lazily up to the next quote, or a run of
    /// non-space characters; the quoted branch comes first so phrases are not split at spaces.
    /// Example: `tax "net amount"` yields `tax` and `"net amount"`.
    /// </summary>
    [GeneratedRegex(@"[\""].+?[\""]|[^ ]+")]
    private static partial Regex SearchTermPattern();

    /// <summary>
    /// These settings default to empty strings, so an unset value formats as nothing in connection
    /// string templates rather than failing.
    /// </summary>
    public string Server { get; } = "";
    public string Database { get; } = "";
    public string Port { get; } = "";
    public string Username { get; } = "";
    public string Password { get; } = "";
    public string AuthType { get; } = "";

    /// <summary>
    /// The service dictionary must contain "Type": the indexer throws KeyNotFoundException if it is
    /// missing, while every other key is optional.
    /// </summary>
    public Connector(IReadOnlyDictionary<string, string> service, IReadOnlyDictionary<string, string>? credentials, string directory, BaseRequest? request = null)
    {
        ArgumentNullException.ThrowIfNull(service);

        // The parse result is not checked, so an unrecognised type name leaves Type at
        // default(DatabaseType), while the syntax lookup below still uses the raw string.
        Enum.TryParse(service["Type"], true, out DatabaseType type);
        Type = type;

        // An empty or whitespace result means no syntax exists for this type, and construction
        // fails, because almost every method depends on Syntax.
        var databaseSyntaxJson = SyntaxHelper.GetSyntax(service["Type"], directory);

        if (string.IsNullOrWhiteSpace(databaseSyntaxJson))
        {
            throw new ConnectorException($"No database syntax found for type '{service["Type"]}'");
        }

        // A JSON body that deserialises to null is rejected as well, so Syntax is never null after
        // construction.
        Syntax = JsonConvert.DeserializeObject<DatabaseSyntax>(databaseSyntaxJson)
                    ?? throw new ConnectorException($"Database syntax for type '{service["Type"]}' is invalid");

        Server = service.GetValueOrDefault("Server") ?? "";
        Database = service.GetValueOrDefault("Database") ?? "";
        Port = service.GetValueOrDefault("Port") ?? "";
        // "dbo" is used only when the key is absent; an explicitly empty Schema stays empty, and
        // GetMetadataSql then falls back to the schema-less templates.
        Schema = service.GetValueOrDefault("Schema") ?? "dbo";
        AuthType = service.GetValueOrDefault("AuthType") ?? "";

        // Without credentials, Username and Password stay empty and format as empty values in the
        // connection string.
        if (credentials != null)
        {
            Username = credentials.GetValueOrDefault("Username") ?? "";
            Password = credentials.GetValueOrDefault("Password") ?? "";
        }

        _credentials = credentials;
        _request = request;
    }

    public string Schema { get; }
    public DatabaseSyntax Syntax { get; }
    /// <summary>
    /// Type can be reassigned after construction; provider choice and token rules read it on every
    /// call, but Syntax stays the one loaded for the constructor's type.
    /// </summary>
    public DatabaseType Type { get; set; }
    /// <summary>
    /// Set by the failure paths of ValidateScript, ValidateCalculation and GetScriptFieldMetadata,
    /// and by no success path, so after a later success it still holds the previous message.
    /// </summary>
    public string? ErrorMessage { get; private set; }

    private bool IsCosmosDb => Type == DatabaseType.CosmosDb;

    /// <summary>
    /// Token authentication applies only to SQL Server with AuthType "OAuth2" in any casing; other
    /// database types with that AuthType use the ordinary template.
    /// </summary>
    private bool UsesTokenAuth => Type == DatabaseType.SqlServer &&
        AuthType.Equals("OAuth2", StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Returns a flag and an error message instead of throwing. Cosmos DB is checked through its
    /// helper; other types run the syntax's validation script, or "select 1" when none is
    /// configured.
    /// </summary>
    public async Task<(bool isConnected, string? message)> Validate(IClient bugsnag)
    {
        if (IsCosmosDb)
        {
            try
            {
                await CosmosDbHelper.Validate(Server, Password, Database);
                return (true, null);
            }
            catch (Exception ex)
            {
                return (false, ex.Message);
            }
        }
        else
        {
            string query = string.IsNullOrWhiteSpace(Syntax.ValidateScript)
                ? "select 1"
                : Syntax.ValidateScript;

            try
            {
                var dataset = await GetDataSet(query, bugsnag);
                // Any returned list counts as connected, including an empty one, so a validation
                // script that returns no rows still succeeds.
                return (dataset != null, dataset == null ? "Something went wrong" : null);
            }
            catch (Exception ex)
            {
                return (false, ex.Message);
            }
        }
    }

    /// <summary>
    /// The script is actually executed and its rows discarded, so any statements it contains take
    /// effect; exceptions are caught and kept in ErrorMessage.
    /// </summary>
    public async Task<bool> ValidateScript(string script, IClient bugsnag)
    {
        if (IsCosmosDb)
        {
            ErrorMessage = "Scripts are not supported for Cosmos DB";
            return false;
        }

        try
        {
            return await GetDataSet(script, bugsnag) != null;
        }
        catch (Exception ex)
        {
            ErrorMessage = ex.Message;
            return false;
        }
    }

    /// <summary>
    /// Wraps the calculation script in a query over the entity and executes it; the entity is also
    /// passed so the Cosmos DB path knows which container to query.
    /// </summary>
    public async Task<ValidateResponse> ValidateCalculation(string entity, string script, IClient bugsnag)
    {
        var querySql = QueryHelper.GetCalculationQuerySql(entity, script, Database, Syntax, Schema);

        List<JObject>? dataset;
        try
        {
            dataset = await GetDataSet(querySql, bugsnag, entity: entity);
        }
        catch (Exception ex)
        {
            ErrorMessage = ex.Message;
            dataset = null;
        }

        return dataset == null
            ? new ValidateResponse(false, ErrorMessage)
            : new ValidateResponse(true);
    }

    /// <summary>
    /// Returns an unopened connection with the token callback attached where needed; the caller
    /// owns it and must open and dispose it.
    /// </summary>
    public DbConnection GetSqlConnection()
    {
        var connectionString = GetConnectionString();

        return GetSqlConnection(connectionString);
    }

    /// <summary>
    /// Builds SQL text only and executes nothing, using the same inputs as RunQuery.
    /// </summary>
    public string GetQuerySql(QueryRequest query, IClient bugsnag)
    {
        return QueryHelper.GetQuerySql(query, Database, Syntax, bugsnag, Schema);
    }

    /// <summary>
    /// As an async iterator, it builds the SQL and opens the connection only when enumeration
    /// starts, and the connection stays open until enumeration ends.
    /// </summary>
    public async IAsyncEnumerable<JObject> RunQuery(QueryRequest query, IClient bugsnag)
    {
        var querySql = QueryHelper.GetQuerySql(query, Database, Syntax, bugsnag, Schema);

        await foreach (var row in StreamDataSet(querySql, bugsnag, entity: query.Entity))
        {
            yield return row;
        }
    }

    /// <summary>
    /// Turns free-text search into a query whose restrictions OR each search term against each
    /// search field, then streams it like RunQuery.
    /// </summary>
    public async IAsyncEnumerable<JObject> RunSearchQuery(SearchRequest request, IClient bugsnag)
    {
        var searchQuery = GetSearchQuery(request);
        var querySql = QueryHelper.GetQuerySql(searchQuery, Database, Syntax, bugsnag, Schema);

        await foreach (var row in StreamDataSet(querySql, bugsnag, entity: searchQuery.Entity))
        {
            yield return row;
        }
    }

    /// <summary>
    /// Copies the service, credentials, entity and company details, and makes the query
    /// case-insensitive so matching ignores letter case.
    /// </summary>
    private static QueryRequest GetSearchQuery(SearchRequest search)
    {
        var searchValues = GetSearchValues(search.SearchString);

        var query = new QueryRequest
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
                Restrictions = GetSearchRestrictions(search.SearchFields, searchValues),
                CaseInsensitive = true,
            }
        };

        return query;
    }

    /// <summary>
    /// Splits the search string into terms and types each one. Example: `red "dark blue" red` gives
    /// (red, Contains) and (dark blue, Equals); the second `red` is removed by Distinct, which runs
    /// before quotes are stripped, so `red` and `"red"` both survive.
    /// </summary>
    private static List<Tuple<string, RestrictionType>> GetSearchValues(string value)
    {
        var terms = SearchTermPattern().Matches(value)
            .Select(term => term.Value)
            .Where(term => !string.IsNullOrWhiteSpace(term))
            .Distinct()
            .ToList();

        var searchValues = new List<Tuple<string, RestrictionType>>();

        foreach (var term in terms)
        {
            // Only a token both opened and closed by a quote is exact; an unclosed `"abc` matches
            // the non-space branch and is searched with Contains, quote included. Replace removes
            // every quote in the token, not just the outer pair.
            if (term.StartsWith('"') && term.EndsWith('"'))
            {
                searchValues.Add(new Tuple<string, RestrictionType>(term.Replace("\"", ""), RestrictionType.Equals));
            }
            else
            {
                searchValues.Add(new Tuple<string, RestrictionType>(term, RestrictionType.Contains));
            }
        }

        return searchValues;
    }

    /// <summary>
    /// Builds the cross product of fields and values, all joined with OR, so 2 fields and 3 values
    /// give 6 restrictions; an empty field or value list gives no restrictions at all.
    /// </summary>
    private static List<QueryRestrictionModel> GetSearchRestrictions(
        List<QueryFieldModel> searchFields,
        List<Tuple<string, RestrictionType>> searchValues)
    {
        var restrictions = new List<QueryRestrictionModel>();

        foreach (var field in searchFields)
        {
            foreach ((string val, RestrictionType type) in searchValues)
            {
                var restriction = new QueryRestrictionModel
                {
                    Conjunctive = RestrictionConjunctive.Or,
                    Field = field,
                    Type = type,
                    Value = new QueryRestrictionValueModel
                    {
                        Type = RestrictionValueType.Constant,
                        ConstantValue = val
                    }
                };

                restrictions.Add(restriction);
            }
        }

        if (restrictions.Count > 0)
        {
            // The first restriction has no predecessor, so it takes no conjunctive; the rest keep
            // Or.
            restrictions[0].Conjunctive = RestrictionConjunctive.None;
        }
        return restrictions;
    }

    /// <summary>
    /// Dispatches on the metadata type. Field metadata comes from the script's result columns when
    /// a script is given, otherwise from the table named by Entity, which must then be non-null.
    /// Action and Webhook return empty lists, and unknown types return null.
    /// </summary>
    public async Task<object?> GetMetadata(MetadataRequest request, IClient bugsnag)
    {
        return request.Type switch
        {
            MetadataType.Connector => GetConnectorMetadata(),
            MetadataType.Entity => await GetEntityMetadata(bugsnag),
            MetadataType.Field => string.IsNullOrWhiteSpace(request.Script)
                ? await GetTableFieldMetadata(request.Entity!, bugsnag)
                : await GetScriptFieldMetadata(request.Script, bugsnag),
            MetadataType.Table => await GetTableMetadata(bugsnag, request.IncludeViews ?? false),
            MetadataType.View => await GetViewMetadata(bugsnag),
            MetadataType.Action => new ActionMetadataResponse { Actions = [] },
            MetadataType.Webhook => new FieldMetadataResponse { Fields = [] },
            _ => null,
        };
    }

    private ConnectorMetadataResponse GetConnectorMetadata()
    {
        return new ConnectorMetadataResponse
        {
            Name = Syntax.Name
        };
    }

    /// <summary>
    /// Cosmos DB containers are listed with the container name used for both values; other types
    /// read the "name" column of the table query.
    /// </summary>
    private async Task<EntityMetadataResponse> GetEntityMetadata(IClient bugsnag)
    {
        EntityMetadataResponse metadata = new();

        if (IsCosmosDb)
        {
            var containers = await CosmosDbHelper.GetContainerNames(Server, Password, Database);

            metadata.Entities = containers.ConvertAll(container => new EntityMetadata(container, container, false, false));

            return metadata;
        }

        // Uses the table templates that also list views, the same pair GetTableMetadata chooses
        // when views are included.
        var querySql = GetMetadataSql(Syntax.GetTableWithSchemaSql, Syntax.GetTableSql);
        var dataset = await GetDataSet(querySql, bugsnag);

        // If no dataset comes back, Entities keeps whatever value the new response object starts
        // with.
        if (dataset != null)
        {
            metadata.Entities = [];

            foreach (var name in GetNames(dataset))
            {
                metadata.Entities.Add(new EntityMetadata(name, name, false, false));
            }
        }

        return metadata;
    }

    /// <summary>
    /// Fills a metadata template. With a schema, {0} is Database, {1} the escaped Schema and {2}
    /// onwards the escaped args; without one, args start at {1}. Database itself is not escaped.
    /// Throws only when neither template can be used.
    /// </summary>
    private string GetMetadataSql(string? withSchemaTemplate, string? withoutSchemaTemplate, params string[] args)
    {
        if (!string.IsNullOrWhiteSpace(Schema) && !string.IsNullOrWhiteSpace(withSchemaTemplate))
        {
            return string.Format(withSchemaTemplate, [Database, EscapeLiteral(Schema), .. args.Select(EscapeLiteral)]);
        }

        if (string.IsNullOrWhiteSpace(withoutSchemaTemplate))
        {
            throw new ConnectorException($"Metadata is not supported for database type '{Type}'");
        }

        return string.Format(withoutSchemaTemplate, [Database, .. args.Select(EscapeLiteral)]);
    }

    /// <summary>
    /// Replaces each single quote with the syntax's quote escape, so with an escape of two quotes,
    /// O'Brien becomes O''Brien; an empty escape leaves the value unchanged.
    /// </summary>
    private string EscapeLiteral(string value)
    {
        if (!string.IsNullOrEmpty(Syntax.Escape.Quote))
        {
            return value.Replace("'", Syntax.Escape.Quote);
        }
        return value;
    }

    private async Task<TableMetadataResponse> GetTableMetadata(IClient bugsnag, bool includeViews)
    {
        TableMetadataResponse metadata = new();

        if (IsCosmosDb)
        {
            var containers = await CosmosDbHelper.GetContainerNames(Server, Password, Database);

            metadata.Tables = containers.ConvertAll(container => new TableMetadata(container));

            return metadata;
        }

        // The include-views flag only selects which pair of templates is used; the rest is shared
        // with the view-free branch.
        var querySql = includeViews
            ? GetMetadataSql(Syntax.GetTableWithSchemaSql, Syntax.GetTableSql)
            : GetMetadataSql(Syntax.GetTableOnlyWithSchemaSql, Syntax.GetTableOnlySql);

        var dataset = await GetDataSet(querySql, bugsnag);

        if (dataset != null)
        {
            metadata.Tables = [];

            foreach (var name in GetNames(dataset))
            {
                metadata.Tables.Add(new TableMetadata(name));
            }
        }

        return metadata;
    }

    /// <summary>
    /// Reads the "name" property of each row with a case-sensitive key lookup; rows where it is
    /// missing or empty are skipped, and the trailing ! only silences the nullability warning.
    /// </summary>
    private static IEnumerable<string> GetNames(List<JObject> rows)
    {
        return rows
            .Select(row => row["name"]?.ToString())
            .Where(name => !string.IsNullOrEmpty(name))!;
    }

    /// <summary>
    /// Cosmos DB has no views, so it returns an empty list instead of querying.
    /// </summary>
    private async Task<TableMetadataResponse> GetViewMetadata(IClient bugsnag)
    {
        TableMetadataResponse metadata = new();

        if (IsCosmosDb)
        {
            metadata.Tables = [];
            return metadata;
        }

        var querySql = GetMetadataSql(Syntax.GetViewOnlyWithSchemaSql, Syntax.GetViewOnlySql);
        var dataset = await GetDataSet(querySql, bugsnag);

        if (dataset != null)
        {
            metadata.Tables = [];

            foreach (var name in GetNames(dataset))
            {
                metadata.Tables.Add(new TableMetadata(name));
            }
        }

        return metadata;
    }

    /// <summary>
    /// Builds field metadata for a table or container, using the name as the field key and its
    /// humanised title-case form as the display name. Types are mapped through the syntax's
    /// FieldTypes table.
    /// </summary>
    private async Task<FieldMetadataResponse> GetTableFieldMetadata(string entity, IClient bugsnag)
    {
        FieldMetadataResponse metadata = new();

        if (IsCosmosDb)
        {
            var fieldTypes = await CosmosDbHelper.GetFieldTypes(Server, Password, Database, entity);

            metadata.Fields = [.. fieldTypes.Select(field => new FieldMetadata
            {
                Field = field.Key,
                Name = field.Key.Humanize(LetterCasing.Title),
                Type = GetFieldType(field.Value),
                TableName = entity,
            })];

            return metadata;
        }

        var querySql = GetMetadataSql(Syntax.GetFieldWithSchemaSql, Syntax.GetFieldSql, entity);
        var dataset = await GetDataSet(querySql, bugsnag);

        // A null or empty dataset leaves Fields at the response's starting value instead of an
        // empty list.
        if (dataset?.Count > 0)
        {
            metadata.Fields = [];
            var conversionErrors = new List<string>();

            foreach (var row in dataset)
            {
                var fieldName = row["name"]?.ToString();
                if (!string.IsNullOrEmpty(fieldName))
                {
                    // The raw type is lowercased before lookup, so FieldTypes keys must be
                    // lowercase; a row with no "type" property defaults to "string".
                    var rawType = row.TryGetValue("type", out var typeToken)
                        ? GetFieldType(typeToken.ToString().ToLowerInvariant())
                        : "string";

                    var fieldMeta = new FieldMetadata
                    {
                        Field = fieldName,
                        Name = fieldName.Humanize(LetterCasing.Title),
                        Type = rawType,
                        TableName = entity,
                    };

                    // The mapped type is lowercased again so the casing used in the syntax file
                    // does not affect these cases.
                    switch (rawType.ToLowerInvariant())
                    {
                        case "quantity" or "currency" or "percentage":
                            try
                            {
                                // Takes a positive integer decimalPlaces from the row, else 2.
                                // Example: "4" gives 4, while null, "0" or "abc" all give 2.
                                fieldMeta.DecimalPlaces = row.TryGetValue("decimalPlaces", out var dp) && dp != null && dp.Type != JTokenType.Null && int.TryParse(dp.ToString(), out var decVal) && decVal > 0
                                    ? decVal
                                    : 2;
                            }
                            catch (Exception ex)
                            {
                                conversionErrors.Add($"{fieldMeta.Field}: {ex.Message}");
                            }
                            break;
                        case "integer":
                            // if the integer has decimal places it's just a normal decimal number field
                            try
                            {
                                // A missing decimalPlaces property yields null, TryParse fails,
                                // and the field stays an integer with no DecimalPlaces set.
                                if (int.TryParse(row["decimalPlaces"]?.ToString(), out int decimalPlaces) && decimalPlaces > 0)
                                {
                                    fieldMeta.DecimalPlaces = decimalPlaces;
                                    fieldMeta.Type = nameof(FieldType.Decimal);
                                }
                            }
                            catch (Exception ex)
                            {
                                conversionErrors.Add($"{fieldMeta.Field}: {ex.Message}");
                            }
                            break;
                    }

                    metadata.Fields.Add(fieldMeta);
                }
            }

            // All conversion problems are sent as one report; the count covers every failure, but
            // only the first 20 are listed, so 25 failures among 40 fields reads "25 of 40" with
            // 20 lines.
            if (conversionErrors.Count > 0)
            {
                bugsnag.Notify(new Exception($"Field metadata errors for '{entity}' ({conversionErrors.Count} of {dataset.Count} fields):\n" + string.Join("\n", conversionErrors.Take(20))));
            }
        }

        return metadata;
    }

    /// <summary>
    /// Derives field metadata from the columns a script returns, by running it as the source of a
    /// top-1 select and reading the result's column schema without reading rows.
    /// </summary>
    private async Task<FieldMetadataResponse?> GetScriptFieldMetadata(string script, IClient bugsnag)
    {
        if (IsCosmosDb)
        {
            ErrorMessage = "Scripts are not supported for Cosmos DB";

            return null;
        }

        FieldMetadataResponse metadata = new() { Fields = [] };

        // SelectQueryFormat takes the top clause, field list, source, where clause and order
        // clause in that order, so the two empty strings leave out filtering and ordering.
        var querySql = string.Format(Syntax.SelectQueryFormat,
                QueryHelper.GetTopN(1, Syntax),
                Syntax.AllFields,
                QueryHelper.GetScript(script, Syntax),
                "",
                "");

        var connectionString = GetConnectionString();
        var connection = GetSqlConnection(connectionString);

        try
        {
            await OpenConnection(connection);

            await using var command = connection.CreateCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = querySql;

            await using var reader = await command.ExecuteReaderAsync();

            // A script that returns no rows gives null here even though its columns are known.
            if (!reader.HasRows)
            {
                return null;
            }

            var queryColumns = reader.GetColumnSchema();
            if (queryColumns == null)
            {
                return null;
            }

            foreach (var column in queryColumns)
            {
                // The provider's type name is looked up in FieldTypes and the result must parse as
                // a FieldType name (case-sensitively); any miss gives String.
                var typeString = column?.DataTypeName != null &&
                        Syntax.FieldTypes != null &&
                        Syntax.FieldTypes.TryGetValue(column.DataTypeName, out string? fieldType)
                    ? fieldType
                    : FieldType.String.ToString();
                var mappedType = Enum.TryParse<FieldType>(typeString, out var ft) ? ft : FieldType.String;

                // Unlike table metadata, the column name is used unchanged as the display name.
                var fieldMetadata = new FieldMetadata(column!.ColumnName!, column.ColumnName!, mappedType);
                metadata.Fields.Add(fieldMetadata);
            }

            return metadata;
        }
        catch (Exception ex)
        {
            // Attaches the failing SQL to the error report before it is sent.
            bugsnag.BeforeNotify(report =>
            {
                report.Event.Metadata.Add("query", querySql);
            });

            bugsnag.Notify(ex);
            ErrorMessage = ex.Message;

            return null;
        }
        finally
        {
            // Runs on every exit, including the early null returns, so the connection is always
            // disposed here.
            await connection.DisposeAsync();
        }
    }

    /// <summary>
    /// Exact-key lookup in the syntax's type map; a missing map, key or value gives "String".
    /// </summary>
    protected string GetFieldType(string type)
    {
        return Syntax.FieldTypes != null &&
            Syntax.FieldTypes.TryGetValue(type, out string? fieldType) &&
            fieldType != null
                ? fieldType
                : nameof(FieldType.String);
    }

    /// <summary>
    /// Buffers the whole streamed result in memory; use StreamDataSet for large results.
    /// </summary>
    public async Task<List<JObject>?> GetDataSet(string querySql, IClient bugsnag, Dictionary<string, FieldType>? fieldTypes = null, string? entity = null)
    {
        return await StreamDataSet(querySql, bugsnag, fieldTypes, entity).ToListAsync();
    }

    /// <summary>
    /// Executes SQL and yields each row as a JObject. Cosmos DB requires an entity naming the
    /// container. For other types the connection is opened lazily and disposed in the finally
    /// block, which also runs when a consumer stops enumerating early.
    /// </summary>
    public async IAsyncEnumerable<JObject> StreamDataSet(string querySql, IClient bugsnag, Dictionary<string, FieldType>? fieldTypes = null, string? entity = null)
    {
        if (IsCosmosDb)
        {
            if (entity == null)
            {
                throw new ConnectorException("An entity (container) is required for CosmosDb queries");
            }

            await foreach (var row in CosmosDbHelper.StreamQuery(Server, Password, Database, entity, querySql))
            {
                yield return row;
            }
            yield break;
        }

        var connectionString = GetConnectionString();
        var connection = GetSqlConnection(connectionString);

        try
        {
            await OpenConnection(connection);

            await using var command = connection.CreateCommand();
            // Five minutes, that is 300 seconds, per command.
            command.CommandTimeout = (int)TimeSpan.FromMinutes(5).TotalSeconds;
            command.CommandType = CommandType.Text;
            command.CommandText = querySql;

            await using var reader = await command.ExecuteReaderAsync();

            if (!reader.HasRows)
            {
                yield break;
            }

            var queryColumns = reader.GetColumnSchema();
            if (queryColumns == null)
            {
                yield break;
            }

            while (await reader.ReadAsync())
            {
                var line = new JObject();

                foreach (var column in queryColumns)
                {
                    // Prefers the provider's type name (e.g. "varchar"), else the lowercased CLR
                    // type name (e.g. "int64", "string"). Null values and columns without an
                    // ordinal are left out of the JObject entirely rather than written as null.
                    string? dataType = column.DataTypeName ?? column.DataType?.Name?.ToLower();
                    if (column.ColumnOrdinal is not null && !await reader.IsDBNullAsync(column.ColumnOrdinal.Value) && dataType != null)
                    {
                        switch (dataType)
                        {
                            // Strings are trimmed, and empty or whitespace-only values are
                            // omitted, like nulls.
                            case "varchar" or "char" or "string":
                                var value = reader.GetString(column.ColumnOrdinal.Value);
                                if (!string.IsNullOrWhiteSpace(value))
                                {
                                    line[column.ColumnName] = JToken.FromObject(value.Trim());
                                }
                                break;
                            case "datetime":
                                var datetime = reader.GetDateTime(column.ColumnOrdinal.Value);
                                line[column.ColumnName] = JToken.FromObject(datetime);
                                break;
                            // With a fieldTypes map, every int column must have an entry or the
                            // dictionary indexer throws. Option values become strings ("3") and
                            // Flag values become true only for exactly 1, so 2 gives false.
                            case "int" or "int64":
                                var integer = Convert.ToInt64(reader.GetValue(column.ColumnOrdinal.Value));
                                if (fieldTypes == null)
                                {
                                    line[column.ColumnName] = JToken.FromObject(integer);
                                    break;
                                }
                                switch (fieldTypes[column.ColumnName])
                                {
                                    case FieldType.Option:
                                        line[column.ColumnName] = JToken.FromObject(integer.ToString());
                                        break;
                                    case FieldType.Flag:
                                        line[column.ColumnName] = JToken.FromObject(integer == 1);
                                        break;
                                    default:
                                        line[column.ColumnName] = JToken.FromObject(integer);
                                        break;
                                }
                                break;
                            // Same mapping as the int case, but the value is read as a 16-bit
                            // integer.
                            case "smallint":
                                var small = reader.GetInt16(column.ColumnOrdinal.Value);
                                if (fieldTypes == null)
                                {
                                    line[column.ColumnName] = JToken.FromObject(small);
                                    break;
                                }
                                switch (fieldTypes[column.ColumnName])
                                {
                                    case FieldType.Option:
                                        line[column.ColumnName] = JToken.FromObject(small.ToString());
                                        break;
                                    case FieldType.Flag:
                                        line[column.ColumnName] = JToken.FromObject(small == 1);
                                        break;
                                    default:
                                        line[column.ColumnName] = JToken.FromObject(small);
                                        break;
                                }
                                break;
                            // Tinyint values bypass the fieldTypes map and are always written as
                            // numbers.
                            case "tinyint":
                                var tiny = reader.GetByte(column.ColumnOrdinal.Value);
                                line[column.ColumnName] = JToken.FromObject(tiny);
                                break;
                            case "decimal":
                                var decimalVal = reader.GetDecimal(column.ColumnOrdinal.Value);
                                line[column.ColumnName] = JToken.FromObject(decimalVal);
                                break;
                            // Every other type, including date types not named "datetime", is
                            // written from the provider's raw value.
                            default:
                                var val = reader.GetValue(column.ColumnOrdinal.Value);
                                if (val != null)
                                {
                                    line[column.ColumnName] = JToken.FromObject(val);
                                }
                                break;
                        }
                    }
                }

                yield return line;
            }
        }
        finally
        {
            await connection.DisposeAsync();
        }
    }

    /// <summary>
    /// Picks the ADO.NET provider from Type, with MySQL and MariaDB sharing one client; any other
    /// type, Cosmos DB included, throws.
    /// </summary>
    private DbConnection GetSqlConnection(string connectionString)
    {
        DbConnection conn = Type switch
        {
            DatabaseType.SqlServer => new SqlConnection(connectionString),
            DatabaseType.PostgreSql => new NpgsqlConnection(connectionString),
            DatabaseType.MySql or DatabaseType.MariaDb => new MySqlConnection(connectionString),
            DatabaseType.Oracle => new OracleConnection(connectionString),
            _ => throw new ConnectorException("InternalServerError", $"Database type '{Type}' not found"),
        };

        if (UsesTokenAuth && conn is SqlConnection sqlConn)
        {
            // ??= creates the callback delegate once and reuses it for every later connection.
            sqlConn.AccessTokenCallback = _accessTokenCallback ??= GetAccessToken;
        }

        return conn;
    }

    /// <summary>
    /// For token authentication, a token is requested before the connection is opened.
    /// </summary>
    private async Task OpenConnection(DbConnection connection)
    {
        if (UsesTokenAuth)
        {
            await GetAccessToken();
        }

        await connection.OpenAsync();
    }

    /// <summary>
    /// Adapter with the signature SqlConnection.AccessTokenCallback expects; the parameters and the
    /// cancellation token are not used.
    /// </summary>
    private Task<SqlAuthenticationToken> GetAccessToken(SqlAuthenticationParameters parameters, CancellationToken cancellationToken)
    {
        return GetAccessToken();
    }

    /// <summary>
    /// Uses the request when present (fetched asynchronously), otherwise the credentials
    /// dictionary, which must then be non-null.
    /// </summary>
    private async Task<SqlAuthenticationToken> GetAccessToken()
    {
        string accessToken;
        DateTimeOffset expiry;

        if (_request != null)
        {
            (accessToken, expiry) = await AuthTokenHelper.GetToken(_request);
        }
        else
        {
            (accessToken, expiry) = AuthTokenHelper.GetToken(_credentials!);
        }

        return new SqlAuthenticationToken(accessToken, expiry);
    }

    /// <summary>
    /// Fills the connection template with the escaped server, database, username and password.
    /// Without a PortFormat the port is placeholder {4}; with one, server and port are merged into
    /// {0}. A missing template gives an empty string, except under token authentication, which
    /// throws.
    /// </summary>
    public string GetConnectionString()
    {
        var template = UsesTokenAuth
            ? Syntax.TokenConnectionStringFormat
            : Syntax.ConnectionStringFormat;

        if (string.IsNullOrWhiteSpace(template))
        {
            if (UsesTokenAuth)
            {
                throw new ConnectorException($"Token authentication is not supported for database type '{Type}'");
            }
            return string.Empty;
        }

        // An empty Port falls back to the syntax's default port.
        var port = string.IsNullOrWhiteSpace(Port)
            ? Syntax.DefaultPort
            : Port;

        if (string.IsNullOrWhiteSpace(Syntax.PortFormat))
        {
            return string.Format(template,
                    ConnectionStringHelper.EscapeConnectionStringValue(Server, Type),
                    ConnectionStringHelper.EscapeConnectionStringValue(Database, Type),
                    ConnectionStringHelper.EscapeConnectionStringValue(Username, Type),
                    ConnectionStringHelper.EscapeConnectionStringValue(Password, Type),
                    port);
        }
        else
        {
            // Example: PortFormat "{0},{1}", Server "db", no Port and default "1433" give
            // "db,1433", which is escaped as a whole; if both ports are empty the bare server is
            // used.
            var svr = string.IsNullOrWhiteSpace(port)
                ? Server
                : string.Format(Syntax.PortFormat, Server, port);

            return string.Format(template,
                    ConnectionStringHelper.EscapeConnectionStringValue(svr, Type),
                    ConnectionStringHelper.EscapeConnectionStringValue(Database, Type),
                    ConnectionStringHelper.EscapeConnectionStringValue(Username, Type),
                    ConnectionStringHelper.EscapeConnectionStringValue(Password, Type));
        }
    }

    /// <summary>
    /// True when Server is a literal IPv4 or IPv6 address rather than a host name.
    /// </summary>
    private bool IsServerIpAddress()
    {
        return IPAddress.TryParse(Server, out _);
    }

    /// <summary>
    /// Quotes an identifier with FieldFormat, doubling the closing delimiter inside the name.
    /// Example: "[{0}]" with a]b gives [a]]b]; a format with nothing after {0} leaves the name
    /// unchanged.
    /// </summary>
    private string FormatFieldName(string name)
    {
        var format = Syntax.FieldFormat;
        var index = format.IndexOf("{0}", StringComparison.Ordinal);
        var suffix = index < 0 ? "" : format[(index + 3)..];

        if (suffix.Length > 0)
        {
            var closing = suffix[0].ToString();
            name = name.Replace(closing, closing + closing);
        }

        return string.Format(format, name);
    }

    /// <summary>
    /// Queries the distinct values of a field, or of its prefix, year or month, and hands them to
    /// SplitRestrictionHelper to build restrictions that split the entity's rows.
    /// </summary>
    public async Task<List<QueryRestrictionModel>?> GetSplitQueryRestrictions(SplitQueryRequest request, IClient bugsnag)
    {
        var table = QueryHelper.FormatTable(new QueryTableModel
        {
            Name = request.Entity,
            DatabaseName = string.IsNullOrWhiteSpace(request.Company)
                ? request.Service["Database"]
                : request.Company
        }, Syntax, Schema, Database);

        var quotedField = FormatFieldName(request.Field);
        var field = quotedField;
        var order = string.Format(Syntax.OrderBy.Format, quotedField);

        // A string field with granularity N is grouped by its first N characters under the alias
        // firstN. For dates, 1 groups by year and month, 2 by year, and any other value keeps the
        // plain field.
        if (request.Granularity > 0 && request.FieldType != null)
        {
            switch (request.FieldType)
            {
                case FieldType.String:
                    var formattedField = string.Format(Syntax.SubstringFormat, quotedField, 1, request.Granularity);
                    order = string.Format(Syntax.OrderBy.Format, formattedField);
                    field = string.Format(Syntax.Alias, formattedField, $"first{request.Granularity}");
                    break;
                case FieldType.Date:
                    var year = string.Format(Syntax.Date.Year, quotedField);
                    switch (request.Granularity)
                    {
                        case 1:
                            var month = string.Format(Syntax.Date.Month, quotedField);
                            order = string.Format(Syntax.OrderBy.Format, $"{year},{month}");
                            field = $"{string.Format(Syntax.Alias, year, "year")}, {string.Format(Syntax.Alias, month, "month")}";
                            break;
                        case 2:
                            order = string.Format(Syntax.OrderBy.Format, year);
                            field = string.Format(Syntax.Alias, year, "year");
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        // Stays empty when there are no restrictions, so the select has no where clause.
        string? restrictions = "";

        if (request.Restrictions?.Count > 0)
        {
            restrictions = QueryHelper.GetWhereClause(request.Restrictions, false, Syntax);
        }

        // No top clause is used, so every distinct value is returned.
        var querySql = string.Format(Syntax.SelectQueryFormat, "", string.Format(Syntax.DistinctFormat, field), table, restrictions, order);
        var formattedQuerySql = QueryHelper.FillDatabase(querySql, Database);

        var dataset = await GetDataSet(formattedQuerySql, bugsnag, entity: request.Entity);        

        // The string case reads the firstN alias column when granularity is positive, else the
        // field itself. Date granularity other than 1 or 2 gives daily restrictions. Other field
        // types return null after the query has already run.
        switch (request.FieldType)
        {
            case FieldType.String:
                if (request.Granularity > 0)
                {
                    var val = $"first{request.Granularity}";
                    return SplitRestrictionHelper.GetStringRestrictions(dataset!, val, request.Field, request.Table, request.Granularity);
                }
                return SplitRestrictionHelper.GetStringRestrictions(dataset!, request.Field, request.Field, request.Table, request.Granularity);
            case FieldType.Date:
                var restrictionResult = request.Granularity switch
                {
                    1 => SplitRestrictionHelper.GetMonthRestrictions(dataset!, request.Field, request.Table),
                    2 => SplitRestrictionHelper.GetYearRestrictions(dataset!, request.Field, request.Table),
                    _ => SplitRestrictionHelper.GetDailyRestrictions(dataset!, request.Field, request.Table),
                };
                return restrictionResult;
            default:
                return null;
        }
    }
}
