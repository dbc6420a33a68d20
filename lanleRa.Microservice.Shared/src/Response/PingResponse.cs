/*
 * Response holding only a status string, returned for a ping.
 */
namespace lanleRa.Microservice.Shared.Response
{
	public class PingResponse
	{
		public string Status { get; set; }
	}
}
