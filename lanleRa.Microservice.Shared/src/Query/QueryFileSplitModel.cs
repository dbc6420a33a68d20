/*
 * Pairs a field name and its FieldType with a folder string.
 */
using lanleRa.Microservice.Shared.Enums;

namespace lanleRa.Microservice.Shared.Query
{
	public class QueryFileSplitModel
	{
		public string Field { get; set; }
		public string Folder { get; set; }
		public FieldType Type { get; set; }
	}
}
