/*
 * Builds a map from action names to action classes once, on first use, and routes each action
 * request by creating a new instance of the named class and calling it. Action metadata walks the
 * whole map and creates every action to read its entity. Field and return-field metadata look up
 * one action by name. The other connector jobs are virtual stubs for a subclass to override, and
 * most of them build their response with NotSupported, which puts the subclass's runtime type name
 * in the message.
 */
using System.Reflection;
using lanleRa.Microservice.Shared;
using lanleRa.Microservice.Shared.CustomRest;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.ConnectorLib.Routing;

/// <summary>
/// Base of a connector: finds the ConnectorAction classes of Assembly by their
/// EntityActionAttribute, answers action metadata and runs the action a request names. Jobs a
/// connector does not override answer with a "NotSupported" error.
/// </summary>
public abstract class Connector : IConnector
{
    /// <summary>
    /// Filled by Actions on first access and then reused for the life of the instance. Two action
    /// classes whose names differ only in case make the dictionary build throw, so the first lookup
    /// fails.
    /// </summary>
    private Dictionary<string, Type>? _actions;

    protected Connector(IServiceProvider serviceProvider)
    {
        ServiceProvider = serviceProvider;
    }

    /// <summary>
    /// Actions made by CreateAction do not get this provider, since Activator calls their
    /// parameterless constructor.
    /// </summary>
    protected IServiceProvider ServiceProvider { get; }

    /// <summary>
    /// The assembly searched for action classes.
    /// </summary>
    protected virtual Assembly Assembly => GetType().Assembly;

    /// <summary>
    /// Action classes by action name (the attribute's first argument).
    /// </summary>
    private Dictionary<string, Type> Actions => _actions ??= Assembly.GetTypes()
        .Where(type => type.IsClass && !type.IsAbstract && typeof(ConnectorAction).IsAssignableFrom(type))
        .Select(type => (type, attribute: type.GetCustomAttribute<EntityActionAttribute>()))
        .Where(item => item.attribute != null)
        .ToDictionary(item => item.attribute!.Action, item => item.type, StringComparer.OrdinalIgnoreCase);

    private ConnectorAction? CreateAction(string? action)
    {
        // A null or unknown name gives null. Otherwise each call makes a new instance, which needs
        // a public parameterless constructor. The lookup ignores case, so "Delete" and "delete"
        // find the same class.
        return action != null && Actions.TryGetValue(action, out var type) ? (ConnectorAction?)Activator.CreateInstance(type) : null;
    }

    /// <summary>
    /// The metadata of every action of request.Entity (of all actions when Entity is blank).
    /// </summary>
    protected async Task<ActionMetadataResponse> GetActionMetadata(MetadataRequest request)
    {
        var response = new ActionMetadataResponse();
        // Sorting case-insensitively keeps the order stable, so the keys "b" and "A" are listed as
        // "A", "b".
        foreach (var name in Actions.Keys.OrderBy(name => name, StringComparer.OrdinalIgnoreCase))
        {
            // The name comes from the map's own keys, so this lookup cannot miss.
            var action = CreateAction(name)!;
            // An action with no entity is listed only when the request names no entity.
            if (string.IsNullOrWhiteSpace(request.Entity) || string.Equals(action.Entity, request.Entity, StringComparison.OrdinalIgnoreCase))
            {
                var metadata = await action.GetActionMetadata(request);
                // An override that returns null leaves the action out of the list.
                if (metadata != null)
                {
                    response.Actions.Add(metadata);
                }
            }
        }

        return response;
    }

    /// <summary>
    /// The input fields of the action request.Action names.
    /// </summary>
    protected async Task<FieldMetadataResponse> GetActionFieldMetadata(MetadataRequest request)
    {
        var action = CreateAction(request.Action);
        if (action == null)
        {
            // Null and unknown action names both end up here.
            return FieldMetadataResponse.ErrorResponse("NotFound", $"Unknown action: {request.Action}");
        }

        // A null field list from an override becomes an empty list, so Fields is never null.
        return new FieldMetadataResponse { Fields = await action.GetFields(request) ?? new List<FieldMetadata>() };
    }

    /// <summary>
    /// The fields the action request.Action names returns after it has run.
    /// </summary>
    protected async Task<FieldMetadataResponse> GetActionReturnFieldMetadata(MetadataRequest request)
    {
        var action = CreateAction(request.Action);
        if (action == null)
        {
            return FieldMetadataResponse.ErrorResponse("NotFound", $"Unknown action: {request.Action}");
        }

        return new FieldMetadataResponse { Fields = await action.GetReturnFields(request) ?? new List<FieldMetadata>() };
    }

    /// <summary>
    /// Runs the action request.Action names; an unknown action gives an error response.
    /// </summary>
    public virtual async Task<ActionResponse> Action(ActionRequest request)
    {
        // This is the one job the base runs itself; a subclass can override it to add steps around
        // the run.
        var action = CreateAction(request.Action);
        if (action == null)
        {
            return ActionResponse.ErrorResponse("NotFound", $"Unknown action: {request.Action}");
        }

        // Exceptions thrown by Run are not caught here, so they reach the caller.
        return await action.Run(request);
    }

    private T NotSupported<T>(string job) where T : BaseResponse, new()
    {
        // For example, a subclass named DynamicsGpConnector that does not override Query answers
        // "DynamicsGpConnector does not support Query." The new() constraint lets every response
        // type share this builder.
        return new T { Status = "error", Error = "NotSupported", ErrorDescription = $"{GetType().Name} does not support {job}." };
    }

    public virtual Task<ValidateResponse> Validate(ValidateRequest request) => Task.FromResult(NotSupported<ValidateResponse>(nameof(Validate)));

    /// <summary>
    /// Returned as object because a metadata result can be one of several response types; the
    /// default is a plain ErrorResponse.
    /// </summary>
    public virtual Task<object> Metadata(MetadataRequest request) => Task.FromResult<object>(NotSupported<ErrorResponse>(nameof(Metadata)));

    public virtual Task<QueryResponse> Query(QueryRequest request) => Task.FromResult(NotSupported<QueryResponse>(nameof(Query)));

    public virtual Task<QueryResponse> Search(SearchRequest request) => Task.FromResult(NotSupported<QueryResponse>(nameof(Search)));

    public virtual Task<EntityMetadataResponse> ValidateAdditionalList(BaseRequest request) => Task.FromResult(NotSupported<EntityMetadataResponse>(nameof(ValidateAdditionalList)));

    public virtual Task<QueryResponse> RestQuery(RestQuery request) => Task.FromResult(NotSupported<QueryResponse>(nameof(RestQuery)));

    public virtual Task<ActionResponse> RestAction(RestActionRequest request) => Task.FromResult(NotSupported<ActionResponse>(nameof(RestAction)));

    public virtual Task<FileContentResponse> Download(DownloadFileRequest request) => Task.FromResult(NotSupported<FileContentResponse>(nameof(Download)));

    public virtual Task<QueryBuilderResponse> QueryBuilder(QueryBuilderRequest request) => Task.FromResult(NotSupported<QueryBuilderResponse>(nameof(QueryBuilder)));

    public virtual Task<ValidateResponse> ValidateCalculation(ValidateCalculationRequest request) => Task.FromResult(NotSupported<ValidateResponse>(nameof(ValidateCalculation)));

    public virtual Task<ValidateResponse> ValidateScript(ValidateScriptRequest request) => Task.FromResult(NotSupported<ValidateResponse>(nameof(ValidateScript)));

    public virtual Task<ErrorResponse> CreateExternalDataSource(CreateDataSourceRequest request) => Task.FromResult(NotSupported<ErrorResponse>(nameof(CreateExternalDataSource)));

    public virtual Task<CountResponse> Count(QueryRequest request) => Task.FromResult(NotSupported<CountResponse>(nameof(Count)));

    /// <summary>
    /// Unlike the other stubs, this default sets only Status and gives no Error code or
    /// description.
    /// </summary>
    public virtual Task<SplitQueryResponse> SplitQuery(SplitQueryRequest request) => Task.FromResult(new SplitQueryResponse { Status = "error" });

    /// <summary>
    /// This method is not async, so the exception is thrown when the method is called, before any
    /// task exists. A caller that stores the task instead of awaiting it gets the exception at the
    /// call, not a faulted task.
    /// </summary>
    public virtual Task<string> Script(QueryRequest request) => throw new ConnectorException("NotSupported", $"{GetType().Name} does not support {nameof(Script)}.");

    public virtual Task<DirectoryResponse> GetDirectoryEntries(DirectoryEntriesRequest request) => Task.FromResult(NotSupported<DirectoryResponse>(nameof(GetDirectoryEntries)));

    public virtual Task<ConnectorUploadSessionResponse> CreateUploadSession(string fileName, int fileSize, ConnectorUploadRequest baseRequest) => Task.FromResult(NotSupported<ConnectorUploadSessionResponse>(nameof(CreateUploadSession)));

    public virtual Task<BaseResponse> Upload(ConnectorFile file, ConnectorUploadRequest baseRequest) => Task.FromResult(NotSupported<BaseResponse>(nameof(Upload)));

    public virtual Task<ChatUploadResponse> ChatUpload(ChatUploadRequest uploadRequest) => Task.FromResult(NotSupported<ChatUploadResponse>(nameof(ChatUpload)));

    public virtual Task<ChatCleanupResponse> CleanChat(ChatCleanupRequest cleanupRequest) => Task.FromResult(NotSupported<ChatCleanupResponse>(nameof(CleanChat)));

    public virtual Task<ChatCompletionResponse> RunChatCompletion(ChatCompletionRequest request) => Task.FromResult(NotSupported<ChatCompletionResponse>(nameof(RunChatCompletion)));

    public virtual Task<RunIntegrationResponse> RunIntegration(RunIntegrationRequest request) => Task.FromResult(NotSupported<RunIntegrationResponse>(nameof(RunIntegration)));

    public virtual Task<SendMessageResponse> SendMessage(IReadOnlyList<ConnectorFile> attachments, SendMessageRequest request) => Task.FromResult(NotSupported<SendMessageResponse>(nameof(SendMessage)));

    public virtual Task<GetMessageRecipientResponse> GetMessageRecipients(GetMessageRecipientRequest request) => Task.FromResult(NotSupported<GetMessageRecipientResponse>(nameof(GetMessageRecipients)));

    public virtual Task<ExportTelemetryResponse> ExportTelemetry(ExportTelemetryRequest request) => Task.FromResult(NotSupported<ExportTelemetryResponse>(nameof(ExportTelemetry)));

    /// <summary>
    /// Tracking reports failure through its own status type and passes the connector name as well
    /// as the message.
    /// </summary>
    public virtual Task<TrackingResponse> Tracking(TrackingRequest request) => Task.FromResult(new TrackingResponse(TrackingStatus.Error, GetType().Name, $"{GetType().Name} does not support {nameof(Tracking)}."));
}
