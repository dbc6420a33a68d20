/*
 * Describes one field in a query, with its source table, type, display settings and optional
 * summary method. QueryModel, restriction, restriction value and sort models all point at fields
 * of this type.
 */
using System;
using System.Collections.Generic;
using lanleRa.Microservice.Shared.Enums;

namespace lanleRa.Microservice.Shared.Query
{
	public class QueryFieldModel
	{
		public string DisplayName { get; set; }
		public int TableNumber { get; set; }
		public string TableName { get; set; }
		public string Name { get; set; }
		public string Alias { get; set; }
		public FieldType Type { get; set; }
		public string Script { get; set; }
		public Guid LanguageId { get; set; }
		public int? KeyNumber { get; set; }
		public TimeSpanUnit? BaseUnit { get; set; }
		public TimeSpanUnit? DisplayUnit { get; set; }
		public List<QueryFieldListItemModel> ListItems { get; set; }
		public string DimensionId { get; set; }
		public string DimensionField { get; set; }
		public int? DecimalPlaces { get; set; }
		public bool Hidden { get; set; }

		/// <summary>
		/// Derived from Type alone: Currency, Integer, Percentage and Quantity give true, and every
		/// other FieldType value falls through the switch to false.
		/// </summary>
		public bool IsNumeric
		{
			get
			{
				switch (Type)
				{
					case FieldType.Currency:
					case FieldType.Integer:
					case FieldType.Percentage:
					case FieldType.Quantity:
						return true;
				}

				return false;
			}
		}

		public string AdditionalData { get; set; }
		public string FieldsRequiredForCalculation { get; set; }
		public SummaryMethod? SummaryMethod { get; set; }
		public int? DateTimeAdjustmentMethod { get; set; }
	}
}
