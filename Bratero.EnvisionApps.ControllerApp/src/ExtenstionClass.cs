using System;
using System.Linq;
using System.Collections.Generic;


namespace Bratero.EnvisionApps.ControllerApp
{
    /// <summary>
    /// Defines the <see cref="ExtenstionClass" />.
    /// </summary>
    public static class ExtenstionClass
    {
        /// <summary>
        /// Gets the displayname from enum 
        /// </summary>
        /// <param name="value">Enum value</param>
        /// <returns>string</returns>
        public static string GetDisplayName(this Enum value)
        {
            // GetField returns null for a value that is not a declared member, such as combined
            // flags, so this throws.
            var _attributes = (DisplayName[])value.GetType().
                        GetField(value.ToString()).
                        GetCustomAttributes(typeof(DisplayName), false);
            // Returns null when the member has no DisplayName attribute.
            return _attributes.FirstOrDefault()?.StringValue;
        }

        /// <summary>
        /// get enum as key value pair
        /// </summary>
        /// <param name="enumType">Enum type</param>
        /// <returns>return dictionary</returns>
        public static IDictionary<int, string> ToDictionary(this Type enumType)
        {
            // The (int) cast throws unless the enum's underlying type is int. Members that share a
            // value give duplicate keys and throw.
            return Enum.GetValues(enumType).Cast<object>().ToDictionary(k => (int)k, v => GetDisplayName((Enum)v));
        }

    }
}
