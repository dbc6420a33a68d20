/*
 * Lists messaging templates by id, name and description inside a response carrying BaseResponse
 * status fields.
 */
namespace lanleRa.Microservice.Shared.Response
{
	public class MessagingTemplateMetadata
	{
		public string TemplateId { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
	}

	public class MessagingTemplateMetadataResponse : BaseResponse
	{
		public System.Collections.Generic.List<MessagingTemplateMetadata> Templates { get; set; }
	}
}
