using System;
using System.Text.RegularExpressions;
using Velrirel.Properties;

namespace Velrirel.Core
{
    public enum ElideMode
    {
        WordAware = 0,
        WordUnaware = 1
    }

    public static class StringExt
    {
        private const int DEFAULT_ELIDE_LENGTH = 25;
        private const ElideMode DEFAULT_ELIDE_MODE = ElideMode.WordAware;
        private const string HEX_PREFIX = "0x";

        /// <summary>
        /// Return the specified string, elided (shortened) to a default number of characters with default elide behavoir.
        /// </summary>
        /// <param name="value">String to be elided.</param>
        /// <returns>The elided string.</returns>
        public static string Elide(this string value)
        {
            return Elide(value, DEFAULT_ELIDE_LENGTH, DEFAULT_ELIDE_MODE);
        }

        /// <summary>
        /// Return the specified string, elided (shortened) to a maximum number of characters with default elide behavoir.
        /// </summary>
        /// <param name="value">String to be elided.</param>
        /// <param name="maxLength">The maximum number of characters to return.</param>
        /// <returns>The elided string.</returns>
        public static string Elide(this string value, int maxLength)
        {
            return Elide(value, maxLength, DEFAULT_ELIDE_MODE);
        }

        /// <summary>
        /// Return the specified string, elided (shortened) to a maximum number of characters.
        /// </summary>
        /// <param name="value">String to be elided.</param>
        /// <param name="maxLength">The maximum number of characters to return.</param>
        /// <param name="mode">String elision behavior to use when eliding.</param>
        /// <returns>The elided string.</returns>
        public static string Elide(this string value, int maxLength, ElideMode mode)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            if (maxLength <= 0)
            {
                throw new ArgumentOutOfRangeException("maxLength");
            }

            if (value.Length <= maxLength)
            {
                return value;
            }

            int elideAt;
            // LastIndexOf searches backward from index maxLength, so a space exactly at maxLength
            // still counts. Example: "hello world again" with 8 gives "hello…". The ellipsis is
            // added beyond maxLength.
            if ((mode == ElideMode.WordAware) && (-1 != (elideAt = value.LastIndexOf(' ', maxLength))))
            {
                return value.Substring(0, elideAt).TrimEnd(' ') + "…";
            }
            else
            {
                // With no space, or in WordUnaware mode, the cut is hard at maxLength.
                return value.Substring(0, maxLength).TrimEnd(' ') + "…";
            }
        }

        public static string RemovePrefix(this string value, string prefix)
        {
            return RemovePrefix(value, prefix, StringComparison.Ordinal);
        }

        public static string RemovePrefix(this string value, string prefix, StringComparison comparisonType)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            if (prefix == null)
            {
                throw new ArgumentNullException("prefix");
            }

            if (!value.StartsWith(prefix, comparisonType))
            {
                return value;
            }

            return value.Substring(prefix.Length);
        }

        public static string RemoveSuffix(this string value, string suffix)
        {
            return RemoveSuffix(value, suffix, StringComparison.Ordinal);
        }

        public static string RemoveSuffix(this string value, string suffix, StringComparison comparisonType)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            if (suffix == null)
            {
                throw new ArgumentNullException("suffix");
            }

            if (!value.EndsWith(suffix, comparisonType))
            {
                return value;
            }

            return value.Substring(0, value.Length - suffix.Length);
        }

        public static byte[] HexToByteArray(this string hexidecimal)
        {
            if (hexidecimal == null)
            {
                throw new ArgumentNullException("hexidecimal");
            }

            // The "0x" prefix is removed case-insensitively, so "0X" works too.
            hexidecimal = RemovePrefix(hexidecimal, HEX_PREFIX, StringComparison.OrdinalIgnoreCase);

            // Requires an even count of hex digits. An empty string, or a bare prefix, gives an
            // empty array.
            if (!Regex.IsMatch(hexidecimal, @"^([A-Fa-f0-9]{2})*$"))
            {
                throw new ArgumentException(Resources.InvalidHexFormat);
            }

            var buffer = new byte[hexidecimal.Length / 2];

            for (int i = 0; i < hexidecimal.Length; i += 2)
            {
                buffer[i / 2] = Convert.ToByte(hexidecimal.Substring(i, 2), 16);
            }

            return buffer;
        }
    }
}
