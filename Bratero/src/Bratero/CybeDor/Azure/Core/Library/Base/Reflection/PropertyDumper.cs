/*
 * Renders an object's public properties as one CSV header line or one CSV data line, with both in
 * the same column order. Each property's DisplayAttribute supplies its column name and order.
 * Values are formatted with the invariant culture unless a provider is given.
 */
namespace Bratero.CybeDor.Azure.Core.Library.Base.Reflection
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.Globalization;
	using System.Linq;
	using System.Reflection;

	public class PropertyDumper
	{
		private class ExtraPropertyInfo
		{
			public PropertyInfo PropertyInfo { get; set; }
			public DisplayAttribute Display { get; set; }

			public ExtraPropertyInfo(PropertyInfo propertyInfo)
			{
				PropertyInfo = propertyInfo;
				Display = propertyInfo.GetCustomAttribute<DisplayAttribute>();
			}

			/// <summary>
			/// A missing attribute or an unset order counts as 10000, so these columns follow
			/// explicitly ordered ones and ties sort by display name.
			/// </summary>
			public int Order => Display?.GetOrder() ?? 10000;

			public string DisplayName => Display?.Name ?? PropertyInfo.Name;
		}

		public static string FlatToCsvHeaders(object toDump)
		{
			if (toDump == null)
			{
				// Null input gives null, not an empty line.
				return null;
			}

			return GetFlatProperties(toDump.GetType()).Select(x => x.DisplayName).CsvJoin();
		}

		public static string FlatToCsv(object toDump, IFormatProvider provider = null)
		{
			if (toDump == null)
			{
				return null;
			}

			provider = provider ?? CultureInfo.InvariantCulture;

			// A null property value becomes an empty field. IFormattable values such as numbers
			// and dates are formatted with the provider, and other values use their own ToString.
			return GetFlatProperties(toDump.GetType()).
				Select(x => x.PropertyInfo.GetValue(toDump)).
				Select(x => x == null ? string.Empty : (x as IFormattable)?.ToString(null, provider) ?? x.ToString()).
				CsvJoin();
		}

		private static IEnumerable<ExtraPropertyInfo> GetFlatProperties(Type t)
		{
			return t.GetPublicProperties().Select(x => new ExtraPropertyInfo(x)).OrderBy(x => x.Order).ThenBy(x => x.DisplayName);
		}
	}
}
