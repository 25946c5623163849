using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
	/// <summary>
	/// Represents available energy, a measure, expressed as the sum of the latent energy plus the sensible heat
	/// relative to the ambient temperature reference of escaping fluid steam (e.g. from water dip).
	/// Available energy is used to indicate the fraction of latent heat of escaping fluid steam.
	/// The derived base unit is expressed in joule per kilogram (J/kg).
	/// </summary>
	[DebuggerDisplay("{mValue} J/kg")]
	[GeneratedCode("Velrirel.Numerics.SI", "2.0")]
	[DataContract]
	public struct AvailableEnergy : IComparable, IComparable<AvailableEnergy>, IScalar<AvailableEnergy.Subunit>, IFormattable
	{
		/// <summary>
		/// Defines the available subunits, or scales, of <see cref="AvailableEnergy"/>.
		/// </summary>
		public enum Subunit
		{
			/// <summary>
			/// Represents the value in joule per kilogram (J/kg).
			/// This field is used by default.
			/// </summary>
			joule_per_kilogram = 0,

			/// <summary>
			/// Represents the value in BTU (International Table) per pound (lbm) mass.
			/// </summary>
			Btu_IT_per_pound,

			/// <summary>
			/// Represents the value in BTU (thermochemical) per pound (lbm) mass.
			/// </summary>
			Btu_th_per_pound,

			/// <summary>
			/// Represents the value in calorie (International Table) per gram.
			/// </summary>
			calorie_IT_per_gram,

			/// <summary>
			/// Represents the value in calorie (thermochemical) per gram.
			/// </summary>
			calorie_th_per_gram,

			/// <summary>
			/// Represents the value in kilojoule per kilogram (kJ/kg).
			/// </summary>
			kilojoule_per_kilogram,

			/// <summary>
			/// Represents the value in megajoule per kilogram (MJ/kg).
			/// </summary>
			megajoule_per_kilogram,
		}

		const Subunit INVALID_SUBUNIT = (Subunit)(-1);

		/// <summary>
		/// Represents the dimensional multipliers of units that can be measured or computed by <see cref="AvailableEnergy"/>.
		/// Useful for unit type checking.
		/// </summary>
		public static readonly Dimensions Dimensions = new Dimensions(
				2, 0, -2, 0, 0, 0, 0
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
				2326,
				2324.444,
				4186.8,
				4184,
				1000,
				1000000
			);

		/// <summary>
		/// Represents a <c>new AvailableEnergy(0)</c> value.
		/// Defaults to <c>default(AvailableEnergy)</c>.
		/// Useful as a replacement for that ambiguous syntax.
		/// </summary>
		public static readonly AvailableEnergy Zero = new AvailableEnergy();

		[DataMember]
		internal readonly double mValue;
		internal AvailableEnergy(double value)
		{
			this.mValue = value;
		}

		/// <summary>
		/// Computes the value of the expression
		/// <c>l * r</c>, or an equivalent operation.
		/// </summary>
		public static AvailableEnergy operator *(AvailableEnergy l, SpecificHumidity r)
		{
			return new AvailableEnergy(l.mValue * r.mValue);
		}

		/// <summary>
		/// Represents an explicit conversion from SpecificEnthalpy.
		/// AvailableEnergy does not require a reference point.
		/// </summary>
		public static explicit operator AvailableEnergy(SpecificEnthalpy l)
		{
			return new AvailableEnergy(l.mValue);
		}

		/// <summary>
		/// Computes the value of the expression
		/// <c>l / r</c>, or an equivalent operation.
		/// </summary>
		public static double operator /(AvailableEnergy l, SpecificEnthalpy r)
		{
			return l.mValue / r.mValue;
		}

		/// <summary>
		/// Computes the value of the expression
		/// <c>l * r</c>, or an equivalent operation.
		/// </summary>
		public static Pressure operator *(AvailableEnergy l, Density r)
		{
			return new Pressure(l.mValue * r.mValue);
		}

		/// <summary>
		/// Initializes a new instance of AvailableEnergy from the specified value expressed in the specified subunit.
		/// </summary>
		/// <param name="value">Number of units of the specified subunit.</param>
		/// <param name="subunit">Subunit in which the value is expressed.</param>
		public AvailableEnergy(double value, Subunit subunit)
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
				return Names.AvailableEnergy;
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
		/// Returns the default representation of the value expressed in the default subunit of "AvailableEnergy" with its abbreviation.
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

		public static AvailableEnergy Parse(string s)
		{
			return Parse(s, null, null, INVALID_SUBUNIT);
		}

		public static AvailableEnergy Parse(string s, IFormatProvider provider)
		{
			return Parse(s, null, provider, INVALID_SUBUNIT);
		}

		public static AvailableEnergy Parse(string s, string format, IFormatProvider provider)
		{
			return Parse(s, format, provider, INVALID_SUBUNIT);
		}

		public static AvailableEnergy Parse(string s, string format, IFormatProvider provider, Subunit subunit)
		{
			return new AvailableEnergy(Conversions.Parse(s, format, provider, subunit));
		}

		/// <summary>
		/// Converts a <see cref="string"/> representation to its <see cref="AvailableEnergy"/> equivalent
		/// and returns a value indicating whether the conversion succeeded.
		/// The <paramref name="result"/> parameter contains a <c>new AvailableEnergy(0)</c> value
		/// if the conversion failed.
		/// </summary>
		public static bool TryParse(string s, out AvailableEnergy result)
		{
			return TryParse(s, null, null, INVALID_SUBUNIT, out result);
		}

		public static bool TryParse(string s, IFormatProvider provider, out AvailableEnergy result)
		{
			return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
		}

		public static bool TryParse(string s, string format, IFormatProvider provider, out AvailableEnergy result)
		{
			return TryParse(s, format, provider, INVALID_SUBUNIT, out result);
		}

		public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out AvailableEnergy result)
		{
			double r;
			if (Conversions.TryParse(s, format, provider, subunit, out r))
			{
				result = new AvailableEnergy(r);
				return true;
			}
			else
			{
				result = AvailableEnergy.Zero;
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
			if (obj is AvailableEnergy) return this.mValue.CompareTo(((AvailableEnergy) obj).mValue);
			throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.MustBeOfType, "AvailableEnergy"));
		}

		/// <summary>
		/// Determines the sort order of the two values and
		/// returns an integer indicating whether it is less than, equal to, or greater than the other.
		/// </summary>
		public int CompareTo(AvailableEnergy other)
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
			return obj is AvailableEnergy && (this == (AvailableEnergy) obj);
		}

		/// <summary>
		/// Returns the absolute value of a specified signed value.
		/// </summary>
		public static AvailableEnergy Abs(AvailableEnergy value)
		{
			return new AvailableEnergy(Math.Abs(value.mValue));
		}

		/// <summary>
		/// Returns the closest numeric value to a specified value that is a multiple of the specified interval.
		/// If the result is ambiguous, the closest even number is returned.
		/// </summary>
		public static AvailableEnergy Round(AvailableEnergy value, AvailableEnergy interval)
		{
			return new AvailableEnergy(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue));
		}

		/// <summary>
		/// Returns the closest numeric value to a specified value that is a multiple of the specified interval.
		/// When ambiguous, the rounding mode determines which number is returned.
		/// </summary>
		public static AvailableEnergy Round(AvailableEnergy value, AvailableEnergy interval, MidpointRounding mode)
		{
			return new AvailableEnergy(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue, mode));
		}

		/// <summary>
		/// Returns the largest whole multiple of the specified value that is smaller than or equal to a specified number.
		/// </summary>
		public static AvailableEnergy Floor(AvailableEnergy value, AvailableEnergy interval)
		{
			return new AvailableEnergy(Velrirel.Core.MathExt.Floor(value.mValue, interval.mValue));
		}

		/// <summary>
		/// Returns the smallest whole multiple of the specified value that is greater than or equal to a specified number.
		/// </summary>
		public static AvailableEnergy Ceiling(AvailableEnergy value, AvailableEnergy interval)
		{
			return new AvailableEnergy(Velrirel.Core.MathExt.Ceiling(value.mValue, interval.mValue));
		}

		public static bool operator ==(AvailableEnergy l, AvailableEnergy r) { return l.mValue == r.mValue; }
		public static bool operator !=(AvailableEnergy l, AvailableEnergy r) { return l.mValue != r.mValue; }
		public static bool operator < (AvailableEnergy l, AvailableEnergy r) { return l.mValue <  r.mValue; }
		public static bool operator <=(AvailableEnergy l, AvailableEnergy r) { return l.mValue <= r.mValue; }
		public static bool operator >=(AvailableEnergy l, AvailableEnergy r) { return l.mValue >= r.mValue; }
		public static bool operator > (AvailableEnergy l, AvailableEnergy r) { return l.mValue >  r.mValue; }
		public static AvailableEnergy operator +(AvailableEnergy l, AvailableEnergy r) { return new AvailableEnergy(l.mValue + r.mValue); }
		public static AvailableEnergy operator -(AvailableEnergy l) { return new AvailableEnergy(-l.mValue); }
		public static AvailableEnergy operator -(AvailableEnergy l, AvailableEnergy r) { return new AvailableEnergy(l.mValue - r.mValue); }
		public static AvailableEnergy operator *(AvailableEnergy l, double r) { return new AvailableEnergy(l.mValue * r); }
		public static AvailableEnergy operator *(double l, AvailableEnergy r) { return new AvailableEnergy(l * r.mValue); }
		public static AvailableEnergy operator /(AvailableEnergy l, double r) { return new AvailableEnergy(l.mValue / r); }
		public static double operator /(AvailableEnergy l, AvailableEnergy r) { return l.mValue / r.mValue; }
		public static AvailableEnergy operator %(AvailableEnergy l, AvailableEnergy r) { return new AvailableEnergy(l.mValue % r.mValue); }
		/// <summary>A cost per mass over an energy per mass is a cost per energy.</summary>
		public static ReciprocalEnergy operator /(ReciprocalMass l, AvailableEnergy r) { return new ReciprocalEnergy(l.mValue / r.mValue); }
		public static explicit operator Scalar(AvailableEnergy l)
		{
			return new Scalar(l.mValue, Dimensions);
		}
		public static explicit operator AvailableEnergy(Scalar s)
		{
			if (Dimensions != s.Dimensions)
				throw new ArgumentException(Resources.DimensionalMismatch);
			return new AvailableEnergy(s.Value);
		}
	}
}
