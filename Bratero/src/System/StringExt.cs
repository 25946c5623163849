/*
 * Parses delimited and quoted text, converts hex text to bytes, fills named placeholders from
 * object properties and cleans file names. GetNameValuePairs and CsvSplitList are built on
 * SplitList, and CsvSplitEnum runs the same three-state quote machine lazily; the CsvSplitState
 * values drive both. Quotes match the CSV writers: a quote opens or closes a quoted section, and a
 * doubled quote inside one yields a literal quote.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace System
{
	public static class StringExt
	{
		/// <summary>
		/// Group 1 captures an identifier-like name and group 2 an optional :format, as in
		/// {Count:D3}.
		/// </summary>
		private static Regex mFormatExp = new Regex(@"{([a-zA-Z_]\w*)(:[^}]+)?}");
		private static char[] mInvalidFilenameChars = Path.GetInvalidFileNameChars ();
		public static readonly char[] CsvDelimiter = new char[] { ',' };
		public static readonly char[] CsvSpecial = new char[] { ',', '"', '\n', '\r' };
		public static readonly char[] SqlSpecial = new char[] {'\'','\n','\r'};
		/// <summary>
		/// Supports equal sign and semicolon as delimiters.
		/// Throws exceptions on invalid input.
		/// </summary>
		/// <returns>The name value pairs.</returns>
		/// <param name="s">Source s.</param>
		public static Dictionary<string, string> GetNameValuePairs(this string s, char delimiter = ';', char nvpDelimiter = '=')
		{
			// SplitList handles the quotes, so delimiters inside quotes do not split pairs.
			var nvps = s.SplitList(delimiter);
			var result = new Dictionary<string, string>(nvps.Count);
			for (int i = 0; i < nvps.Count; i++)
			{
				var nvp = nvps[i];
				var equalSignIndex = nvp.IndexOf(nvpDelimiter);
				// An item with no delimiter becomes a name with an empty value. A later duplicate
				// name overwrites an earlier one.
				if (equalSignIndex < 0)
					result[nvp] = string.Empty;
				else
				{
					var name = nvp.Substring(0, equalSignIndex);
					var value = nvp.Substring(equalSignIndex + 1);
					// SplitList has already dropped unescaped quotes, so this strip only sees
					// quotes that came from doubled quotes.
					if (value.Length >= 2 && '"' == value[0] && '"' == value[value.Length - 1])
						value = value.Substring(1, value.Length - 2);
					result[name] = value;
				}
			}
			return result;
		}

		/// <summary>
		/// Supports double quotes.
		/// </summary>
		public static IEnumerable<string> CsvSplitEnum(this string s)
		{
			// Lazily yields the same tokens that SplitList builds with a comma delimiter.
			var state = CsvSplitState.Normal;
			var token = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				var c = s[i];
				switch (state)
				{
					case CsvSplitState.Normal:
						if (c == ',')
						{
							yield return token.ToString();
							token.Length = 0;
							break;
						}
						// A quote can start in the middle of a field: a"b,c"d yields the single
						// token ab,cd.
						if (c == '"')
						{
							state = CsvSplitState.InQuotes;
							break;
						}
						token.Append(c);
						break;
					case CsvSplitState.InQuotes:
						if (c == '"')
						{
							state = CsvSplitState.InQuotesFoundQuote;
							break;
						}
						token.Append(c);
						break;
					case CsvSplitState.InQuotesFoundQuote:
						if (c == '"')
						{
							token.Append(c);
							state = CsvSplitState.InQuotes;
							break;
						}
						// A lone quote ends the quoted section, and the current character is then
						// handled as normal text, which may be the delimiter.
						state = CsvSplitState.Normal;
						goto case CsvSplitState.Normal;
				}
			}
			// The last token is always yielded, so an empty string gives one empty token, and a,
			// gives a and an empty token.
			yield return token.ToString();
		}

		public static List<string> CsvSplitList(this string s)
		{
			return s.SplitList(',');
		}


		/// <summary>
		/// Splits the string by the delimiter, which defaults to comma.
		/// Supports double quotes.
		/// </summary>
		public static List<string> SplitList(this string s, char delimiter = ',')
		{
			var state = CsvSplitState.Normal;
			var token = new StringBuilder();
			var tokens = new List<string>();
			for (int i = 0; i < s.Length; i++)
			{
				var c = s[i];
				switch (state)
				{
					case CsvSplitState.Normal:
						if (c == delimiter)
						{
							tokens.Add(token.ToString());
							token.Length = 0;
							break;
						}
						if (c == '"')
						{
							state = CsvSplitState.InQuotes;
							break;
						}
						token.Append(c);
						break;
					case CsvSplitState.InQuotes:
						if (c == '"')
						{
							state = CsvSplitState.InQuotesFoundQuote;
							break;
						}
						token.Append(c);
						break;
					case CsvSplitState.InQuotesFoundQuote:
						if (c == '"')
						{
							token.Append(c);
							state = CsvSplitState.InQuotes;
							break;
						}
						state = CsvSplitState.Normal;
						goto case CsvSplitState.Normal;
				}
			}
			tokens.Add(token.ToString());
			return tokens;
		}

		/// <summary>
		/// Returns false for null or when the number of hex digits is odd. Other characters are
		/// skipped, so 0A-1b gives 0x0A, 0x1B, and a pair may span a separator: 0-A gives 0x0A.
		/// </summary>
		public static bool HexStringToBytes(this string hexStr, out byte[] byteStream)
		{
			if (hexStr == null)
			{
				byteStream = null;
				return false;
			}
			var hexChars = 0;
			for (int i = 0; i < hexStr.Length; i++)
			{
				var c = hexStr[i];
				if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'F') || (c >= 'a' && c <= 'f'))
					hexChars++;
			}
			if ((hexChars & 1) != 0)
			{
				// odd number of hex chars
				byteStream = null;
				return false;
			}
			byteStream = new byte[hexChars / 2];
			// Takes the fast path only when every character is a hex digit, because then the pairs
			// sit at even positions.
			if (hexChars != hexStr.Length)
			{
				// non hex is in hex
				hexChars = 0;
				for (int i = 0; i < hexStr.Length; )
				{
					var c = hexStr[i];
					if ((c < '0' || c > '9') && (c < 'A' || c > 'F') && (c < 'a' || c > 'f'))
					{
						i++;
						continue;
					}
					i++;
					var nextC = new char();
					// Scans past non-hex characters to the second digit of the pair; the even
					// count guarantees that one exists.
					while (i < hexStr.Length)
					{
						nextC = hexStr[i];
						if ((nextC >= '0' && nextC <= '9') || (nextC >= 'A' && nextC <= 'F') || (nextC >= 'a' && nextC <= 'f'))
							break;
						i++;
					}
					i++;
					byteStream[hexChars++] = NibblesToByte(c, nextC);
				}
			}
			else
			{
				// clean hex
				for (int i = 0; i < hexStr.Length; i += 2)
				{
					byteStream[i / 2] = NibblesToByte(hexStr[i], hexStr[i + 1]);
				}
			}
			return true;
		}

		/// <summary>
		/// The checks run from 'a' down to '0', so their order matters: 'b' with '3' gives 11
		/// &lt;&lt; 4 | 3 = 0xB3.
		/// </summary>
		private static byte NibblesToByte(char nibbleA, char nibbleB)
		{
			int b;
			if (nibbleA >= 'a')
				b = ((nibbleA - 'a') + 10);
			else
			if (nibbleA >= 'A')
				b = ((nibbleA - 'A') + 10);
			else
				b = ((nibbleA - '0'));
			b <<= 4;
			if (nibbleB >= 'a')
				b |= ((nibbleB - 'a') + 10);
			else
			if (nibbleB >= 'A')
				b |= ((nibbleB - 'A') + 10);
			else
				b |= ((nibbleB - '0'));
			return (byte)b;
		}

        /// <summary>
        /// Replaces each {Name} or {Name:fmt} with property Name, read from the first argument that
        /// has it and formatted with the invariant culture. A missing property throws
        /// ArgumentException. For example, {Count:D3} with Count 7 gives 007.
        /// </summary>
        public static string FormatByName(this string format, params object[] args)
        {
            return mFormatExp.Replace(format, match =>
            {
                string name = match.Groups[1].Value;
                object value = GetArgValue(name, args);
                string newFormat = "{0" + match.Groups[2].Value + "}";

                return string.Format(CultureInfo.InvariantCulture, newFormat, value);
            });
        }

		static object GetArgValue(string name, params object[] args)
		{
			foreach (var obj in args)
			{
				var prop = obj.GetType().GetRuntimeProperty(name);
				if (prop != null)
					return prop.GetMethod.Invoke(obj, null);
			}
			throw new ArgumentException("Property '" + name + "' not found.");
		}

		/// <summary>
		/// Look for characters in the filename that aren't legal and replace them
		/// with the given character, which is '.' by default.
		/// </summary>
		/// <param name="s">S.</param>
		/// <param name="replacement">Replacement.</param>
		public static string GetFilenameSafe(this string s, char replacement = '.')
		{
			// When nothing needs replacing, the original string is returned without building a new
			// one.
			if (s.IndexOfAny(mInvalidFilenameChars) >= 0)
			{
				for (int i = 0; i < mInvalidFilenameChars.Length; i++)
				{
					var c = mInvalidFilenameChars[i];
					if (s.IndexOf(c) >= 0)
					{
						s = s.Replace(c, replacement);
					}
				}
			}
			return s;
		}

        /// <summary>
        /// Removes invalid characters one at a time, starting from the first match, instead of
        /// replacing them.
        /// </summary>
        public static string GetFilenameSafeRemove(this string s)
        {
            int index;
            while ((index = s.IndexOfAny(mInvalidFilenameChars)) >= 0)
            {
                s = s.Remove(index, 1);
            }
            return s;
        }

		/// <summary>
		/// Normal reads plain text, InQuotes reads inside quotes, and InQuotesFoundQuote has just
		/// seen a quote and waits to learn whether it is doubled.
		/// </summary>
		enum CsvSplitState
		{
			Normal,
			InQuotes,
			InQuotesFoundQuote
		}
	}
}
