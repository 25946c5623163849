using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Core;

namespace Velrirel.Numerics.SI
{
	/// <summary>
	/// Represents ElectricPotentialDifference quantities.
	/// </summary>
	/// <remarks>
	/// This structure is immutable.
	/// </remarks>
	[DataContract]
	[DebuggerDisplay("{mValue} V")]
	[GeneratedCode("Velrirel.Numerics.SI", "2.0")]
	public struct ElectricPotentialDifference : IComparable, IComparable<ElectricPotentialDifference>, IScalar<ElectricPotentialDifference.Subunit>, IFormattable
	{
		#region sub types
		/// <summary>
		/// Specifies the subunits of the electric potential difference unit.
		/// </summary>
		/// <remarks>
		/// This enumeration is numerically indexed and contains a valid of value [0..4], inclusively.
		/// </remarks>
		public enum Subunit
		{
			volt,
			megavolt,
			kilovolt,
			millivolt,
			microvolt,
		}
		#endregion
		#region constants
		/// <summary>
		/// The dimensions of electric potential differences.
		/// </summary>
		public static readonly Dimensions Dimensions =
			new Dimensions(2, 1, -3, 0, -1, 0, 0);

		/// <summary>
		/// Handles conversion of electric potential differences between various subunits.
		/// </summary>
		public static readonly Conversion<Subunit> Conversions =
			new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager,
				1.0, 1E6, 1E3, 1E-3, 1E-6);
		#endregion
		private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

		/// <summary>
		/// Represents a zero electric potential difference.
		/// </summary>
		public static readonly ElectricPotentialDifference Zero = new ElectricPotentialDifference(0.0);

		#region operators
		/// <summary>
		/// Compares two electric potential differences for equality.
		/// </summary>
		public static bool operator ==(ElectricPotentialDifference l, ElectricPotentialDifference r)
		{
			return l.mValue == r.mValue;
		}

		/// <summary>
		/// Compares two electric potential differences for non-equality.
		/// </summary>
		public static bool operator !=(ElectricPotentialDifference l, ElectricPotentialDifference r)
		{
			return l.mValue != r.mValue;
		}

		/// <summary>
		/// Compares two electric potential differences for less than.
		/// </summary>
		public static bool operator <(ElectricPotentialDifference l, ElectricPotentialDifference r)
		{
			return l.mValue < r.mValue;
		}

		/// <summary>
		/// Compares two electric potential differences for less than or equal.
		/// </summary>
		public static bool operator <=(ElectricPotentialDifference l, ElectricPotentialDifference r)
		{
			return l.mValue <= r.mValue;
		}

		/// <summary>
		/// Compares two electric potential differences for greater than or equal.
		/// </summary>
		public static bool operator >=(ElectricPotentialDifference l, ElectricPotentialDifference r)
		{
			return l.mValue >= r.mValue;
		}

		/// <summary>
		/// Compares two electric potential differences for greater than.
		/// </summary>
		public static bool operator >(ElectricPotentialDifference l, ElectricPotentialDifference r)
		{
			return l.mValue > r.mValue;
		}

		/// <summary>
		/// Computes the addition of two electric potential differences.
		/// </summary>
		public static ElectricPotentialDifference operator +(ElectricPotentialDifference l, ElectricPotentialDifference r)
		{
			return new ElectricPotentialDifference(l.mValue + r.mValue);
		}

		/// <summary>
		/// Computes the negation of a electric potential difference.
		/// </summary>
		public static ElectricPotentialDifference operator -(ElectricPotentialDifference l)
		{
			return new ElectricPotentialDifference(-l.mValue);
		}

		/// <summary>
		/// Computes the subtraction of two electric potential differences.
		/// </summary>
		public static ElectricPotentialDifference operator -(ElectricPotentialDifference l, ElectricPotentialDifference r)
		{
			return new ElectricPotentialDifference(l.mValue - r.mValue);
		}

		/// <summary>
		/// Computes the product of a electric potential difference with a scalar value.
		/// </summary>
		public static ElectricPotentialDifference operator *(ElectricPotentialDifference l, double r)
		{
			return new ElectricPotentialDifference(l.mValue * r);
		}

		/// <summary>
		/// Computes the product of a scalar value with a electric potential difference.
		/// </summary>
		public static ElectricPotentialDifference operator *(double l, ElectricPotentialDifference r)
		{
			return new ElectricPotentialDifference(l * r.mValue);
		}

		/// <summary>
		/// Computes the result of dividing a electric potential difference by a scalar value.
		/// </summary>
		public static ElectricPotentialDifference operator /(ElectricPotentialDifference l, double r)
		{
			return new ElectricPotentialDifference(l.mValue / r);
		}

		/// <summary>
		/// Computes the ratio of two electric potential differences.
		/// </summary>
		public static double operator /(ElectricPotentialDifference l, ElectricPotentialDifference r)
		{
			return l.mValue / r.mValue;
		}

		/// <summary>
		/// Computes the remainder after dividing two electric potential differences.
		/// </summary>
		public static ElectricPotentialDifference operator %(ElectricPotentialDifference l, ElectricPotentialDifference r)
		{
			return new ElectricPotentialDifference(l.mValue % r.mValue);
		}

		/// <summary>
		/// Converts a <see cref="ElectricPotentialDifference"/> to a <see cref="Scalar"/>
		/// </summary>
		/// <param name="l">ElectricPotentialDifference to convert.</param>
		/// <returns>The equivalent <see cref="Scalar"/>.</returns>
		/// <exception cref="ArgumentException">The <see cref="Scalar"/>'s dimensions do not match the type of the quantity to be cast.</exception>
		public static explicit operator Scalar(ElectricPotentialDifference l)
		{
			return new Scalar(l.mValue, Dimensions);
		}

		/// <summary>
		/// Converts a <see cref="Scalar"/> to a <see cref="ElectricPotentialDifference"/>
		/// </summary>
		/// <param name="s">Scalar to convert.</param>
		/// <returns>The equivalent <see cref="ElectricPotentialDifference"/>.</returns>
		/// <exception cref="ArgumentException">The <see cref="Scalar"/>'s dimensions do not match the type of the quantity to be cast.</exception>
		public static explicit operator ElectricPotentialDifference(Scalar s)
		{
			if (Dimensions != s.Dimensions)
				throw new ArgumentException(Properties.Resources.DimensionalMismatch);
			
			return new ElectricPotentialDifference(s.Value);
		}
		#endregion
        #region IScalar<Subunit> Members
        /// <summary>
		/// Gets the value of the quantity in the specified subunit.
		/// </summary>
		/// <param name="subunit">The subunit of the returned value.</param>
		/// <returns>The value of the quantity in the specified subunit.</returns>
		public double this[Subunit subunit]
		{
			get { return Conversions.FromBase(mValue, (int)subunit); }
		}

		/// <summary>
		/// Gets the name of the type represented by the scalar object.
		/// </summary>
		public string Name
		{
			get { return Names.ElectricPotentialDifference; }
		}

		/// <summary>
		/// Gets the abbreviation of the electric potential difference subunit.
		/// </summary>
		/// <param name="subunit">The subunit to retrieve the abbreviation of.</param>
		/// <returns>The abbreviation of the specified electric potential difference subunit.</returns>
		public string Abbreviation(Subunit subunit)
		{
			return Conversions.Abbreviation((int)subunit);
		}

		/// <summary>
		/// Gets the description of the electric potential difference subunit.
		/// </summary>
		/// <param name="subunit">The subunit to retrieve the description of.</param>
		/// <returns>The description of the specified electric potential difference subunit.</returns>
		public string Description(Subunit subunit)
		{
			return Conversions.Description((int)subunit);
		}
        #endregion
        #region ElectricPotentialDifference Members
		[DataMember]
		internal readonly double mValue;

		internal ElectricPotentialDifference(double value)
		{
			mValue = value;
		}

		/// <summary>
		/// Computes the product of a <see cref="ElectricPotentialDifference"/> with a <see cref="ElectricCurrent"/>.
		/// </summary>
		public static Power operator*(ElectricPotentialDifference l, ElectricCurrent r)
		{
			return new Power(l.mValue * r.mValue);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ElectricPotentialDifference" /> class using the specified value and subunit.
		/// </summary>
		/// <param name="value">The value of the quantity in the specified subunit.</param>
		/// <param name="subunit">The subunit of the electric potential difference type. The default value is <see cref="Subunit.volt"/>.</param>
		public ElectricPotentialDifference(double value, Subunit subunit)
			: this(Conversions.ToBase(value, (int)subunit))
		{
		}

		/// <summary>
		/// Converts the electric potential difference to its string representation.
		/// </summary>
		/// <returns>The string representation of the electric potential difference.</returns>
		public override string ToString()
		{
			return Conversions.ToString(mValue, null, null);
		}

		/// <summary>
		/// Converts the electric potential difference to its string representation using the specified format and culture-specific format information.
		/// </summary>
		/// <param name="format">A standard or custom numeric format string.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information of the electric potential difference.</param>
		/// <returns>The string representation of the electric potential difference.</returns>
		public string ToString(string format, IFormatProvider provider)
		{
			return Conversions.ToString(mValue, format, provider);
		}

		/// <summary>
		/// Converts the electric potential difference to its string representation in the specified subunit.
		/// </summary>
		/// <param name="format">A standard or custom numeric format string.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information of the electric potential difference.</param>
		/// <param name="subunit">The subunit in which the electric potential difference is represented.</param>
		/// <returns>The string representation of the electric potential difference.</returns>
		public string ToString(string format, IFormatProvider provider, Subunit subunit)
		{
			return Conversions.ToString(mValue, format, provider, subunit);
		}

		/// <summary>
		/// Converts the string representation of a electric potential difference to its equivalent .
		/// </summary>
		/// <param name="s">A string containing the numeric value of a electric potential difference.</param>
		/// <returns>A electric potential difference.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="s"/> is <b>null</b>.</exception>
		/// <exception cref="FormatException">Formatting error in electric potential difference string.</exception>
		public static ElectricPotentialDifference Parse(string s)
		{
			return Parse(s, null, null, INVALID_SUBUNIT);
		}

		/// <summary>
		/// Converts the string representation of a electric potential difference to its equivalent .
		/// </summary>
		/// <param name="s">A string containing the numeric value of a electric potential difference.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information of the electric potential difference.</param>
		/// <returns>A electric potential difference.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="s"/> is <b>null</b>.</exception>
		/// <exception cref="FormatException">Formatting error in electric potential difference string.</exception>
		public static ElectricPotentialDifference Parse(string s, IFormatProvider provider)
		{
			return Parse(s, null, provider, INVALID_SUBUNIT);
		}

		/// <summary>
		/// Converts the string representation of a electric potential difference to its equivalent .
		/// </summary>
		/// <param name="s">A string containing the numeric value of a electric potential difference.</param>
		/// <param name="format">A standard or custom numeric format string.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information of the electric potential difference.</param>
		/// <returns>A electric potential difference.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="s"/> is <b>null</b>.</exception>
		/// <exception cref="FormatException">Formatting error in electric potential difference string.</exception>
		public static ElectricPotentialDifference Parse(string s, string format, IFormatProvider provider)
		{
			return Parse(s, format, provider, INVALID_SUBUNIT);
		}

		/// <summary>
		/// Converts the string representation of a electric potential difference to its equivalent .
		/// </summary>
		/// <param name="s">A string containing the numeric value of a electric potential difference.</param>
		/// <param name="format">A standard or custom numeric format string.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information of the electric potential difference.</param>
		/// <param name="subunit">The  subunit of the electric potential difference infixed in <paramref name="s"/> or,
		/// if no unit is infixed, <paramref name="subunit"/> specifies the unit of the electric potential difference in  that can be inferred from <paramref name="s"/>.
		/// If <paramref name="subunit"/> is not specified and no unit is infixed in <paramref name="s"/>, <see cref="Subunit.volt"/> will be used by default.</param>
		/// <returns>A electric potential difference.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="s"/> is <b>null</b>.</exception>
		/// <exception cref="FormatException">Formatting error in electric potential difference string.</exception>
		public static ElectricPotentialDifference Parse(string s, string format, IFormatProvider provider, Subunit subunit)
		{
			return new ElectricPotentialDifference(Conversions.Parse(s, format, provider, subunit));
		}

		/// <summary>
		/// Converts the string representation of a electric potential difference to its equivalent.
		/// A return value indicates whether the conversion succeeded or failed.
		/// </summary>
		/// <param name="s">A string containing the numeric value of a electric potential difference.</param>
		/// <param name="result">When this method returns, result contains a electric potential difference equivalent
		/// to the value contained in <paramref name="s"/> if the conversion succeeded or is Zero if the
		/// conversion failed. This parameter is passed uninitialized.</param>
		/// <returns><b>true</b> <c>s</c> was converted successfully; otherwise, <b>false</b>.</returns>
		/// <exception cref="ArgumentNullException">s is <b>null</b>.</exception>
		public static bool TryParse(string s, out ElectricPotentialDifference result)
		{
			return TryParse(s, null, null, INVALID_SUBUNIT, out result);
		}

		/// <summary>
		/// Converts the string representation of a electric potential difference to its equivalent.
		/// A return value indicates whether the conversion succeeded or failed.
		/// </summary>
		/// <param name="s">A string containing the numeric value of a electric potential difference.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information of the electric potential difference.</param>
		/// <param name="result">When this method returns, result contains a electric potential difference equivalent
		/// to the value contained in <paramref name="s"/> if the conversion succeeded or is Zero if the
		/// conversion failed. This parameter is passed uninitialized.</param>
		/// <returns><b>true</b> <c>s</c> was converted successfully; otherwise, <b>false</b>.</returns>
		/// <exception cref="ArgumentNullException">s is <b>null</b>.</exception>
		public static bool TryParse(string s, IFormatProvider provider, out ElectricPotentialDifference result)
		{
			return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
		}

		/// <summary>
		/// Converts the string representation of a electric potential difference to its equivalent.
		/// A return value indicates whether the conversion succeeded or failed.
		/// </summary>
		/// <param name="s">A string containing the numeric value of a electric potential difference.</param>
		/// <param name="format">A standard or custom numeric format string.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information of the electric potential difference.</param>
		/// <param name="result">When this method returns, result contains a electric potential difference equivalent
		/// to the value contained in <paramref name="s"/> if the conversion succeeded or is Zero if the
		/// conversion failed. This parameter is passed uninitialized.</param>
		/// <returns><b>true</b> <c>s</c> was converted successfully; otherwise, <b>false</b>.</returns>
		/// <exception cref="ArgumentNullException">s is <b>null</b>.</exception>
		public static bool TryParse(string s, string format, IFormatProvider provider, out ElectricPotentialDifference result)
		{
			return TryParse(s, format, provider, INVALID_SUBUNIT, out result);
		}

		/// <summary>
		/// Converts the string representation of a electric potential difference to its equivalent.
		/// A return value indicates whether the conversion succeeded or failed.
		/// </summary>
		/// <param name="s">A string containing the numeric value of a electric potential difference.</param>
		/// <param name="format">A standard or custom numeric format string.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information of the electric potential difference.</param>
		/// <param name="subunit">The  subunit of the electric potential difference infixed in <paramref name="s"/> or,
		/// if no unit is infixed, <paramref name="subunit"/> specifies the unit of the electric potential difference in  that can be inferred from <paramref name="s"/>.
		/// If <paramref name="subunit"/> is not specified and no unit is infixed in <paramref name="s"/>, <see cref="Subunit.volt"/> will be used by default.</param>
		/// <param name="result">When this method returns, result contains a electric potential difference equivalent
		/// to the value contained in <paramref name="s"/> if the conversion succeeded or is Zero if the
		/// conversion failed. This parameter is passed uninitialized.</param>
		/// <returns><b>true</b> <c>s</c> was converted successfully; otherwise, <b>false</b>.</returns>
		/// <exception cref="ArgumentNullException">s is <b>null</b>.</exception>
		public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out ElectricPotentialDifference result)
		{
			double value;

			if (Conversions.TryParse(s, format, provider, subunit, out value))
			{
				result = new ElectricPotentialDifference(value);
				return true;
			}

			result = Zero;
			return false;
		}

		#region IComparable Members

		/// <summary>
		/// Compares this instance to a specified object and returns an indication of their relative values.
		/// </summary>
		/// <param name="obj">An object to compare, or a null reference.</param>
		/// <returns>A signed number indicating the relative values of this instance and value.</return
		/// <exception cref="ArgumentException"><paramref retval="obj"/> is not the same type as this instance.</exception>
		public int CompareTo(object obj)
		{
			if (obj is ElectricPotentialDifference)
				return mValue.CompareTo(((ElectricPotentialDifference)obj).mValue);

			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
				Properties.Resources.MustBeOfType, typeof(ElectricPotentialDifference).Name));
		}

		#endregion

		#region IComparable<ElectricPotentialDifference> Members

		/// <summary>
		/// Compares this instance to a specified <see cref="ElectricPotentialDifference"/> and returns an indication of their relative values.
		/// </summary>
		/// <param name="other">A <see cref="ElectricPotentialDifference"/> to compare.</param>
		/// <returns>A signed number indicating the relative values of this instance and value.</returns>
		public int CompareTo(ElectricPotentialDifference other)
		{
			return mValue.CompareTo(other.mValue);
		}

		#endregion

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>A 32-bit signed integer hash code.</returns>
		public override int GetHashCode()
		{
			return mValue.GetHashCode();
		}

		/// <summary>
		/// Returns a value indicating whether this instance is equal to the specified <see cref="object"/> instance.
		/// </summary>
		/// <param name="obj">An object to compare to this instance.</param>
		/// <returns><b>true</b> if <paramref name="obj"/> has the same value as this instance; otherwise, <b>false</b>.</returns>
		public override bool Equals(object obj)
		{
			return obj is ElectricPotentialDifference && this == (ElectricPotentialDifference)obj;
		}

		/// <summary>
		/// Returns the absolute value (i.e. Modulus) of a electric potential difference.
		/// </summary>
		public static ElectricPotentialDifference Abs(ElectricPotentialDifference value)
		{
			return new ElectricPotentialDifference(Math.Abs(value.mValue));
		}

		/// <summary>
		/// Returns the result of rounding the given electric potential difference to the nearest integral multiple of the given interval.
		/// The return value is a electric potential difference that represents the integral multiple of the given interval closest to the given electric potential difference.
		/// If the two closest are equally close, returns the other integral multiple of <paramref="interval"/> farther away from zero.
		/// </summary>
		/// <param name="value">The value to round.</param>
		/// <param name="interval">The interval to round to.</param>
		/// <returns>Fractional value rounded away from zero.</returns>
		/// <exception cref="ArgumentOutOfRangeException">interval must be non-zero.</returns>
		public static ElectricPotentialDifference Round(ElectricPotentialDifference value, ElectricPotentialDifference interval)
		{
			return new ElectricPotentialDifference(MathExt.Round(value.mValue, interval.mValue));
		}

		/// <summary>
		/// Returns the result of rounding the given electric potential difference to the nearest integral multiple of the given interval,
		/// using the specified rounding convention for midpoint values.
		/// The return value is a electric potential difference that represents the integral multiple of the given interval closest to the given electric potential difference.
		/// If the two closest are equally close, returns the integral multiple of <paramref name="interval"/> specified by <paramref name="mode"/>.
		/// </summary>
		/// <param name="value">A value to round.</param>
		/// <param name="interval">The interval to round to.</param>
		/// <param name="mode">Specification for how to round value if it is midway between two other numbers.</param>
		/// <returns>The integral multiple of <paramref name="interval"/> closest to <paramref name="value"/>.
		/// If the two closest are equally close, returns the integral multiple of <paramref name="interval"/> indicated by <paramref name="mode"/>.</returns>
		/// <exception cref="ArgumentOutOfRangeException">interval must be non-zero.</returns>
		/// <exception cref="ArgumentException">mode contains an invalid value.</returns>
		public static ElectricPotentialDifference Round(ElectricPotentialDifference value, ElectricPotentialDifference interval, MidpointRounding mode)
		{
			return new ElectricPotentialDifference(MathExt.Round(value.mValue, interval.mValue, mode));
		}

		/// <summary>
		/// Returns the largest integral multiple of a specified interval that is less than or equal
		/// to a specified electric potential difference.
		/// </summary>
		/// <param name="value">The value to round down.</param>
		/// <param name="interval">The interval to round to.</param>
		/// <exception cref="ArgumentOutOfRangeException">interval must be non-zero.</returns>
		public static ElectricPotentialDifference Floor(ElectricPotentialDifference value, ElectricPotentialDifference interval)
		{
			return new ElectricPotentialDifference(MathExt.Floor(value.mValue, interval.mValue));
		}

		/// <summary>
		/// Returns the smallest integral multiple of a specified interval that is greater than or equal
		/// to a specified electric potential difference.
		/// </summary>
		/// <param name="value">The value to round up.</param>
		/// <param name="interval">The interval to round to.</param>
		/// <exception cref="ArgumentOutOfRangeException">interval must be non-zero.</returns>
		public static ElectricPotentialDifference Ceiling(ElectricPotentialDifference value, ElectricPotentialDifference interval)
		{
			return new ElectricPotentialDifference(MathExt.Ceiling(value.mValue, interval.mValue));
		}
		#endregion
    }
}
