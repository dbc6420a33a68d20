using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace lanleRa.Microservice.Shared.Helpers
{
	public static class DateTimeHelper
	{

		/// <summary>
		/// Convers the text to a timezone info object
		/// </summary>
		/// <param name="value">Value to convert</param>
		/// <param name="defaultTimeZone">If not empty or null it will be returned on error</param>
		/// <returns></returns>
		public static TimeZoneInfo? ToTimeZoneInfo(this string value, TimeZoneInfo? defaultTimeZone = null)
		{
			if (String.IsNullOrWhiteSpace(value))
			{
				return defaultTimeZone; 
			}

			try
			{
				return TimeZoneInfo.FindSystemTimeZoneById(value);

			}
			catch (Exception)
			{
				return defaultTimeZone;
			}
		}

		/// <summary>
		/// Adjust all datetimes that are in utc to the given timezone.
		/// </summary>
		/// <param name="records">List of JObjects to search objects on</param>
		/// <param name="to">Time zone to convert to</param>
		public static void AdjustTimeZone(this List<JObject> records, TimeZoneInfo to)
		{
			records.AdjustTimeZone(TimeZoneInfo.Utc, to);
		}

		/// <summary>
		/// Adjust all datetimes that are in utc to the given timezone.
		/// </summary>
		/// <param name="records">List of JObjects to search objects on</param>
		/// <param name="from">Starting time zone</param>
		/// <param name="to">Time zone to convert to</param>
		public static void AdjustTimeZone(this List<JObject> records, TimeZoneInfo from, TimeZoneInfo to)
		{
			if (from == null || to == null)
			{
				return;
			}

			if (from.HasSameRules(to))
			{
				return;
			}

			foreach (var record in records)
			{
				var properties = record.Properties().ToList()
					.Where(property => property.Value.Type == JTokenType.Date);
				foreach (var property in properties)
				{
					property.Value = property.Value.AdjustTimeZone(from, to);
				}
			}
		}

		/// <summary>
		/// Adjust the datetime to the new time zone if the timezones are not the same.
		/// </summary>
		/// <param name="value">Value to check</param>
		/// <param name="from">Starting time zone</param>
		/// <param name="to">Time zone to convert too</param>
		/// <returns></returns>
		public static JToken AdjustTimeZone(this JToken value, TimeZoneInfo from, TimeZoneInfo to)
		{
			if (value.Type != JTokenType.Date)
			{
				return value;
			}

			if (from.HasSameRules(to))
			{
				return value;
			}

			var dt = (DateTime)value;
			// From UTC only UTC dates are converted; from another zone, the dates that carry no zone.
			if (dt.Kind != (from.Equals(TimeZoneInfo.Utc) ? DateTimeKind.Utc : DateTimeKind.Unspecified))
			{
				return value;
			}

			return TimeZoneInfo.ConvertTime(DateTime.SpecifyKind(dt, DateTimeKind.Unspecified), from, to);
		}

		/// <summary>
		/// Split all dates in a value and a time
		/// </summary>
		/// <param name="records">List of JObjects to search objects on</param>
		public static void SplitDatesAndTimes(this List<JObject> records)
		{
			foreach (var record in records)
			{
				var properties = record.Properties().ToList().Where(property => property.Value.Type == JTokenType.Date);
				foreach(var property in properties)
				{
					record.Add($"{property.Name}.date", ((DateTime)property.Value).ToString("yyyy-MM-dd"));
					record.Add($"{property.Name}.time", ((DateTime)property.Value).ToString("HH:mm:ss"));
				}
			}
		}

	}
}
