/*
 * Lists integrations by id, name and description inside a BaseResponse-derived response.
 */
namespace lanleRa.Microservice.Shared.Response
{
	public class IntegrationMetadata
	{
		public string IntegrationId { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
	}

	public class IntegrationMetadataResponse : BaseResponse
	{
		public System.Collections.Generic.List<IntegrationMetadata> Integrations { get; set; }
	}
}
