/*
 * Strips trailing zeros after a decimal separator and then any separator left dangling, so
 * "12.500" becomes "12.5" and "3.000" becomes "3".
 */
using System;

namespace Bratero.IndustrialApps.Library.AppCore.Extensions
{
    public static class StringExtensions
    {
        public static string TrimDouble(this string temp)
        {
            var tempString = temp;
            // Strings without '.' or ',' keep their zeros, so "100" is unchanged; a null string
            // throws.
            if (tempString.Contains(".") || tempString.Contains(","))
            {
                tempString = tempString.TrimEnd('0');

                if (tempString.EndsWith(".") || tempString.EndsWith(","))
                {
                    tempString = tempString.TrimEnd(new char[] { '.', ',' });
                }
            }

            return tempString;
        }
    }
}
