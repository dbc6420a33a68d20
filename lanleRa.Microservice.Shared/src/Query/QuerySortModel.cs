/*
 * Names one field to sort by and the SortDirection to use.
 */
using lanleRa.Microservice.Shared.Enums;

namespace lanleRa.Microservice.Shared.Query
{
	public class QuerySortModel
	{
		public QueryFieldModel Field { get; set; }
		public SortDirection Direction { get; set; }
	}
}
