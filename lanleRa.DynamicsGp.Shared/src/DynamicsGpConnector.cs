using Bugsnag;
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Helpers;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Reflection;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared
{
    /// <summary>
    /// Entry point for each connector operation; it validates the request and hands the work to a
    /// static helper, passing the Bugsnag client to those that report errors.
    /// </summary>
    public class DynamicsGpConnector : Connector
    {
        private readonly IClient _bugsnag;

        /// <summary>
        /// Supplies this assembly to the base Connector, so the types it works with come from the
        /// DynamicsGp assembly rather than the base library.
        /// </summary>
        protected override Assembly Assembly => typeof(DynamicsGpConnector).Assembly;

        public DynamicsGpConnector(IServiceProvider serviceProvider, IClient bugsnag) : base(serviceProvider)
        {
            _bugsnag = bugsnag;
        }

        public override async Task<ValidateResponse> Validate(ValidateRequest request)
        {
            return await ValidateHelper.IsValid(request);
        }

        public override async Task<object> Metadata(MetadataRequest request)
        {
            // Requests that fail validation return an ErrorResponse object rather than throwing,
            // which is why this method returns object instead of a typed response.
            if (!MetadataHelper.ValidateRequest(request, out string error))
            {
                return new ErrorResponse { ErrorDescription = error };
            }

            if (request.Type == MetadataType.Action)
            {
                return await GetActionMetadata(request);
            }
            // Only a non-blank Action selects the per-action field metadata; an ActionField
            // request without one falls through to the general metadata lookup below.
            if (request.Type == MetadataType.ActionField && !string.IsNullOrWhiteSpace(request.Action))
            {
                return await GetActionFieldMetadata(request);
            }

            if (request.Type == MetadataType.ActionReturnField)
            {
                return await GetActionReturnFieldMetadata(request);
            }

            return MetadataHelper.GetMetadata(request, _bugsnag);
        }

        public override async Task<QueryResponse> Query(QueryRequest request)
        {
            if (!QueryHelper.ValidateRequest(request, out string error))
            {
                // Validation failures are returned as a QueryResponse with Status "error" and
                // Error "BadRequest", matching the shape of a normal result so callers can inspect
                // one type.
                return new QueryResponse { Status = "error", Error = "BadRequest", ErrorDescription = error };
            }

            return await QueryHelper.GetData(request, _bugsnag);
        }

        /// <summary>
        /// Execute a generic search on a connector.
        /// </summary>
        public override async Task<QueryResponse> Search(SearchRequest request)
        {
            if (!SearchHelper.ValidateRequest(request, out string error))
            {
                return new QueryResponse { Status = "error", Error = "BadRequest", ErrorDescription = error };
            }

            return await SearchHelper.GetData(request, _bugsnag);
        }

        /// <summary>
        /// Validate if the calculate string can be executed on the database.
        /// </summary>
        public override async Task<ValidateResponse> ValidateCalculation(ValidateCalculationRequest request)
        {
            return await ValidateCalculationHelper.IsValid(request, _bugsnag);
        }

        /// <summary>
        /// Validate if the script string can be executed on the database.
        /// </summary>
        public override async Task<ValidateResponse> ValidateScript(ValidateScriptRequest request)
        {
            return await ValidateScriptHelper.IsValid(request);
        }

        /// <summary>
        /// Split a query into several pieces the AS can use for downloading data.
        /// </summary>
        public override async Task<SplitQueryResponse> SplitQuery(SplitQueryRequest request)
        {
            var restrictions = await QueryHelper.GetSplitQueryRestrictions(request, _bugsnag);
            var response = new SplitQueryResponse();
            // A null result from the helper leaves Restrictions at the default of a new
            // SplitQueryResponse, so the caller still gets a response rather than null.
            if (restrictions != null)
            {
                response.Restrictions = restrictions;
            }
            return response;
        }

        /// <summary>
        /// Execute a count on a query and return the count
        /// </summary>
        public override async Task<CountResponse> Count(QueryRequest request)
        {
            return await QueryHelper.GetCount(request, _bugsnag);
        }

        /// <summary>
        /// Download a file from the connector.
        /// </summary>
        public override async Task<FileContentResponse> Download(DownloadFileRequest request)
        {
            var result = await DownloadHelper.GetFile(request);
            // A missing file is reported as a failed response with size 0 instead of an exception.
            if (result == null)
            {
                return FileContentResponse.Failed("File not found", request.File, 0);
            }

            if (result is Models.Attachment attachFile)
            {
                return FileContentResponse.FromBytes(attachFile.File, attachFile.ContentType, attachFile.Name);
            }

            // Reached when the helper returns a non-null object that is not an Attachment; its
            // text is reported in place of the requested file name.
            return FileContentResponse.Failed("File not found", result?.ToString() ?? request.File, 0);
        }
    }
}
