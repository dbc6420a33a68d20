using lanleRa.Microservice.Shared.Enums;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace lanleRa.Microservice.Shared.Response
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
	public class FieldMetadata
	{
        #region constructors
        public FieldMetadata() { }

		public FieldMetadata(FieldMetadata field)
		{
			Field = field.Field;
			LogicalName = field.LogicalName;
			Name = field.Name;
			Type = field.Type;
			BaseType = field.BaseType;
			DefaultField = field.DefaultField;
			Required = field.Required;
			KeyNumber = field.KeyNumber;
            ReadOnly = field.ReadOnly;
			SummaryMethod = field.SummaryMethod;
			DecimalPlaces = field.DecimalPlaces;
			TableName = field.TableName;
			ActionDescription = field.ActionDescription;
			ActionUrl = field.ActionUrl;
			Script = field.Script;
			ScriptLanguage = field.ScriptLanguage;
			// Copies the list itself but shares the items, so editing an item also changes the
			// source field.
			ListItems = field.ListItems == null ? null : field.ListItems.Select(item => item).ToList();
			NegativeValueField = field.NegativeValueField;
			NegativeValueTable = field.NegativeValueTable;
			// NegativeValues, FieldsRequiredForCalculation and the other references are shared,
			// not copied.
			NegativeValues = field.NegativeValues;
			BaseTimespanUnit = field.BaseTimespanUnit;
			DisplayTimespanUnit = field.DisplayTimespanUnit;
			AdditionalData = field.AdditionalData;
			Hidden = field.Hidden;
			FieldsRequiredForCalculation = field.FieldsRequiredForCalculation;
			BaseField = field.BaseField;
			DateType = field.DateType;
			DateTranslationMethod = field.DateTranslationMethod;
			Return = field.Return;
            DoNotInstall = field.DoNotInstall;
			Class = field.Class;
			ListItemRestrictions = field.ListItemRestrictions;
			DimensionField = field.DimensionField;
			DimensionId = field.DimensionId;
			UseLookupForListItems = field.UseLookupForListItems;
			ListItemEntity = field.ListItemEntity;
			ListItemValueField = field.ListItemValueField;
			ListItemDisplayField = field.ListItemDisplayField;
			Schema = field.Schema;
			DisplayName = field.DisplayName;
			Description = field.Description;
			Label = field.Label;
			CanGroup = field.CanGroup;
		}

		public FieldMetadata(string field, string name, FieldType type, int keyNumber, bool defaultField = false) {
			Field = field;
			Name = name;
			Type = Enum.GetName(type);
			DefaultField = defaultField;
			KeyNumber = keyNumber;
			// Currency, Quantity and Percentage get 2 decimal places, everything else 0.
			DecimalPlaces = GetDefaultDecimalPlaces(type);
			SummaryMethod = GetDefaultSummaryMethod(type);
		}

		public FieldMetadata(string field, string name, FieldType type, bool defaultField = false) {
			Field = field;
			Name = name;
			Type = Enum.GetName(type);
			DefaultField = defaultField;
			DecimalPlaces = GetDefaultDecimalPlaces(type);
			SummaryMethod = GetDefaultSummaryMethod(type);
		}

		public FieldMetadata(string field, string name, Type enumType, int keyNumber, bool defaultField = false) { 
			Field = field;
			Name = name;
			Type = Enum.GetName(Enums.FieldType.Enum);
			DefaultField = defaultField;
			KeyNumber = keyNumber;
			ListItems = FieldListItemMetadata.FromEnum(enumType);
			// Enum fields get no default decimal places, so the initializer value of 0 stays.
			SummaryMethod = GetDefaultSummaryMethod(Enums.FieldType.Enum);
		}

		public FieldMetadata(string field, string name, Type enumType, bool defaultField = false) { 
			Field = field;
			Name = name;
			// Check to see if we have a nullable enum type, which we'll need to handle differently
			var nullableEnum = enumType.IsGenericType && enumType.GetGenericTypeDefinition() == typeof(Nullable<>);
			if (nullableEnum)
			{
				enumType = Nullable.GetUnderlyingType(enumType);
			}
            
			Type = Enum.GetName(Enums.FieldType.Enum);
			DefaultField = defaultField;
			ListItems = FieldListItemMetadata.FromEnum(enumType);
			if (nullableEnum)
			{
				// Nullable enums get an extra "%null%" item so users can pick an empty value.
				ListItems.Add(new FieldListItemMetadata("%null%", "No value"));
			}
			SummaryMethod = GetDefaultSummaryMethod(Enums.FieldType.Enum);
		}
		
		public FieldMetadata(string table, string field, string name, FieldType type, int keyNumber, bool defaultField = false) {
			Field = field;
			Name = name;
			Type = Enum.GetName(type);
			DefaultField = defaultField;
			KeyNumber = keyNumber;
			TableName = table;
			DecimalPlaces = GetDefaultDecimalPlaces(type);
			SummaryMethod = GetDefaultSummaryMethod(type);
		}

		public FieldMetadata(string table, string field, string name, FieldType type, bool defaultField = false) {
			Field = field;
			Name = name;
			Type = Enum.GetName(type);
			DefaultField = defaultField;
			TableName = table;
			DecimalPlaces = GetDefaultDecimalPlaces(type);
			SummaryMethod = GetDefaultSummaryMethod(type);
		}

		/// <summary>
		/// A String field; required sets Required.
		/// </summary>
		public FieldMetadata(string field, string name, bool required = false) : this(field, name, Enums.FieldType.String) {
			Required = required;
		}

		/// <summary>
		/// A String field of table; a unique key field gets KeyNumber 1.
		/// </summary>
		public FieldMetadata(string table, string field, string name, bool isUniqueKey = false) : this(table, field, name, Enums.FieldType.String) {
			KeyNumber = isUniqueKey ? 1 : null;
		}

		private int GetDefaultDecimalPlaces(FieldType fieldType)
		{
			switch (fieldType)
			{
				case Enums.FieldType.Currency:
					return 2;
				case Enums.FieldType.Quantity:
					return 2;
				case Enums.FieldType.Percentage:
					return 2;
				default:
					return 0;
			}
		}
		/// <summary>
		/// Quantity, Currency and Integer default to Sum, Percentage to Average, all other types to
		/// None.
		/// </summary>
		private static string GetDefaultSummaryMethod(FieldType type) {
			switch (type)
			{
				case Enums.FieldType.Quantity: return "Sum";
				case Enums.FieldType.Currency: return "Sum";
				case Enums.FieldType.Integer: return "Sum";
				case Enums.FieldType.Percentage: return "Average";
				default: return "None";
			}
		}

		/// <summary>
		/// Used to see if we have an SummaryMethod that we can parse
		/// </summary>
		[JsonIgnore]
		public SummaryMethod? FieldSummaryMethod {
			get
			{
				// Matching is exact and case sensitive; any other text, or null, gives null.
				switch (SummaryMethod)
				{
					case "None": return Enums.SummaryMethod.None;
					case "Sum": return Enums.SummaryMethod.Sum;
					case "Average": return Enums.SummaryMethod.Average;
					case "Maximum": return Enums.SummaryMethod.Maximum;
					case "Minimum": return Enums.SummaryMethod.Minimum;
					case "Count": return Enums.SummaryMethod.Count;
					default:
						return null;
				}
			}
		}
        #endregion

        #region Properties
		public string Field { get; set; }

        public string LogicalName { get; set; }

        public string Name { get; set; }

        public string Type { get; set; }

        public string BaseType { get; set; }

        public bool? DefaultField { get; set; }

        public bool? Required { get; set; }

        public int? KeyNumber { get; set; }

        public bool? ReadOnly { get; set; }
        
        public string SummaryMethod { get; set; }
        
        /// <summary>
        /// Starts at 0; with null values omitted, only an explicit null drops it from the JSON.
        /// </summary>
        public int? DecimalPlaces { get; set; } = 0;
        
        public string TableName { get; set; }
        
        public string ActionDescription { get; set; }
        
        public string ActionUrl { get; set; }
        
        public string Script { get; set; }
        
		public string ScriptLanguage { get; set; }

		[JsonIgnore]
		public int? FieldScriptLanguage { 
			get {
				if (ScriptLanguage == null) return null;
				// Case is ignored here; an unknown language gives null, not an error.
				switch (ScriptLanguage.ToLowerInvariant())
				{
					case "csharp": return 0;
					case "popdock" : return 1;
					case "sql" : return 2;
					default : return null;
				}
			} 
		}

		public string Class { get; set; }

		public List<FieldListItemMetadata> ListItems { get; set; }
        
        public List<FieldListItemRestrictionMetadata> ListItemRestrictions { get; set; }

        //If a value is in the Field or Table below, the value that normally would come from the Script property will instead be the value from this field.  Useful to flip the sign on an expense field, for example
        public string NegativeValueField { get; set; }

		public string NegativeValueTable { get; set; }

		//The string values which will result in a negative value, instead of a positive value.  Useful for a date sortable in one direction, but other directions, we'd like to flip the value (time >= start, for example)
		public List<string> NegativeValues { get; set; }
        
        public string BaseTimespanUnit { get; set; }
        
        public string DisplayTimespanUnit { get; set; }
        
        public string AdditionalData { get; set; }
        
        public bool Hidden { get; set; }
        
        public string FieldsRequiredForCalculation { get; set; }
        
        public string BaseField{ get; set; }
        
		public string DateType { get; set; }

		public string DateTranslationMethod { get; set; }
        
		public bool? Return { get; set; }

		//If a field only exists for restrictions or internal calculations, but isn't meant to be used on reports, check to see if the field should be installed
		public bool? DoNotInstall { get; set; }

        //If the field type is a dimension, you can specify the column that should be used to lookup the ID and Description for each dimension
        public string DimensionField { get; set; }

		public string DimensionId { get; set; }

        //Only valid for string lists or values - when true, it will retrieve the list items from a lookup, instead of the ListItems property
        public bool? UseLookupForListItems { get; set; }
		public string ListItemEntity { get; set; }
		public string ListItemValueField { get; set; }
		public string ListItemDisplayField { get; set; }

        //Only valid for Array field
        public List<FieldMetadata> Schema { get; set; }

		/// <summary>
		/// Another name for Field.
		/// </summary>
		[JsonIgnore]
		public string FieldId { get => Field; set => Field = value; }

		public string DisplayName { get; set; }

		public string Description { get; set; }

		public string Label { get; set; }

		public bool? CanGroup { get; set; }
		#endregion

		#region Convenience Methods
		[JsonIgnore]
		public int FieldType => Type switch
		{
			"Unknown" => 0,
			"String" => 1,
			"Date" => 2,
			"Currency" => 3,
			"Integer" => 4,
			"Phone" => 5,
			"Enum" => 6,
			"Percentage" => 7,
			"YesNo" => 8,
			"Time" => 9,
			"Quantity" => 10,
			"Email" => 11,
			"Url" => 12,
			"Image" => 13,
			"Skype" => 14,
			"Twitter" => 15,
			"Color" => 16,
			"Address" => 17,
			"Text" => 18,
			"Guid" => 19,
			"Icon" => 20,
			"TimeSpan" => 21,
			"StringList" => 22,
			"IntegerList" => 23,
			"File" => 24,
			"Dimension" => 25,
			"Array" => 26,
			"FilePath" => 27,
			_ => 0,
		};
		#endregion
	}
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class FieldMetadataResponse : BaseResponse
	{
		#region Fields
		public List<FieldMetadata> Fields { get; set; }
		#endregion

		/// <summary>
		/// Null, not zero, when Fields is unset.
		/// </summary>
		public int? Count => Fields?.Count;

		public static FieldMetadataResponse ErrorResponse(string error, string description = null) {
			return new FieldMetadataResponse() { Status = "error", Error = error, ErrorDescription = description };
		}
    }
}
