/*
 * Describes the fields an integration exposes: id, name, numeric field type, optional required
 * flag and name-value options. IntegrationFieldMetadataResponse returns them together.
 */
using System.Collections.Generic;

namespace lanleRa.Microservice.Shared.Response
{
	public class IntegrationFieldMetadata
	{
		public string Id { get; set; }
		public string Name { get; set; }
		public int FieldType { get; set; }
		public bool? Required { get; set; }
		public Dictionary<string, string> Options { get; set; }

		public IntegrationFieldMetadata()
		{
		}
	}

	public class IntegrationFieldMetadataResponse : BaseResponse
	{
		public List<IntegrationFieldMetadata> Fields { get; set; }
	}
}
