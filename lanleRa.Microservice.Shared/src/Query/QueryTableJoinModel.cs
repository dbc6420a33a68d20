/*
 * Describes joining a table: its number, JoinMethod, the nested table model, and the field pairs
 * that link them.
 */
using System.Collections.Generic;
using lanleRa.Microservice.Shared.Enums;

namespace lanleRa.Microservice.Shared.Query
{
	public class QueryTableJoinModel
	{
		public int TableNumber { get; set; }
		public JoinMethod Method { get; set; }
		public List<QueryTableJoinFieldModel> Fields { get; set; }
		public QueryTableModel Table { get; set; }
	}
}
