namespace Velrirel.Numerics.SI {

	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Globalization;
	using System.Runtime.Serialization;
	using Velrirel.Core;
	using Resources = Velrirel.Properties.Resources;

	[DebuggerDisplay("{mValue} W/(m · K)")]
	[GeneratedCode("Velrirel.Numerics.SI", "2.0")]
	[DataContract]
	public partial struct ThermalConductivity : IComparable, IComparable<ThermalConductivity>, IScalar<ThermalConductivity.Subunit>, IFormattable {

		[DataMember]
		internal readonly Double mValue;

		internal ThermalConductivity(Double value) {
			this.mValue = value;
		}
	}

	public partial struct ThermalConductivity {

		public static readonly Dimensions Dimensions = new Dimensions(1, 1, -3, -1, 0, 0, 0);

		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
			Abbreviations.ResourceManager, Descriptions.ResourceManager, new Double[] {
			// watt_per_meter_kelvin
			1,
			// megawatt_per_meter_kelvin
			1000000,
			// kilowatt_per_meter_kelvin
			1000,
			// Btu_IT_foot_per_hour_square_foot_Fahrenheit
			1.730735,
			// Btu_th_foot_per_hour_square_foot_Fahrenheit
			1.729577,
			// Btu_IT_inch_per_hour_square_foot_Fahrenheit
			0.1442279,
			// Btu_th_inch_per_hour_square_foot_Fahrenheit
			0.1441314,
			// Btu_IT_inch_per_second_square_foot_Fahrenheit
			519.2204,
			// Btu_th_inch_per_second_square_foot_Fahrenheit
			518.8732,
			// calorie_th_per_centimeter_second_Celsius
			418.4,
			// kilocalorie_per_hour_meter_Celsius
			1.163 });

		private const ThermalConductivity.Subunit INVALID_SUBUNIT = (ThermalConductivity.Subunit) (-1);

		public enum Subunit {
			watt_per_meter_kelvin,
			megawatt_per_meter_kelvin,
			kilowatt_per_meter_kelvin,
			Btu_IT_foot_per_hour_square_foot_Fahrenheit,
			Btu_th_foot_per_hour_square_foot_Fahrenheit,
			Btu_IT_inch_per_hour_square_foot_Fahrenheit,
			Btu_th_inch_per_hour_square_foot_Fahrenheit,
			Btu_IT_inch_per_second_square_foot_Fahrenheit,
			Btu_th_inch_per_second_square_foot_Fahrenheit,
			calorie_th_per_centimeter_second_Celsius,
			kilocalorie_per_hour_meter_Celsius
		}

		public ThermalConductivity(Double value, Subunit subunit) : this(Conversions.ToBase(value, (Int32) subunit)) { }

		public Double this[Subunit subunit] {
			get { return Conversions.FromBase(mValue, (Int32) subunit); }
		}

		public String Name {
			get { return Names.ThermalConductivity; }
		}

		public String Abbreviation(Subunit subunit) {
			return Conversions.Abbreviation((Int32) subunit);
		}

		public String Description(Subunit subunit) {
			return Conversions.Description((Int32) subunit);
		}

		public override String ToString() {
			return Conversions.ToString(mValue, null, null);
		}

		public String ToString(String format, IFormatProvider provider) {
			return Conversions.ToString(mValue, format, provider);
		}

		public String ToString(String format, IFormatProvider provider, Subunit subunit) {
			return Conversions.ToString(mValue, format, provider, subunit);
		}

		public static ThermalConductivity Parse(String s) {
			return Parse(s, null, null, INVALID_SUBUNIT);
		}

		public static ThermalConductivity Parse(String s, IFormatProvider provider) {
			return Parse(s, null, provider, INVALID_SUBUNIT);
		}

		public static ThermalConductivity Parse(String s, String format, IFormatProvider provider) {
			return Parse(s, format, provider, INVALID_SUBUNIT);
		}

		public static ThermalConductivity Parse(String s, String format, IFormatProvider provider, ThermalConductivity.Subunit subunit) {
			return new ThermalConductivity(Conversions.Parse(s, format, provider, subunit));
		}

		public static Boolean TryParse(String s, out ThermalConductivity result) {
			return TryParse(s, null, null, INVALID_SUBUNIT, out result);
		}

		public static Boolean TryParse(String s, IFormatProvider provider, out ThermalConductivity result) {
			return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
		}

		public static Boolean TryParse(String s, String format, IFormatProvider provider, out ThermalConductivity result) {
			return TryParse(s, format, provider, INVALID_SUBUNIT, out result);
		}

		public static Boolean TryParse(String s, String format, IFormatProvider provider, ThermalConductivity.Subunit subunit, out ThermalConductivity result) {
			Double value;
			if (Conversions.TryParse(s, format, provider, subunit, out value)) {
				result = new ThermalConductivity(value);
				return true;
			}
			result = new ThermalConductivity(0);
			return false;
		}

		public Int32 CompareTo(Object obj) {
			if (obj is ThermalConductivity)
				return mValue.CompareTo(((ThermalConductivity) obj).mValue);
			else
				throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Velrirel.Properties.Resources.MustBeOfType, "ThermalConductivity"));
		}

		public Int32 CompareTo(ThermalConductivity other) {
			return mValue.CompareTo(other.mValue);
		}

		public override Int32 GetHashCode() {
			return mValue.GetHashCode();
		}

		public override Boolean Equals(Object obj) {
			return obj is ThermalConductivity && this == (ThermalConductivity) obj;
		}

		public static ThermalConductivity Abs(ThermalConductivity value) {
			return new ThermalConductivity(Math.Abs(value.mValue));
		}

		public static ThermalConductivity Round(ThermalConductivity value, ThermalConductivity interval) {
			return new ThermalConductivity(MathExt.Round(value.mValue, interval.mValue));
		}

		public static ThermalConductivity Round(ThermalConductivity value, ThermalConductivity interval, MidpointRounding mode) {
			return new ThermalConductivity(MathExt.Round(value.mValue, interval.mValue, mode));
		}

		public static ThermalConductivity Floor(ThermalConductivity value, ThermalConductivity interval) {
			return new ThermalConductivity(MathExt.Floor(value.mValue, interval.mValue));
		}

		public static ThermalConductivity Ceiling(ThermalConductivity value, ThermalConductivity interval) {
			return new ThermalConductivity(MathExt.Ceiling(value.mValue, interval.mValue));
		}

		public static Boolean operator ==(ThermalConductivity l, ThermalConductivity r) {
			return l.mValue == r.mValue;
		}

		public static Boolean operator !=(ThermalConductivity l, ThermalConductivity r) {
			return l.mValue != r.mValue;
		}

		public static Boolean operator <(ThermalConductivity l, ThermalConductivity r) {
			return l.mValue < r.mValue;
		}

		public static Boolean operator <=(ThermalConductivity l, ThermalConductivity r) {
			return l.mValue <= r.mValue;
		}

		public static Boolean operator >=(ThermalConductivity l, ThermalConductivity r) {
			return l.mValue >= r.mValue;
		}

		public static Boolean operator >(ThermalConductivity l, ThermalConductivity r) {
			return l.mValue > r.mValue;
		}

		public static explicit operator Scalar(ThermalConductivity l) {
			return new Scalar(l.mValue, Dimensions);
		}

		/// <exception cref="ArgumentException">
		/// The dimensions don't match.
		/// </exception>
		public static explicit operator ThermalConductivity(Scalar s) {
			if (Dimensions != s.Dimensions)
				throw new ArgumentException(Properties.Resources.DimensionalMismatch);
			return new ThermalConductivity(s.Value);
		}
	}
}
