using lanleRa.Microservice.Shared.Extensions;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace lanleRa.Microservice.Shared.Helpers
{
	public class RestFilterResponse
	{

		/// <summary>
		/// Status string
		/// </summary>
		public string? Status { get; set; }

		/// <summary>
		/// Found records
		/// </summary>
		public List<Dictionary<string, object>>? Data { get; set; }

		/// <summary>
		/// Url to the data
		/// </summary>
		public string? DataUrl { get; set; }

		/// <summary>
		/// Count of records
		/// </summary>
		public int Count => Data?.Count ?? 0;

		/// <summary>
		/// Credentials to the external data Url
		/// </summary>
		public Dictionary<string, string>? Credentials { get; set; }

	}

	public static class FilterHelper
	{

		/// <summary>
		/// Filter the given data. This method uses the filter service, so installation is needed. Will return
		/// the data when no retrictions are present.
		/// </summary>
		/// <param name="data">Data to filter</param>
		/// <param name="query">Query to use on the given data</param>
		/// <returns></returns>
		public async static Task<object> FilterData(JArray data, QueryModel query)
		{
			if (!query.HasRestrictions && !query.HasSorting)
			{
				if (query.MaxRecords.HasValue)
				{
					data = data.Truncate(query.MaxRecords.Value);
				}

				return data;
			}

			var url = Environment.GetEnvironmentVariable("FilterServiceUrl");
			var code = Environment.GetEnvironmentVariable("FilterServiceCode");
			var parameters = new JObject
			{
				["Data"] = data
			};

			if (query.Restrictions != null && query.Restrictions.Count > 0)
			{
				parameters["Filters"] = JToken.FromObject(query.Restrictions);
			}

			if (query.Sorting != null && query.Sorting.Count > 0)
			{
				parameters["Sorting"] = JToken.FromObject(query.Sorting);
			}

			if (query.MaxRecords != null)
			{
				parameters["MaxRecords"] = query.MaxRecords;
			}

			var client = new RestClient(url);
			var request = new RestRequest("api/Filter", Method.Post);
			request.AddQueryParameter("code", code);
			request.AddJsonBody(parameters.ToString());

			var serverResponse = await client.ExecuteAsync(request);
			if (serverResponse.IsSuccessful)
			{
				var response = JsonConvert.DeserializeObject<QueryResponse>(serverResponse.Content);
				return response.Data;
			}

			return new ErrorResponse(0, serverResponse.StatusDescription, serverResponse.Content);
		}

		/// <summary>
		/// Filter the given data. This method uses the filter service, so installation is needed. Will return
		/// the data when no retrictions are present.
		/// </summary>
		/// <param name="data">Data to filter</param>
		/// <param name="query">Query to use on the given data</param>
		/// <returns></returns>
		public async static Task<List<Dictionary<string, object>>?> FilterData(List<Dictionary<string, object>>? data, QueryModel query)
		{
			if (!query.HasRestrictions && !query.HasSorting)
			{
				if (query.MaxRecords.HasValue)
				{
					data = data.Take(query.MaxRecords.Value).ToList();
				}

				return data;
			}

			var url = Environment.GetEnvironmentVariable("FilterServiceUrl");
			var code = Environment.GetEnvironmentVariable("FilterServiceCode");
			var parameters = new JObject
			{
				["Data"] = JToken.FromObject(data),
				["ReturnType"] = 1,
			};

			if (query.Restrictions != null && query.Restrictions.Count > 0)
			{
				parameters["Filters"] = JToken.FromObject(query.Restrictions);
			}

			if (query.Sorting != null && query.Sorting.Count > 0)
			{
				parameters["Sorting"] = JToken.FromObject(query.Sorting);
			}

			if (query.MaxRecords != null)
			{
				parameters["MaxRecords"] = query.MaxRecords;
			}

			var client = new RestClient(url);
			var request = new RestRequest("api/Filter", Method.Post);
			request.AddQueryParameter("code", code);
			request.AddJsonBody(parameters.ToString());

			var serverResponse = await client.ExecuteAsync(request);
			if (serverResponse.IsSuccessful)
			{
				var response = JsonConvert.DeserializeObject<RestFilterResponse>(serverResponse.Content);
				return response.Data;
			}

			throw new InvalidOperationException($"Filter service failed: {serverResponse.StatusDescription} {serverResponse.Content}", serverResponse.ErrorException);
		}

	}
}
