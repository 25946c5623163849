/*
 * Joins string sequences into CSV or otherwise delimited text, and adds small helpers for strings
 * and exceptions. The CSV writers quote a field only when it contains a comma, quote, CR or LF
 * (the characters in StringExt.CsvSpecial), and they double any embedded quotes. The splitters in
 * StringExt read that form back.
 */
using System.Text;

namespace System.Collections.Generic
{
	public static class IEnumerableStringExt
	{
		/// <summary>
		/// For a, b,c and say "hi" it yields a,"b,c","say ""hi""". Null and empty items become
		/// empty fields, so null, x gives ,x.
		/// </summary>
		public static string CsvJoin(this IEnumerable<string> collection)
		{
			var sb = new StringBuilder();
			bool first = true;
			foreach (var str in collection)
			{
				if (first)
					first = false;
				else
					sb.Append(',');
				if (string.IsNullOrEmpty(str))
					continue;
				if (str.IndexOfAny(StringExt.CsvSpecial) >= 0)
				{
					sb.Append('"');
					if (str.IndexOf('"') >= 0)
					{
						sb.Append(str.Replace("\"", "\"\""));
					}
					else
					{
						sb.Append(str);
					}
					sb.Append('"');
				}
				else
				{
					sb.Append(str);
				}
			}
			return sb.ToString();
		}

		public static void CsvAppend(this IEnumerable<string> collection, StringBuilder sb)
		{
			// A non-empty builder is treated as already holding fields, so a comma is written
			// before the first item.
			bool first = sb.Length == 0;
			foreach (var str in collection)
			{
				if (first)
					first = false;
				else
					sb.Append(',');
				if (string.IsNullOrEmpty (str))
					continue;
				if (str.IndexOfAny(StringExt.CsvSpecial) >= 0)
				{
					sb.Append('"');
					if (str.IndexOf('"') >= 0)
					{
						sb.Append(str.Replace("\"", "\"\""));
					}
					else
					{
						sb.Append(str);
					}
					sb.Append('"');
				}
				else
				{
					sb.Append(str);
				}
			}
		}

		public static string CsvJoin(this IEnumerable<string> collection, string delimeter)
		{
			var sb = new StringBuilder();
			bool first = true;
			foreach (var str in collection)
			{
				if (first)
					first = false;
				else
					sb.Append(delimeter);
				if (string.IsNullOrEmpty(str))
					continue;
				// A field that contains the delimiter is quoted as well as one with CSV special
				// characters.
				if (str.IndexOfAny(StringExt.CsvSpecial) >= 0 || str.IndexOf(delimeter) >= 0)
				{
					sb.Append('"');
					if (str.IndexOf('"') >= 0)
					{
						sb.Append(str.Replace("\"", "\"\""));
					}
					else
					{
						sb.Append(str);
					}
					sb.Append('"');
				}
				else
				{
					sb.Append(str);
				}
			}
			return sb.ToString();
		}

        public static string Concatenate(this IEnumerable<string> collection)
        {
            var sb = new StringBuilder();
            foreach (var str in collection)
            {
                sb.Append(str);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Does no quoting; null items add nothing but still get their delimiter.
        /// </summary>
        public static string JoinWith(this IEnumerable<string> collection, string delimeter)
        {
            var sb = new StringBuilder();
            bool first = true;
            foreach (var str in collection)
            {
                if (first)
                    first = false;
                else
                    sb.Append(delimeter);
                sb.Append(str);
            }
            return sb.ToString();
        }

		/// <summary>
		/// For example, a.b.c with find . and replace - gives a.b-c. Without a match the source is
		/// returned unchanged.
		/// </summary>
		public static string ReplaceLastOccurrence(this string source, string find, string replace)
		{
			int place = source.LastIndexOf(find);

			if (place == -1)
				return source;

			return source.Remove(place, find.Length).Insert(place, replace);
		}

		public static string ToMessageAndCompleteStacktrace(this Exception ex)
		{
		    var sb = new StringBuilder();
			// Follows InnerException from the outermost exception inward and writes one block per
			// level.
			while (ex != null)
			{
				sb.AppendLine("Exception type: " + ex.GetType().FullName);
				sb.AppendLine("Message       : " + ex.Message);
				sb.AppendLine("Stacktrace:");
				sb.AppendLine(ex.StackTrace);
				sb.AppendLine();
                ex = ex.InnerException;
			}

		    return sb.ToString();
		}
	}
}
