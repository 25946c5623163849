using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
	/// <summary>
	/// Represents the logarithm of the ratio of incident to transmitted radiant power
	/// through a material.
	/// The derived base unit is expressed in absorbance unit (AU).
	/// </summary>
	[DebuggerDisplay("{mValue} AU")]
	[GeneratedCode("Velrirel.Numerics.SI", "2.0")]
	[DataContract]
	public struct Absorbance : IComparable, IComparable<Absorbance>, IScalar<Absorbance.Subunit>, IFormattable
	{
		/// <summary>
		/// Defines the available subunits, or scales, of <see cref="Absorbance"/>.
		/// </summary>
		public enum Subunit
		{
			/// <summary>
			/// Represents the value in absorbance unit (AU).
			/// This field is used by default.
			/// </summary>
			absorbance_unit = 0,

			/// <summary>
			/// Represents the value in milli-absorbance unit (mAU).
			/// </summary>
			milli_absorbance_unit,
		}

		const Subunit INVALID_SUBUNIT = (Subunit)(-1);

		/// <summary>
		/// Represents the dimensional multipliers of units that can be measured or computed by <see cref="Absorbance"/>.
		/// Useful for unit type checking.
		/// </summary>
		public static readonly Dimensions Dimensions = new Dimensions(0, 0, 0, 0, 0, 0, 0);

		/// <summary>
		/// Collects data about each subunit.
		/// Useful for unit conversion, printing, parsing, and obtaining subunit details.
		/// </summary>
		public static readonly Conversion<Subunit> Conversions =
			new ProportionalConversion<Subunit>(
				Abbreviations.ResourceManager,
				Descriptions.ResourceManager,
				1,
				1e-03
			);

		/// <summary>
		/// Represents a <c>new Absorbance(0)</c> value.
		/// Defaults to <c>default(Absorbance)</c>.
		/// Useful as a replacement for that ambiguous syntax.
		/// </summary>
		public static readonly Absorbance Zero = new Absorbance();

		[DataMember]
		internal readonly double mValue;
		internal Absorbance(double value)
		{
			this.mValue = value;
		}

		/// <summary>
		/// Initializes a new instance of Absorbance from the specified value expressed in the specified subunit.
		/// </summary>
		/// <param name="value">Number of units of the specified subunit.</param>
		/// <param name="subunit">Subunit in which the value is expressed.</param>
		public Absorbance(double value, Subunit subunit)
			: this(Conversions.ToBase(value, (int) subunit))
		{
		}

		/// <summary>
		/// Returns the value expressed in the specified subunit.
		/// </summary>
		public double this[Subunit subunit]
		{
			get
			{
				return Conversions.FromBase(mValue, (int) subunit);
			}
		}

		/// <summary>
		/// Returns the name of this type.
		/// </summary>
		public string Name
		{
			get
			{
				return Names.Absorbance;
			}
		}

		/// <summary>
		/// Returns the abbreviation, or a symbol for the subunit if available.
		/// </summary>
		public string Abbreviation(Subunit subunit)
		{
			return Conversions.Abbreviation((int) subunit);
		}

		/// <summary>
		/// Returns a naturally readable description of the subunit.
		/// </summary>
		public string Description(Subunit subunit)
		{
			return Conversions.Description((int) subunit);
		}

		/// <summary>
		/// Returns the default representation of the value expressed in the default subunit of "Absorbance" with its abbreviation.
		/// To specify the subunit and the value format, use other overloads of this method.
		/// </summary>
		public override string ToString()
		{
			return Conversions.ToString(mValue, null, null);
		}

		public string ToString(string format, IFormatProvider provider)
		{
			return Conversions.ToString(mValue, format, provider);
		}

		public string ToString(string format, IFormatProvider provider, Subunit subunit)
		{
			return Conversions.ToString(mValue, format, provider, subunit);
		}

		public static Absorbance Parse(string s)
		{
			return Parse(s, null, null, INVALID_SUBUNIT);
		}

		public static Absorbance Parse(string s, IFormatProvider provider)
		{
			return Parse(s, null, provider, INVALID_SUBUNIT);
		}

		public static Absorbance Parse(string s, string format, IFormatProvider provider)
		{
			return Parse(s, format, provider, INVALID_SUBUNIT);
		}

		public static Absorbance Parse(string s, string format, IFormatProvider provider, Subunit subunit)
		{
			return new Absorbance(Conversions.Parse(s, format, provider, subunit));
		}

		/// <summary>
		/// Converts a <see cref="string"/> representation to its <see cref="Absorbance"/> equivalent
		/// and returns a value indicating whether the conversion succeeded.
		/// The <paramref name="result"/> parameter contains a <c>new Absorbance(0)</c> value
		/// if the conversion failed.
		/// </summary>
		public static bool TryParse(string s, out Absorbance result)
		{
			return TryParse(s, null, null, INVALID_SUBUNIT, out result);
		}

		public static bool TryParse(string s, IFormatProvider provider, out Absorbance result)
		{
			return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
		}

		public static bool TryParse(string s, string format, IFormatProvider provider, out Absorbance result)
		{
			return TryParse(s, format, provider, INVALID_SUBUNIT, out result);
		}

		public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out Absorbance result)
		{
			double r;
			if (Conversions.TryParse(s, format, provider, subunit, out r))
			{
				result = new Absorbance(r);
				return true;
			}
			else
			{
				result = Absorbance.Zero;
				return false;
			}
		}

		/// <summary>
		/// Determines the sort order of the two values and
		/// returns an integer indicating whether it is less than, equal to, or greater than the other.
		/// </summary>
		/// <exception cref="ArgumentException"><paramref name="obj"/> is not the same type as this instance.</exception>
		public int CompareTo(object obj)
		{
			if (obj is Absorbance) return this.mValue.CompareTo(((Absorbance) obj).mValue);
			throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.MustBeOfType, "Absorbance"));
		}

		/// <summary>
		/// Determines the sort order of the two values and
		/// returns an integer indicating whether it is less than, equal to, or greater than the other.
		/// </summary>
		public int CompareTo(Absorbance other)
		{
			return this.mValue.CompareTo(other.mValue);
		}

		/// <summary>
		/// Returns the hash code for this value.
		/// </summary>
		public override int GetHashCode()
		{
			return mValue.GetHashCode();
		}

		/// <summary>
		/// Determines equality of two quantities.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is Absorbance && (this == (Absorbance) obj);
		}

		/// <summary>
		/// Returns the absolute value of a specified signed value.
		/// </summary>
		public static Absorbance Abs(Absorbance value)
		{
			return new Absorbance(Math.Abs(value.mValue));
		}

		/// <summary>
		/// Returns the closest numeric value to a specified value that is a multiple of the specified interval.
		/// If the result is ambiguous, the closest even number is returned.
		/// </summary>
		public static Absorbance Round(Absorbance value, Absorbance interval)
		{
			return new Absorbance(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue));
		}

		/// <summary>
		/// Returns the closest numeric value to a specified value that is a multiple of the specified interval.
		/// When ambiguous, the rounding mode determines which number is returned.
		/// </summary>
		public static Absorbance Round(Absorbance value, Absorbance interval, MidpointRounding mode)
		{
			return new Absorbance(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue, mode));
		}

		/// <summary>
		/// Returns the largest whole multiple of the specified value that is smaller than or equal to a specified number.
		/// </summary>
		public static Absorbance Floor(Absorbance value, Absorbance interval)
		{
			return new Absorbance(Velrirel.Core.MathExt.Floor(value.mValue, interval.mValue));
		}

		/// <summary>
		/// Returns the smallest whole multiple of the specified value that is greater than or equal to a specified number.
		/// </summary>
		public static Absorbance Ceiling(Absorbance value, Absorbance interval)
		{
			return new Absorbance(Velrirel.Core.MathExt.Ceiling(value.mValue, interval.mValue));
		}

		public static bool operator ==(Absorbance l, Absorbance r) { return l.mValue == r.mValue; }
		public static bool operator !=(Absorbance l, Absorbance r) { return l.mValue != r.mValue; }
		public static bool operator < (Absorbance l, Absorbance r) { return l.mValue <  r.mValue; }
		public static bool operator <=(Absorbance l, Absorbance r) { return l.mValue <= r.mValue; }
		public static bool operator >=(Absorbance l, Absorbance r) { return l.mValue >= r.mValue; }
		public static bool operator > (Absorbance l, Absorbance r) { return l.mValue >  r.mValue; }
		public static Absorbance operator +(Absorbance l, Absorbance r) { return new Absorbance(l.mValue + r.mValue); }
		public static Absorbance operator -(Absorbance l) { return new Absorbance(-l.mValue); }
		public static Absorbance operator -(Absorbance l, Absorbance r) { return new Absorbance(l.mValue - r.mValue); }
		public static Absorbance operator *(Absorbance l, double r) { return new Absorbance(l.mValue * r); }
		public static Absorbance operator *(double l, Absorbance r) { return new Absorbance(l * r.mValue); }
		public static Absorbance operator /(Absorbance l, double r) { return new Absorbance(l.mValue / r); }
		public static double operator /(Absorbance l, Absorbance r) { return l.mValue / r.mValue; }
		public static Absorbance operator %(Absorbance l, Absorbance r) { return new Absorbance(l.mValue % r.mValue); }
		public static explicit operator Scalar(Absorbance l)
		{
			return new Scalar(l.mValue, Dimensions);
		}
		public static explicit operator Absorbance(Scalar s)
		{
			if (Dimensions != s.Dimensions)
				throw new ArgumentException(Resources.DimensionalMismatch);
			return new Absorbance(s.Value);
		}
	}
}
