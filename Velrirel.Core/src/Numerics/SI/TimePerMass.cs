using System;
using System.ComponentModel;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Core;

namespace Velrirel.Numerics.SI
{
	#region Units

	[DebuggerDisplay("{mValue} s/kg")]
	[GeneratedCode("Velrirel.Numerics.SI", "2.0")]
	[DataContract]
	public struct TimePerMass
		: System.IComparable, IComparable<TimePerMass>, IScalar<TimePerMass.Subunit>, IFormattable
	{
		/// <summary>
		/// Describes the dimensions of the <see cref="TimePerMass"/> type in the International System of units.
		/// </summary> 
		public static readonly Dimensions Dimensions = new Dimensions(length:0, mass:-1, time:1, current:0, temperature:0, quantity:0, luminosity:0);

		public static readonly Conversion<Subunit>	Conversions	= new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager,
			1,			// second_per_kilogram
			60,		// minute_per_kilogram
			3.6,		// hour_per_megagram
			3600,	// hour_per_kilogram
			86400,	// day_per_kilogram
			2.20462262,	// second_per_pound
			132.277357,	// minute_per_pound
			7936.64144,	// hour_per_pound
			190479.395,	// day_per_pound
			0.00110231131,	// second_per_ton
			0.0661386787,	// minute_per_ton
			3.96832072,	// hour_per_ton
			95.2396973	// day_per_ton
			);

		public static readonly TimePerMass	Zero	= new TimePerMass();

		private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

		#region Subunits

		/// <summary>
		/// The units in which a <see cref="TimePerMass"/> value can be expressed.
		/// </summary>
		public enum Subunit
		{
			second_per_kilogram = 0,
			minute_per_kilogram = 1,
			hour_per_megagram = 2,
			hour_per_kilogram = 3,
			day_per_kilogram = 4,
			second_per_pound = 5,
			minute_per_pound = 6,
			hour_per_pound = 7,
			day_per_pound = 8,
			second_per_ton = 9,
			minute_per_ton = 10,
			hour_per_ton = 11,
			day_per_ton = 12,
		}

		#endregion

		#region Fields

		[DataMember]
		internal readonly double mValue;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="TimePerMass"/> struct.
		/// </summary>
		/// <param name="value">The value in units.</param>
		internal TimePerMass(double value)
		{
			this.mValue = value;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TimePerMass"/> struct.
		/// </summary>
		/// <param name="value">The value expressed in <paramref name="subunit"/>.</param>
		/// <param name="subunit">The unit of <paramref name="value"/>.</param>
		public TimePerMass(double value, Subunit subunit)
			: this(Conversions.ToBase(value, (int)subunit))
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the value expressed in the given subunit.
		/// </summary>
		public double this[Subunit subunit]
		{
			get { return Conversions.FromBase(mValue, (int)subunit); }
		}

		/// <summary>
		/// Gets the name of the quantity.
		/// </summary>
		public string Name
		{
			get { return Names.TimePerMass; }
		}

		#endregion

		#region Formatting and Parsing

		public string Abbreviation(Subunit subunit) { return Conversions.Abbreviation((int)subunit); }

		public string Description(Subunit subunit) { return Conversions.Description((int)subunit); }

		public override string ToString() { return Conversions.ToString(mValue, null, null); }

		public string ToString(string format, IFormatProvider provider) { return Conversions.ToString(mValue, format, provider); }

		public string ToString(string format, IFormatProvider provider, Subunit subunit) { return Conversions.ToString(mValue, format, provider, subunit); }

		public static TimePerMass Parse(string s) { return Parse(s, null, null, INVALID_SUBUNIT); }

		public static TimePerMass Parse(string s, IFormatProvider provider) { return Parse(s, null, provider, INVALID_SUBUNIT); }

		public static TimePerMass Parse(string s, string format, IFormatProvider provider) { return Parse(s, format, provider, INVALID_SUBUNIT); }

		public static TimePerMass Parse(string s, string format, IFormatProvider provider, Subunit subunit)
		{
			return new TimePerMass(Conversions.Parse(s, format, provider, subunit));
		}

		public static bool TryParse(string s, out TimePerMass result) { return TryParse(s, null, null, INVALID_SUBUNIT, out result); }

		public static bool TryParse(string s, IFormatProvider provider, out TimePerMass result) { return TryParse(s, null, provider, INVALID_SUBUNIT, out result); }

		public static bool TryParse(string s, string format, IFormatProvider provider, out TimePerMass result) { return TryParse(s, format, provider, INVALID_SUBUNIT, out result); }

		public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out TimePerMass result)
		{
			double value;
			if (Conversions.TryParse(s, format, provider, subunit, out value))
			{
				result = new TimePerMass(value);
				return true;
			}
			result = Zero;
			return false;
		}

		#endregion

		#region Comparison

		public int CompareTo(object obj)
		{
			if (obj is TimePerMass) { return mValue.CompareTo(((TimePerMass)obj).mValue); }
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.MustBeOfType, "TimePerMass"));
		}

		public int CompareTo(TimePerMass other) { return mValue.CompareTo(other.mValue); }

		public override int GetHashCode() { return mValue.GetHashCode(); }

		public override bool Equals(object obj) { return obj is TimePerMass && this == (TimePerMass)obj; }

		#endregion

		#region Math

		public static TimePerMass Abs(TimePerMass value) { return new TimePerMass(Math.Abs(value.mValue)); }

		public static TimePerMass Round(TimePerMass value, TimePerMass interval) { return new TimePerMass(MathExt.Round(value.mValue, interval.mValue)); }

		public static TimePerMass Round(TimePerMass value, TimePerMass interval, MidpointRounding mode) { return new TimePerMass(MathExt.Round(value.mValue, interval.mValue, mode)); }

		public static TimePerMass Floor(TimePerMass value, TimePerMass interval) { return new TimePerMass(MathExt.Floor(value.mValue, interval.mValue)); }

		public static TimePerMass Ceiling(TimePerMass value, TimePerMass interval) { return new TimePerMass(MathExt.Ceiling(value.mValue, interval.mValue)); }

		#endregion

		#region Operators

		public static bool operator ==(TimePerMass l, TimePerMass r) { return l.mValue == r.mValue; }

		public static bool operator !=(TimePerMass l, TimePerMass r) { return !(l.mValue == r.mValue); }

		public static bool operator <(TimePerMass l, TimePerMass r) { return l.mValue < r.mValue; }

		public static bool operator <=(TimePerMass l, TimePerMass r) { return l.mValue <= r.mValue; }

		public static bool operator >=(TimePerMass l, TimePerMass r) { return l.mValue >= r.mValue; }

		public static bool operator >(TimePerMass l, TimePerMass r) { return l.mValue > r.mValue; }

		public static TimePerMass operator +(TimePerMass l, TimePerMass r) { return new TimePerMass(l.mValue + r.mValue); }

		public static TimePerMass operator -(TimePerMass l) { return new TimePerMass(-l.mValue); }

		public static TimePerMass operator -(TimePerMass l, TimePerMass r) { return new TimePerMass(l.mValue - r.mValue); }

		public static TimePerMass operator *(TimePerMass l, double r) { return new TimePerMass(l.mValue * r); }

		public static TimePerMass operator *(double l, TimePerMass r) { return new TimePerMass(l * r.mValue); }

		public static TimePerMass operator /(TimePerMass l, double r) { return new TimePerMass(l.mValue / r); }

		public static double operator /(TimePerMass l, TimePerMass r) { return l.mValue / r.mValue; }

		public static TimePerMass operator %(TimePerMass l, TimePerMass r) { return new TimePerMass(l.mValue % r.mValue); }

		#endregion

		#region Explicit Conversions

		/// <summary>
		/// Performs an explicit conversion from <see cref="TimePerMass"/> to <see cref="Scalar"/>.
		/// </summary>
		/// <param name="l">A <see cref="TimePerMass"/> quantity.</param>
		/// <returns>The result of the conversion.</returns>
		public static explicit operator Scalar(TimePerMass l) { return new Scalar(l.mValue, Dimensions); }

		/// <summary>
		/// Performs an explicit conversion from <see cref="Scalar"/> to <see cref="TimePerMass"/>.
		/// </summary>
		/// <param name="s">A <see cref="Scalar"/> quantity.</param>
		/// <returns>The result of the conversion.</returns>
		public static explicit operator TimePerMass(Scalar s)
		{
			if (TimePerMass.Dimensions != s.Dimensions) { throw new ArgumentException(Properties.Resources.DimensionalMismatch); }
			return new TimePerMass(s.Value);
		}

		#endregion

		#region Multiplication and Division

		/// <summary>
		/// Multiplies a <see cref="TimePerMass"/> value by a <see cref="Mass"/> value.
		/// </summary>
		/// <param name="l">The <see cref="TimePerMass"/> value.</param>
		/// <param name="r">The <see cref="Mass"/> value.</param>
		/// <returns>The <see cref="Time"/> product.</returns>
		public static Time operator *(TimePerMass l, Mass r) { return new Time(l.mValue * r.mValue); }

		#endregion
	}

	#endregion

	#region Metadata

	[DebuggerDisplay("{mValue} N·m")]
	[GeneratedCode("Velrirel.Numerics.SI", "2.0")]
	[DataContract]
	public struct Torque
		: System.IComparable, IComparable<Torque>, IScalar<Torque.Subunit>, IFormattable
	{
		/// <summary>
		/// Describes the dimensions of the <see cref="Torque"/> type in the International System of units.
		/// </summary> 
		public static readonly Dimensions Dimensions = new Dimensions(length:2, mass:1, time:-2, current:0, temperature:0, quantity:0, luminosity:0);

		public static readonly Conversion<Subunit>	Conversions	= new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager,
			1,													  // newton_meter
			1.3558179483314	// foot_pound_force
			);

		public static readonly Torque	Zero	= new Torque();

		private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

		#region Subunits

		/// <summary>
		/// The units in which a <see cref="Torque"/> value can be expressed.
		/// </summary>
		public enum Subunit
		{
			newton_meter = 0,
			foot_pound_force = 1,
		}

		#endregion

		#region Fields

		[DataMember]
		internal readonly double mValue;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Torque"/> struct.
		/// </summary>
		/// <param name="value">The value in units.</param>
		internal Torque(double value)
		{
			this.mValue = value;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Torque"/> struct.
		/// </summary>
		/// <param name="value">The value expressed in <paramref name="subunit"/>.</param>
		/// <param name="subunit">The unit of <paramref name="value"/>.</param>
		public Torque(double value, Subunit subunit)
			: this(Conversions.ToBase(value, (int)subunit))
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the value expressed in the given subunit.
		/// </summary>
		public double this[Subunit subunit]
		{
			get { return Conversions.FromBase(mValue, (int)subunit); }
		}

		/// <summary>
		/// Gets the name of the quantity.
		/// </summary>
		public string Name
		{
			get { return Names.Torque; }
		}

		#endregion

		#region Formatting and Parsing

		public string Abbreviation(Subunit subunit) { return Conversions.Abbreviation((int)subunit); }

		public string Description(Subunit subunit) { return Conversions.Description((int)subunit); }

		public override string ToString() { return Conversions.ToString(mValue, null, null); }

		public string ToString(string format, IFormatProvider provider) { return Conversions.ToString(mValue, format, provider); }

		public string ToString(string format, IFormatProvider provider, Subunit subunit) { return Conversions.ToString(mValue, format, provider, subunit); }

		public static Torque Parse(string s) { return Parse(s, null, null, INVALID_SUBUNIT); }

		public static Torque Parse(string s, IFormatProvider provider) { return Parse(s, null, provider, INVALID_SUBUNIT); }

		public static Torque Parse(string s, string format, IFormatProvider provider) { return Parse(s, format, provider, INVALID_SUBUNIT); }

		public static Torque Parse(string s, string format, IFormatProvider provider, Subunit subunit)
		{
			return new Torque(Conversions.Parse(s, format, provider, subunit));
		}

		public static bool TryParse(string s, out Torque result) { return TryParse(s, null, null, INVALID_SUBUNIT, out result); }

		public static bool TryParse(string s, IFormatProvider provider, out Torque result) { return TryParse(s, null, provider, INVALID_SUBUNIT, out result); }

		public static bool TryParse(string s, string format, IFormatProvider provider, out Torque result) { return TryParse(s, format, provider, INVALID_SUBUNIT, out result); }

		public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out Torque result)
		{
			double value;
			if (Conversions.TryParse(s, format, provider, subunit, out value))
			{
				result = new Torque(value);
				return true;
			}
			result = Zero;
			return false;
		}

		#endregion

		#region Comparison

		public int CompareTo(object obj)
		{
			if (obj is Torque) { return mValue.CompareTo(((Torque)obj).mValue); }
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.MustBeOfType, "Torque"));
		}

		public int CompareTo(Torque other) { return mValue.CompareTo(other.mValue); }

		public override int GetHashCode() { return mValue.GetHashCode(); }

		public override bool Equals(object obj) { return obj is Torque && this == (Torque)obj; }

		#endregion

		#region Math

		public static Torque Abs(Torque value) { return new Torque(Math.Abs(value.mValue)); }

		public static Torque Round(Torque value, Torque interval) { return new Torque(MathExt.Round(value.mValue, interval.mValue)); }

		public static Torque Round(Torque value, Torque interval, MidpointRounding mode) { return new Torque(MathExt.Round(value.mValue, interval.mValue, mode)); }

		public static Torque Floor(Torque value, Torque interval) { return new Torque(MathExt.Floor(value.mValue, interval.mValue)); }

		public static Torque Ceiling(Torque value, Torque interval) { return new Torque(MathExt.Ceiling(value.mValue, interval.mValue)); }

		#endregion

		#region Operators

		public static bool operator ==(Torque l, Torque r) { return l.mValue == r.mValue; }

		public static bool operator !=(Torque l, Torque r) { return !(l.mValue == r.mValue); }

		public static bool operator <(Torque l, Torque r) { return l.mValue < r.mValue; }

		public static bool operator <=(Torque l, Torque r) { return l.mValue <= r.mValue; }

		public static bool operator >=(Torque l, Torque r) { return l.mValue >= r.mValue; }

		public static bool operator >(Torque l, Torque r) { return l.mValue > r.mValue; }

		public static Torque operator +(Torque l, Torque r) { return new Torque(l.mValue + r.mValue); }

		public static Torque operator -(Torque l) { return new Torque(-l.mValue); }

		public static Torque operator -(Torque l, Torque r) { return new Torque(l.mValue - r.mValue); }

		public static Torque operator *(Torque l, double r) { return new Torque(l.mValue * r); }

		public static Torque operator *(double l, Torque r) { return new Torque(l * r.mValue); }

		public static Torque operator /(Torque l, double r) { return new Torque(l.mValue / r); }

		public static double operator /(Torque l, Torque r) { return l.mValue / r.mValue; }

		public static Torque operator %(Torque l, Torque r) { return new Torque(l.mValue % r.mValue); }

		#endregion

		#region Explicit Conversions

		public static explicit operator Scalar(Torque l) { return new Scalar(l.mValue, Dimensions); }

		public static explicit operator Torque(Scalar s)
		{
			if (Torque.Dimensions != s.Dimensions) { throw new ArgumentException(Properties.Resources.DimensionalMismatch); }
			return new Torque(s.Value);
		}

		#endregion
	}

	#endregion

	#region Metadata

	[DebuggerDisplay("{mValue} W/K")]
	[GeneratedCode("Velrirel.Numerics.SI", "2.0")]
	[DataContract]
	public struct UA
		: System.IComparable, IComparable<UA>, IScalar<UA.Subunit>, IFormattable
	{
		/// <summary>
		/// Describes the dimensions of the <see cref="UA"/> type in the International System of units.
		/// </summary> 
		public static readonly Dimensions Dimensions = new Dimensions(length:2, mass:1, time:-3, current:0, temperature:-1, quantity:0, luminosity:0);

		public static readonly Conversion<Subunit>	Conversions	= new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager,
			1,				      							// watt_per_Kelvin
			1.163,						 	// kilocalorie_per_hour_Celsius
			0.527,						 	// Btu_th_per_hour_Fahrenheit
			1000						// kilowatt_per_Celsius
			);

		public static readonly UA	Zero	= new UA();

		private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

		#region Subunits

		/// <summary>
		/// The units in which a <see cref="UA"/> value can be expressed.
		/// </summary>
		public enum Subunit
		{
			watt_per_Kelvin = 0,
			kilocalorie_per_hour_Celsius = 1,
			Btu_th_per_hour_Fahrenheit = 2,
			kilowatt_per_Celsius = 3,
		}

		#endregion

		#region Fields

		[DataMember]
		internal readonly double mValue;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="UA"/> struct.
		/// </summary>
		/// <param name="value">The value in units.</param>
		internal UA(double value)
		{
			this.mValue = value;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="UA"/> struct.
		/// </summary>
		/// <param name="value">The value expressed in <paramref name="subunit"/>.</param>
		/// <param name="subunit">The unit of <paramref name="value"/>.</param>
		public UA(double value, Subunit subunit)
			: this(Conversions.ToBase(value, (int)subunit))
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the value expressed in the given subunit.
		/// </summary>
		public double this[Subunit subunit]
		{
			get { return Conversions.FromBase(mValue, (int)subunit); }
		}

		/// <summary>
		/// Gets the name of the quantity.
		/// </summary>
		public string Name
		{
			get { return Names.UA; }
		}

		#endregion

		#region Formatting and Parsing

		public string Abbreviation(Subunit subunit) { return Conversions.Abbreviation((int)subunit); }

		public string Description(Subunit subunit) { return Conversions.Description((int)subunit); }

		public override string ToString() { return Conversions.ToString(mValue, null, null); }

		public string ToString(string format, IFormatProvider provider) { return Conversions.ToString(mValue, format, provider); }

		public string ToString(string format, IFormatProvider provider, Subunit subunit) { return Conversions.ToString(mValue, format, provider, subunit); }

		public static UA Parse(string s) { return Parse(s, null, null, INVALID_SUBUNIT); }

		public static UA Parse(string s, IFormatProvider provider) { return Parse(s, null, provider, INVALID_SUBUNIT); }

		public static UA Parse(string s, string format, IFormatProvider provider) { return Parse(s, format, provider, INVALID_SUBUNIT); }

		public static UA Parse(string s, string format, IFormatProvider provider, Subunit subunit)
		{
			return new UA(Conversions.Parse(s, format, provider, subunit));
		}

		public static bool TryParse(string s, out UA result) { return TryParse(s, null, null, INVALID_SUBUNIT, out result); }

		public static bool TryParse(string s, IFormatProvider provider, out UA result) { return TryParse(s, null, provider, INVALID_SUBUNIT, out result); }

		public static bool TryParse(string s, string format, IFormatProvider provider, out UA result) { return TryParse(s, format, provider, INVALID_SUBUNIT, out result); }

		public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out UA result)
		{
			double value;
			if (Conversions.TryParse(s, format, provider, subunit, out value))
			{
				result = new UA(value);
				return true;
			}
			result = Zero;
			return false;
		}

		#endregion

		#region Comparison

		public int CompareTo(object obj)
		{
			if (obj is UA) { return mValue.CompareTo(((UA)obj).mValue); }
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.MustBeOfType, "UA"));
		}

		public int CompareTo(UA other) { return mValue.CompareTo(other.mValue); }

		public override int GetHashCode() { return mValue.GetHashCode(); }

		public override bool Equals(object obj) { return obj is UA && this == (UA)obj; }

		#endregion

		#region Math

		public static UA Abs(UA value) { return new UA(Math.Abs(value.mValue)); }

		public static UA Round(UA value, UA interval) { return new UA(MathExt.Round(value.mValue, interval.mValue)); }

		public static UA Round(UA value, UA interval, MidpointRounding mode) { return new UA(MathExt.Round(value.mValue, interval.mValue, mode)); }

		public static UA Floor(UA value, UA interval) { return new UA(MathExt.Floor(value.mValue, interval.mValue)); }

		public static UA Ceiling(UA value, UA interval) { return new UA(MathExt.Ceiling(value.mValue, interval.mValue)); }

		#endregion

		#region Operators

		public static bool operator ==(UA l, UA r) { return l.mValue == r.mValue; }

		public static bool operator !=(UA l, UA r) { return !(l.mValue == r.mValue); }

		public static bool operator <(UA l, UA r) { return l.mValue < r.mValue; }

		public static bool operator <=(UA l, UA r) { return l.mValue <= r.mValue; }

		public static bool operator >=(UA l, UA r) { return l.mValue >= r.mValue; }

		public static bool operator >(UA l, UA r) { return l.mValue > r.mValue; }

		public static UA operator +(UA l, UA r) { return new UA(l.mValue + r.mValue); }

		public static UA operator -(UA l) { return new UA(-l.mValue); }

		public static UA operator -(UA l, UA r) { return new UA(l.mValue - r.mValue); }

		public static UA operator *(UA l, double r) { return new UA(l.mValue * r); }

		public static UA operator *(double l, UA r) { return new UA(l * r.mValue); }

		public static UA operator /(UA l, double r) { return new UA(l.mValue / r); }

		public static double operator /(UA l, UA r) { return l.mValue / r.mValue; }

		public static UA operator %(UA l, UA r) { return new UA(l.mValue % r.mValue); }

		#endregion

		#region Explicit Conversions

		public static explicit operator Scalar(UA l) { return new Scalar(l.mValue, Dimensions); }

		public static explicit operator UA(Scalar s)
		{
			if (UA.Dimensions != s.Dimensions) { throw new ArgumentException(Properties.Resources.DimensionalMismatch); }
			return new UA(s.Value);
		}

		#endregion
	}

	#endregion

	#region Metadata

	[DebuggerDisplay("{mValue} Pa · s")]
	[GeneratedCode("Velrirel.Numerics.SI", "2.0")]
	[DataContract]
	public struct Viscosity
		: System.IComparable, IComparable<Viscosity>, IScalar<Viscosity.Subunit>, IFormattable
	{
		/// <summary>
		/// Describes the dimensions of the <see cref="Viscosity"/> type in the International System of units.
		/// </summary> 
		public static readonly Dimensions Dimensions = new Dimensions(length:-1, mass:1, time:-1, current:0, temperature:0, quantity:0, luminosity:0);

		public static readonly Conversion<Subunit>	Conversions	= new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager,
			1,											// pascal_second
			0.001,								// millipascal_second
			0.001,								// centipoise
			0.1							// poise
			);

		public static readonly Viscosity	Zero	= new Viscosity();

		private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

		#region Subunits

		/// <summary>
		/// The units in which a <see cref="Viscosity"/> value can be expressed.
		/// </summary>
		public enum Subunit
		{
			pascal_second = 0,
			millipascal_second = 1,
			centipoise = 2,
			poise = 3,
		}

		#endregion

		#region Fields

		[DataMember]
		internal readonly double mValue;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Viscosity"/> struct.
		/// </summary>
		/// <param name="value">The value in units.</param>
		internal Viscosity(double value)
		{
			this.mValue = value;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Viscosity"/> struct.
		/// </summary>
		/// <param name="value">The value expressed in <paramref name="subunit"/>.</param>
		/// <param name="subunit">The unit of <paramref name="value"/>.</param>
		public Viscosity(double value, Subunit subunit)
			: this(Conversions.ToBase(value, (int)subunit))
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the value expressed in the given subunit.
		/// </summary>
		public double this[Subunit subunit]
		{
			get { return Conversions.FromBase(mValue, (int)subunit); }
		}

		/// <summary>
		/// Gets the name of the quantity.
		/// </summary>
		public string Name
		{
			get { return Names.Viscosity; }
		}

		#endregion

		#region Formatting and Parsing

		public string Abbreviation(Subunit subunit) { return Conversions.Abbreviation((int)subunit); }

		public string Description(Subunit subunit) { return Conversions.Description((int)subunit); }

		public override string ToString() { return Conversions.ToString(mValue, null, null); }

		public string ToString(string format, IFormatProvider provider) { return Conversions.ToString(mValue, format, provider); }

		public string ToString(string format, IFormatProvider provider, Subunit subunit) { return Conversions.ToString(mValue, format, provider, subunit); }

		public static Viscosity Parse(string s) { return Parse(s, null, null, INVALID_SUBUNIT); }

		public static Viscosity Parse(string s, IFormatProvider provider) { return Parse(s, null, provider, INVALID_SUBUNIT); }

		public static Viscosity Parse(string s, string format, IFormatProvider provider) { return Parse(s, format, provider, INVALID_SUBUNIT); }

		public static Viscosity Parse(string s, string format, IFormatProvider provider, Subunit subunit)
		{
			return new Viscosity(Conversions.Parse(s, format, provider, subunit));
		}

		public static bool TryParse(string s, out Viscosity result) { return TryParse(s, null, null, INVALID_SUBUNIT, out result); }

		public static bool TryParse(string s, IFormatProvider provider, out Viscosity result) { return TryParse(s, null, provider, INVALID_SUBUNIT, out result); }

		public static bool TryParse(string s, string format, IFormatProvider provider, out Viscosity result) { return TryParse(s, format, provider, INVALID_SUBUNIT, out result); }

		public static bool TryParse(string s, string format, IFormatProvider provider, Subunit subunit, out Viscosity result)
		{
			double value;
			if (Conversions.TryParse(s, format, provider, subunit, out value))
			{
				result = new Viscosity(value);
				return true;
			}
			result = Zero;
			return false;
		}

		#endregion

		#region Comparison

		public int CompareTo(object obj)
		{
			if (obj is Viscosity) { return mValue.CompareTo(((Viscosity)obj).mValue); }
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.MustBeOfType, "Viscosity"));
		}

		public int CompareTo(Viscosity other) { return mValue.CompareTo(other.mValue); }

		public override int GetHashCode() { return mValue.GetHashCode(); }

		public override bool Equals(object obj) { return obj is Viscosity && this == (Viscosity)obj; }

		#endregion

		#region Math

		public static Viscosity Abs(Viscosity value) { return new Viscosity(Math.Abs(value.mValue)); }

		public static Viscosity Round(Viscosity value, Viscosity interval) { return new Viscosity(MathExt.Round(value.mValue, interval.mValue)); }

		public static Viscosity Round(Viscosity value, Viscosity interval, MidpointRounding mode) { return new Viscosity(MathExt.Round(value.mValue, interval.mValue, mode)); }

		public static Viscosity Floor(Viscosity value, Viscosity interval) { return new Viscosity(MathExt.Floor(value.mValue, interval.mValue)); }

		public static Viscosity Ceiling(Viscosity value, Viscosity interval) { return new Viscosity(MathExt.Ceiling(value.mValue, interval.mValue)); }

		#endregion

		#region Operators

		public static bool operator ==(Viscosity l, Viscosity r) { return l.mValue == r.mValue; }

		public static bool operator !=(Viscosity l, Viscosity r) { return !(l.mValue == r.mValue); }

		public static bool operator <(Viscosity l, Viscosity r) { return l.mValue < r.mValue; }

		public static bool operator <=(Viscosity l, Viscosity r) { return l.mValue <= r.mValue; }

		public static bool operator >=(Viscosity l, Viscosity r) { return l.mValue >= r.mValue; }

		public static bool operator >(Viscosity l, Viscosity r) { return l.mValue > r.mValue; }

		public static Viscosity operator +(Viscosity l, Viscosity r) { return new Viscosity(l.mValue + r.mValue); }

		public static Viscosity operator -(Viscosity l) { return new Viscosity(-l.mValue); }

		public static Viscosity operator -(Viscosity l, Viscosity r) { return new Viscosity(l.mValue - r.mValue); }

		public static Viscosity operator *(Viscosity l, double r) { return new Viscosity(l.mValue * r); }

		public static Viscosity operator *(double l, Viscosity r) { return new Viscosity(l * r.mValue); }

		public static Viscosity operator /(Viscosity l, double r) { return new Viscosity(l.mValue / r); }

		public static double operator /(Viscosity l, Viscosity r) { return l.mValue / r.mValue; }

		public static Viscosity operator %(Viscosity l, Viscosity r) { return new Viscosity(l.mValue % r.mValue); }

		#endregion

		#region Explicit Conversions

		public static explicit operator Scalar(Viscosity l) { return new Scalar(l.mValue, Dimensions); }

		public static explicit operator Viscosity(Scalar s)
		{
			if (Viscosity.Dimensions != s.Dimensions) { throw new ArgumentException(Properties.Resources.DimensionalMismatch); }
			return new Viscosity(s.Value);
		}

		#endregion

		#region Division

		/// <summary>
		/// Divides a <see cref="Viscosity"/> value by a <see cref="Time"/> value.
		/// </summary>
		/// <param name="l">The <see cref="Viscosity"/> value.</param>
		/// <param name="r">The <see cref="Time"/> value.</param>
		/// <returns>The <see cref="Pressure"/> ratio.</returns>
		public static Pressure operator /(Viscosity l, Time r) { return new Pressure(l.mValue / r.mValue); }

		#endregion
	}

	#endregion
}
