/*
 * Setting metadata responses: one carries a free-form JSON object, the other an ordered list of
 * key-value options.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace lanleRa.Microservice.Shared.Response
{
	public class SettingMetadataResponse : BaseResponse
	{
        public JObject Content { get; set; }
    }

    public class SettingMetadataResponse2 : BaseResponse
    {
        public List<KeyValuePair<string, string>> Options { get; set; }
    }
}
