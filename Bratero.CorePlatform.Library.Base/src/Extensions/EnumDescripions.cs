using System;
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Extensions
{
	/// <summary>
	/// Extensions for handling Description attributes on Enums See:
	/// http://stackoverflow.com/questions/4367723/enum-with-string-values-in-c-sharp
	/// </summary>
	public static class EnumDescripions
	{
		/// <summary>
		/// The [Description] text of an enum value, else its name (a value with no named member
		/// gives its number).
		/// </summary>
		/// <typeparam name="T">type of enumerator (must be Enum type)</typeparam>
		/// <param name="value">enum value</param>
		/// <returns></returns>
		public static string GetDescription<T>(this T value) where T: Enum
		{
			var name = value.ToString();
			var field = value.GetType().GetField(name);
			var attribute = field == null ? null : Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;
			return attribute?.Description ?? name;
		}

		/// <summary>
		/// Attempt to find the first enum value that contains the specified description
		/// </summary>
		/// <typeparam name="T">type of enumerator (must be Enum type)</typeparam>
		/// <param name="description">description to search for</param>
		/// <returns></returns>
		public static T GetValueFromDescription<T>(string description) where T: Enum
		{
			var type = typeof(T);
			var fields = type.GetFields();

			foreach (var field in fields)
			{
				// An enum member with a Description attribute matches only by that text, not by
				// its name; one without it matches by name.
				if (!(Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) is DescriptionAttribute attribute))
				{
					if (field.Name == description)
					{
						// The lookup is case-sensitive and returns the first match, so two members
						// sharing a description resolve to the earlier one.
						return (T)field.GetValue(null);
					}
				}
				else
				{
					if (attribute.Description == description)
					{
						return (T)field.GetValue(null);
					}
				}
			}
			// Thrown when nothing matches, including for a null description.
			throw new ArgumentException("Not found.", nameof(description));
		}
	}
}
