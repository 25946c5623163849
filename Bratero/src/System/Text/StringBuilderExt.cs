/*
 * Appends a value to a StringBuilder, putting the delimiter first only when the builder already
 * holds text, and returns the builder for chaining; appending a and then b with ',' gives a,b.
 */
namespace System.Text
{
	public static class StringBuilderExt
	{
		public static StringBuilder AppendWith(this StringBuilder sb, char delimiter, string toAppend)
		{
			if (sb.Length > 0)
				sb.Append(delimiter);
			sb.Append(toAppend);
			return sb;
		}

		public static StringBuilder AppendWith(this StringBuilder sb, string delimiter, string toAppend)
		{
			if (sb.Length > 0)
				sb.Append(delimiter);
			sb.Append(toAppend);
			return sb;
		}
	}
}
