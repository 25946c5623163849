namespace Velrirel.Numerics.SI {

	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Globalization;
	using System.Runtime.Serialization;
	using Velrirel.Core;
	using Resources = Velrirel.Properties.Resources;

	[DebuggerDisplay("{mValue} m^2 · K/W")]
	[GeneratedCode("Velrirel.Numerics.SI", "2.0")]
	[DataContract]
	public partial struct ThermalInsulance : IComparable, IComparable<ThermalInsulance>, IScalar<ThermalInsulance.Subunit>, IFormattable {

		[DataMember]
		internal readonly Double mValue;

		internal ThermalInsulance(Double value) {
			this.mValue = value;
		}
	}

	public partial struct ThermalInsulance {

		public static readonly Dimensions Dimensions = new Dimensions(0, -1, 3, 1, 0, 0, 0);

		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
			Abbreviations.ResourceManager, Descriptions.ResourceManager, new Double[] {
			// square_meter_kelvin_per_watt
			1,
			// Fahrenheit_hour_square_foot_per_Btu_IT
			0.1761102,
			// square_meter_Celsius_per_kilowatt
			0.001,
			// square_meter_Celsius_hour_per_kilocalorie
			0.8598452,
			// Fahrenheit_hour_square_foot_per_Btu_th
			0.1762280 });

		private const ThermalInsulance.Subunit INVALID_SUBUNIT = (ThermalInsulance.Subunit) (-1);

		public enum Subunit {
			square_meter_kelvin_per_watt,
			Fahrenheit_hour_square_foot_per_Btu_IT,
			square_meter_Celsius_per_kilowatt,
			square_meter_Celsius_hour_per_kilocalorie,
			Fahrenheit_hour_square_foot_per_Btu_th
		}

		public static readonly ThermalInsulance Zero = new ThermalInsulance(0);

		public ThermalInsulance(Double value, Subunit subunit) : this(Conversions.ToBase(value, (Int32) subunit)) { }

		public Double this[Subunit subunit] {
			get { return Conversions.FromBase(mValue, (Int32) subunit); }
		}

		public String Name {
			get { return Names.ThermalInsulance; }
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

		public static ThermalInsulance Parse(String s) {
			return Parse(s, null, null, INVALID_SUBUNIT);
		}

		public static ThermalInsulance Parse(String s, IFormatProvider provider) {
			return Parse(s, null, provider, INVALID_SUBUNIT);
		}

		public static ThermalInsulance Parse(String s, String format, IFormatProvider provider) {
			return Parse(s, format, provider, INVALID_SUBUNIT);
		}

		public static ThermalInsulance Parse(String s, String format, IFormatProvider provider, ThermalInsulance.Subunit subunit) {
			return new ThermalInsulance(Conversions.Parse(s, format, provider, subunit));
		}

		public static Boolean TryParse(String s, out ThermalInsulance result) {
			return TryParse(s, null, null, INVALID_SUBUNIT, out result);
		}

		public static Boolean TryParse(String s, IFormatProvider provider, out ThermalInsulance result) {
			return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
		}

		public static Boolean TryParse(String s, String format, IFormatProvider provider, out ThermalInsulance result) {
			return TryParse(s, format, provider, INVALID_SUBUNIT, out result);
		}

		public static Boolean TryParse(String s, String format, IFormatProvider provider, ThermalInsulance.Subunit subunit, out ThermalInsulance result) {
			Double value;
			if (Conversions.TryParse(s, format, provider, subunit, out value)) {
				result = new ThermalInsulance(value);
				return true;
			}
			result = Zero;
			return false;
		}

		public Int32 CompareTo(Object obj) {
			if (obj is ThermalInsulance)
				return mValue.CompareTo(((ThermalInsulance) obj).mValue);
			else
				throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Velrirel.Properties.Resources.MustBeOfType, "ThermalInsulance"));
		}

		public Int32 CompareTo(ThermalInsulance other) {
			return mValue.CompareTo(other.mValue);
		}

		public override Int32 GetHashCode() {
			return mValue.GetHashCode();
		}

		public override Boolean Equals(Object obj) {
			return obj is ThermalInsulance && this == (ThermalInsulance) obj;
		}

		public static ThermalInsulance Abs(ThermalInsulance value) {
			return new ThermalInsulance(Math.Abs(value.mValue));
		}

		public static ThermalInsulance Round(ThermalInsulance value, ThermalInsulance interval) {
			return new ThermalInsulance(MathExt.Round(value.mValue, interval.mValue));
		}

		public static ThermalInsulance Round(ThermalInsulance value, ThermalInsulance interval, MidpointRounding mode) {
			return new ThermalInsulance(MathExt.Round(value.mValue, interval.mValue, mode));
		}

		public static ThermalInsulance Floor(ThermalInsulance value, ThermalInsulance interval) {
			return new ThermalInsulance(MathExt.Floor(value.mValue, interval.mValue));
		}

		public static ThermalInsulance Ceiling(ThermalInsulance value, ThermalInsulance interval) {
			return new ThermalInsulance(MathExt.Ceiling(value.mValue, interval.mValue));
		}

		public static Boolean operator ==(ThermalInsulance l, ThermalInsulance r) {
			return l.mValue == r.mValue;
		}

		public static Boolean operator !=(ThermalInsulance l, ThermalInsulance r) {
			return l.mValue != r.mValue;
		}

		public static Boolean operator <(ThermalInsulance l, ThermalInsulance r) {
			return l.mValue < r.mValue;
		}

		public static Boolean operator <=(ThermalInsulance l, ThermalInsulance r) {
			return l.mValue <= r.mValue;
		}

		public static Boolean operator >=(ThermalInsulance l, ThermalInsulance r) {
			return l.mValue >= r.mValue;
		}

		public static Boolean operator >(ThermalInsulance l, ThermalInsulance r) {
			return l.mValue > r.mValue;
		}

		public static ThermalInsulance operator +(ThermalInsulance l, ThermalInsulance r) {
			return new ThermalInsulance(l.mValue + r.mValue);
		}

		public static ThermalInsulance operator -(ThermalInsulance l) {
			return new ThermalInsulance(-l.mValue);
		}

		public static ThermalInsulance operator -(ThermalInsulance l, ThermalInsulance r) {
			return new ThermalInsulance(l.mValue - r.mValue);
		}

		public static ThermalInsulance operator *(ThermalInsulance l, Double r) {
			return new ThermalInsulance(l.mValue * r);
		}

		public static ThermalInsulance operator *(Double l, ThermalInsulance r) {
			return new ThermalInsulance(l * r.mValue);
		}

		public static ThermalInsulance operator /(ThermalInsulance l, Double r) {
			return new ThermalInsulance(l.mValue / r);
		}

		public static Double operator /(ThermalInsulance l, ThermalInsulance r) {
			return l.mValue / r.mValue;
		}

		public static ThermalInsulance operator %(ThermalInsulance l, ThermalInsulance r) {
			return new ThermalInsulance(l.mValue % r.mValue);
		}

		public static explicit operator Scalar(ThermalInsulance l) {
			return new Scalar(l.mValue, Dimensions);
		}

		/// <exception cref="ArgumentException">
		/// The dimensions don't match.
		/// </exception>
		public static explicit operator ThermalInsulance(Scalar s) {
			if (Dimensions != s.Dimensions)
				throw new ArgumentException(Properties.Resources.DimensionalMismatch);
			return new ThermalInsulance(s.Value);
		}
	}
}
