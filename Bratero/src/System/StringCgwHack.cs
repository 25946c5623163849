/*
 * Converts a 16-digit hex MAC between its plain form and an expanded form. In the expanded form
 * each character is written as the two hex digits of its ASCII code, with 2d (the code of '-')
 * between byte pairs. A 16-character string expands to 8 groups of 4 plus 7 separators, 46
 * characters in all.
 */
using System.Text;

namespace System
{
    public static class StringCgwHack
    {
        const int NormalLength = 16;
        const int DashedLength = 23;
        const int ExpandedLength = 46;

        /// <summary>
        /// A 23-character input is taken as dashed and just loses its dashes. Any other length
        /// except 46 is returned unchanged.
        /// </summary>
        public static string GetNormalMac(this string expandedMac)
        {
            if (expandedMac.Length == DashedLength)
                return expandedMac.Replace("-", string.Empty);
            if (expandedMac.Length != ExpandedLength)
                return expandedMac;
            var sb = new StringBuilder(NormalLength);
            for (int i = 0; i < expandedMac.Length-1; i += 2)
            {
                var first = expandedMac[i];
                var second = expandedMac[i + 1];
                // Skips the separator pairs.
                if ('2' == first && ('d' == second || 'D' == second))
                    continue;
                if ('3' == first)
                    sb.Append(second);
                else
                if ('6' == first)
                    sb.Append((char)(('a' ) + (second - '1')));
                if ('4' == first)
                    sb.Append((char)(('A') + (second - '1')));
            }
            return sb.ToString();
        }
        public static string GetExpandedMac(this string normalMac)
        {
            // Inputs that are not exactly 16 long are returned as they are. For example, 0a
            // expands to 3061.
            if (normalMac.Length != NormalLength)
                return normalMac;
            var sb = new StringBuilder(ExpandedLength);
            for (int i = 0; i < normalMac.Length; i += 2)
            {
                if (i > 0)
                    sb.Append("2d");
                Expand(sb,normalMac[i]);
                Expand(sb, normalMac[i+1]);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Characters that are not hex digits append nothing.
        /// </summary>
        private static void Expand(StringBuilder sb,char c)
        {
            if (c >= '0' && c <= '9')
            {
                sb.Append('3');
                sb.Append(c);
            }
            else
            if (c >= 'a' && c <= 'f')
            {
                sb.Append('6');
                sb.Append((char)('1' + (c - 'a')));
            }
            else
            if (c >= 'A' && c <= 'F')
            {
                sb.Append('4');
                sb.Append((char)('1' + (c - 'A')));
            }
        }
    }
}
