/*
 * Formats numbers with a magnitude suffix and passes non-numeric values through their own
 * formatting. Used as an IFormatProvider, it hands itself out as the custom formatter. Format then
 * swaps in the current culture, wraps a bare specifier into a composite format string and calls
 * FormatRound. FormatRound rounds the number by formatting and parsing it, then scales by the
 * first threshold its absolute value reaches. For example, "{0:0.0}" with 1500 becomes 1.5
 * followed by "k".
 */
using System;
using System.Reflection;

namespace Velrirel.Core
{
    public class NumberFormatter : ICustomFormatter, IFormatProvider
    {
        public object GetFormat(Type formatType)
        {
            // Returning this only for ICustomFormatter makes string.Format route every argument
            // through Format.
            return formatType == typeof(ICustomFormatter) ? this : null;
        }

        /// <summary>
        /// Thresholds are checked largest first, so a value gets the biggest suffix it reaches.
        /// </summary>
        static Tuple<int, string>[] sDimensions = new[] { new Tuple<int, string>(1000000000, "B"), new Tuple<int, string>(1000000, "M"), new Tuple<int, string>(1000, "k") };

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            // GetFormat returns null for NumberFormatInfo, so the current culture stands in as the
            // real provider.
            var provider = formatProvider == this ? System.Globalization.CultureInfo.CurrentCulture : formatProvider;
            if (formatProvider == this && arg != null && IsNumericType(arg.GetType()))
            {
                // string.Format hands over only the specifier, such as "0.0", but FormatRound
                // needs a composite format, so it becomes "{0:0.0}", or "{0}" when empty.
                format = string.IsNullOrEmpty(format) ? "{0}" : "{0:" + format + "}";
            }

            return FormatRound(format, arg, provider);
        }

        public static string FormatRound(string format, object arg, IFormatProvider formatProvider)
        {
            if (formatProvider == null)
            {
                throw new ArgumentNullException("formatProvider");
            }

            double value;
            if (IsNumericType(arg.GetType()))
            {
                value = System.Convert.ToDouble(arg);
            }
            else
            {
                // Non-numeric values use their own IFormattable formatting, with format passed as
                // a plain specifier.
                var formattable = arg as System.IFormattable;
                if (formattable == null)
                {
                    return arg.ToString();
                }

                return formattable.ToString(format, formatProvider);
            }

            // Formatting and parsing back rounds the value to what the format shows, so the suffix
            // choice uses the displayed value. For example, 999.96 with "{0:0.0}" becomes 1000 and
            // so prints as 1.0 with "k".
            value = double.Parse(string.Format(formatProvider, format, value), System.Globalization.NumberStyles.Any, formatProvider);

            foreach (var aDimension in sDimensions)
            {
                if (Math.Abs(value) >= aDimension.Item1)
                {
                    // Appending {1} puts the suffix right after the scaled number.
                    return string.Format(formatProvider, format + "{1}", value / aDimension.Item1, aDimension.Item2);
                }
            }

            return string.Format(formatProvider, format, value);
        }

        public static bool IsNumericType(Type t)
        {
            if (typeof(byte) == t || typeof(decimal) == t || typeof(double) == t || typeof(float) == t || typeof(int) == t || typeof(long) == t || typeof(sbyte) == t || typeof(short) == t || typeof(uint) == t || typeof(ulong) == t || typeof(ushort) == t)
            {
                return true;
            }

            // A Nullable<T> counts as numeric when T does.
            return ((t.GetTypeInfo()).IsGenericType && (typeof(Nullable<>) == t.GetGenericTypeDefinition()) && IsNumericType(Nullable.GetUnderlyingType(t)));
        }
    }
}
