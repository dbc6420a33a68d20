/*
 * Plain data holder pairing a company string with its name.
 */
namespace lanleRa.Microservice.Shared.Query
{
	public class QueryCompany
	{
		public string Company { get; set; }
		public string Name { get; set; }
	}
}
