/*
 * Named view scripts returned in a ViewMetadataResponse. Its Status defaults to "ok", and Count is
 * 0 when Views is null.
 */
using System.Collections.Generic;

namespace lanleRa.Microservice.Shared.Response
{
	public class ViewMetadata
	{
		public ViewMetadata()
		{ }

		public ViewMetadata(string name, string script)
		{
			Name = name;
			Script = script;
		}

		public string Name { get; set; }
		public string Script { get; set; }
	}

	public class ViewMetadataResponse
	{
		public string Status { get; set; } = "ok";
		public List<ViewMetadata> Views { get; set; }
		public int Count => Views?.Count ?? 0;
	}
}
