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
	/// Represents a molar entropy measurement.
	/// </summary>
	[GeneratedCode("Velrirel.Numerics.SI", "2.0")]
	[DataContract]
	[DebuggerDisplay("{mValue} J/(mol · K)")]
	public struct MolarEntropy : IComparable, IComparable<MolarEntropy>, IScalar<MolarEntropy.Subunit>, IFormattable
	{
		/// <summary>
		/// Specifies the measurement subunits for <see cref="MolarEntropy"/> type variables.
		/// </summary>
		public enum Subunit
		{
			/// <summary>joule per mole kelvin</summary>
			joule_per_mole_kelvin
		}

		private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

		/// <summary>
		/// Specifies the physical dimensions of <see cref="MolarEntropy"/> type variables.
		/// </summary>
		public static readonly Dimensions Dimensions = new Dimensions(2, 1, -2, -1, 0, -1, 0);

		/// <summary>
		/// Specifies the measurement subunits, abbreviations, descriptions and conversions for <see cref="MolarEntropy"/> type variables.
		/// </summary>
		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
			Abbreviations.ResourceManager, Descriptions.ResourceManager,
			1
		);

		[DataMember]
		internal readonly double mValue;

		/// <summary>
		/// Initializes a new instance of the <see cref="MolarEntropy"/> structure using the specified measurement value expressed in the base unit.
		/// </summary>
		internal MolarEntropy(double value) { mValue = value; }

		/// <summary>
		/// Initializes a new instance of the <see cref="MolarEntropy"/> structure using the specified measurement value and subunit.
		/// </summary>
		public MolarEntropy(double value, Subunit subunit) : this(Conversions.ToBase(value, (int)subunit)) {}

		/// <summary>
		/// Gets the measurement value in a specific subunit.
		/// </summary>
		public double this[Subunit subunit] { get { return Conversions.FromBase(mValue, (int)subunit); } }

		/// <summary>
		/// Gets the name of the <see cref="MolarEntropy"/> type.
		/// </summary>
		public string Name { get { return Names.MolarEntropy; } }

		/// <summary>
		/// Gets the localized abbreviation for a given subunit of the <see cref="MolarEntropy"/> type.
		/// </summary>
		public string Abbreviation(Subunit subunit) { return Conversions.Abbreviation((int)subunit); }

		/// <summary>
		/// Gets the localized description for a given subunit of the <see cref="MolarEntropy"/> type.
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
		public static MolarEntropy Parse(string s) { return MolarEntropy.Parse(s, null, null, INVALID_SUBUNIT); }

		/// <summary>
		/// Parses the localized string that represents the measurement value in the specified culture using base units.
		/// </summary>
		public static MolarEntropy Parse(string s, IFormatProvider provider) { return MolarEntropy.Parse(s, null, provider, INVALID_SUBUNIT); }

		/// <summary>
		/// Parses the localized string that represents the measurement value in the specified format and culture using base units.
		/// </summary>
		public static MolarEntropy Parse(string s, string format, IFormatProvider provider) { return MolarEntropy.Parse(s, format, provider, INVALID_SUBUNIT); }

		/// <summary>
		/// Parses the localized string that represents the measurement value in the given subunit and specified culture.
		/// </summary>
		public static MolarEntropy Parse(string s, string format, IFormatProvider provider, Subunit subunit)
		{
			return new MolarEntropy(Conversions.Parse(s, format, provider, subunit));
		}

		/// <summary>
		/// Parses the localized string that represents the measurement value in the current culture using base units.
		/// </summary>
		public static bool TryParse(string s, out MolarEntropy result) { return MolarEntropy.TryParse(s, null, null, INVALID_SUBUNIT, out result); }

		/// <summary>
		/// Parses the localized string that represents the measurement value in the specified culture using base units.
		/// </summary>
		public static bool TryParse(string s, IFormatProvider provider, out MolarEntropy result) { return MolarEntropy.TryParse(s, null, provider, INVALID_SUBUNIT, out result); }

		/// <summary>
		/// Parses the localized string that represents the measurement value in the specified format and culture using base units.
		/// </summary>
		public static bool TryParse(string s, string format, IFormatProvider provider, out MolarEntropy result) { return MolarEntropy.TryParse(s, format, provider, INVALID_SUBUNIT, out result); }

		/// <summary>
		/// Parses the localized string that represents the measurement value in the given subunit and specific culture.
		/// </summary>
		public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out MolarEntropy result)
		{
			double value;
			bool success = Conversions.TryParse(s, format, provider, subunit, out value);
			result = success ? new MolarEntropy(value) : MolarEntropy.Zero;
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
			if (!(obj is MolarEntropy)) {
				throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Resources.MustBeOfType, "MolarEntropy"));
			}
			return mValue.CompareTo(((MolarEntropy)obj).mValue);
		}

		/// <summary>
		/// Compares this instance to a specified <see cref="MolarEntropy"/> object and returns an integer that indicates whether the value of this instance is less than, equal to, or greater than the value of the specified object.
		/// </summary>
		/// <param name="other">A object to compare to this instance.</param>
		/// <returns>A signed integer that indicates the relative order of this instance and <paramref name="other"/>.</returns>
		public int CompareTo(MolarEntropy other) { return mValue.CompareTo(other.mValue); }

		/// <summary>
		/// Returns the hash code for this <see cref="MolarEntropy"/> measurement value.
		/// </summary>
		/// <returns>A 32-bit signed integer hash code.</returns>
		public override int GetHashCode() { return mValue.GetHashCode(); }

		/// <summary>
		/// Returns a value indicating whether the measurement value of this instance is equal to a specified object.
		/// </summary>
		/// <param name="obj">An object to compare with this instance.</param>
		/// <returns><see langword="true"/> if <paramref name="obj"/> is a <see cref="MolarEntropy"/> structure and equals the measurement value of this instance; otherwise, <see langword="false"/>.</returns>
		public override bool Equals(Object obj) { return (obj is MolarEntropy) && (this == (MolarEntropy)obj); }

		#endregion // IComparable and IEquatable members

		/// <summary>
		/// Calculates the absolute value of a specific <see cref="MolarEntropy"/> value.
		/// </summary>
		/// <param name="value">The input <see cref="MolarEntropy"/> value.</param>
		/// <returns>The absolute value of <paramref name="value"/>.</returns>
		public static MolarEntropy Abs(MolarEntropy value) { return new MolarEntropy(Math.Abs(value.mValue)); }

		/// <summary>
		/// Rounds a <see cref="MolarEntropy"/> value to the closest multiple of a specified value.
		/// </summary>
		/// <param name="value">The value to round.</param>
		/// <param name="interval">The multiple.</param>
		/// <returns>The closest multiple of <paramref name="interval"/> to <paramref name="value"/>.</returns>
		public static MolarEntropy Round(MolarEntropy value, MolarEntropy interval) { return new MolarEntropy(MathExt.Round(value.mValue, interval.mValue)); }

		/// <summary>
		/// Rounds a <see cref="MolarEntropy"/> value using the specified rounding convention.
		/// </summary>
		/// <param name="value">The value to round.</param>
		/// <param name="interval">The multiple.</param>
		/// <param name="mode">A <see cref="MidpointRounding"/> literal that specifies whether to round away from zero or to the nearest even number when a number is halfway between two others.</param>
		/// <returns>The value rounded to <paramref name="interval"/> according to the rounding convention of <paramref name="mode"/>.</returns>
		public static MolarEntropy Round(MolarEntropy value, MolarEntropy interval, MidpointRounding mode) { return new MolarEntropy(MathExt.Round(value.mValue, interval.mValue, mode)); }

		/// <summary>
		/// Returns the largest <see cref="MolarEntropy"/> multiple of a specified value that is smaller than or equal a to a specified value.
		/// </summary>
		/// <param name="value">The specified value.</param>
		/// <param name="interval">The multiple.</param>
		/// <returns>The largest multiple of <paramref name="interval"/> that is smaller than or equal a to <paramref name="value"/>.</returns>
		public static MolarEntropy Floor(MolarEntropy value, MolarEntropy interval) { return new MolarEntropy(MathExt.Floor(value.mValue, interval.mValue)); }

		/// <summary>
		/// Returns the smallest <see cref="MolarEntropy"/> multiple of a specified value that is greater than or equal to a specified value.
		/// </summary>
		/// <param name="value">The specified value.</param>
		/// <param name="interval">The multiple.</param>
		/// <returns>The smallest multiple of <paramref name="interval"/> that is greater than or equal to <paramref name="value"/>.</returns>
		public static MolarEntropy Ceiling(MolarEntropy value, MolarEntropy interval) { return new MolarEntropy(MathExt.Ceiling(value.mValue, interval.mValue)); }

		/// <summary>
		/// Specifies the zero <see cref="MolarEntropy"/> value.
		/// </summary>
		public static readonly MolarEntropy Zero = new MolarEntropy(0);

		#region Comparisons and mathematical operators

		/// <summary>
		/// Implements the operator == (equality) for <see cref="MolarEntropy"/> measurement values.
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator ==(MolarEntropy l, MolarEntropy r) { return l.mValue == r.mValue; }

		/// <summary>
		/// Implements the operator != (inequality) for <see cref="MolarEntropy"/> measurement values.
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator !=(MolarEntropy l, MolarEntropy r) { return l.mValue != r.mValue; }

		/// <summary>
		/// Implements the operator &lt; (less than) for <see cref="MolarEntropy"/> measurement values.
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator <(MolarEntropy l, MolarEntropy r) { return l.mValue < r.mValue; }

		/// <summary>
		/// Implements the operator &lt;= (less than or equal) for <see cref="MolarEntropy"/> measurement values.
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator <=(MolarEntropy l, MolarEntropy r) { return l.mValue <= r.mValue; }

		/// <summary>
		/// Implements the operator &gt;= (higher or equal) for <see cref="MolarEntropy"/> measurement values.
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator >=(MolarEntropy l, MolarEntropy r) { return l.mValue >= r.mValue; }

		/// <summary>
		/// Implements the operator &gt; (higher than) for <see cref="MolarEntropy"/> measurement values.
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator >(MolarEntropy l, MolarEntropy r) { return l.mValue > r.mValue; }

		/// <summary>
		/// Implements the operator + (addition).
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static MolarEntropy operator +(MolarEntropy l, MolarEntropy r) { return new MolarEntropy(l.mValue + r.mValue); }

		/// <summary>
		/// Implements the unary operator - (negation).
		/// </summary>
		/// <param name="l">Operand.</param>
		/// <returns>The result of the operator.</returns>
		public static MolarEntropy operator -(MolarEntropy l) { return new MolarEntropy(-l.mValue); }

		/// <summary>
		/// Implements the operator - (subtraction).
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static MolarEntropy operator -(MolarEntropy l, MolarEntropy r) { return new MolarEntropy(l.mValue - r.mValue); }

		/// <summary>
		/// Implements the operator * (multiplication).
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static MolarEntropy operator *(MolarEntropy l, double r) { return new MolarEntropy(l.mValue * r); }

		/// <summary>
		/// Implements the operator * (multiplication).
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static MolarEntropy operator *(double l, MolarEntropy r) { return new MolarEntropy(l * r.mValue); }

		/// <summary>
		/// Implements the operator / (division).
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static MolarEntropy operator /(MolarEntropy l, double r) { return new MolarEntropy(l.mValue / r); }

		/// <summary>
		/// Implements the operator / (division).
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static double operator /(MolarEntropy l, MolarEntropy r) { return l.mValue / r.mValue; }

		/// <summary>
		/// Implements the operator % (modulus).
		/// </summary>
		/// <param name="l">Left operand.</param>
		/// <param name="r">Right operand.</param>
		/// <returns>The result of the operator.</returns>
		public static MolarEntropy operator %(MolarEntropy l, MolarEntropy r) { return new MolarEntropy(l.mValue % r.mValue); }

		#endregion // Comparisons and mathematical operators

		#region Conversions to and from scalars

		/// <summary>
		/// Explicitly converts a <see cref="MolarEntropy"/> measurement value to its corresponding scalar value.
		/// </summary>
		/// <param name="l">A <see cref="MolarEntropy"/> measurement value.</param>
		/// <returns>The numerical value of <paramref name="l"/> in <see cref="Dimensions"/>.</returns>
		public static explicit operator Scalar(MolarEntropy l) { return new Scalar(l.mValue, Dimensions); }

		/// <summary>
		/// Explicitly converts a scalar value in <see cref="Dimensions"/> to its corresponding <see cref="MolarEntropy"/> measurement value.
		/// </summary>
		/// <param name="s">A scalar value in <see cref="Dimensions"/>.</param>
		/// <returns>The numerical value of <paramref name="s"/> as a <see cref="MolarEntropy"/> measurement value.</returns>
		/// <exception cref="ArgumentException"><see cref="Dimensions"/> != <paramref name="s"/>.<see cref="Scalar.Dimensions"/></exception>
		public static explicit operator MolarEntropy(Scalar s) {
			if (Dimensions != s.Dimensions) throw new ArgumentException(Resources.DimensionalMismatch);
			return new MolarEntropy(s.Value);
		}

		#endregion // Conversions to and from scalars
	}
}
