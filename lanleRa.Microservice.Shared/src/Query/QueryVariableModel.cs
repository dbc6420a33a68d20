namespace lanleRa.Microservice.Shared.Query
{
	/// <summary>
	/// A variable of a query or of a REST connector; no member is read by these services.
	/// </summary>
	public class QueryVariableModel
	{
	}
}
