/*
 * Script text response whose Status is set to "ok" on construction.
 */
namespace lanleRa.Microservice.Shared.Response
{
	public class ScriptMetadataResponse : BaseResponse
	{
		public ScriptMetadataResponse()
		{
			Status = "ok";
		}
		public string Script { get; set; }
	}
}
