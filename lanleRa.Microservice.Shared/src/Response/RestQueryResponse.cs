/*
 * Query result whose rows are name-to-value dictionaries, with a data link and error text. Count
 * is 0 when Data is null.
 */
using System.Collections.Generic;

namespace lanleRa.Microservice.Shared.Response
{
	public class RestQueryResponse
	{
		public string Status { get; set; }
		public List<Dictionary<string, dynamic>> Data { get; set; }
        public string DataUrl { get; set; }
        public int Count => Data?.Count ?? 0;
		public string Error { get; set; }
		public string ErrorDescription { get; set; }
		public bool? AllFiltersHandled { get; set; }
	}
}
