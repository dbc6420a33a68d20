/*
 * One restriction: a field tested by a RestrictionType, an optional conjunctive, a single value or
 * a list of values, and an optional subquery request.
 */
using System.Collections.Generic;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.Microservice.Shared.Query
{
	public class QueryRestrictionModel
	{
		public RestrictionConjunctive? Conjunctive { get; set; }
		public QueryFieldModel Field { get; set; }
		public RestrictionType Type { get; set; }
		public QueryRestrictionValueModel Value { get; set; }
		public List<QueryRestrictionValueModel> Values { get; set; }

		public QueryRequest Subquery { get; set; }
	}
}
