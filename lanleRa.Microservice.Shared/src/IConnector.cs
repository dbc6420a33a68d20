/*
 * Contract a connector implements, exposing one data source through a set of asynchronous
 * operations: validation, metadata, querying and search, actions, REST calls, file download and
 * upload, chat, integrations, messaging, telemetry export and tracking. Most members take a single
 * request object and return a task of a response type; the upload pair and SendMessage take extra
 * arguments.
 */
using lanleRa.Microservice.Shared.CustomRest;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.Microservice.Shared;

public interface IConnector
{
    Task<ValidateResponse> Validate(ValidateRequest request);
    /// <summary>
    /// Returns an untyped object, so callers must cast the result to a concrete type before using
    /// it.
    /// </summary>
    Task<object> Metadata(MetadataRequest request);
    Task<QueryResponse> Query(QueryRequest request);
    Task<QueryResponse> Search(SearchRequest request);
    Task<ActionResponse> Action(ActionRequest request);
    Task<EntityMetadataResponse> ValidateAdditionalList(BaseRequest request);
    Task<QueryResponse> RestQuery(RestQuery request);
    Task<ActionResponse> RestAction(RestActionRequest request);
    Task<FileContentResponse> Download(DownloadFileRequest request);
    Task<QueryBuilderResponse> QueryBuilder(QueryBuilderRequest request);
    Task<ValidateResponse> ValidateCalculation(ValidateCalculationRequest request);
    Task<ValidateResponse> ValidateScript(ValidateScriptRequest request);
    Task<ErrorResponse> CreateExternalDataSource(CreateDataSourceRequest request);
    /// <summary>
    /// Count and Script reuse QueryRequest, so one request shape serves querying, counting and
    /// scripting.
    /// </summary>
    Task<CountResponse> Count(QueryRequest request);
    Task<SplitQueryResponse> SplitQuery(SplitQueryRequest request);
    Task<string> Script(QueryRequest request);
    Task<DirectoryResponse> GetDirectoryEntries(DirectoryEntriesRequest request);
    /// <summary>
    /// fileSize is an int, so values above int.MaxValue cannot be passed.
    /// </summary>
    Task<ConnectorUploadSessionResponse> CreateUploadSession(string fileName, int fileSize, ConnectorUploadRequest baseRequest);
    Task<BaseResponse> Upload(ConnectorFile file, ConnectorUploadRequest baseRequest);
    Task<ChatUploadResponse> ChatUpload(ChatUploadRequest uploadRequest);
    Task<ChatCleanupResponse> CleanChat(ChatCleanupRequest cleanupRequest);
    Task<ChatCompletionResponse> RunChatCompletion(ChatCompletionRequest request);
    Task<RunIntegrationResponse> RunIntegration(RunIntegrationRequest request);
    Task<SendMessageResponse> SendMessage(IReadOnlyList<ConnectorFile> attachments, SendMessageRequest request);
    Task<GetMessageRecipientResponse> GetMessageRecipients(GetMessageRecipientRequest request);
    Task<ExportTelemetryResponse> ExportTelemetry(ExportTelemetryRequest request);
    Task<TrackingResponse> Tracking(TrackingRequest request);
}
