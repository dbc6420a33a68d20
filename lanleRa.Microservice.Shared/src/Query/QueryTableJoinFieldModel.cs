/*
 * Pairs a FromField name with a ToField name for one join.
 */
namespace lanleRa.Microservice.Shared.Query
{
	public class QueryTableJoinFieldModel
	{
		public string FromField { get; set; }
		public string ToField { get; set; }
	}
}
