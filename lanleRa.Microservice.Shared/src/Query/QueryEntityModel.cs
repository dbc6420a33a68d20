/*
 * Carries only a list of query table models, with no other state.
 */
using System.Collections.Generic;

namespace lanleRa.Microservice.Shared.Query
{
	public class QueryEntityModel
	{
		public List<QueryTableModel> Tables { get; set; }
	}
}
