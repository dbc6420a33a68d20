using RestSharp;
using System;
using System.Collections.Generic;

namespace lanleRa.Microservice.Shared.Request
{
    public class RequestResponseModel
    {
        public RequestResponseModel(RestClient client, RestRequest request)
        {
            // BuildUri combines the client base address, the resource and the query parameters, so
            // BaseUrl holds the full request address.
            BaseUrl = (client.BuildUri(request)).ToString();
            Endpoint = request.Resource;
            Method = Enum.GetName(request.Method);
            Headers = new Dictionary<string, string>();
            Parameters = new Dictionary<string, string>();

            foreach (var parameter in request.Parameters)
            {
                // Parameter types other than header, query string and body are skipped. A null
                // body Value would throw at ToString.
                switch (parameter.Type)
                {
                    case ParameterType.HttpHeader:
                        // Values of a repeated header or query parameter name are joined with
                        // commas; a null Value is stored as null.
                        Headers[parameter.Name] = Headers.TryGetValue(parameter.Name, out var header)
                            ? header + "," + parameter.Value
                            : parameter.Value?.ToString();
                        break;
                    case ParameterType.QueryString:
                        Parameters[parameter.Name] = Parameters.TryGetValue(parameter.Name, out var existing)
                            ? existing + "," + parameter.Value
                            : parameter.Value?.ToString();
                        break;
                    case ParameterType.RequestBody:
                        // If several body parameters exist, only the last one is kept.
                        Body = parameter.Value.ToString();
                        break;
                }
            }
        }

        public RequestResponseModel()
        { }

        public string BaseUrl { get; set; }
        public string Endpoint { get; set; }
        public string Method { get; set; }
        public Dictionary<string, string> Headers { get; set; }
        public Dictionary<string, string> Parameters{ get; set; }
        public string Body { get; set; }

    }
}
