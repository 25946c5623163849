using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Velrirel.Core
{
    /// <summary>
    /// Comparer for "Natural" string comparisons.Compares strings by groups of digits rather than by digit, so x1 &lt; x09 &lt; x11.
    /// </summary>
	public sealed class NaturalStringComparer : IComparer, IComparer<string>
	{
		/// <summary>
		/// These statics are created on first use by the getters below and then reused.
		/// </summary>
		private static Regex _SplitOn;
		private static NaturalStringComparer _Ordinal;
		private static NaturalStringComparer _OrdinalIgnoreCase;

		private StringComparison _StringComparison;

        /// <summary>
        /// Initialize a new instance of <see cref="NaturalStringComparer"/>, which will perform regular, ordinal string comparisons on each element that is not a digit.
        /// </summary>
        /// <remarks>
        /// This constructor is equivalent to calling <see cref="NaturalStringComparer.NaturalStringComparer(StringComparison)"/> with <see cref="StringComparison.Ordinal"/>.
        /// </remarks>
        public NaturalStringComparer()
            : this(StringComparison.Ordinal)
		{
		}

        /// <summary>
        /// Initialize a new instance of <see cref="NaturalStringComparer"/>, which will use the provided <see cref="StringComparison"/> when comparing non-digit elements.
        /// </summary>
        /// <param name="stringComparison">The string comparison type to use for string comparison.</param>
        public NaturalStringComparer(StringComparison stringComparison)
		{
			_StringComparison = stringComparison;
		}
		
        /// <summary>
        /// Primitive <see cref="NaturalStringComparer"/> instance which will use <see cref="StringComparison.Ordinal"/> when performing non-digit comparisons.
        /// </summary>
		public static NaturalStringComparer Ordinal
		{
			get
			{
				if (_Ordinal == null)
				{
					_Ordinal = new NaturalStringComparer(StringComparison.Ordinal);
				}

				return _Ordinal;
			}
		}

        /// <summary>
        /// Primitive <see cref="NaturalStringComparer"/> instance which will use <see cref="StringComparison.OrdinalIgnoreCase"/> when performing non-digit comparisons.
        /// </summary>
        public static NaturalStringComparer OrdinalIgnoreCase
		{
			get
			{
				if (_OrdinalIgnoreCase == null)
				{
					_OrdinalIgnoreCase = new NaturalStringComparer(StringComparison.OrdinalIgnoreCase);
				}

				return _OrdinalIgnoreCase;
			}
		}
		
		private static Regex SplitOn
		{
			get
			{
				if (_SplitOn == null)
				{
					// The capture group makes Split keep the digit runs as elements. "x10y" splits
					// to "x", "10", "y". A string starting with a digit yields a leading empty
					// string, so text and digit parts stay at matching positions.
					_SplitOn = new Regex(@"(\d+)");
				}

				return _SplitOn;
			}
		}

        /// <summary>
        /// Performs a comparison of two <see cref="System.Object"/>.
        /// </summary>
        /// <param name="x">The first <see cref="System.Object"/> to compare.</param>
        /// <param name="y">The second <see cref="System.Object"/> to compare</param>
        /// <returns>
        /// An signed value indicating whether the first object is lesser than (-1), equal to (0), or greater than (1) the second object.
        /// </returns>
        /// <remarks>
        /// This method assumes that the string representation of the provided <see cref="System.Object"/> implementations is an appropriate means of comparison.  In future version, <see cref="System.IComparer"/> or <see cref="System.IComparable{T}"/> implementations may be utilized for comparison if available.
        /// </remarks>
		public int Compare(Object x, Object y)
		{
			// Reference equality covers two nulls and the same instance. Otherwise only ToString
			// text is compared.
			if (x == y)
			{
				return 0;
			}
			if (x == null)
			{
				return -1;
			}
			if (y == null)
			{
				return 1;
			}

			return Compare(x.ToString(), y.ToString());
		}

        /// <summary>
        /// Performs a comparison of two <see cref="System.String"/>.  Any digits will be compared numerically, while any non-digit values will be compared using the <see cref="StringComparison"/> provided at construction time.
        /// </summary>
        /// <param name="x">The first <see cref="System.String"/> to compare.</param>
        /// <param name="y">The first <see cref="System.String"/> to compare.</param>
        /// <returns>
        /// An signed value indicating whether the first <see cref="System.String"/> is lesser than (-1), equal to (0), or greater than (1) the second <see cref="System.String"/>.
        /// </returns>
		public int Compare(string x, string y)
		{
			// Strings equal under the chosen comparison return 0 before any splitting. Two nulls
			// are equal here.
			if (String.Compare(x, y, _StringComparison) == 0)
			{
				return 0;
			}
			if (x == null)
			{
				return -1;
			}
			if (y == null)
			{
				return 1;
			}

			string[] xResult = SplitOn.Split(x);
			IEnumerator yEnum = SplitOn.Split(y).GetEnumerator();

			foreach (string xPart in xResult)
			{
                string partX = xPart;
				// x still has parts where y has run out, so x sorts after y.
				if (yEnum.MoveNext() == false)
				{
					return 1;
				}

				string partY = (string)yEnum.Current;

				if ((partX.Length > 0 && Char.IsDigit(partX[0])) || (partY.Length > 0 && Char.IsDigit(partY[0])))
				{
					long xValue, yValue;
					// Digit runs too long for Int64 fail TryParse and fall through to a text
					// comparison.
					if (Int64.TryParse(partX, out xValue) && Int64.TryParse(partY, out yValue))
					{
						long numericComparison = xValue - yValue;
						if (numericComparison != 0)
						{
								return (numericComparison < 0) ? -1 : 1;
						}
					}

                    string temp = partX;
                    partX = partY;
                    partY = temp;
				}
							
				int partComparison = String.Compare(partX, partY, _StringComparison);
				if (partComparison != 0)
				{
					return partComparison;
				}
			}

			// y has parts left after x ran out, so x sorts first.
			if (yEnum.MoveNext())
			{
				return -1;
			}

			return 0;
		}
    }
}
