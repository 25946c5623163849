/*
 * Converts a string to enum type T case-insensitively, returning T's default for null, empty or
 * unparsable input.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.SynapseAnalytics
{
    public class EnumConverterUtility
    {
        public static T ToEnum<T>(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return default(T);
            }

            // A numeric string such as "7" also parses, even when no member has that value.
            if (Enum.TryParse(typeof(T), value, true, out object result))
            {
                return (T)result;
            }
            else
            {
                return default(T);
            }
        }
    }
}
