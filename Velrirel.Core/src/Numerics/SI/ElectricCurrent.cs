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
	/// Represents ElectricCurrent quantities.
	/// </summary>
	/// <remarks>
	/// This structure is immutable.
	/// </remarks>
	[DataContract]
	[DebuggerDisplay("{mValue} A")]
	[GeneratedCode("Velrirel.Numerics.SI", "2.0")]
	public struct ElectricCurrent : IComparable, IComparable<ElectricCurrent>, IScalar<ElectricCurrent.Subunit>, IFormattable
	{
		#region sub types
		/// <summary>
		/// Specifies the subunits of the electric current unit.
		/// </summary>
		/// <remarks>
		/// This enumeration is numerically indexed and contains a valid of value [0..4], inclusively.
		/// </remarks>
		public enum Subunit
		{
			amp,
			megaamp,
			kiloamp,
			milliamp,
			microamp,
		}
		#endregion
		#region constants
		/// <summary>
		/// The dimensions of electric currents.
		/// </summary>
		public static readonly Dimensions Dimensions =
			new Dimensions(0, 0, 0, 0, 1, 0, 0);

		/// <summary>
		/// Handles conversion of electric currents between various subunits.
		/// </summary>
		public static readonly Conversion<Subunit> Conversions =
			new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager,
				1.0, 1E6, 1E3, 1E-3, 1E-6);
		#endregion
		private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

		/// <summary>
		/// Represents a zero electric current.
		/// </summary>
		public static readonly ElectricCurrent Zero = new ElectricCurrent(0.0);

		#region operators
		/// <summary>
		/// Compares two electric currents for equality.
		/// </summary>
		public static bool operator ==(ElectricCurrent l, ElectricCurrent r)
		{
			return l.mValue == r.mValue;
		}

		/// <summary>
		/// Compares two electric currents for non-equality.
		/// </summary>
		public static bool operator !=(ElectricCurrent l, ElectricCurrent r)
		{
			return l.mValue != r.mValue;
		}

		/// <summary>
		/// Compares two electric currents for less than.
		/// </summary>
		public static bool operator <(ElectricCurrent l, ElectricCurrent r)
		{
			return l.mValue < r.mValue;
		}

		/// <summary>
		/// Compares two electric currents for less than or equal.
		/// </summary>
		public static bool operator <=(ElectricCurrent l, ElectricCurrent r)
		{
			return l.mValue <= r.mValue;
		}

		/// <summary>
		/// Compares two electric currents for greater than or equal.
		/// </summary>
		public static bool operator >=(ElectricCurrent l, ElectricCurrent r)
		{
			return l.mValue >= r.mValue;
		}

		/// <summary>
		/// Compares two electric currents for greater than.
		/// </summary>
		public static bool operator >(ElectricCurrent l, ElectricCurrent r)
		{
			return l.mValue > r.mValue;
		}

		/// <summary>
		/// Computes the addition of two electric currents.
		/// </summary>
		public static ElectricCurrent operator +(ElectricCurrent l, ElectricCurrent r)
		{
			return new ElectricCurrent(l.mValue + r.mValue);
		}

		/// <summary>
		/// Computes the negation of a electric current.
		/// </summary>
		public static ElectricCurrent operator -(ElectricCurrent l)
		{
			return new ElectricCurrent(-l.mValue);
		}

		/// <summary>
		/// Computes the subtraction of two electric currents.
		/// </summary>
		public static ElectricCurrent operator -(ElectricCurrent l, ElectricCurrent r)
		{
			return new ElectricCurrent(l.mValue - r.mValue);
		}

		/// <summary>
		/// Computes the product of a electric current with a scalar value.
		/// </summary>
		public static ElectricCurrent operator *(ElectricCurrent l, double r)
		{
			return new ElectricCurrent(l.mValue * r);
		}

		/// <summary>
		/// Computes the product of a scalar value with a electric current.
		/// </summary>
		public static ElectricCurrent operator *(double l, ElectricCurrent r)
		{
			return new ElectricCurrent(l * r.mValue);
		}

		/// <summary>
		/// Computes the result of dividing a electric current by a scalar value.
		/// </summary>
		public static ElectricCurrent operator /(ElectricCurrent l, double r)
		{
			return new ElectricCurrent(l.mValue / r);
		}

		/// <summary>
		/// Computes the ratio of two electric currents.
		/// </summary>
		public static double operator /(ElectricCurrent l, ElectricCurrent r)
		{
			return l.mValue / r.mValue;
		}

		/// <summary>
		/// Computes the remainder after dividing two electric currents.
		/// </summary>
		public static ElectricCurrent operator %(ElectricCurrent l, ElectricCurrent r)
		{
			return new ElectricCurrent(l.mValue % r.mValue);
		}

		/// <summary>
		/// Converts a <see cref="ElectricCurrent"/> to a <see cref="Scalar"/>
		/// </summary>
		/// <param name="l">ElectricCurrent to convert.</param>
		/// <returns>The equivalent <see cref="Scalar"/>.</returns>
		/// <exception cref="ArgumentException">The <see cref="Scalar"/>'s dimensions do not match the type of the quantity to be cast.</exception>
		public static explicit operator Scalar(ElectricCurrent l)
		{
			return new Scalar(l.mValue, Dimensions);
		}

		/// <summary>
		/// Converts a <see cref="Scalar"/> to a <see cref="ElectricCurrent"/>
		/// </summary>
		/// <param name="s">Scalar to convert.</param>
		/// <returns>The equivalent <see cref="ElectricCurrent"/>.</returns>
		/// <exception cref="ArgumentException">The <see cref="Scalar"/>'s dimensions do not match the type of the quantity to be cast.</exception>
		public static explicit operator ElectricCurrent(Scalar s)
		{
			if (Dimensions != s.Dimensions)
				throw new ArgumentException(Properties.Resources.DimensionalMismatch);
			
			return new ElectricCurrent(s.Value);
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
			get { return Names.ElectricCurrent; }
		}

		/// <summary>
		/// Gets the abbreviation of the electric current subunit.
		/// </summary>
		/// <param name="subunit">The subunit to retrieve the abbreviation of.</param>
		/// <returns>The abbreviation of the specified electric current subunit.</returns>
		public string Abbreviation(Subunit subunit)
		{
			return Conversions.Abbreviation((int)subunit);
		}

		/// <summary>
		/// Gets the description of the electric current subunit.
		/// </summary>
		/// <param name="subunit">The subunit to retrieve the description of.</param>
		/// <returns>The description of the specified electric current subunit.</returns>
		public string Description(Subunit subunit)
		{
			return Conversions.Description((int)subunit);
		}
        #endregion
        #region ElectricCurrent Members
		[DataMember]
		internal readonly double mValue;

		internal ElectricCurrent(double value)
		{
			mValue = value;
		}

		/// <summary>
		/// Computes the product of a <see cref="ElectricCurrent"/> with a <see cref="ElectricPotentialDifference"/>.
		/// </summary>
		public static Power operator*(ElectricCurrent l, ElectricPotentialDifference r)
		{
			return new Power(l.mValue * r.mValue);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ElectricCurrent" /> class using the specified value and subunit.
		/// </summary>
		/// <param name="value">The value of the quantity in the specified subunit.</param>
		/// <param name="subunit">The subunit of the electric current type. The default value is <see cref="Subunit.amp"/>.</param>
		public ElectricCurrent(double value, Subunit subunit)
			: this(Conversions.ToBase(value, (int)subunit))
		{
		}

		/// <summary>
		/// Converts the electric current to its string representation.
		/// </summary>
		/// <returns>The string representation of the electric current.</returns>
		public override string ToString()
		{
			return Conversions.ToString(mValue, null, null);
		}

		/// <summary>
		/// Converts the electric current to its string representation using the specified format and culture-specific format information.
		/// </summary>
		/// <param name="format">A standard or custom numeric format string.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information of the electric current.</param>
		/// <returns>The string representation of the electric current.</returns>
		public string ToString(string format, IFormatProvider provider)
		{
			return Conversions.ToString(mValue, format, provider);
		}

		/// <summary>
		/// Converts the electric current to its string representation in the specified subunit.
		/// </summary>
		/// <param name="format">A standard or custom numeric format string.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information of the electric current.</param>
		/// <param name="subunit">The subunit in which the electric current is represented.</param>
		/// <returns>The string representation of the electric current.</returns>
		public string ToString(string format, IFormatProvider provider, Subunit subunit)
		{
			return Conversions.ToString(mValue, format, provider, subunit);
		}

		/// <summary>
		/// Converts the string representation of a electric current to its equivalent .
		/// </summary>
		/// <param name="s">A string containing the numeric value of a electric current.</param>
		/// <returns>A electric current.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="s"/> is <b>null</b>.</exception>
		/// <exception cref="FormatException">Formatting error in electric current string.</exception>
		public static ElectricCurrent Parse(string s)
		{
			return Parse(s, null, null, INVALID_SUBUNIT);
		}

		/// <summary>
		/// Converts the string representation of a electric current to its equivalent .
		/// </summary>
		/// <param name="s">A string containing the numeric value of a electric current.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information of the electric current.</param>
		/// <returns>A electric current.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="s"/> is <b>null</b>.</exception>
		/// <exception cref="FormatException">Formatting error in electric current string.</exception>
		public static ElectricCurrent Parse(string s, IFormatProvider provider)
		{
			return Parse(s, null, provider, INVALID_SUBUNIT);
		}

		/// <summary>
		/// Converts the string representation of a electric current to its equivalent .
		/// </summary>
		/// <param name="s">A string containing the numeric value of a electric current.</param>
		/// <param name="format">A standard or custom numeric format string.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information of the electric current.</param>
		/// <returns>A electric current.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="s"/> is <b>null</b>.</exception>
		/// <exception cref="FormatException">Formatting error in electric current string.</exception>
		public static ElectricCurrent Parse(string s, string format, IFormatProvider provider)
		{
			return Parse(s, format, provider, INVALID_SUBUNIT);
		}

		/// <summary>
		/// Converts the string representation of a electric current to its equivalent .
		/// </summary>
		/// <param name="s">A string containing the numeric value of a electric current.</param>
		/// <param name="format">A standard or custom numeric format string.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information of the electric current.</param>
		/// <param name="subunit">The  subunit of the electric current infixed in <paramref name="s"/> or,
		/// if no unit is infixed, <paramref name="subunit"/> specifies the unit of the electric current in  that can be inferred from <paramref name="s"/>.
		/// If <paramref name="subunit"/> is not specified and no unit is infixed in <paramref name="s"/>, <see cref="Subunit.amp"/> will be used by default.</param>
		/// <returns>A electric current.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="s"/> is <b>null</b>.</exception>
		/// <exception cref="FormatException">Formatting error in electric current string.</exception>
		public static ElectricCurrent Parse(string s, string format, IFormatProvider provider, Subunit subunit)
		{
			return new ElectricCurrent(Conversions.Parse(s, format, provider, subunit));
		}

		/// <summary>
		/// Converts the string representation of a electric current to its equivalent.
		/// A return value indicates whether the conversion succeeded or failed.
		/// </summary>
		/// <param name="s">A string containing the numeric value of a electric current.</param>
		/// <param name="result">When this method returns, result contains a electric current equivalent
		/// to the value contained in <paramref name="s"/> if the conversion succeeded or is Zero if the
		/// conversion failed. This parameter is passed uninitialized.</param>
		/// <returns><b>true</b> <c>s</c> was converted successfully; otherwise, <b>false</b>.</returns>
		/// <exception cref="ArgumentNullException">s is <b>null</b>.</exception>
		public static bool TryParse(string s, out ElectricCurrent result)
		{
			return TryParse(s, null, null, INVALID_SUBUNIT, out result);
		}

		/// <summary>
		/// Converts the string representation of a electric current to its equivalent.
		/// A return value indicates whether the conversion succeeded or failed.
		/// </summary>
		/// <param name="s">A string containing the numeric value of a electric current.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information of the electric current.</param>
		/// <param name="result">When this method returns, result contains a electric current equivalent
		/// to the value contained in <paramref name="s"/> if the conversion succeeded or is Zero if the
		/// conversion failed. This parameter is passed uninitialized.</param>
		/// <returns><b>true</b> <c>s</c> was converted successfully; otherwise, <b>false</b>.</returns>
		/// <exception cref="ArgumentNullException">s is <b>null</b>.</exception>
		public static bool TryParse(string s, IFormatProvider provider, out ElectricCurrent result)
		{
			return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
		}

		/// <summary>
		/// Converts the string representation of a electric current to its equivalent.
		/// A return value indicates whether the conversion succeeded or failed.
		/// </summary>
		/// <param name="s">A string containing the numeric value of a electric current.</param>
		/// <param name="format">A standard or custom numeric format string.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information of the electric current.</param>
		/// <param name="result">When this method returns, result contains a electric current equivalent
		/// to the value contained in <paramref name="s"/> if the conversion succeeded or is Zero if the
		/// conversion failed. This parameter is passed uninitialized.</param>
		/// <returns><b>true</b> <c>s</c> was converted successfully; otherwise, <b>false</b>.</returns>
		/// <exception cref="ArgumentNullException">s is <b>null</b>.</exception>
		public static bool TryParse(string s, string format, IFormatProvider provider, out ElectricCurrent result)
		{
			return TryParse(s, format, provider, INVALID_SUBUNIT, out result);
		}

		/// <summary>
		/// Converts the string representation of a electric current to its equivalent.
		/// A return value indicates whether the conversion succeeded or failed.
		/// </summary>
		/// <param name="s">A string containing the numeric value of a electric current.</param>
		/// <param name="format">A standard or custom numeric format string.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information of the electric current.</param>
		/// <param name="subunit">The  subunit of the electric current infixed in <paramref name="s"/> or,
		/// if no unit is infixed, <paramref name="subunit"/> specifies the unit of the electric current in  that can be inferred from <paramref name="s"/>.
		/// If <paramref name="subunit"/> is not specified and no unit is infixed in <paramref name="s"/>, <see cref="Subunit.amp"/> will be used by default.</param>
		/// <param name="result">When this method returns, result contains a electric current equivalent
		/// to the value contained in <paramref name="s"/> if the conversion succeeded or is Zero if the
		/// conversion failed. This parameter is passed uninitialized.</param>
		/// <returns><b>true</b> <c>s</c> was converted successfully; otherwise, <b>false</b>.</returns>
		/// <exception cref="ArgumentNullException">s is <b>null</b>.</exception>
		public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out ElectricCurrent result)
		{
			double value;

			if (Conversions.TryParse(s, format, provider, subunit, out value))
			{
				result = new ElectricCurrent(value);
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
			if (obj is ElectricCurrent)
				return mValue.CompareTo(((ElectricCurrent)obj).mValue);

			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
				Properties.Resources.MustBeOfType, typeof(ElectricCurrent).Name));
		}

		#endregion

		#region IComparable<ElectricCurrent> Members

		/// <summary>
		/// Compares this instance to a specified <see cref="ElectricCurrent"/> and returns an indication of their relative values.
		/// </summary>
		/// <param name="other">A <see cref="ElectricCurrent"/> to compare.</param>
		/// <returns>A signed number indicating the relative values of this instance and value.</returns>
		public int CompareTo(ElectricCurrent other)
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
			return obj is ElectricCurrent && this == (ElectricCurrent)obj;
		}

		/// <summary>
		/// Returns the absolute value (i.e. Modulus) of a electric current.
		/// </summary>
		public static ElectricCurrent Abs(ElectricCurrent value)
		{
			return new ElectricCurrent(Math.Abs(value.mValue));
		}

		/// <summary>
		/// Returns the result of rounding the given electric current to the nearest integral multiple of the given interval.
		/// The return value is a electric current that represents the integral multiple of the given interval closest to the given electric current.
		/// If the two closest are equally close, returns the other integral multiple of <paramref="interval"/> farther away from zero.
		/// </summary>
		/// <param name="value">The value to round.</param>
		/// <param name="interval">The interval to round to.</param>
		/// <returns>Fractional value rounded away from zero.</returns>
		/// <exception cref="ArgumentOutOfRangeException">interval must be non-zero.</returns>
		public static ElectricCurrent Round(ElectricCurrent value, ElectricCurrent interval)
		{
			return new ElectricCurrent(MathExt.Round(value.mValue, interval.mValue));
		}

		/// <summary>
		/// Returns the result of rounding the given electric current to the nearest integral multiple of the given interval,
		/// using the specified rounding convention for midpoint values.
		/// The return value is a electric current that represents the integral multiple of the given interval closest to the given electric current.
		/// If the two closest are equally close, returns the integral multiple of <paramref name="interval"/> specified by <paramref name="mode"/>.
		/// </summary>
		/// <param name="value">A value to round.</param>
		/// <param name="interval">The interval to round to.</param>
		/// <param name="mode">Specification for how to round value if it is midway between two other numbers.</param>
		/// <returns>The integral multiple of <paramref name="interval"/> closest to <paramref name="value"/>.
		/// If the two closest are equally close, returns the integral multiple of <paramref name="interval"/> indicated by <paramref name="mode"/>.</returns>
		/// <exception cref="ArgumentOutOfRangeException">interval must be non-zero.</returns>
		/// <exception cref="ArgumentException">mode contains an invalid value.</returns>
		public static ElectricCurrent Round(ElectricCurrent value, ElectricCurrent interval, MidpointRounding mode)
		{
			return new ElectricCurrent(MathExt.Round(value.mValue, interval.mValue, mode));
		}

		/// <summary>
		/// Returns the largest integral multiple of a specified interval that is less than or equal
		/// to a specified electric current.
		/// </summary>
		/// <param name="value">The value to round down.</param>
		/// <param name="interval">The interval to round to.</param>
		/// <exception cref="ArgumentOutOfRangeException">interval must be non-zero.</returns>
		public static ElectricCurrent Floor(ElectricCurrent value, ElectricCurrent interval)
		{
			return new ElectricCurrent(MathExt.Floor(value.mValue, interval.mValue));
		}

		/// <summary>
		/// Returns the smallest integral multiple of a specified interval that is greater than or equal
		/// to a specified electric current.
		/// </summary>
		/// <param name="value">The value to round up.</param>
		/// <param name="interval">The interval to round to.</param>
		/// <exception cref="ArgumentOutOfRangeException">interval must be non-zero.</returns>
		public static ElectricCurrent Ceiling(ElectricCurrent value, ElectricCurrent interval)
		{
			return new ElectricCurrent(MathExt.Ceiling(value.mValue, interval.mValue));
		}
		#endregion
    }
}
