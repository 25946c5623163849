using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.Globalization;
using Velrirel.Core;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
	/// <summary>
	/// Represents a relative humidity measurement.
	/// </summary>
	[GeneratedCode("Velrirel.Numerics.SI", "2.0")]
	[DataContract]
	[DebuggerDisplay("{mValue} Pa/Pa")]
	public struct RelativeHumidity : IComparable, IComparable<RelativeHumidity>, IScalar<RelativeHumidity.Subunit>, IFormattable
	{
		/// <summary>
		/// Specifies the measurement subunits for <see cref="RelativeHumidity"/> type variables.
		/// </summary>
		public enum Subunit
		{
			/// <summary>pascal per pascal</summary>
			pascal_per_pascal,
			/// <summary>pound per square inch gauge per pound per square inch gauge</summary>
			pound_per_square_inch_g_per_pound_per_square_inch_g,
			/// <summary>pound per square inch absolute per pound per square inch absolute</summary>
			pound_per_square_inch_a_per_pound_per_square_inch_a,
			/// <summary>percent</summary>
			percent
		}

		private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

		/// <summary>
		/// Specifies the physical dimensions of <see cref="RelativeHumidity"/> type variables.
		/// </summary>
		public static readonly Dimensions Dimensions = new Dimensions(0, 0, 0, 0, 0, 0, 0);

		/// <summary>
		/// Specifies the measurement subunits, abbreviations, descriptions and conversions for <see cref="RelativeHumidity"/> type variables.
		/// </summary>
		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
			Abbreviations.ResourceManager, Descriptions.ResourceManager,
			1, 1, 1, 0.01
		);

		[DataMember]
		internal readonly double mValue;

		/// <summary>
		/// Initializes a new instance of the <see cref="RelativeHumidity"/> structure using the specified measurement value expressed in the base unit.
		/// </summary>
		internal RelativeHumidity(double value) { mValue = value; }

		/// <summary>
		/// Relative humidity of saturated water vapor.
		/// <para>Value: 1 Pa/Pa</para>
		/// </summary>
		public static readonly RelativeHumidity Water = new RelativeHumidity(1);

		/// <summary>
		/// Initializes a new instance of the <see cref="RelativeHumidity"/> structure using the specified measurement value and subunit.
		/// </summary>
		public RelativeHumidity(double value, Subunit subunit) : this(Conversions.ToBase(value, (int)subunit)) {}

		/// <summary>
		/// Gets the measurement value in a specific subunit.
		/// </summary>
		public double this[Subunit subunit] { get { return Conversions.FromBase(mValue, (int)subunit); } }

		/// <summary>
		/// Gets the name of the <see cref="RelativeHumidity"/> type.
		/// </summary>
		public string Name { get { return Names.RelativeHumidity; } }

		/// <summary>
		/// Gets the localized abbreviation for a given subunit of the <see cref="RelativeHumidity"/> type.
		/// </summary>
		public string Abbreviation(Subunit subunit) { return Conversions.Abbreviation((int)subunit); }

		/// <summary>
		/// Gets the localized description for a given subunit of the <see cref="RelativeHumidity"/> type.
		/// </summary>
		public string Description(Subunit subunit) { return Conversions.Description((int)subunit); }

		/// <summary>
		/// Returns a string that represents the measurement value in base units and current culture.
		/// </summary>
		public override string ToString() { return Conversions.ToString(this.mValue, null, null); }

		/// <summary>
		/// Returns a string that represents the measurement value in base units and specified culture.
		/// </summary>
		public string ToString(string format, IFormatProvider provider) { return Conversions.ToString(this.mValue, format, provider); }

		/// <summary>
		/// Returns a string that represents the measurement value in a given subunit and specified culture.
		/// </summary>
		public string ToString(string format, IFormatProvider provider, Subunit subunit) { return Conversions.ToString(this.mValue, format, provider, subunit); }

		/// <summary>
		/// Parses the localized string that represents the measurement value in the current culture using base units.
		/// </summary>
		public static RelativeHumidity Parse(string s) { return RelativeHumidity.Parse(s, null, null, INVALID_SUBUNIT); }

		/// <summary>
		/// Parses the localized string that represents the measurement value in the specified culture using base units.
		/// </summary>
		public static RelativeHumidity Parse(string s, IFormatProvider provider) { return RelativeHumidity.Parse(s, null, provider, INVALID_SUBUNIT); }

		/// <summary>
		/// Parses the localized string that represents the measurement value in the specified format and culture using base units.
		/// </summary>
		public static RelativeHumidity Parse(string s, string format, IFormatProvider provider) { return RelativeHumidity.Parse(s, format, provider, INVALID_SUBUNIT); }

		/// <summary>
		/// Parses the localized string that represents the measurement value in the given subunit and specified culture.
		/// </summary>
		public static RelativeHumidity Parse(string s, string format, IFormatProvider provider, Subunit subunit)
		{
			return new RelativeHumidity(Conversions.Parse(s, format, provider, subunit));
		}

		/// <summary>
		/// Parses the localized string that represents the measurement value in the current culture using base units.
		/// </summary>
		public static bool TryParse(string s, out RelativeHumidity result) { return RelativeHumidity.TryParse(s, null, null, INVALID_SUBUNIT, out result); }

		/// <summary>
		/// Parses the localized string that represents the measurement value in the specified culture using base units.
		/// </summary>
		public static bool TryParse(string s, IFormatProvider provider, out RelativeHumidity result) { return RelativeHumidity.TryParse(s, null, provider, INVALID_SUBUNIT, out result); }

		/// <summary>
		/// Parses the localized string that represents the measurement value in the specified format and culture using base units.
		/// </summary>
		public static bool TryParse(string s, string format, IFormatProvider provider, out RelativeHumidity result) { return RelativeHumidity.TryParse(s, format, provider, INVALID_SUBUNIT, out result); }

		/// <summary>
		/// Parses the localized string that represents the measurement value in the given subunit and specific culture.
		/// </summary>
		public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out RelativeHumidity result)
		{
			double value;
			bool success = Conversions.TryParse(s, format, provider, subunit, out value);
			result = success ? new RelativeHumidity(value) : RelativeHumidity.Zero;
			return success;
		}

		#region IComparable and IEquatable members

		/// <summary>
		/// Compares this instance to a specified object and returns an integer that indicates whether the value of this instance is less than, equal to, or greater than the value of the specified object.
		/// </summary>
		/// <param name="obj">An object to compare to this instance.</param>
		/// <returns>A signed integer that indicates the relative order of this instance and <paramref name="obj"/>.</returns>
		public int CompareTo(Object obj)
		{
			if (!(obj is RelativeHumidity)) {
				throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Resources.MustBeOfType, "RelativeHumidity"));
			}
			return mValue.CompareTo(((RelativeHumidity)obj).mValue);
		}

		/// <summary>
		/// Compares this instance to a specified <see cref="RelativeHumidity"/> object and returns an integer that indicates whether the value of this instance is less than, equal to, or greater than the value of the specified object.
		/// </summary>
		/// <param name="other">A object to compare to this instance.</param>
		/// <returns>A signed integer that indicates the relative order of this instance and <paramref name="other"/>.</returns>
		public int CompareTo(RelativeHumidity other) { return mValue.CompareTo(other.mValue); }

		/// <summary>
		/// Returns the hash code for this <see cref="RelativeHumidity"/> measurement value.
		/// </summary>
		/// <returns>A 32-bit signed integer hash code.</returns>
		public override int GetHashCode() { return mValue.GetHashCode(); }

		/// <summary>
		/// Returns a value indicating whether the measurement value of this instance is equal to a specified object.
		/// </summary>
		/// <param name="obj">An object to compare with this instance.</param>
		/// <returns><see langword="true"/> if <paramref name="obj"/> is a <see cref="RelativeHumidity"/> structure and equals the measurement value of this instance; otherwise, <see langword="false"/>.</returns>
		public override bool Equals(Object obj) { return (obj is RelativeHumidity) && (this == (RelativeHumidity)obj); }

		#endregion // IComparable and IEquatable members

		/// <summary>
		/// Calculates the absolute value of a specific <see cref="RelativeHumidity"/> value.
		/// </summary>
		/// <param name="value">The input <see cref="RelativeHumidity"/> value.</param>
		/// <returns>The absolute value of <paramref name="value"/>.</returns>
		public static RelativeHumidity Abs(RelativeHumidity value) { return new RelativeHumidity(Math.Abs(value.mValue)); }

		/// <summary>
		/// Rounds a <see cref="RelativeHumidity"/> value to the closest multiple of a specified value.
		/// </summary>
		/// <param name="value">The value to round.</param>
		/// <param name="interval">The multiple.</param>
		/// <returns>The closest multiple of <paramref name="interval"/> to <paramref name="value"/>.</returns>
		public static RelativeHumidity Round(RelativeHumidity value, RelativeHumidity interval) { return new RelativeHumidity(MathExt.Round(value.mValue, interval.mValue)); }

		/// <summary>
		/// Rounds a <see cref="RelativeHumidity"/> value using the specified rounding convention.
		/// </summary>
		/// <param name="value">The value to round.</param>
		/// <param name="interval">The multiple.</param>
		/// <param name="mode">A <see cref="MidpointRounding"/> literal that specifies whether to round away from zero or to the nearest even number when a number is halfway between two others.</param>
		/// <returns>The value rounded to <paramref name="interval"/> according to the rounding convention of <paramref name="mode"/>.</returns>
		public static RelativeHumidity Round(RelativeHumidity value, RelativeHumidity interval, MidpointRounding mode) { return new RelativeHumidity(MathExt.Round(value.mValue, interval.mValue, mode)); }

		/// <summary>
		/// Returns the largest <see cref="RelativeHumidity"/> multiple of a specified value that is smaller than or equal a to a specified value.
		/// </summary>
		/// <param name="value">The specified value.</param>
		/// <param name="interval">The multiple.</param>
		/// <returns>The largest multiple of <paramref name="interval"/> that is smaller than or equal a to <paramref name="value"/>.</returns>
		public static RelativeHumidity Floor(RelativeHumidity value, RelativeHumidity interval) { return new RelativeHumidity(MathExt.Floor(value.mValue, interval.mValue)); }

		/// <summary>
		/// Returns the smallest <see cref="RelativeHumidity"/> multiple of a specified value that is greater than or equal to a specified value.
		/// </summary>
		/// <param name="value">The specified value.</param>
		/// <param name="interval">The multiple.</param>
		/// <returns>The smallest multiple of <paramref name="interval"/> that is greater than or equal to <paramref name="value"/>.</returns>
		public static RelativeHumidity Ceiling(RelativeHumidity value, RelativeHumidity interval) { return new RelativeHumidity(MathExt.Ceiling(value.mValue, interval.mValue)); }

		/// <summary>
		/// Specifies the zero <see cref="RelativeHumidity"/> value.
		/// </summary>
		public static readonly RelativeHumidity Zero = new RelativeHumidity(0);

		#region Comparisons and mathematical operators

		/// <summary>
		/// Implements the operator == (equality) for <see cref="RelativeHumidity"/> measurement values.
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator ==(RelativeHumidity l, RelativeHumidity r) { return l.mValue == r.mValue; }

		/// <summary>
		/// Implements the operator != (inequality) for <see cref="RelativeHumidity"/> measurement values.
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator !=(RelativeHumidity l, RelativeHumidity r) { return l.mValue != r.mValue; }

		/// <summary>
		/// Implements the operator &lt; (less than) for <see cref="RelativeHumidity"/> measurement values.
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator <(RelativeHumidity l, RelativeHumidity r) { return l.mValue < r.mValue; }

		/// <summary>
		/// Implements the operator &lt;= (less than or equal) for <see cref="RelativeHumidity"/> measurement values.
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator <=(RelativeHumidity l, RelativeHumidity r) { return l.mValue <= r.mValue; }

		/// <summary>
		/// Implements the operator &gt;= (higher or equal) for <see cref="RelativeHumidity"/> measurement values.
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator >=(RelativeHumidity l, RelativeHumidity r) { return l.mValue >= r.mValue; }

		/// <summary>
		/// Implements the operator &gt; (higher than) for <see cref="RelativeHumidity"/> measurement values.
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator >(RelativeHumidity l, RelativeHumidity r) { return l.mValue > r.mValue; }

		/// <summary>
		/// Implements the operator + (addition).
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static RelativeHumidity operator +(RelativeHumidity l, RelativeHumidity r) { return new RelativeHumidity(l.mValue + r.mValue); }

		/// <summary>
		/// Implements the unary operator - (negation).
		/// </summary>
		/// <param name="l">Operand.</param>
		/// <returns>The result of the operator.</returns>
		public static RelativeHumidity operator -(RelativeHumidity l) { return new RelativeHumidity(-l.mValue); }

		/// <summary>
		/// Implements the operator - (subtraction).
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static RelativeHumidity operator -(RelativeHumidity l, RelativeHumidity r) { return new RelativeHumidity(l.mValue - r.mValue); }

		/// <summary>
		/// Implements the operator * (multiplication).
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static RelativeHumidity operator *(RelativeHumidity l, double r) { return new RelativeHumidity(l.mValue * r); }

		/// <summary>
		/// Implements the operator * (multiplication).
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static RelativeHumidity operator *(double l, RelativeHumidity r) { return new RelativeHumidity(l * r.mValue); }

		/// <summary>
		/// Implements the operator / (division).
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static RelativeHumidity operator /(RelativeHumidity l, double r) { return new RelativeHumidity(l.mValue / r); }

		/// <summary>
		/// Implements the operator / (division).
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static double operator /(RelativeHumidity l, RelativeHumidity r) { return l.mValue / r.mValue; }

		/// <summary>
		/// Implements the operator % (modulus).
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static RelativeHumidity operator %(RelativeHumidity l, RelativeHumidity r) { return new RelativeHumidity(l.mValue % r.mValue); }

		#endregion // Comparisons and mathematical operators

		#region Conversions to and from scalars

		/// <summary>
		/// Explicitly converts a <see cref="RelativeHumidity"/> measurement value to its corresponding scalar value.
		/// </summary>
		/// <param name="l">A <see cref="RelativeHumidity"/> measurement value.</param>
		/// <returns>The numerical value of <paramref name="l"/> in <see cref="Dimensions"/>.</returns>
		public static explicit operator Scalar(RelativeHumidity l) { return new Scalar(l.mValue, Dimensions); }

		/// <summary>
		/// Explicitly converts a scalar value in <see cref="Dimensions"/> to its corresponding <see cref="RelativeHumidity"/> measurement value.
		/// </summary>
		/// <param name="s">A scalar value in <see cref="Dimensions"/>.</param>
		/// <returns>The numerical value of <paramref name="s"/> as a <see cref="RelativeHumidity"/> measurement value.</returns>
		/// <exception cref="ArgumentException"><see cref="Dimensions"/> != <paramref name="s"/>.<see cref="Scalar.Dimensions"/></exception>
		public static explicit operator RelativeHumidity(Scalar s) {
			if (Dimensions != s.Dimensions) throw new ArgumentException(Resources.DimensionalMismatch);
			return new RelativeHumidity(s.Value);
		}

		#endregion // Conversions to and from scalars
	}
}
