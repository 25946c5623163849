using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace Bratero.CorePlatform.Library.Base.Extensions
{
	/// <summary>
	/// Extensions for processing Mac and ASCII strings See: http://stackoverflow.com/questions/20242293/net-equivalent-of-string-format-that-supports-named-placeholders
	/// FormatByName, GetNormalMac, ReplaceLastOccurrence and SplitList are plain static methods here:
	/// the same extension methods come from 022 (System.StringExt, System.StringCgwHack,
	/// System.Collections.Generic.IEnumerableStringExt), which this assembly references.
	/// </summary>
	public static class StringExt
	{
		private const int mNormalLength = 16;
		private const int mDashedLength = 23;
		private const int mExpandedLength = 46;
		/// <summary>
		/// Matches {Name} or {Name:format}, where the name must be a valid identifier; group 2
		/// keeps the colon and the format for reuse.
		/// </summary>
		private static Regex mFormatExp = new Regex(@"{([a-zA-Z_]\w*)(:[^}]+)?}");

		/// <summary>
		/// Format a string with named placeholders
		/// </summary>
		/// <param name="format"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		public static string FormatByName(string format, params object[] args)
		{
			return mFormatExp.Replace(format, match =>
			{
				var value = GetArgValue(match.Groups[1].Value, args);
				// Rebuilds a positional placeholder, so "{Count:N2}" becomes "{0:N2}" and is
				// formatted against the resolved value.
				var positionalFormat = "{0" + match.Groups[2].Value + "}";
				return string.Format(CultureInfo.InvariantCulture, positionalFormat, value);
			});
		}

		/// <summary>
		/// Find property value that matches the name
		/// </summary>
		/// <param name="name"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		private static object GetArgValue(string name, IEnumerable<object> args)
		{
			foreach (var arg in args)
			{
				// The first argument that has a property of this name wins, so argument order
				// matters when several share it.
				var prop = arg.GetType().GetRuntimeProperty(name);

				if (prop != null)
				{
					return prop.GetMethod.Invoke(arg, null);
				}
			}
			// Thrown from inside the Replace callback, so one unknown placeholder fails the whole
			// format.
			throw new ArgumentException("Property '" + name + "' not found.");
		}

		/// <summary>
		/// Strip Mac address for normal representation 
		/// </summary>
		/// <param name="expandedMac"></param>
		/// <returns></returns>
		public static string GetNormalMac(string expandedMac)
		{
			// Convert a typical-form Mac string into normal form
			if (expandedMac.Length == mDashedLength)
			{
				// The dashed form is 23 characters, for example "00-1A-2B-3C-4D-5E-6F-70";
				// removing the dashes leaves the 16-character normal form.
				return expandedMac.Replace("-", string.Empty);
			}

			// Any length other than 23 or 46 is returned unchanged, including a string that is
			// already in normal form.
			if (expandedMac.Length != mExpandedLength)
			{
				return expandedMac;
			}

			var normalForm = new StringBuilder(mNormalLength);
			// The expanded form is 46 characters, read as pairs of hex ASCII codes: 16 characters
			// plus 7 dashes, at 2 codes each.
			for (var ix = 0; ix < expandedMac.Length - 1; ix += 2)
			{
				var l = expandedMac[ix];
				var r = expandedMac[ix + 1];

				// A pair "2d" or "2D" is a dash separator and adds nothing to the output.
				if ((l == '2') && ((r == 'd') || (r == 'D')))
				{
					continue;
				}

				if (l == '3')
				{
					// A pair starting with 3 is a digit: "3A" appends 'A' unchanged, and "37"
					// appends '7'.
					normalForm.Append(r);
				}
				else if (l == '6')
				{
					// A pair starting with 6 is a lowercase letter, for example "61" gives 'a' and
					// "66" gives 'f'.
					normalForm.Append((char)('a' + (r - '1')));
				}

				if (l == '4')
				{
					// A pair starting with 4 is an uppercase letter, for example "41" gives 'A'.
					normalForm.Append((char)('A' + (r - '1')));
				}
			}

			return normalForm.ToString();
		}

		/// <summary>
		/// Convert from byte array to string
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public static string ConvertByteToString(byte[] data)
		{
			// Each byte maps to the char with the same code, so only single-byte Latin-1 text
			// round-trips.
			var res = data.Select(b => (char)b).ToArray();
			return new string(res);
		}

		/// <summary>
		/// Replace last occurrence of a character
		/// </summary>
		/// <param name="source"></param>
		/// <param name="find"></param>
		/// <param name="replace"></param>
		/// <returns></returns>
		public static string ReplaceLastOccurrence(string source, string find, string replace)
		{
			// This uses a culture-sensitive LastIndexOf, and an empty find string returns a match
			// position instead of -1.
			var lastIndexOfFindString = source.LastIndexOf(find);

			if (lastIndexOfFindString == -1)
				return source;

			return source.Remove(lastIndexOfFindString, find.Length).Insert(lastIndexOfFindString, replace);
		}

		/// <summary>
		///  Parse <paramref name="splitString"/> with enclosing quotes. The default is no double quotes allowed which should result in a
		/// faster parse
		/// </summary>
		/// <param name="splitString">string to parse</param>
		/// <param name="delimiter">default ","</param>
		/// <returns></returns>
		public static List<string> SplitList(string splitString, char delimiter = ',')
		{
			var state = CsvSplitState.Normal;
			var fieldBuilder = new StringBuilder();
			var fields = new List<string>();

			foreach (var c in splitString)
			{
				switch (state)
				{
					case CsvSplitState.Normal:
						if (c == delimiter)
						{
							fields.Add(fieldBuilder.ToString());
							// Resetting Length reuses the same builder for the next field.
							fieldBuilder.Length = 0;
						}
						else if (c == '\"')
						{
							// A quote can open a quoted section anywhere in a field, not only at
							// its start; the quote itself is not kept.
							state = CsvSplitState.InQuotes;
						}
						else
						{
							fieldBuilder.Append(c);
						}

						break;
					case CsvSplitState.InQuotes:
						if (c == '\"')
						{
							state = CsvSplitState.InQuotesFoundQuote;
						}
						else
						{
							fieldBuilder.Append(c);
						}

						break;
					case CsvSplitState.InQuotesFoundQuote:
						if (c == '\"')
						{
							// Two quotes in a row inside a quoted section produce one literal
							// quote.
							fieldBuilder.Append(c);
							state = CsvSplitState.InQuotes;
						}
						else
						{
							state = CsvSplitState.Normal;
							// The character after a closing quote is handled as normal text, so a
							// delimiter right after the quote still ends the field.
							goto case CsvSplitState.Normal;
						}

						break;
				}
			}
			// The last field is always added, so an empty input gives one empty field and a
			// trailing delimiter gives a trailing empty field.
			fields.Add(fieldBuilder.ToString());
			return fields;
		}

		/// <summary>
		/// Split state for csv
		/// </summary>
		private enum CsvSplitState
		{
			Normal,
			InQuotes,
			InQuotesFoundQuote
		}

	}
}
