namespace lanleRa.Microservice.Shared.Query
{
	/// <summary>
	/// A table of a query, or a script standing in for one; Join says how it joins the tables
	/// before it and stays null for the first table.
	/// </summary>
	public class QueryTableModel
	{
		public string Name { get; set; }
		public string Alias { get; set; }
		public string DatabaseName { get; set; }
		public string Script { get; set; }
		public QueryTableJoinModel Join { get; set; }
	}
}
