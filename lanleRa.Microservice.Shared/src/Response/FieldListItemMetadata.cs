/*
 * Represents one choice in a field's pick list as a value and a display label, and can build a
 * whole list from an enum type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Newtonsoft.Json;

namespace lanleRa.Microservice.Shared.Response
{
	public class FieldListItemMetadata
	{
		/// <summary>
		/// Walks Enum.GetValues, so items follow the enum's value order. Each item's Value is the
		/// member name, and its Label is the DescriptionAttribute text, or the name again when no
		/// description is set.
		/// </summary>
		public static List<FieldListItemMetadata> FromEnum(Type enumType)
		{
			var items = new List<FieldListItemMetadata>();
			foreach (var value in Enum.GetValues(enumType))
			{
				items.Add(new FieldListItemMetadata(Enum.GetName(enumType, value), GetLabel(value)));
			}
			return items;
		}
		private static string GetLabel(object member)
		{
			var name = member.ToString();
			var entries = member.GetType().GetMember(name);
			if (entries.Length == 0) return name;
			var attrs = entries[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
			if (attrs.Length == 0) return name;
			return ((DescriptionAttribute)attrs[0]).Description;
		}

		public FieldListItemMetadata() { }

		public FieldListItemMetadata(string value, string label)
		{
			Label = label;
			Value = value;
		}

		/// <summary>
		/// Numeric values also set Index; the string overload leaves Index at 0.
		/// </summary>
		public FieldListItemMetadata(long value, string label)
		{
			Label = label;
			Value = value.ToString();
			Index = value;
		}

		public string Label { get; set; }
		public string Value { get; set; }
		/// <summary>
		/// Defines ordering for link list items
		/// </summary>
		public long Index { get; set; }

		/// <summary>
		/// Other names for Value (Id) and Label (Name, DisplayName).
		/// </summary>
		[JsonIgnore]
		public string Id { get => Value; set => Value = value; }
		/// <summary>
		/// These aliases are skipped by the JSON serializer, so only Label, Value and Index are
		/// written.
		/// </summary>
		[JsonIgnore]
		public string Name { get => Label; set => Label = value; }
		[JsonIgnore]
		public string DisplayName { get => Label; set => Label = value; }
	}
}
