/*
 * Data shapes for describing input forms. A FormMetadataResponse holds FormMetadata entries, and
 * each entry holds FormFieldMetadata fields, FormParameterMetadata parameters and entity entries.
 * Field types are stored as enum names, not numbers, so the constructors turn the FieldType enum
 * into text. Both FormMetadata constructors create empty lists, so fields and parameters can be
 * added straight after construction.
 */
using System;
using System.Collections.Generic;
using lanleRa.Microservice.Shared.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace lanleRa.Microservice.Shared.Response
{
	public class FormFieldMetadata
	{
		public FormFieldMetadata()
		{
		}

		/// <summary>
		/// Field and ActionParameter both take actionParameter, so the field binds to the action
		/// parameter of the same name. An undefined fieldType gives a null FieldType, because
		/// Enum.GetName returns null for it.
		/// </summary>
		public FormFieldMetadata(string label, FieldType fieldType, string actionParameter, bool? required = null)
		{
			Label = label;
			Field = actionParameter;
			FieldType = Enum.GetName(fieldType);
			ActionParameter = actionParameter;
			Required = required;
		}

		/// <summary>
		/// Works like the plain constructor, but also marks the default as coming from a field and
		/// records the entity and the value the default is read from.
		/// </summary>
		public FormFieldMetadata(string label, FieldType fieldType, string actionParameter, string defaultValueEntity, string defaultValue, bool? required = null)
		{
			Label = label;
			Field = actionParameter;
			FieldType = Enum.GetName(fieldType);
			ActionParameter = actionParameter;
			Required = required;
			DefaultValueType = FormFieldDefaultValueType.Field;
			DefaultValueEnity = defaultValueEntity;
			DefaultValue = defaultValue;
		}

		/// <summary>
		/// For enum-backed fields, FieldType is fixed to the name of FieldType.Enum, and the
		/// choices are built from enumType by FieldListItemMetadata.FromEnum.
		/// </summary>
		public FormFieldMetadata(string label, Type enumType, string actionParameter, bool? required = null)
		{
			Label = label;
			Field = actionParameter;
			FieldType = Enum.GetName(lanleRa.Microservice.Shared.Enums.FieldType.Enum);
			ActionParameter = actionParameter;
			Required = required;
			ListItems = FieldListItemMetadata.FromEnum(enumType);

		}

		public string Label { get; set; }
		public string Field { get; set; }
		public string FieldType { get; set; }
		public bool? Required { get; set; }
		public string ActionParameter { get; set; }
		/// <summary>
		/// None of the constructors set the lookup properties, so the caller must set them.
		/// </summary>
		public bool? UseLookup { get; set; }
		public string LookupEntity { get; set; }
		public string LookupValueField { get; set; }
		public string LookupDisplayField { get; set; }
		public FormFieldDefaultValueType DefaultValueType { get; set; }
		public string DefaultValueEnity { get; set; }
		public string DefaultValue { get; set; }
		public List<FieldListItemMetadata> ListItems { get; set; }
	}

	public class FormMetadata
	{
		public FormMetadata() 
		{
			Fields = new List<FormFieldMetadata>();
			Parameters = new List<FormParameterMetadata>();
			Entities = new List<FormEntityMetadata>();
		}

		public FormMetadata(string name, string entity = null, string action = null)
		{
			Name = name;
			Entity = entity;
			Action = action;
			Fields = new List<FormFieldMetadata>();
			Parameters = new List<FormParameterMetadata>();
			Entities = new List<FormEntityMetadata>();
		}

		public string Name { get; set; }
		public string Title { get; set; }
		public string ButtonLabel { get; set; }
		public string CancelButtonLabel { get; set; }
		public string Entity { get; set; }
		public string Action { get; set; }
		public List<FormFieldMetadata> Fields { get; set; }
		public List<FormParameterMetadata> Parameters { get; set; }
		public List<FormEntityMetadata> Entities { get; set; }
	}

	public class FormMetadataResponse
	{
		public List<FormMetadata> Forms { get; set; }
		/// <summary>
		/// This is null, not zero, when Forms is null; nothing in this class creates the list.
		/// </summary>
		public int? Count => Forms?.Count;

		public string Status { get; set; } = "ok";
	}

	public class FormParameterMetadata
	{
		public FormParameterMetadata()
		{
		}

		/// <summary>
		/// Unlike form fields, Required defaults to false here rather than null.
		/// </summary>
		public FormParameterMetadata(string name, string actionParameter, bool? required = false)
		{
			FormParameter = name;
			ActionParameter = actionParameter;
			Required = required;
		}

		public string FormParameter { get; set; }
		public string ActionParameter { get; set; }
		public bool? Required { get; set; }
	}
}
