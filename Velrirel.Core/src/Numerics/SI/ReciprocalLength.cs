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
	/// Represents a reciprocal length measurement.
	/// </summary>
	[GeneratedCode("Velrirel.Numerics.SI", "2.0")]
	[DataContract]
	[DebuggerDisplay("{mValue} 1/m")]
	public struct ReciprocalLength : IComparable, IComparable<ReciprocalLength>, IScalar<ReciprocalLength.Subunit>, IFormattable
	{
		/// <summary>
		/// Specifies the measurement subunits for <see cref="ReciprocalLength"/> type variables.
		/// </summary>
		public enum Subunit
		{
			/// <summary>reciprocal meter</summary>
			reciprocal_meter,
			/// <summary>reciprocal centimeter</summary>
			reciprocal_centimeter,
			/// <summary>reciprocal foot</summary>
			reciprocal_foot,
			/// <summary>reciprocal inch</summary>
			reciprocal_inch
		}

		private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

		/// <summary>
		/// Specifies the physical dimensions of <see cref="ReciprocalLength"/> type variables.
		/// </summary>
		public static readonly Dimensions Dimensions = new Dimensions(-1, 0, 0, 0, 0, 0, 0);

		/// <summary>
		/// Specifies the measurement subunits, abbreviations, descriptions and conversions for <see cref="ReciprocalLength"/> type variables.
		/// </summary>
		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
			Abbreviations.ResourceManager, Descriptions.ResourceManager,
			1, 100, 3.28083989, 39.3700787
		);

		[DataMember]
		internal readonly double mValue;

		/// <summary>
		/// Initializes a new instance of the <see cref="ReciprocalLength"/> structure using the specified measurement value expressed in the base unit.
		/// </summary>
		internal ReciprocalLength(double value) { mValue = value; }

		#region Multiplication from dimensionally independent units

		/// <summary>
		/// Implements the operator * (multiplication).
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static double operator *(ReciprocalLength l, Length r) { return l.mValue * r.mValue; }

		#endregion // Multiplication from dimensionally independent units

		/// <summary>
		/// Initializes a new instance of the <see cref="ReciprocalLength"/> structure using the specified measurement value and subunit.
		/// </summary>
		public ReciprocalLength(double value, Subunit subunit) : this(Conversions.ToBase(value, (int)subunit)) {}

		/// <summary>
		/// Gets the measurement value in a specific subunit.
		/// </summary>
		public double this[Subunit subunit] { get { return Conversions.FromBase(mValue, (int)subunit); } }

		/// <summary>
		/// Gets the name of the <see cref="ReciprocalLength"/> type.
		/// </summary>
		public string Name { get { return Names.ReciprocalLength; } }

		/// <summary>
		/// Gets the localized abbreviation for a given subunit of the <see cref="ReciprocalLength"/> type.
		/// </summary>
		public string Abbreviation(Subunit subunit) { return Conversions.Abbreviation((int)subunit); }

		/// <summary>
		/// Gets the localized description for a given subunit of the <see cref="ReciprocalLength"/> type.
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
		public static ReciprocalLength Parse(string s) { return ReciprocalLength.Parse(s, null, null, INVALID_SUBUNIT); }

		/// <summary>
		/// Parses the localized string that represents the measurement value in the specified culture using base units.
		/// </summary>
		public static ReciprocalLength Parse(string s, IFormatProvider provider) { return ReciprocalLength.Parse(s, null, provider, INVALID_SUBUNIT); }

		/// <summary>
		/// Parses the localized string that represents the measurement value in the specified format and culture using base units.
		/// </summary>
		public static ReciprocalLength Parse(string s, string format, IFormatProvider provider) { return ReciprocalLength.Parse(s, format, provider, INVALID_SUBUNIT); }

		/// <summary>
		/// Parses the localized string that represents the measurement value in the given subunit and specified culture.
		/// </summary>
		public static ReciprocalLength Parse(string s, string format, IFormatProvider provider, Subunit subunit)
		{
			return new ReciprocalLength(Conversions.Parse(s, format, provider, subunit));
		}

		/// <summary>
		/// Parses the localized string that represents the measurement value in the current culture using base units.
		/// </summary>
		public static bool TryParse(string s, out ReciprocalLength result) { return ReciprocalLength.TryParse(s, null, null, INVALID_SUBUNIT, out result); }

		/// <summary>
		/// Parses the localized string that represents the measurement value in the specified culture using base units.
		/// </summary>
		public static bool TryParse(string s, IFormatProvider provider, out ReciprocalLength result) { return ReciprocalLength.TryParse(s, null, provider, INVALID_SUBUNIT, out result); }

		/// <summary>
		/// Parses the localized string that represents the measurement value in the specified format and culture using base units.
		/// </summary>
		public static bool TryParse(string s, string format, IFormatProvider provider, out ReciprocalLength result) { return ReciprocalLength.TryParse(s, format, provider, INVALID_SUBUNIT, out result); }

		/// <summary>
		/// Parses the localized string that represents the measurement value in the given subunit and specific culture.
		/// </summary>
		public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out ReciprocalLength result)
		{
			double value;
			bool success = Conversions.TryParse(s, format, provider, subunit, out value);
			result = success ? new ReciprocalLength(value) : ReciprocalLength.Zero;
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
			if (!(obj is ReciprocalLength)) {
				throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Resources.MustBeOfType, "ReciprocalLength"));
			}
			return mValue.CompareTo(((ReciprocalLength)obj).mValue);
		}

		/// <summary>
		/// Compares this instance to a specified <see cref="ReciprocalLength"/> object and returns an integer that indicates whether the value of this instance is less than, equal to, or greater than the value of the specified object.
		/// </summary>
		/// <param name="other">A object to compare to this instance.</param>
		/// <returns>A signed integer that indicates the relative order of this instance and <paramref name="other"/>.</returns>
		public int CompareTo(ReciprocalLength other) { return mValue.CompareTo(other.mValue); }

		/// <summary>
		/// Returns the hash code for this <see cref="ReciprocalLength"/> measurement value.
		/// </summary>
		/// <returns>A 32-bit signed integer hash code.</returns>
		public override int GetHashCode() { return mValue.GetHashCode(); }

		/// <summary>
		/// Returns a value indicating whether the measurement value of this instance is equal to a specified object.
		/// </summary>
		/// <param name="obj">An object to compare with this instance.</param>
		/// <returns><see langword="true"/> if <paramref name="obj"/> is a <see cref="ReciprocalLength"/> structure and equals the measurement value of this instance; otherwise, <see langword="false"/>.</returns>
		public override bool Equals(Object obj) { return (obj is ReciprocalLength) && (this == (ReciprocalLength)obj); }

		#endregion // IComparable and IEquatable members

		/// <summary>
		/// Calculates the absolute value of a specific <see cref="ReciprocalLength"/> value.
		/// </summary>
		/// <param name="value">The input <see cref="ReciprocalLength"/> value.</param>
		/// <returns>The absolute value of <paramref name="value"/>.</returns>
		public static ReciprocalLength Abs(ReciprocalLength value) { return new ReciprocalLength(Math.Abs(value.mValue)); }

		/// <summary>
		/// Rounds a <see cref="ReciprocalLength"/> value to the closest multiple of a specified value.
		/// </summary>
		/// <param name="value">The value to round.</param>
		/// <param name="interval">The multiple.</param>
		/// <returns>The closest multiple of <paramref name="interval"/> to <paramref name="value"/>.</returns>
		public static ReciprocalLength Round(ReciprocalLength value, ReciprocalLength interval) { return new ReciprocalLength(MathExt.Round(value.mValue, interval.mValue)); }

		/// <summary>
		/// Rounds a <see cref="ReciprocalLength"/> value using the specified rounding convention.
		/// </summary>
		/// <param name="value">The value to round.</param>
		/// <param name="interval">The multiple.</param>
		/// <param name="mode">A <see cref="MidpointRounding"/> literal that specifies whether to round away from zero or to the nearest even number when a number is halfway between two others.</param>
		/// <returns>The value rounded to <paramref name="interval"/> according to the rounding convention of <paramref name="mode"/>.</returns>
		public static ReciprocalLength Round(ReciprocalLength value, ReciprocalLength interval, MidpointRounding mode) { return new ReciprocalLength(MathExt.Round(value.mValue, interval.mValue, mode)); }

		/// <summary>
		/// Returns the largest <see cref="ReciprocalLength"/> multiple of a specified value that is smaller than or equal a to a specified value.
		/// </summary>
		/// <param name="value">The specified value.</param>
		/// <param name="interval">The multiple.</param>
		/// <returns>The largest multiple of <paramref name="interval"/> that is smaller than or equal a to <paramref name="value"/>.</returns>
		public static ReciprocalLength Floor(ReciprocalLength value, ReciprocalLength interval) { return new ReciprocalLength(MathExt.Floor(value.mValue, interval.mValue)); }

		/// <summary>
		/// Returns the smallest <see cref="ReciprocalLength"/> multiple of a specified value that is greater than or equal to a specified value.
		/// </summary>
		/// <param name="value">The specified value.</param>
		/// <param name="interval">The multiple.</param>
		/// <returns>The smallest multiple of <paramref name="interval"/> that is greater than or equal to <paramref name="value"/>.</returns>
		public static ReciprocalLength Ceiling(ReciprocalLength value, ReciprocalLength interval) { return new ReciprocalLength(MathExt.Ceiling(value.mValue, interval.mValue)); }

		/// <summary>
		/// Specifies the zero <see cref="ReciprocalLength"/> value.
		/// </summary>
		public static readonly ReciprocalLength Zero = new ReciprocalLength(0);

		#region Comparisons and mathematical operators

		/// <summary>
		/// Implements the operator == (equality) for <see cref="ReciprocalLength"/> measurement values.
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator ==(ReciprocalLength l, ReciprocalLength r) { return l.mValue == r.mValue; }

		/// <summary>
		/// Implements the operator != (inequality) for <see cref="ReciprocalLength"/> measurement values.
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator !=(ReciprocalLength l, ReciprocalLength r) { return l.mValue != r.mValue; }

		/// <summary>
		/// Implements the operator &lt; (less than) for <see cref="ReciprocalLength"/> measurement values.
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator <(ReciprocalLength l, ReciprocalLength r) { return l.mValue < r.mValue; }

		/// <summary>
		/// Implements the operator &lt;= (less than or equal) for <see cref="ReciprocalLength"/> measurement values.
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator <=(ReciprocalLength l, ReciprocalLength r) { return l.mValue <= r.mValue; }

		/// <summary>
		/// Implements the operator &gt;= (higher or equal) for <see cref="ReciprocalLength"/> measurement values.
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator >=(ReciprocalLength l, ReciprocalLength r) { return l.mValue >= r.mValue; }

		/// <summary>
		/// Implements the operator &gt; (higher than) for <see cref="ReciprocalLength"/> measurement values.
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator >(ReciprocalLength l, ReciprocalLength r) { return l.mValue > r.mValue; }

		/// <summary>
		/// Implements the operator + (addition).
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static ReciprocalLength operator +(ReciprocalLength l, ReciprocalLength r) { return new ReciprocalLength(l.mValue + r.mValue); }

		/// <summary>
		/// Implements the unary operator - (negation).
		/// </summary>
		/// <param name="l">Operand.</param>
		/// <returns>The result of the operator.</returns>
		public static ReciprocalLength operator -(ReciprocalLength l) { return new ReciprocalLength(-l.mValue); }

		/// <summary>
		/// Implements the operator - (subtraction).
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static ReciprocalLength operator -(ReciprocalLength l, ReciprocalLength r) { return new ReciprocalLength(l.mValue - r.mValue); }

		/// <summary>
		/// Implements the operator * (multiplication).
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static ReciprocalLength operator *(ReciprocalLength l, double r) { return new ReciprocalLength(l.mValue * r); }

		/// <summary>
		/// Implements the operator * (multiplication).
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static ReciprocalLength operator *(double l, ReciprocalLength r) { return new ReciprocalLength(l * r.mValue); }

		/// <summary>
		/// Implements the operator / (division).
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static ReciprocalLength operator /(ReciprocalLength l, double r) { return new ReciprocalLength(l.mValue / r); }

		/// <summary>
		/// Implements the operator / (division).
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static double operator /(ReciprocalLength l, ReciprocalLength r) { return l.mValue / r.mValue; }

		/// <summary>
		/// Implements the operator % (modulus).
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static ReciprocalLength operator %(ReciprocalLength l, ReciprocalLength r) { return new ReciprocalLength(l.mValue % r.mValue); }

		#endregion // Comparisons and mathematical operators

		#region Conversions to and from scalars

		/// <summary>
		/// Explicitly converts a <see cref="ReciprocalLength"/> measurement value to its corresponding scalar value.
		/// </summary>
		/// <param name="l">A <see cref="ReciprocalLength"/> measurement value.</param>
		/// <returns>The numerical value of <paramref name="l"/> in <see cref="Dimensions"/>.</returns>
		public static explicit operator Scalar(ReciprocalLength l) { return new Scalar(l.mValue, Dimensions); }

		/// <summary>
		/// Explicitly converts a scalar value in <see cref="Dimensions"/> to its corresponding <see cref="ReciprocalLength"/> measurement value.
		/// </summary>
		/// <param name="s">A scalar value in <see cref="Dimensions"/>.</param>
		/// <returns>The numerical value of <paramref name="s"/> as a <see cref="ReciprocalLength"/> measurement value.</returns>
		/// <exception cref="ArgumentException"><see cref="Dimensions"/> != <paramref name="s"/>.<see cref="Scalar.Dimensions"/></exception>
		public static explicit operator ReciprocalLength(Scalar s) {
			if (Dimensions != s.Dimensions) throw new ArgumentException(Resources.DimensionalMismatch);
			return new ReciprocalLength(s.Value);
		}

		#endregion // Conversions to and from scalars
	}
}
