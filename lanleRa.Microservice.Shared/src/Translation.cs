using Newtonsoft.Json.Linq;
using System;

namespace lanleRa.Microservice.Shared
{

	public static class Translation
	{

		public const string MissingString = "#string missing#";

		public const string ErrorString = "#error#";

		/// <summary>
		/// Translate the given json with the given path
		/// </summary>
		/// <param name="strings">Json to search for values</param>
		/// <param name="path">Path string following the json standards</param>
		/// <returns></returns>
		public static string Translate(this JObject strings, string path)
		{
			try
			{
				string value = (string)strings.SelectToken(path);
				// A missing path gives a null token, so absent and blank values both return
				// MissingString.
				return string.IsNullOrWhiteSpace(value) ? MissingString : value;
			}
			catch (Exception ex)
			{
				// Failures such as bad path syntax are returned as text rather than thrown.
				return $"{ErrorString} - {ex.Message}";
			}
		}

		/// <summary>
		/// Translate the given json with the given paths
		/// </summary>
		/// <param name="strings">Json to search for values</param>
		/// <param name="paths">Paths following the json standards</param>
		/// <returns></returns>
		public static string Translate(this JObject strings, params string[] paths)
		{
			// Segments are joined with dots: ("menu", "save") becomes "menu.save".
			return strings.Translate(string.Join(".", paths));
		}
	}
}
