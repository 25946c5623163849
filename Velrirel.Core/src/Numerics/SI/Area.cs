using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Velrirel.Properties;

namespace Velrirel.Numerics.SI
{
	/// <summary>
	/// Represents a quantity of two-dimensional space,
	/// equal to the squared perpendicular distance between two points,
	/// with respect to some unit space (i.e. length squared).
	/// A unit space corresponds to a 1 unit x 1 unit flat faced square.
	/// The derived base unit is expressed in square meter (m²).
	/// </summary>
	[DebuggerDisplay("{mValue} m^2")]
	[GeneratedCode("Velrirel.Numerics.SI", "2.0")]
	[DataContract]
	public struct Area : IComparable, IComparable<Area>, IScalar<Area.Subunit>, IFormattable
	{
		/// <summary>
		/// Defines the available subunits, or scales, of <see cref="Area"/>.
		/// </summary>
		public enum Subunit
		{
			/// <summary>
			/// Represents the value in square meter (m²).
			/// This field is used by default.
			/// </summary>
			square_meter = 0,

			/// <summary>
			/// Represents the value in square yottameter (Ym²).
			/// </summary>
			square_yottameter,

			/// <summary>
			/// Represents the value in square zettameter (Zm²).
			/// </summary>
			square_zettameter,

			/// <summary>
			/// Represents the value in square exameter (Em²).
			/// </summary>
			square_exameter,

			/// <summary>
			/// Represents the value in square petameter (Pm²).
			/// </summary>
			square_petameter,

			/// <summary>
			/// Represents the value in square terameter (Tm²).
			/// </summary>
			square_terameter,

			/// <summary>
			/// Represents the value in square gigameter (Gm²).
			/// </summary>
			square_gigameter,

			/// <summary>
			/// Represents the value in square megameter (Mm²).
			/// </summary>
			square_megameter,

			/// <summary>
			/// Represents the value in square kilometer (km²).
			/// </summary>
			square_kilometer,

			/// <summary>
			/// Represents the value in square hectometer (hm²).
			/// </summary>
			square_hectometer,

			/// <summary>
			/// Represents the value in square decameter (dam²).
			/// </summary>
			square_decameter,

			/// <summary>
			/// Represents the value in square decimeter (dm²).
			/// </summary>
			square_decimeter,

			/// <summary>
			/// Represents the value in square centimeter (cm²).
			/// </summary>
			square_centimeter,

			/// <summary>
			/// Represents the value in square millimeter (mm²).
			/// </summary>
			square_millimeter,

			/// <summary>
			/// Represents the value in square micrometer (µm²).
			/// </summary>
			square_micrometer,

			/// <summary>
			/// Represents the value in square nanometer (nm²).
			/// </summary>
			square_nanometer,

			/// <summary>
			/// Represents the value in square picometer (pm²).
			/// </summary>
			square_picometer,

			/// <summary>
			/// Represents the value in square femtometer (fm²).
			/// </summary>
			square_femtometer,

			/// <summary>
			/// Represents the value in square attometer (am²).
			/// </summary>
			square_attometer,

			/// <summary>
			/// Represents the value in square zeptometer (zm²).
			/// </summary>
			square_zeptometer,

			/// <summary>
			/// Represents the value in square yoctometer (ym²).
			/// </summary>
			square_yoctometer,

			/// <summary>
			/// Represents the value in hectare (ha).
			/// </summary>
			hectare,

			/// <summary>
			/// Represents the value in square mile (mi²).
			/// </summary>
			square_mile,

			/// <summary>
			/// Represents the value in acre.
			/// </summary>
			acre,

			/// <summary>
			/// Represents the value in square yard (yd²).
			/// </summary>
			square_yard,

			/// <summary>
			/// Represents the value in square foot (ft²).
			/// </summary>
			square_foot,

			/// <summary>
			/// Represents the value in square inch (in²).
			/// </summary>
			square_inch,
		}

		const Subunit INVALID_SUBUNIT = (Subunit)(-1);

		/// <summary>
		/// Represents the dimensional multipliers of units that can be measured or computed by <see cref="Area"/>.
		/// Useful for unit type checking.
		/// </summary>
		public static readonly Dimensions Dimensions = new Dimensions(
				2, 0, 0, 0, 0, 0, 0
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
				1e+48,
				1e+42,
				1e+36,
				1e+30,
				1e+24,
				1e+18,
				1e+12,
				1e+06,
				1e+04,
				1e+02,
				0.010000000000000002,
				1e-04,
				1e-06,
				1e-12,
				1e-18,
				1e-24,
				1e-30,
				1.0000000000000001e-36,
				9.999999999999999e-43,
				9.999999999999998e-49,
				10000,
				2589998,
				4046.873,
				0.8361274,
				0.09290304,
				0.00064516
			);

		/// <summary>
		/// Represents a <c>new Area(0)</c> value.
		/// Defaults to <c>default(Area)</c>.
		/// Useful as a replacement for that ambiguous syntax.
		/// </summary>
		public static readonly Area Zero = new Area();

		[DataMember]
		internal readonly double mValue;
		internal Area(double value)
		{
			this.mValue = value;
		}

		/// <summary>
		/// Computes the value of the expression
		/// <c>l * r</c>, or an equivalent operation.
		/// </summary>
		public static Volume operator *(Area l, Length r)
		{
			return new Volume(l.mValue * r.mValue);
		}

		/// <summary>
		/// Computes the value of the expression
		/// <c>l * r</c>, or an equivalent operation.
		/// </summary>
		public static VolumeRate operator *(Area l, VolumeFlux r)
		{
			return new VolumeRate(l.mValue * r.mValue);
		}

		/// <summary>
		/// Computes the value of the expression
		/// <c>l / r</c>, or an equivalent operation.
		/// </summary>
		public static Length operator /(Area l, Length r)
		{
			return new Length(l.mValue / r.mValue);
		}

		/// <summary>
		/// Computes the value of the expression
		/// <c>l * r</c>, or an equivalent operation.
		/// </summary>
		public static Energy operator *(Area l, HeatDensity r)
		{
			return new Energy(l.mValue * r.mValue);
		}

		/// <summary>
		/// Computes the value of the expression
		/// <c>l * r</c>, or an equivalent operation.
		/// </summary>
		public static VolumeRate operator *(Area l, Velocity r)
		{
			return new VolumeRate(l.mValue * r.mValue);
		}

		/// <summary>
		/// Computes the value of the expression
		/// <c>Sqrt(this.Value)</c>.
		/// </summary>
		public Length Sqrt()
		{
			return new Length(Math.Pow(this.mValue, 0.5));
		}

		/// <summary>
		/// Computes the value of the expression
		/// <c>l * r</c>, or an equivalent operation.
		/// </summary>
		public static Power operator *(Area l, HeatFlux r)
		{
			return new Power(l.mValue * r.mValue);
		}

		/// <summary>
		/// Initializes a new instance of Area from the specified value expressed in the specified subunit.
		/// </summary>
		/// <param name="value">Number of units of the specified subunit.</param>
		/// <param name="subunit">Subunit in which the value is expressed.</param>
		public Area(double value, Subunit subunit)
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
				return Names.Area;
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
		/// Returns the default representation of the value expressed in the default subunit of "Area" with its abbreviation.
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

		public static Area Parse(string s)
		{
			return Parse(s, null, null, INVALID_SUBUNIT);
		}

		public static Area Parse(string s, IFormatProvider provider)
		{
			return Parse(s, null, provider, INVALID_SUBUNIT);
		}

		public static Area Parse(string s, string format, IFormatProvider provider)
		{
			return Parse(s, format, provider, INVALID_SUBUNIT);
		}

		public static Area Parse(string s, string format, IFormatProvider provider, Subunit subunit)
		{
			return new Area(Conversions.Parse(s, format, provider, subunit));
		}

		/// <summary>
		/// Converts a <see cref="string"/> representation to its <see cref="Area"/> equivalent
		/// and returns a value indicating whether the conversion succeeded.
		/// The <paramref name="result"/> parameter contains a <c>new Area(0)</c> value
		/// if the conversion failed.
		/// </summary>
		public static bool TryParse(string s, out Area result)
		{
			return TryParse(s, null, null, INVALID_SUBUNIT, out result);
		}

		public static bool TryParse(string s, IFormatProvider provider, out Area result)
		{
			return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
		}

		public static bool TryParse(string s, string format, IFormatProvider provider, out Area result)
		{
			return TryParse(s, format, provider, INVALID_SUBUNIT, out result);
		}

		public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out Area result)
		{
			double r;
			if (Conversions.TryParse(s, format, provider, subunit, out r))
			{
				result = new Area(r);
				return true;
			}
			else
			{
				result = Area.Zero;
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
			if (obj is Area) return this.mValue.CompareTo(((Area) obj).mValue);
			throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.MustBeOfType, "Area"));
		}

		/// <summary>
		/// Determines the sort order of the two values and
		/// returns an integer indicating whether it is less than, equal to, or greater than the other.
		/// </summary>
		public int CompareTo(Area other)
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
			return obj is Area && (this == (Area) obj);
		}

		/// <summary>
		/// Returns the absolute value of a specified signed value.
		/// </summary>
		public static Area Abs(Area value)
		{
			return new Area(Math.Abs(value.mValue));
		}

		/// <summary>
		/// Returns the closest numeric value to a specified value that is a multiple of the specified interval.
		/// If the result is ambiguous, the closest even number is returned.
		/// </summary>
		public static Area Round(Area value, Area interval)
		{
			return new Area(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue));
		}

		/// <summary>
		/// Returns the closest numeric value to a specified value that is a multiple of the specified interval.
		/// When ambiguous, the rounding mode determines which number is returned.
		/// </summary>
		public static Area Round(Area value, Area interval, MidpointRounding mode)
		{
			return new Area(Velrirel.Core.MathExt.Round(value.mValue, interval.mValue, mode));
		}

		/// <summary>
		/// Returns the largest whole multiple of the specified value that is smaller than or equal to a specified number.
		/// </summary>
		public static Area Floor(Area value, Area interval)
		{
			return new Area(Velrirel.Core.MathExt.Floor(value.mValue, interval.mValue));
		}

		/// <summary>
		/// Returns the smallest whole multiple of the specified value that is greater than or equal to a specified number.
		/// </summary>
		public static Area Ceiling(Area value, Area interval)
		{
			return new Area(Velrirel.Core.MathExt.Ceiling(value.mValue, interval.mValue));
		}

		public static bool operator ==(Area l, Area r) { return l.mValue == r.mValue; }
		public static bool operator !=(Area l, Area r) { return l.mValue != r.mValue; }
		public static bool operator < (Area l, Area r) { return l.mValue <  r.mValue; }
		public static bool operator <=(Area l, Area r) { return l.mValue <= r.mValue; }
		public static bool operator >=(Area l, Area r) { return l.mValue >= r.mValue; }
		public static bool operator > (Area l, Area r) { return l.mValue >  r.mValue; }
		public static Area operator +(Area l, Area r) { return new Area(l.mValue + r.mValue); }
		public static Area operator -(Area l) { return new Area(-l.mValue); }
		public static Area operator -(Area l, Area r) { return new Area(l.mValue - r.mValue); }
		public static Area operator *(Area l, double r) { return new Area(l.mValue * r); }
		public static Area operator *(double l, Area r) { return new Area(l * r.mValue); }
		public static Area operator /(Area l, double r) { return new Area(l.mValue / r); }
		public static double operator /(Area l, Area r) { return l.mValue / r.mValue; }
		public static Area operator %(Area l, Area r) { return new Area(l.mValue % r.mValue); }
		public static explicit operator Scalar(Area l)
		{
			return new Scalar(l.mValue, Dimensions);
		}
		public static explicit operator Area(Scalar s)
		{
			if (Dimensions != s.Dimensions)
				throw new ArgumentException(Resources.DimensionalMismatch);
			return new Area(s.Value);
		}
	}
}
