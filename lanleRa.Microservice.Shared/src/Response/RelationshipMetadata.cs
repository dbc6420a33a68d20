/*
 * Describes how one entity relates to another. Each RelationshipMetadata names the target entity
 * and the field pairs that link the two, and RelationshipMetadataResponse lists them. The three
 * building constructors share one pairing loop that turns a flat list of names into From/To pairs.
 * Null properties are left out of the JSON, so a relationship built without a type has no Type.
 */
using System;
using System.Collections.Generic;
using lanleRa.Microservice.Shared.Enums;
using Newtonsoft.Json;

namespace lanleRa.Microservice.Shared.Response
{
	public class RelationshipFieldMetadata
	{
		public RelationshipFieldMetadata()
		{
		}

		public RelationshipFieldMetadata(string from, string to)
		{
			From = from;
			To = to;
		}

		public string From { get; set; }
		public string To { get; set; }
	}

	[JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
	public class RelationshipMetadata
	{
		public RelationshipMetadata()
		{
		}

		/// <summary>
		/// The fields list alternates from and to names. For example, ("OrderId", "Id", "CustId")
		/// gives one pair, OrderId to Id, and drops the unpaired CustId. A null name in a from slot
		/// is passed over, so the next name becomes the from.
		/// </summary>
		public RelationshipMetadata(string name, string entity, bool defaultRelationship, params string[] fields)
		{
			Name = name;
			Entity = entity;
			Default = defaultRelationship;
			Fields = new List<RelationshipFieldMetadata>();
			string from = null;

			foreach (var item in fields)
			{
				if (from == null)
				{
					from = item;
				}
				else
				{
					Fields.Add(new RelationshipFieldMetadata(from, item));
					from = null;
				}
			}
		}

		public RelationshipMetadata(string name, string entity, RelationshipType type, bool defaultRelationship, params string[] fields)
		{
			Name = name;
			Entity = entity;
			Type = Enum.GetName(type);
			Default = defaultRelationship;
			Fields = new List<RelationshipFieldMetadata>();
			string from = null;

			foreach (var item in fields)
			{
				if (from == null)
				{
					from = item;
				}
				else
				{
					Fields.Add(new RelationshipFieldMetadata(from, item));
					from = null;
				}
			}
		}

		public RelationshipMetadata(string name, string entity, DetailType? detailType, bool defaultRelationship, params string[] fields)
		{
			Name = name;
			Entity = entity;
			Type = Enum.GetName(RelationshipType.OneToMany);
			// A missing detailType is stored as 1, and a given one is stored as its enum number.
			// DisplayType is set to 2 only for DetailTypeFile and stays null otherwise, so it is
			// left out of the JSON.
			DetailType = detailType == null ? (int?)1 : (int?)detailType;

			if (detailType == lanleRa.Microservice.Shared.Enums.DetailType.DetailTypeFile)
				DisplayType = 2;

			Default = defaultRelationship;
			Fields = new List<RelationshipFieldMetadata>();
			string from = null;

			foreach (var item in fields)
			{
				if (from == null)
				{
					from = item;
				}
				else
				{
					Fields.Add(new RelationshipFieldMetadata(from, item));
					from = null;
				}
			}
		}

		public string Name { get; set; }
		public string Entity { get; set; }
		public string Type { get; set; }
		public int? DisplayType { get; set; }
		public int? DetailType { get; set; }
		public bool? Default { get; set; }
		public string ImageOrFileField { get; set; }
		public string AltTextOrFileNameField { get; set; }
		public List<RelationshipFieldMetadata> Fields { get; set; }
		public List<string> DetailFields { get; set; }
	}

	[JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
	public class RelationshipMetadataResponse : BaseResponse
	{
		/// <summary>
		/// This is null only if Relationships is replaced with null, since the list starts empty.
		/// </summary>
		public int? Count => Relationships?.Count;

		public List<RelationshipMetadata> Relationships { get; set; } = new List<RelationshipMetadata>();
	}
}
