/*
 * Removes trailing zeros after a '.' or ',' and drops the separator if nothing is left after it:
 * "12.500" gives "12.5" and "3,00" gives "3".
 */
using System;

namespace Bratero.EnvisionPlatform.Library.Base.Extensions
{
    public static class StringExtensions
    {
        public static string TrimDouble(this string temp)
        {
            var value = temp;

            // Without this guard, "100" would become "1".
            if (value.Contains(".") || value.Contains(","))
            {
                value = value.TrimEnd('0');
                if (value.EndsWith(".") || value.EndsWith(","))
                {
                    value = value.TrimEnd('.', ',');
                }
            }

            return value;
        }
    }
}
