/*
 * Appends a value to a StringBuilder, putting the delimiter before it only when the builder
 * already holds text. Repeated calls thus build a delimited list with no leading separator.
 */
using System;
using System.Text;

namespace Velrirel.Core
{
    public static class StringBuilderExt
    {
        public static StringBuilder AppendWith(this StringBuilder sb, char delimiter, object toAppend)
        {
            if (sb == null)
            {
                throw new ArgumentNullException("sb");
            }

            // An empty builder gets no delimiter, so appending 1, 2 and 3 with ',' gives "1,2,3".
            if (sb.Length > 0)
            {
                sb.Append(delimiter);
            }

            sb.Append(toAppend);
            return sb;
        }

        public static StringBuilder AppendWith(this StringBuilder sb, string delimiter, object toAppend)
        {
            if (sb == null)
            {
                throw new ArgumentNullException("sb");
            }

            if (sb.Length > 0)
            {
                sb.Append(delimiter);
            }

            sb.Append(toAppend);
            return sb;
        }
    }
}
