/*
 * Collects a query's tables, fields, restrictions, sorting, row limit, text, variables and flags
 * in one object.
 */
using System.Collections.Generic;
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.Microservice.Shared.Query
{
	public class QueryModel
	{
		/// <summary>
		/// Starts the four main lists empty, while Variables and QueryBuilderQuery stay null until
		/// set.
		/// </summary>
		public QueryModel()
		{
			Tables = new List<QueryTableModel>();
			Fields = new List<QueryFieldModel>();
			Restrictions = new List<QueryRestrictionModel>();
			Sorting = new List<QuerySortModel>();
		}

		public List<QueryTableModel> Tables { get; set; }
		public List<QueryFieldModel> Fields { get; set; }
		public List<QueryRestrictionModel> Restrictions { get; set; }
		public List<QuerySortModel> Sorting { get; set; }
		public QueryBuilderQuery QueryBuilderQuery { get; set; }
		public int? MaxRecords { get; set; }
		public string QueryText { get; set; }
		public List<QueryVariableModel> Variables { get; set; }
		public bool ReturnOptionStrings { get; set; }

		public bool HasRestrictions => Restrictions != null && Restrictions.Count > 0;
		public bool HasSorting => Sorting != null && Sorting.Count > 0;

		/// <summary>
		/// True only when every field has a SummaryMethod; an empty Fields list also gives true,
		/// and a null list throws.
		/// </summary>
		public bool IsSummary => Fields.TrueForAll(b => b.SummaryMethod.HasValue);
		public bool CaseInsensitive { get; set; }
	}
}
