/*
 * Data models for a configurable REST connector and the calls made through it. A RestConnector
 * holds the base URL, authentication, paging, error handling and date settings. RestEntity and
 * RestAction describe single endpoint calls and carry flags for overriding the connector's headers
 * and parameters. RestQuery bundles a connector with its entity queries and the user's timezone
 * for one query run. RestErrorHandling clamps retry settings and decides whether a failed status
 * is retried, while RestSampleContentResponse captures a RestSharp request and response as plain
 * values that can be returned to a caller.
 */
using System.Net;
using Newtonsoft.Json.Linq;
using RestSharp;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.Microservice.Shared.CustomRest;

// Date format configuration
public struct DateFormatOptions
{
    public RestEnums.DateFormat Format { get; set; }
    public string? CustomFormatString { get; set; }
    public string? ConnectorTimeZone { get; set; }
    /// <summary>
    /// Only RestQuery.DateOptions fills this; RestConnector.DateOptions leaves it null.
    /// </summary>
    public string? UserTimeZone { get; set; }
}

/// <summary>
/// A callable endpoint with its own headers, parameters and body template, plus a set of typed
/// fields whose required entries are checked against the values supplied for them.
/// </summary>
public class RestAction
{
    public RestAction()
    {
    }

    /// <summary>
    /// The argument is assigned after the Post initializer, so new RestAction("x") ends with a null
    /// RequestMethod, while the parameterless constructor keeps Post.
    /// </summary>
    public RestAction(string endpoint, RestEnums.RequestMethod? method = null)
    {
        Endpoint = endpoint;
        RequestMethod = method;
    }

    public string? Endpoint { get; set; }

    public RestEnums.RequestMethod? RequestMethod { get; set; } = RestEnums.RequestMethod.Post;

    public bool OverrideConnectorHeaders { get; set; }

    public bool OverrideConnectorParameters { get; set; }

    public string? BodyTemplate { get; set; }

    public RestEnums.BodyType BodyType { get; set; } = RestEnums.BodyType.JSON;

    public List<(string, string)> Headers { get; set; } = new();

    public List<(string, string)> Parameters { get; set; } = new();

    public int Retries { get; set; }

    public string? Response { get; set; }

    private List<RestActionField> Fields { get; } = new();

    private Dictionary<Guid, string> FieldValues { get; set; } = new();

    /// <summary>
    /// Recomputed on every access: the FieldId of each required field that has no entry in
    /// FieldValues.
    /// </summary>
    public List<Guid> MissingRequiredFields => RequiredFields.Where(f => !FieldValues.ContainsKey(f)).ToList();

    /// <summary>
    /// True when nothing is missing, which includes the case where no field is required.
    /// </summary>
    public bool HasRequiredFields => MissingRequiredFields.Count == 0;

    private IEnumerable<Guid> RequiredFields => Fields.Where(f => f.Required).Select(f => f.FieldId);

    public Uri? BaseUrl { get; set; }
}

public class RestActionField
{
    public RestActionField()
    {
        FieldId = Guid.NewGuid();
    }

    public RestActionField(string name, Enums.FieldType type, bool required = false)
    {
        FieldId = Guid.NewGuid();
        Name = name;
        Type = type;
        Required = required;
    }

    public Guid FieldId { get; set; }

    public string? Name { get; set; }

    public Enums.FieldType Type { get; set; }

    public bool Required { get; set; }

    /// <summary>
    /// Wraps the name in double angle brackets, so Name "Email" gives "&lt;&lt;Email&gt;&gt;"; a
    /// null Name gives "&lt;&lt;&gt;&gt;" because string concatenation treats null as empty.
    /// </summary>
    public string Alias => "<<" + Name + ">>";
}

public class RestApiKeyAuthSettings
{
    public string? Key { get; set; }

    public string? Value { get; set; }

    public RestEnums.ParameterType ParameterType { get; set; }
}

public class RestBasicAuthSettings
{
    public string? Username { get; set; }

    public string? Password { get; set; }
}

public class RestBearerAuthSettings
{
    public string? Token { get; set; }
}

/// <summary>
/// Connector-wide settings. Unless they are changed, requests default to GET with JSON responses,
/// ISO 8601 dates and at most five concurrent requests.
/// </summary>
public class RestConnector
{
    public string? BaseUrl { get; set; }

    public RestEnums.AuthenticationMethod AuthenticationMethod { get; set; }

    public RestEnums.BodyType BodyType { get; set; }

    public RestEnums.RequestMethod RequestMethod { get; set; } = RestEnums.RequestMethod.Get;

    public RestEnums.ResponseType ResponseType { get; set; } = RestEnums.ResponseType.JSON;

    public List<QueryParameter> Headers { get; set; } = new();

    public List<QueryParameter> Parameters { get; set; } = new();

    public RestEnums.DateFormat DateFormat { get; set; } = RestEnums.DateFormat.Iso8601;

    /// <summary>
    /// A new struct is built on each read from DateFormat, CustomDateFormat and Timezone, so later
    /// changes to those properties show up in the next read.
    /// </summary>
    public DateFormatOptions DateOptions => new()
    {
        Format = DateFormat,
        CustomFormatString = CustomDateFormat,
        ConnectorTimeZone = Timezone
    };

    public string? CustomDateFormat { get; set; }

    public string? Timezone { get; set; }

    public List<QueryVariableModel> ConnectorVariables { get; set; } = new();

    public RestPaging Paging { get; set; } = new();

    public RestErrorHandling ErrorHandling { get; set; } = new();

    public RestOAuthSettings OAuthSettings { get; set; } = new();

    public RestExchangeTokenSettings ExchangeTokenSettings { get; set; } = new();

    public RestBasicAuthSettings BasicAuthSettings { get; set; } = new();

    public RestBearerAuthSettings BearerAuthSettings { get; set; } = new();

    public RestApiKeyAuthSettings ApiKeyAuthSettings { get; set; } = new();

    public RestNtlmAuthSettings NtlmAuthSettings { get; set; } = new();

    public int MaxConcurrentRequests { get; set; } = 5;

    public RestConnector()
    {
    }

    public RestConnector(string baseUrl)
    {
        BaseUrl = baseUrl;
    }
}

public class RestEntity
{
    public string? Endpoint { get; set; }

    public RestEnums.RequestMethod? RequestMethod { get; set; }

    public bool OverrideConnectorHeaders { get; set; }

    public bool OverrideConnectorParameters { get; set; }

    public string? Body { get; set; }

    public RestEnums.BodyType BodyType { get; set; } = RestEnums.BodyType.JSON;

    public List<QueryParameter> Headers { get; set; } = new();

    public List<QueryParameter> Parameters { get; set; } = new();

    public List<QueryParameter> BodyParameters { get; set; } = new();

    public bool? IgnoreErrors { get; set; }

    public List<RestEntityOptimization> Optimizations { get; set; } = new();

    public int Retries { get; set; }
}

public class RestEntityOptimization
{
    public string? Field { get; set; }

    public RestEnums.OptimizationType Type { get; set; }

    public string? Key { get; set; }

    public RestEnums.QueryOperator Operator { get; set; }
}

// Represents a single entity query
public class EntityQuery
{
    public RestEntity? Entity { get; set; }

    public QueryModel? Query { get; set; }
}

public class RestErrorHandling
{
    public RestErrorHandling()
    {
    }

    /// <summary>
    /// Null arguments get the defaults retry on, 2 retries and a sleep of 100. Given values are
    /// clamped, so maxRetries 50 becomes 20, -3 becomes 0, and retrySleepTime 10 becomes 50. The
    /// parameterless constructor skips all of this and keeps the property defaults of retry off, 5
    /// retries and 100.
    /// </summary>
    public RestErrorHandling(bool? retryOnError, int? maxRetries, int? retrySleepTime)
    {
        RetryOnError = retryOnError ?? true;
        MaxRetries = maxRetries.HasValue ? Math.Max(0, Math.Min(maxRetries.Value, 20)) : 2;
        RetrySleepTime = retrySleepTime.HasValue ? Math.Max(50, Math.Min(retrySleepTime.Value, 30000)) : 100;
    }

    /// <summary>
    /// Appends only codes from 1 to 599, so [0, 503, 700] adds just 503. Duplicates are kept, and a
    /// null list leaves the existing codes unchanged.
    /// </summary>
    public void AddErrorCodes(List<int>? retryErrorCodes)
    {
        // The setter can leave RetryErrorCodes null, so a list is recreated before adding to it.
        RetryErrorCodes ??= new List<int>();

        if (retryErrorCodes != null)
            foreach (var code in retryErrorCodes)
            {
                if (code > 0 && code < 600) RetryErrorCodes.Add(code);
            }
    }

    public bool RetryOnError { get; set; }

    public List<int> RetryErrorCodes { get; set; } = new();

    public int MaxRetries { get; set; } = 5;

    public int RetrySleepTime { get; set; } = 100;

    public bool ShouldRetry(int attempt, HttpStatusCode status)
    {
        // The attempt must be strictly below MaxRetries, so with MaxRetries 2 only attempts 0 and
        // 1 qualify. An empty code list lets any status retry, and a non-empty list restricts
        // retries to the listed codes.
        return RetryOnError && attempt < MaxRetries && (RetryErrorCodes.Count == 0 || RetryErrorCodes.Contains((int)status));
    }
}

public class RestExchangeTokenSettings
{
    public RestExchangeTokenSettings()
    {
        // Starts at the UTC time of construction rather than DateTime.MinValue.
        TokenExpiry = DateTime.UtcNow;
    }

    public string? Endpoint { get; set; }

    public RestEnums.RequestMethod? RequestMethod { get; set; }

    public RestEnums.BodyType? BodyType { get; set; }

    public List<QueryParameter> Headers { get; set; } = new();

    public List<QueryParameter> UrlParameters { get; set; } = new();

    public List<QueryParameter> BodyParameters { get; set; } = new();

    public string? Body { get; set; }

    public string? ResponsePath { get; set; }

    public RestEnums.ExchangeTokenExpiryMethod? ExpiryMethod { get; set; }

    public int? ExpiryLength { get; set; }

    public RestEnums.RefreshTokenPeriod? ExpiryUnits { get; set; }

    public string? ExpiryPath { get; set; }

    public string? Username { get; set; }

    public string? Password { get; set; }

    public string? Token { get; set; }

    public DateTime TokenExpiry { get; set; }
}

public class RestNtlmAuthSettings
{
    public string? Username { get; set; }

    public string? Password { get; set; }
}

public class RestOAuthSettings
{
    public string? Token { get; set; }

    public string? RefreshToken { get; set; }

    public DateTime? TokenExpiry { get; set; }
}

public class RestPaging
{
    public RestEnums.PagingMethod Method { get; set; }

    public int? Size { get; set; }

    public string? PageCountPath { get; set; }

    public string? OffsetPath { get; set; }

    public string? UrlPath { get; set; }

    public string? PageParameter { get; set; }

    public string? SizeParameter { get; set; }

    public string? OffsetParameter { get; set; }

    public string? HasMorePagesPath { get; set; }

    public RestEnums.PagingParameterType? PageCountPathType { get; set; }

    public RestEnums.PagingParameterType? PageOffsetPathType { get; set; }

    public RestEnums.PagingParameterType? HasMorePagesPathType { get; set; }

    public RestEnums.PagingParameterType? PageParameterType { get; set; }

    public RestEnums.PagingParameterType? PageOffsetParameterType { get; set; }

    public RestEnums.PagingParameterType? PageSizeParameterType { get; set; }

    public RestEnums.PagingParameterType? NextPagePathType { get; set; }
}

public class RestActionRequest : BaseRequest
{
}

public class RestQuery : BaseRequest
{
    public QueryRequest? Request { get; set; }

    public RestConnector? Connector { get; set; }

    // Multiple entity queries
    public List<EntityQuery>? EntityQueries { get; set; }

    public string? UserTimezone { get; set; }

    public bool Debug { get; set; }

    public List<FiscalYear>? FiscalYears { get; set; }

    /// <summary>
    /// Falls back to ISO 8601 with no custom format or connector timezone when Connector is null.
    /// Unlike RestConnector.DateOptions, it also carries the user's timezone.
    /// </summary>
    public DateFormatOptions DateOptions => new()
    {
        Format = Connector?.DateFormat ?? RestEnums.DateFormat.Iso8601,
        CustomFormatString = Connector?.CustomDateFormat,
        ConnectorTimeZone = Connector?.Timezone,
        UserTimeZone = UserTimezone
    };
}

public class QueryParameter
{
    /// <summary>
    /// Null flags default to removing the parameter when its value is empty and to URL-encoding it.
    /// </summary>
    public QueryParameter(string name, string value, bool? removeWhenEmptyValue, bool? doNotUrlEncode)
    {
        Name = name;
        Value = value;
        RemoveWhenEmptyValue = removeWhenEmptyValue ?? true;
        DoNotUrlEncode = doNotUrlEncode ?? false;
    }

    public string? Name { get; set; }

    public string? Value { get; set; }

    public bool RemoveWhenEmptyValue { get; set; }

    public bool DoNotUrlEncode { get; set; }
}

public class RestSampleContentResponse
{
    public RestSampleContentResponse()
    {
        IsSuccessful = true;
    }

    /// <summary>
    /// Marks a failure that produced no HTTP response, for example an exception, so only the
    /// message is set.
    /// </summary>
    public RestSampleContentResponse(string errorMessage)
    {
        IsSuccessful = false;
        ErrorMessage = errorMessage;
        IsException = true;
    }

    public string GetExactUrlString(RestClient client, RestRequest request)
    {
        // Lets RestSharp compose the base URL, resource and query parameters, giving the URL that
        // was actually requested.
        return client.BuildUri(request).ToString();
    }

    /// <summary>
    /// Takes the method, URL and headers from the request and everything else from the response.
    /// RequestBody is not set here.
    /// </summary>
    public RestSampleContentResponse(RestClient client, RestRequest request, RestResponse response)
    {
        IsException = false;
        RequestMethod = request.Method.ToString();
        RequestEndpoint = GetExactUrlString(client, request);

        // We only want headers
        var requests = request.Parameters.Where(parameter => parameter.Type == ParameterType.HttpHeader).ToList();

        foreach (var parameter in requests) RequestHeaders.Add((parameter.Name, parameter.Value.ToString()));

        ResponseContentType = response.ContentType;
        StatusCode = response.StatusCode;
        IsSuccessful = response.IsSuccessful;
        StatusDescription = response.StatusDescription;
        ResponseStatus = response.ResponseStatus;
        ErrorMessage = response.ErrorMessage;

        // Response headers are copied only when RestSharp returned a collection.
        if (response.Headers != null)
            foreach (var header in response.Headers)
                ResponseHeaders.Add((header.Name, header.Value.ToString()));

        ResponseBody = response.Content;
    }

    // When returning this object in API the copy can be lost but some properties are needed
    public void Copy(RestSampleContentResponse right)
    {
        IsException = right.IsException;
        ResponseContentType = right.ResponseContentType;
        // The lists are assigned by reference, so after Copy both objects share the same header
        // and parameter lists.
        RequestHeaders = right.RequestHeaders;
        ResponseHeaders = right.ResponseHeaders;
        ResponseParameters = right.ResponseParameters;
        ResponseBody = right.ResponseBody;
        StatusCode = right.StatusCode;
        IsSuccessful = right.IsSuccessful;
        StatusDescription = right.StatusDescription;
        ResponseStatus = right.ResponseStatus;
        ErrorMessage = right.ErrorMessage;
        QueryEntity = right.QueryEntity;
        Data = right.Data;
        RequestMethod = right.RequestMethod;
        RequestEndpoint = right.RequestEndpoint;
        RequestBody = right.RequestBody;
        // The child response is shared rather than copied, so changes to it show through both
        // objects.
        ChildResponse = right.ChildResponse;
    }

    public bool IsException { get; set; }

    public string? ResponseContentType { get; set; }
    public List<(string, string)> RequestHeaders { get; set; } = new();
    public List<(string, string)> ResponseHeaders { get; set; } = new();
    public List<(string, string)> ResponseParameters { get; set; } = new();
    public string? ResponseBody { get; set; }

    public HttpStatusCode StatusCode { get; set; }
    public bool IsSuccessful { get; set; }
    public string? StatusDescription { get; set; }
    public ResponseStatus ResponseStatus { get; set; }
    public string? ErrorMessage { get; set; }
    public string? QueryEntity { get; set; }
    public Dictionary<string, object?>? Data { get; set; }
    public string? RequestMethod { get; set; }
    public string? RequestEndpoint { get; set; }
    public string? RequestBody { get; set; }
    public RestSampleContentResponse? ChildResponse { get; set; }

    public void SetData(Dictionary<string, object?>? data)
    {
        Data = data;
    }
}
