namespace lanleRa.Microservice.Shared.QueryBuilder;

/// <summary>
/// The table tree of a query builder query; no member is read by these services.
/// </summary>
public class QueryBuilderTable
{
}
