/*
 * Response types for building and running queries. QueryBuilderResponse returns a compiled script
 * or file content together with compiler errors. QueryResponse returns rows of JSON objects, or
 * the same data in compressed form or behind a link. Both extend BaseResponse and offer static
 * factories that set Status to "error" and fill in the error fields.
 */
using lanleRa.Microservice.Shared.CustomRest;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;

namespace lanleRa.Microservice.Shared.Response
{
	public class QueryBuilderResponse : BaseResponse
	{
		public QueryBuilderResponse()
		{
			Status = "ok";
		}

		public QueryBuilderResponse(string script)
		{
			Status = "ok";
			Script = script;
		}

		/// <summary>
		/// Starts as an empty list, so callers can add compiler errors without a null check.
		/// </summary>
		public List<QueryBuilderCompilerError> Errors { get; set; } = new List<QueryBuilderCompilerError>();
		public string Script { get; set; }
		public Stream Content { get; set; }
		public string FileName { get; set; }
		public string ContentType { get; set; }
		public string RawError { get; set; }

		/// <summary>
		/// Builds an error response in one step; errorNumber is 0 unless a value is given.
		/// </summary>
		public static QueryBuilderResponse Failed(string error, string description = null, int errorNumber = 0)
		{
			return new QueryBuilderResponse
			{
				Status = "error",
				Error = error,
				ErrorDescription = description,
				ErrorNumber = errorNumber
			};
		}
	}

	public class QueryBuilderCompilerError
	{
		public Guid? EntityId { get; set; }
		public Guid? WidgetId { get; set; }
		public string Message { get; set; }
		public string Source { get; set; }
	}

	public class QueryResponse : BaseResponse
	{
		public List<JObject> Data { get; set; }
		public string CompressedData { get; set; }
		public string DataUrl { get; set; }
		public bool? AllFiltersHandled { get; set; }
		public bool? IsCompressed { get; set; }
		public List<RestSampleContentResponse> RestSampleResponses { get; set; }
		/// <summary>
		/// Counts only the rows in Data. It gives 0 when Data is null, even if the rows travel in
		/// CompressedData or at DataUrl.
		/// </summary>
		public int Count => Data?.Count ?? 0;

		public static QueryResponse ErrorResponse(string error, string description = null)
		{
			return new QueryResponse
			{
				Status = "error",
				Error = error,
				ErrorDescription = description
			};
		}

		public static QueryResponse ErrorResponse(int errorNumber, string error, string description = null)
		{
			return new QueryResponse
			{
				Status = "error",
				Error = error,
				ErrorDescription = description,
				ErrorNumber = errorNumber
			};
		}
	}
}
