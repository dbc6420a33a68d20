/*
 * Holds one restriction on a field's list items, keeping the RestrictionType as its member name
 * string.
 */
using lanleRa.Microservice.Shared.Enums;
using System;

namespace lanleRa.Microservice.Shared.Response
{
	public class FieldListItemRestrictionMetadata
	{
		public FieldListItemRestrictionMetadata() { }
		public FieldListItemRestrictionMetadata(string field, RestrictionType type, string value)
		{ 
			Field = field;
			Type = Enum.GetName(type);
			Value = value;
		}
		public string Field { get; set; }
		public string Type { get; set; }

		public string Value { get; set; }
	}
}
