/*
 * Copies a RestSharp request into plain strings: the URI the client would call, the resource, the
 * method name, headers, query parameters and body.
 */
using System;
using System.Collections.Generic;
using RestSharp;

namespace lanleRa.Microservice.Shared.Response
{
	public class RequestResponse
	{
		public RequestResponse()
		{
		}

		public RequestResponse(RestClient client, RestRequest request)
		{
			// BuildUri combines the client's base address with the request, so BaseUrl is the full
			// request URI rather than just the base.
			BaseUrl = client.BuildUri(request).ToString();
			Endpoint = request.Resource;
			Method = Enum.GetName(request.Method);
			Headers = new Dictionary<string, string>();
			Parameters = new Dictionary<string, string>();

			// Only header, query-string and body parameters are copied; all other parameter types
			// are skipped. Names are compared case-sensitively, so headers that differ only in
			// case are kept apart.
			foreach (var item in request.Parameters)
			{
				switch (item.Type)
				{
					case ParameterType.HttpHeader:
						// Values of a repeated header or query parameter name are joined with
						// commas; a null Value is stored as null.
						Headers[item.Name] = Headers.TryGetValue(item.Name, out var header)
							? header + "," + item.Value
							: item.Value?.ToString();
						break;

					case ParameterType.QueryString:
						Parameters[item.Name] = Parameters.TryGetValue(item.Name, out var existing)
							? existing + "," + item.Value
							: item.Value?.ToString();
						break;

					case ParameterType.RequestBody:
						// A later body parameter overwrites an earlier one.
						Body = item.Value.ToString();
						break;
				}
			}
		}

		public string BaseUrl { get; set; }
		public string Endpoint { get; set; }
		public string Method { get; set; }
		public Dictionary<string, string> Headers { get; set; }
		public Dictionary<string, string> Parameters { get; set; }
		public string Body { get; set; }
	}
}
