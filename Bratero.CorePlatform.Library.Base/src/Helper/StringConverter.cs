using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Bratero.CorePlatform.Library.Base.Helper
{
	/// <summary>
	/// Converts strings to/from enum values.
	/// Maps empty strings to the first value of the enum
	/// </summary>
	public class StringConverter : StringEnumConverter
	{
		/// <summary>
		/// Check if a type if a nullable type.
		/// </summary>
		/// <param name="t"></param>
		/// <returns></returns>
		private static bool IsNullableType(Type t)
		{
			return t.IsGenericType && t.GetGenericTypeDefinition() == typeof (Nullable<>);
		}

		/// <summary>
		/// Handle empty enums 
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="objectType"></param>
		/// <param name="existingValue"></param>
		/// <param name="serializer"></param>
		/// <returns></returns>
		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			var nullable = IsNullableType(objectType);
			var t = nullable ? Nullable.GetUnderlyingType(objectType) : objectType;

			// This covers both a JSON null and an empty string token.
			if (string.IsNullOrEmpty(reader.Value?.ToString()))
			{
				if (reader.Value == null)
				{
					// A null token returns null, even when the target is not a nullable enum.
					return null;
				}

				if (nullable)
				{
					// An empty string for a nullable enum returns null.
					return null;
				}

				// Handle the empty string case by returning the first value defined in the enum (treated as a default)
				var names = Enum.GetNames(objectType);
				// GetNames lists members in value order, so the default is the member with the
				// lowest value, not necessarily the one equal to zero.
				var defaultValue = names.FirstOrDefault() ?? names.First();
				return Enum.Parse(objectType, defaultValue);
			}

			return base.ReadJson(reader, objectType, existingValue, serializer);
		}
	}
}
