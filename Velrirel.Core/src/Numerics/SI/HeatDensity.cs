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
	/// Represents HeatDensity quantities.
	/// </summary>
	/// <remarks>
	/// This structure is immutable.
	/// </remarks>
	[DataContract]
	[DebuggerDisplay("{mValue} J/m^2")]
	[GeneratedCode("Velrirel.Numerics.SI", "2.0")]
	public struct HeatDensity : IComparable, IComparable<HeatDensity>, IScalar<HeatDensity.Subunit>, IFormattable
	{
		#region sub types
		/// <summary>
		/// Specifies the subunits of the heat density unit.
		/// </summary>
		/// <remarks>
		/// This enumeration is numerically indexed and contains a valid of value [0..27], inclusively.
		/// </remarks>
		public enum Subunit
		{
			joule_per_square_meter,
			yottajoule_per_square_meter,
			zettajoule_per_square_meter,
			exajoule_per_square_meter,
			petajoule_per_square_meter,
			terajoule_per_square_meter,
			gigajoule_per_square_meter,
			megajoule_per_square_meter,
			kilojoule_per_square_meter,
			hectojoule_per_square_meter,
			decajoule_per_square_meter,
			decijoule_per_square_meter,
			centijoule_per_square_meter,
			millijoule_per_square_meter,
			microjoule_per_square_meter,
			nanojoule_per_square_meter,
			picojoule_per_square_meter,
			femtojoule_per_square_meter,
			attojoule_per_square_meter,
			zeptojoule_per_square_meter,
			yoctojoule_per_square_meter,
			Btu_IT_per_square_foot,
			Btu_th_per_square_foot,
			calorie_IT_per_square_centimeter,
			calorie_th_per_square_centimeter,
			joule_per_square_centimeter,
			langley,
			kilowatt_hour_per_square_meter,
		}
		#endregion
		#region constants
		/// <summary>
		/// The dimensions of heat densities.
		/// </summary>
		public static readonly Dimensions Dimensions =
			new Dimensions(0, 1, -2, 0, 0, 0, 0);

		/// <summary>
		/// Handles conversion of heat densities between various subunits.
		/// </summary>
		public static readonly Conversion<Subunit> Conversions =
			new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager,
				1.0, 1E24, 1E21, 1E18, 1E15, 1E12, 1E9, 1E6, 1E3, 1E2, 1E1, 1E-1, 1E-2, 1E-3, 1E-6,
				1E-9, 1E-12, 1E-15, 1E-18, 1E-21, 1E-24, 11356.5283, 11348.93, 41868.0, 41840.0,
				1E4, 41840.0, 3.6E6);
		#endregion
		private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

		/// <summary>
		/// Represents a zero heat density.
		/// </summary>
		public static readonly HeatDensity Zero = new HeatDensity(0.0);

		#region operators
		/// <summary>
		/// Compares two heat densities for equality.
		/// </summary>
		public static bool operator ==(HeatDensity l, HeatDensity r)
		{
			return l.mValue == r.mValue;
		}

		/// <summary>
		/// Compares two heat densities for non-equality.
		/// </summary>
		public static bool operator !=(HeatDensity l, HeatDensity r)
		{
			return l.mValue != r.mValue;
		}

		/// <summary>
		/// Compares two heat densities for less than.
		/// </summary>
		public static bool operator <(HeatDensity l, HeatDensity r)
		{
			return l.mValue < r.mValue;
		}

		/// <summary>
		/// Compares two heat densities for less than or equal.
		/// </summary>
		public static bool operator <=(HeatDensity l, HeatDensity r)
		{
			return l.mValue <= r.mValue;
		}

		/// <summary>
		/// Compares two heat densities for greater than or equal.
		/// </summary>
		public static bool operator >=(HeatDensity l, HeatDensity r)
		{
			return l.mValue >= r.mValue;
		}

		/// <summary>
		/// Compares two heat densities for greater than.
		/// </summary>
		public static bool operator >(HeatDensity l, HeatDensity r)
		{
			return l.mValue > r.mValue;
		}

		/// <summary>
		/// Computes the addition of two heat densities.
		/// </summary>
		public static HeatDensity operator +(HeatDensity l, HeatDensity r)
		{
			return new HeatDensity(l.mValue + r.mValue);
		}

		/// <summary>
		/// Computes the negation of a heat density.
		/// </summary>
		public static HeatDensity operator -(HeatDensity l)
		{
			return new HeatDensity(-l.mValue);
		}

		/// <summary>
		/// Computes the subtraction of two heat densities.
		/// </summary>
		public static HeatDensity operator -(HeatDensity l, HeatDensity r)
		{
			return new HeatDensity(l.mValue - r.mValue);
		}

		/// <summary>
		/// Computes the product of a heat density with a scalar value.
		/// </summary>
		public static HeatDensity operator *(HeatDensity l, double r)
		{
			return new HeatDensity(l.mValue * r);
		}

		/// <summary>
		/// Computes the product of a scalar value with a heat density.
		/// </summary>
		public static HeatDensity operator *(double l, HeatDensity r)
		{
			return new HeatDensity(l * r.mValue);
		}

		/// <summary>
		/// Computes the result of dividing a heat density by a scalar value.
		/// </summary>
		public static HeatDensity operator /(HeatDensity l, double r)
		{
			return new HeatDensity(l.mValue / r);
		}

		/// <summary>
		/// Computes the ratio of two heat densities.
		/// </summary>
		public static double operator /(HeatDensity l, HeatDensity r)
		{
			return l.mValue / r.mValue;
		}

		/// <summary>
		/// Computes the remainder after dividing two heat densities.
		/// </summary>
		public static HeatDensity operator %(HeatDensity l, HeatDensity r)
		{
			return new HeatDensity(l.mValue % r.mValue);
		}

		/// <summary>
		/// Converts a <see cref="HeatDensity"/> to a <see cref="Scalar"/>
		/// </summary>
		/// <param name="l">HeatDensity to convert.</param>
		/// <returns>The equivalent <see cref="Scalar"/>.</returns>
		/// <exception cref="ArgumentException">The <see cref="Scalar"/>'s dimensions do not match the type of the quantity to be cast.</exception>
		public static explicit operator Scalar(HeatDensity l)
		{
			return new Scalar(l.mValue, Dimensions);
		}

		/// <summary>
		/// Converts a <see cref="Scalar"/> to a <see cref="HeatDensity"/>
		/// </summary>
		/// <param name="s">Scalar to convert.</param>
		/// <returns>The equivalent <see cref="HeatDensity"/>.</returns>
		/// <exception cref="ArgumentException">The <see cref="Scalar"/>'s dimensions do not match the type of the quantity to be cast.</exception>
		public static explicit operator HeatDensity(Scalar s)
		{
			if (Dimensions != s.Dimensions)
				throw new ArgumentException(Properties.Resources.DimensionalMismatch);
			
			return new HeatDensity(s.Value);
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
			get { return Names.HeatDensity; }
		}

		/// <summary>
		/// Gets the abbreviation of the heat density subunit.
		/// </summary>
		/// <param name="subunit">The subunit to retrieve the abbreviation of.</param>
		/// <returns>The abbreviation of the specified heat density subunit.</returns>
		public string Abbreviation(Subunit subunit)
		{
			return Conversions.Abbreviation((int)subunit);
		}

		/// <summary>
		/// Gets the description of the heat density subunit.
		/// </summary>
		/// <param name="subunit">The subunit to retrieve the description of.</param>
		/// <returns>The description of the specified heat density subunit.</returns>
		public string Description(Subunit subunit)
		{
			return Conversions.Description((int)subunit);
		}
        #endregion
        #region HeatDensity Members
		[DataMember]
		internal readonly double mValue;

		internal HeatDensity(double value)
		{
			mValue = value;
		}

		/// <summary>
		/// Computes the product of a <see cref="HeatDensity"/> with a <see cref="Area"/>.
		/// </summary>
		public static Energy operator*(HeatDensity l, Area r)
		{
			return new Energy(l.mValue * r.mValue);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HeatDensity" /> class using the specified value and subunit.
		/// </summary>
		/// <param name="value">The value of the quantity in the specified subunit.</param>
		/// <param name="subunit">The subunit of the heat density type. The default value is <see cref="Subunit.joule_per_square_meter"/>.</param>
		public HeatDensity(double value, Subunit subunit)
			: this(Conversions.ToBase(value, (int)subunit))
		{
		}

		/// <summary>
		/// Converts the heat density to its string representation.
		/// </summary>
		/// <returns>The string representation of the heat density.</returns>
		public override string ToString()
		{
			return Conversions.ToString(mValue, null, null);
		}

		/// <summary>
		/// Converts the heat density to its string representation using the specified format and culture-specific format information.
		/// </summary>
		/// <param name="format">A standard or custom numeric format string.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information of the heat density.</param>
		/// <returns>The string representation of the heat density.</returns>
		public string ToString(string format, IFormatProvider provider)
		{
			return Conversions.ToString(mValue, format, provider);
		}

		/// <summary>
		/// Converts the heat density to its string representation in the specified subunit.
		/// </summary>
		/// <param name="format">A standard or custom numeric format string.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information of the heat density.</param>
		/// <param name="subunit">The subunit in which the heat density is represented.</param>
		/// <returns>The string representation of the heat density.</returns>
		public string ToString(string format, IFormatProvider provider, Subunit subunit)
		{
			return Conversions.ToString(mValue, format, provider, subunit);
		}

		/// <summary>
		/// Converts the string representation of a heat density to its equivalent .
		/// </summary>
		/// <param name="s">A string containing the numeric value of a heat density.</param>
		/// <returns>A heat density.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="s"/> is <b>null</b>.</exception>
		/// <exception cref="FormatException">Formatting error in heat density string.</exception>
		public static HeatDensity Parse(string s)
		{
			return Parse(s, null, null, INVALID_SUBUNIT);
		}

		/// <summary>
		/// Converts the string representation of a heat density to its equivalent .
		/// </summary>
		/// <param name="s">A string containing the numeric value of a heat density.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information of the heat density.</param>
		/// <returns>A heat density.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="s"/> is <b>null</b>.</exception>
		/// <exception cref="FormatException">Formatting error in heat density string.</exception>
		public static HeatDensity Parse(string s, IFormatProvider provider)
		{
			return Parse(s, null, provider, INVALID_SUBUNIT);
		}

		/// <summary>
		/// Converts the string representation of a heat density to its equivalent .
		/// </summary>
		/// <param name="s">A string containing the numeric value of a heat density.</param>
		/// <param name="format">A standard or custom numeric format string.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information of the heat density.</param>
		/// <returns>A heat density.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="s"/> is <b>null</b>.</exception>
		/// <exception cref="FormatException">Formatting error in heat density string.</exception>
		public static HeatDensity Parse(string s, string format, IFormatProvider provider)
		{
			return Parse(s, format, provider, INVALID_SUBUNIT);
		}

		/// <summary>
		/// Converts the string representation of a heat density to its equivalent .
		/// </summary>
		/// <param name="s">A string containing the numeric value of a heat density.</param>
		/// <param name="format">A standard or custom numeric format string.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information of the heat density.</param>
		/// <param name="subunit">The  subunit of the heat density infixed in <paramref name="s"/> or,
		/// if no unit is infixed, <paramref name="subunit"/> specifies the unit of the heat density in  that can be inferred from <paramref name="s"/>.
		/// If <paramref name="subunit"/> is not specified and no unit is infixed in <paramref name="s"/>, <see cref="Subunit.joule_per_square_meter"/> will be used by default.</param>
		/// <returns>A heat density.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="s"/> is <b>null</b>.</exception>
		/// <exception cref="FormatException">Formatting error in heat density string.</exception>
		public static HeatDensity Parse(string s, string format, IFormatProvider provider, Subunit subunit)
		{
			return new HeatDensity(Conversions.Parse(s, format, provider, subunit));
		}

		/// <summary>
		/// Converts the string representation of a heat density to its equivalent.
		/// A return value indicates whether the conversion succeeded or failed.
		/// </summary>
		/// <param name="s">A string containing the numeric value of a heat density.</param>
		/// <param name="result">When this method returns, result contains a heat density equivalent
		/// to the value contained in <paramref name="s"/> if the conversion succeeded or is Zero if the
		/// conversion failed. This parameter is passed uninitialized.</param>
		/// <returns><b>true</b> <c>s</c> was converted successfully; otherwise, <b>false</b>.</returns>
		/// <exception cref="ArgumentNullException">s is <b>null</b>.</exception>
		public static bool TryParse(string s, out HeatDensity result)
		{
			return TryParse(s, null, null, INVALID_SUBUNIT, out result);
		}

		/// <summary>
		/// Converts the string representation of a heat density to its equivalent.
		/// A return value indicates whether the conversion succeeded or failed.
		/// </summary>
		/// <param name="s">A string containing the numeric value of a heat density.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information of the heat density.</param>
		/// <param name="result">When this method returns, result contains a heat density equivalent
		/// to the value contained in <paramref name="s"/> if the conversion succeeded or is Zero if the
		/// conversion failed. This parameter is passed uninitialized.</param>
		/// <returns><b>true</b> <c>s</c> was converted successfully; otherwise, <b>false</b>.</returns>
		/// <exception cref="ArgumentNullException">s is <b>null</b>.</exception>
		public static bool TryParse(string s, IFormatProvider provider, out HeatDensity result)
		{
			return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
		}

		/// <summary>
		/// Converts the string representation of a heat density to its equivalent.
		/// A return value indicates whether the conversion succeeded or failed.
		/// </summary>
		/// <param name="s">A string containing the numeric value of a heat density.</param>
		/// <param name="format">A standard or custom numeric format string.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information of the heat density.</param>
		/// <param name="result">When this method returns, result contains a heat density equivalent
		/// to the value contained in <paramref name="s"/> if the conversion succeeded or is Zero if the
		/// conversion failed. This parameter is passed uninitialized.</param>
		/// <returns><b>true</b> <c>s</c> was converted successfully; otherwise, <b>false</b>.</returns>
		/// <exception cref="ArgumentNullException">s is <b>null</b>.</exception>
		public static bool TryParse(string s, string format, IFormatProvider provider, out HeatDensity result)
		{
			return TryParse(s, format, provider, INVALID_SUBUNIT, out result);
		}

		/// <summary>
		/// Converts the string representation of a heat density to its equivalent.
		/// A return value indicates whether the conversion succeeded or failed.
		/// </summary>
		/// <param name="s">A string containing the numeric value of a heat density.</param>
		/// <param name="format">A standard or custom numeric format string.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information of the heat density.</param>
		/// <param name="subunit">The  subunit of the heat density infixed in <paramref name="s"/> or,
		/// if no unit is infixed, <paramref name="subunit"/> specifies the unit of the heat density in  that can be inferred from <paramref name="s"/>.
		/// If <paramref name="subunit"/> is not specified and no unit is infixed in <paramref name="s"/>, <see cref="Subunit.joule_per_square_meter"/> will be used by default.</param>
		/// <param name="result">When this method returns, result contains a heat density equivalent
		/// to the value contained in <paramref name="s"/> if the conversion succeeded or is Zero if the
		/// conversion failed. This parameter is passed uninitialized.</param>
		/// <returns><b>true</b> <c>s</c> was converted successfully; otherwise, <b>false</b>.</returns>
		/// <exception cref="ArgumentNullException">s is <b>null</b>.</exception>
		public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out HeatDensity result)
		{
			double value;

			if (Conversions.TryParse(s, format, provider, subunit, out value))
			{
				result = new HeatDensity(value);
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
			if (obj is HeatDensity)
				return mValue.CompareTo(((HeatDensity)obj).mValue);

			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
				Properties.Resources.MustBeOfType, typeof(HeatDensity).Name));
		}

		#endregion

		#region IComparable<HeatDensity> Members

		/// <summary>
		/// Compares this instance to a specified <see cref="HeatDensity"/> and returns an indication of their relative values.
		/// </summary>
		/// <param name="other">A <see cref="HeatDensity"/> to compare.</param>
		/// <returns>A signed number indicating the relative values of this instance and value.</returns>
		public int CompareTo(HeatDensity other)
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
			return obj is HeatDensity && this == (HeatDensity)obj;
		}

		/// <summary>
		/// Returns the absolute value (i.e. Modulus) of a heat density.
		/// </summary>
		public static HeatDensity Abs(HeatDensity value)
		{
			return new HeatDensity(Math.Abs(value.mValue));
		}

		/// <summary>
		/// Returns the result of rounding the given heat density to the nearest integral multiple of the given interval.
		/// The return value is a heat density that represents the integral multiple of the given interval closest to the given heat density.
		/// If the two closest are equally close, returns the other integral multiple of <paramref="interval"/> farther away from zero.
		/// </summary>
		/// <param name="value">The value to round.</param>
		/// <param name="interval">The interval to round to.</param>
		/// <returns>Fractional value rounded away from zero.</returns>
		/// <exception cref="ArgumentOutOfRangeException">interval must be non-zero.</returns>
		public static HeatDensity Round(HeatDensity value, HeatDensity interval)
		{
			return new HeatDensity(MathExt.Round(value.mValue, interval.mValue));
		}

		/// <summary>
		/// Returns the result of rounding the given heat density to the nearest integral multiple of the given interval,
		/// using the specified rounding convention for midpoint values.
		/// The return value is a heat density that represents the integral multiple of the given interval closest to the given heat density.
		/// If the two closest are equally close, returns the integral multiple of <paramref name="interval"/> specified by <paramref name="mode"/>.
		/// </summary>
		/// <param name="value">A value to round.</param>
		/// <param name="interval">The interval to round to.</param>
		/// <param name="mode">Specification for how to round value if it is midway between two other numbers.</param>
		/// <returns>The integral multiple of <paramref name="interval"/> closest to <paramref name="value"/>.
		/// If the two closest are equally close, returns the integral multiple of <paramref name="interval"/> indicated by <paramref name="mode"/>.</returns>
		/// <exception cref="ArgumentOutOfRangeException">interval must be non-zero.</returns>
		/// <exception cref="ArgumentException">mode contains an invalid value.</returns>
		public static HeatDensity Round(HeatDensity value, HeatDensity interval, MidpointRounding mode)
		{
			return new HeatDensity(MathExt.Round(value.mValue, interval.mValue, mode));
		}

		/// <summary>
		/// Returns the largest integral multiple of a specified interval that is less than or equal
		/// to a specified heat density.
		/// </summary>
		/// <param name="value">The value to round down.</param>
		/// <param name="interval">The interval to round to.</param>
		/// <exception cref="ArgumentOutOfRangeException">interval must be non-zero.</returns>
		public static HeatDensity Floor(HeatDensity value, HeatDensity interval)
		{
			return new HeatDensity(MathExt.Floor(value.mValue, interval.mValue));
		}

		/// <summary>
		/// Returns the smallest integral multiple of a specified interval that is greater than or equal
		/// to a specified heat density.
		/// </summary>
		/// <param name="value">The value to round up.</param>
		/// <param name="interval">The interval to round to.</param>
		/// <exception cref="ArgumentOutOfRangeException">interval must be non-zero.</returns>
		public static HeatDensity Ceiling(HeatDensity value, HeatDensity interval)
		{
			return new HeatDensity(MathExt.Ceiling(value.mValue, interval.mValue));
		}
		#endregion
    }
}
