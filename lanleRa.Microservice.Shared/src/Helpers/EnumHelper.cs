using System;
using System.ComponentModel;

namespace lanleRa.Microservice.Shared.Helpers
{
	public static class EnumHelper
	{

		/// <summary>
		/// Get the description of the given enum
		/// </summary>
		/// <typeparam name="T">Type of enum</typeparam>
		/// <param name="enumerationValue">Value to get</param>
		/// <returns></returns>
		public static string? GetEnumDescription<T>(T enumerationValue)
		{
			Type type = enumerationValue.GetType();
			if (!type.IsEnum)
			{
				return null;
			}

			// A value that is not a single named member, such as a flags combination or an
			// undefined number, finds no member and falls back to ToString.
			var memberInfo = type.GetMember(enumerationValue.ToString());
			if (memberInfo.Length > 0)
			{
				object[] attrs = memberInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
				if (attrs.Length > 0)
				{
					return ((DescriptionAttribute)attrs[0]).Description;
				}
			}

			return enumerationValue.ToString();
		}

	}
}
