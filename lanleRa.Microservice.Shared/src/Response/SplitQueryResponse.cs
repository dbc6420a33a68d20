/*
 * Response listing query restrictions. The list starts empty and Status starts as "ok", so Count
 * begins at 0.
 */
using lanleRa.Microservice.Shared.Query;
using System.Collections.Generic;

namespace lanleRa.Microservice.Shared.Response
{
	public class SplitQueryResponse
	{
		public string Status { get; set; } = "ok";
		public int? Count => Restrictions?.Count;
		public List<QueryRestrictionModel> Restrictions { get; set; } = new List<QueryRestrictionModel>();
	}
}
