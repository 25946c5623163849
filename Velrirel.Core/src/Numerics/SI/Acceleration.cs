using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
	/// <summary>
	/// Represents change in velocity over time,
	/// expressed as the second derivative of location with respect to time.
	/// The derived base unit is expressed in meter per second squared (m/s²).
	/// </summary>
	[DebuggerDisplay("{mValue} m/s^2")]
	[GeneratedCode("Velrirel.Numerics.SI", "2.0")]
	[DataContract]
	public struct Acceleration : IComparable, IComparable<Acceleration>, IScalar<Acceleration.Subunit>, IFormattable
	{
		/// <summary>
		/// Defines the available subunits, or scales, of <see cref="Acceleration"/>.
		/// </summary>
		public enum Subunit
		{
			/// <summary>
			/// Represents the value in meter per second squared (m/s²).
			/// This field is used by default.
			/// </summary>
			meter_per_second_squared = 0,

			/// <summary>
			/// Represents the value in yottameter per second squared (Ym/s²).
			/// </summary>
			yottameter_per_second_squared,

			/// <summary>
			/// Represents the value in zettameter per second squared (Zm/s²).
			/// </summary>
			zettameter_per_second_squared,

			/// <summary>
			/// Represents the value in exameter per second squared (Em/s²).
			/// </summary>
			exameter_per_second_squared,

			/// <summary>
			/// Represents the value in petameter per second squared (Pm/s²).
			/// </summary>
			petameter_per_second_squared,

			/// <summary>
			/// Represents the value in terameter per second squared (Tm/s²).
			/// </summary>
			terameter_per_second_squared,

			/// <summary>
			/// Represents the value in gigameter per second squared (Gm/s²).
			/// </summary>
			gigameter_per_second_squared,

			/// <summary>
			/// Represents the value in megameter per second squared (Mm/s²).
			/// </summary>
			megameter_per_second_squared,

			/// <summary>
			/// Represents the value in kilometer per second squared (km/s²).
			/// </summary>
			kilometer_per_second_squared,

			/// <summary>
			/// Represents the value in hectometer per second squared (hm/s²).
			/// </summary>
			hectometer_per_second_squared,

			/// <summary>
			/// Represents the value in decameter per second squared (dam/s²).
			/// </summary>
			decameter_per_second_squared,

			/// <summary>
			/// Represents the value in decimeter per second squared (dm/s²).
			/// </summary>
			decimeter_per_second_squared,

			/// <summary>
			/// Represents the value in centimeter per second squared (cm/s²).
			/// </summary>
			centimeter_per_second_squared,

			/// <summary>
			/// Represents the value in millimeter per second squared (mm/s²).
			/// </summary>
			millimeter_per_second_squared,

			/// <summary>
			/// Represents the value in micrometer per second squared (µm/s²).
			/// </summary>
			micrometer_per_second_squared,

			/// <summary>
			/// Represents the value in nanometer per second squared (nm/s²).
			/// </summary>
			nanometer_per_second_squared,

			/// <summary>
			/// Represents the value in picometer per second squared (pm/s²).
			/// </summary>
			picometer_per_second_squared,

			/// <summary>
			/// Represents the value in femtometer per second squared (fm/s²).
			/// </summary>
			femtometer_per_second_squared,

			/// <summary>
			/// Represents the value in attometer per second squared (am/s²).
			/// </summary>
			attometer_per_second_squared,

			/// <summary>
			/// Represents the value in zeptometer per second squared (zm/s²).
			/// </summary>
			zeptometer_per_second_squared,

			/// <summary>
			/// Represents the value in yoctometer per second squared (ym/s²).
			/// </summary>
			yoctometer_per_second_squared,

			/// <summary>
			/// Represents the value in foot per second squared (ft/s²).
			/// </summary>
			foot_per_second_squared,

			/// <summary>
			/// Represents the value in inch per second squared (in/s²).
			/// </summary>
			inch_per_second_squared,

			/// <summary>
			/// Represents the value in standard acceleration of free fall.
			/// </summary>
			acceleration_of_free_fall_standard,

			/// <summary>
			/// Represents the value in gal, the CGS unit of acceleration.
			/// </summary>
			gal,
		}

		const Subunit INVALID_SUBUNIT = (Subunit)(-1);

		/// <summary>
		/// Standard value of acceleration of free fall.
		/// </summary>
		public static readonly Acceleration Gravity = new Acceleration(9.80665);

		/// <summary>
		/// Represents the dimensional multipliers of units that can be measured or computed by <see cref="Acceleration"/>.
		/// Useful for unit type checking.
		/// </summary>
		public static readonly Dimensions Dimensions = new Dimensions(
				1, 0, -2, 0, 0, 0, 0
		);

		/// <summary>
		/// Collects data about each subunit.
		/// Useful for unit conversion, printing, parsing, and obtaining subunit details.
		/// </summary>
		public static readonly Conversion<Subunit> Conversions =
			new ProportionalConversion<Subunit>(
				Abbreviations.ResourceManager,
				Descriptions.ResourceManager,
				1,
				1e+24,
				1e+21,
				1e+18,
				1e+15,
				1e+12,
				1e+09,
				1e+06,
				1e+03,
				1e+02,
				1e+01,
				1e-01,
				1e-02,
				1e-03,
				1e-06,
				1e-09,
				1e-12,
				1e-15,
				1e-18,
				1e-21,
				1e-24,
				0.3048,
				0.0254,
				9.80665,
				0.01
			);

		/// <summary>
		/// Represents a <c>new Acceleration(0)</c> value.
		/// Defaults to <c>default(Acceleration)</c>.
		/// Useful as a replacement for that ambiguous syntax.
		/// </summary>
		public static readonly Acceleration Zero = new Acceleration();

		[DataMember]
		internal readonly double mValue;
		internal Acceleration(double value)
		{
			this.mValue = value;
		}

		/// <summary>
		/// Computes the value of the expression
		/// <c>l * r</c>, or an equivalent operation.
		/// </summary>
		public static Velocity operator *(Acceleration l, Time r)
		{
			return new Velocity(l.mValue * r.mValue);
		}

		/// <summary>
		/// Computes the value of the expression
		/// <c>l * r</c>, or an equivalent operation.
		/// </summary>
		public static Force operator *(Acceleration l, Mass r)
		{
			return new Force(l.mValue * r.mValue);
		}

		/// <summary>
		/// Initializes a new instance of Acceleration from the specified value expressed in the specified subunit.
		/// </summary>
		/// <param name="value">Number of units of the specified subunit.</param>
		/// <param name="subunit">Subunit in which the value is expressed.</param>
		public Acceleration(double value, Subunit subunit)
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
				return Names.Acceleration;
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
		/// Returns the default representation of the value expressed in the default subunit of "Acceleration" with its abbreviation.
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

		public static Acceleration Parse(string s)
		{
			return Parse(s, null, null, INVALID_SUBUNIT);
		}

		public static Acceleration Parse(string s, IFormatProvider provider)
		{
			return Parse(s, null, provider, INVALID_SUBUNIT);
		}

		public static Acceleration Parse(string s, string format, IFormatProvider provider)
		{
			return Parse(s, format, provider, INVALID_SUBUNIT);
		}

		public static Acceleration Parse(string s, string format, IFormatProvider provider, Subunit subunit)
		{
			return new Acceleration(Conversions.Parse(s, format, provider, subunit));
		}

		/// <summary>
		/// Converts a <see cref="string"/> representation to its <see cref="Acceleration"/> equivalent
		/// and returns a value indicating whether the conversion succeeded.
		/// The <paramref name="result"/> parameter contains a <c>new Acceleration(0)</c> value
		/// if the conversion failed.
		/// </summary>
		public static bool TryParse(string s, out Acceleration result)
		{
			return TryParse(s, null, null, INVALID_SUBUNIT, out result);
		}

		public static bool TryParse(string s, IFormatProvider provider, out Acceleration result)
		{
			return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
		}

		public static bool TryParse(string s, string format, IFormatProvider provider, out Acceleration result)
		{
			return TryParse(s, format, provider, INVALID_SUBUNIT, out result);
		}

		public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out Acceleration result)
		{
			double r;
			if (Conversions.TryParse(s, format, provider, subunit, out r))
			{
				result = new Acceleration(r);
				return true;
			}
			else
			{
				result = Acceleration.Zero;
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
			if (obj is Acceleration) return this.mValue.CompareTo(((Acceleration) obj).mValue);
			throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.MustBeOfType, "Acceleration"));
		}

		/// <summary>
		/// Determines the sort order of the two values and
		/// returns an integer indicating whether it is less than, equal to, or greater than the other.
		/// </summary>
		public int CompareTo(Acceleration other)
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
			return obj is Acceleration && (this == (Acceleration) obj);
		}

		/// <summary>
		/// Returns the absolute value of a specified signed value.
		/// </summary>
		public static Acceleration Abs(Acceleration value)
		{
			return new Acceleration(Math.Abs(value.mValue));
		}

		/// <summary>
		/// Returns the closest numeric value to a specified value that is a multiple of the specified interval.
		/// If the result is ambiguous, the closest even number is returned.
		/// </summary>
		public static Acceleration Round(Acceleration value, Acceleration interval)
		{
			return new Acceleration(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue));
		}

		/// <summary>
		/// Returns the closest numeric value to a specified value that is a multiple of the specified interval.
		/// When ambiguous, the rounding mode determines which number is returned.
		/// </summary>
		public static Acceleration Round(Acceleration value, Acceleration interval, MidpointRounding mode)
		{
			return new Acceleration(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue, mode));
		}

		/// <summary>
		/// Returns the largest whole multiple of the specified value that is smaller than or equal to a specified number.
		/// </summary>
		public static Acceleration Floor(Acceleration value, Acceleration interval)
		{
			return new Acceleration(Velrirel.Core.MathExt.Floor(value.mValue, interval.mValue));
		}

		/// <summary>
		/// Returns the smallest whole multiple of the specified value that is greater than or equal to a specified number.
		/// </summary>
		public static Acceleration Ceiling(Acceleration value, Acceleration interval)
		{
			return new Acceleration(Velrirel.Core.MathExt.Ceiling(value.mValue, interval.mValue));
		}

		public static bool operator ==(Acceleration l, Acceleration r) { return l.mValue == r.mValue; }
		public static bool operator !=(Acceleration l, Acceleration r) { return l.mValue != r.mValue; }
		public static bool operator < (Acceleration l, Acceleration r) { return l.mValue <  r.mValue; }
		public static bool operator <=(Acceleration l, Acceleration r) { return l.mValue <= r.mValue; }
		public static bool operator >=(Acceleration l, Acceleration r) { return l.mValue >= r.mValue; }
		public static bool operator > (Acceleration l, Acceleration r) { return l.mValue >  r.mValue; }
		public static Acceleration operator +(Acceleration l, Acceleration r) { return new Acceleration(l.mValue + r.mValue); }
		public static Acceleration operator -(Acceleration l) { return new Acceleration(-l.mValue); }
		public static Acceleration operator -(Acceleration l, Acceleration r) { return new Acceleration(l.mValue - r.mValue); }
		public static Acceleration operator *(Acceleration l, double r) { return new Acceleration(l.mValue * r); }
		public static Acceleration operator *(double l, Acceleration r) { return new Acceleration(l * r.mValue); }
		public static Acceleration operator /(Acceleration l, double r) { return new Acceleration(l.mValue / r); }
		public static double operator /(Acceleration l, Acceleration r) { return l.mValue / r.mValue; }
		public static Acceleration operator %(Acceleration l, Acceleration r) { return new Acceleration(l.mValue % r.mValue); }
		public static explicit operator Scalar(Acceleration l)
		{
			return new Scalar(l.mValue, Dimensions);
		}
		public static explicit operator Acceleration(Scalar s)
		{
			if (Dimensions != s.Dimensions)
				throw new ArgumentException(Resources.DimensionalMismatch);
			return new Acceleration(s.Value);
		}
	}
}
