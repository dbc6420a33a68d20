/*
 * Describes webhooks. Each WebhookMetadata names the event, entity, group and object and lists
 * WebhookFieldMetadata entries, each with a name, a path and a type. The type is stored as the
 * FieldType enum name, and the FieldType property turns that name back into a number from a fixed
 * table.
 */
using lanleRa.Microservice.Shared.Enums;
using RestSharp;
using System.Collections.Generic;

namespace lanleRa.Microservice.Shared.Response
{
	public class WebhookFieldMetadata
	{
		public WebhookFieldMetadata()
		{
		}

		public WebhookFieldMetadata(string name, string path, FieldType type)
		{
			Name = name;
			Type = System.Enum.GetName(type);
			Path = path;
		}

		public string Name { get; set; }
		public string Type { get; set; }
		public string Path { get; set; }

		/// <summary>
		/// Recomputed from Type on every read, using a case-sensitive match. An unknown or null
		/// name, or a different casing such as "string", gives 0; for example, Type "Currency"
		/// gives 3. Because there is no setter, this value is written to JSON but not read back.
		/// </summary>
		public int FieldType
		{
			get
			{
				switch (Type)
				{
					case "Unknown":
						return 0;
					case "String":
						return 1;
					case "Date":
						return 2;
					case "Currency":
						return 3;
					case "Integer":
						return 4;
					case "Phone":
						return 5;
					case "Enum":
						return 6;
					case "Percentage":
						return 7;
					case "YesNo":
						return 8;
					case "Time":
						return 9;
					case "Quantity":
						return 10;
					case "Email":
						return 11;
					case "Url":
						return 12;
					case "Image":
						return 13;
					case "Skype":
						return 14;
					case "Twitter":
						return 15;
					case "Color":
						return 16;
					case "Address":
						return 17;
					case "Text":
						return 18;
					case "Guid":
						return 19;
					case "Icon":
						return 20;
					case "File":
						return 24;
					case "TimeSpan":
						return 21;
					case "FilePath":
						return 27;
					default:
						return 0;
				}
			}
		}
	}

	public class WebhookMetadata
	{
		public WebhookMetadata()
		{
			Fields = new List<WebhookFieldMetadata>();
		}

		public WebhookMetadata(string eventName, string name, string entity, string group = null, string objectName = null)
		{
			Event = eventName;
			Name = name;
			Entity = entity;
			Group = group;
			Object = objectName;
			Fields = new List<WebhookFieldMetadata>();
		}

		public string Event { get; set; }
		public string Name { get; set; }
		public string Entity { get; set; }
		public string Group { get; set; }
		public string Object { get; set; }

		public List<WebhookFieldMetadata> Fields { get; set; }
	}

	public class WebhookMetadataResponse : BaseResponse
	{
		public List<WebhookMetadata> Webhooks { get; set; }
	}
}
