/*
 * A restriction operand that is either a constant string or another field, marked by Type, with an
 * optional DateValue.
 */
using System;
using lanleRa.Microservice.Shared.Enums;

namespace lanleRa.Microservice.Shared.Query
{
	public class QueryRestrictionValueModel
	{
		public QueryRestrictionValueModel()
		{
		}

		public QueryRestrictionValueModel(string value)
		{
			Type = RestrictionValueType.Constant;
			ConstantValue = value;
		}

		public QueryRestrictionValueModel(QueryFieldModel field)
		{
			Type = RestrictionValueType.Field;
			Field = field;
		}

		public RestrictionValueType Type { get; set; }
		public string ConstantValue { get; set; }
		public QueryFieldModel Field { get; set; }

		public DateValue? DateValue { get; set; }

		/// <summary>
		/// Parsed on each read with the current culture; a null or unparseable ConstantValue gives
		/// null instead of throwing.
		/// </summary>
		public DateTime? DateConstant
		{
			get
			{
				if (DateTime.TryParse(ConstantValue, out var date))
				{
					return date;
				}

				return null;
			}
		}
	}
}
