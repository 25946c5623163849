namespace Velrirel.Numerics.SI {

	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Globalization;
	using System.Runtime.Serialization;
	using Velrirel.Core;
	using Resources = Velrirel.Properties.Resources;

	[DebuggerDisplay("{mValue} J/(kg · K)")]
	[GeneratedCode("Velrirel.Numerics.SI", "2.0")]
	[DataContract]
	public partial struct SpecificHeatCapacity : IComparable, IComparable<SpecificHeatCapacity>, IScalar<SpecificHeatCapacity.Subunit>, IFormattable {

		[DataMember]
		internal readonly Double mValue;

		internal SpecificHeatCapacity(Double value) {
			this.mValue = value;
		}

		public static MolarHeatCapacity operator *(SpecificHeatCapacity l, MolarMass r) {
			return new MolarHeatCapacity(l.mValue * r.mValue);
		}

		public static SpecificEnthalpy operator *(SpecificHeatCapacity l, Temperature r) {
			return new SpecificEnthalpy(l.mValue * r.mValue);
		}

		public static SpecificEnthalpy operator *(SpecificHeatCapacity l, TemperatureInterval r) {
			return new SpecificEnthalpy(l.mValue * r.mValue);
		}
		
		public static implicit operator SpecificHeatCapacity(SpecificEntropy l) {
			return new SpecificHeatCapacity(l.mValue);
		}
	}

	public partial struct SpecificHeatCapacity {

		public static readonly Dimensions Dimensions = new Dimensions(2, 0, -2, -1, 0, 0, 0);

		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
			Abbreviations.ResourceManager, Descriptions.ResourceManager, new Double[] {
			// joule_per_kilogram_kelvin
			1,
			// kilojoule_per_kilogram_kelvin
			1000,
			// Btu_IT_per_pound_Fahrenheit
			4186.8,
			// Btu_th_per_pound_Fahrenheit
			4184,
			// Btu_IT_per_pound_Rankine
			4186.8,
			// Btu_th_per_pound_Rankine
			4184,
			// calorie_IT_per_gram_Celsius
			4186.8,
			// calorie_th_per_gram_Celsius
			4184,
			// calorie_IT_per_gram_kelvin
			4186.8,
			// calorie_th_per_gram_kelvin
			4184,
			// kilocalorie_per_kilogram_Celsius
			4186.8 });

		private const SpecificHeatCapacity.Subunit INVALID_SUBUNIT = (SpecificHeatCapacity.Subunit) (-1);

		public enum Subunit {
			joule_per_kilogram_kelvin,
			kilojoule_per_kilogram_kelvin,
			Btu_IT_per_pound_Fahrenheit,
			Btu_th_per_pound_Fahrenheit,
			Btu_IT_per_pound_Rankine,
			Btu_th_per_pound_Rankine,
			calorie_IT_per_gram_Celsius,
			calorie_th_per_gram_Celsius,
			calorie_IT_per_gram_kelvin,
			calorie_th_per_gram_kelvin,
			kilocalorie_per_kilogram_Celsius
		}

		public static readonly SpecificHeatCapacity Zero = new SpecificHeatCapacity(0);

		public SpecificHeatCapacity(Double value, Subunit subunit) : this(Conversions.ToBase(value, (Int32) subunit)) { }

		public Double this[Subunit subunit] {
			get { return Conversions.FromBase(mValue, (Int32) subunit); }
		}

		public String Name {
			get { return Names.SpecificHeatCapacity; }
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

		public static SpecificHeatCapacity Parse(String s) {
			return Parse(s, null, null, INVALID_SUBUNIT);
		}

		public static SpecificHeatCapacity Parse(String s, IFormatProvider provider) {
			return Parse(s, null, provider, INVALID_SUBUNIT);
		}

		public static SpecificHeatCapacity Parse(String s, String format, IFormatProvider provider) {
			return Parse(s, format, provider, INVALID_SUBUNIT);
		}

		public static SpecificHeatCapacity Parse(String s, String format, IFormatProvider provider, SpecificHeatCapacity.Subunit subunit) {
			return new SpecificHeatCapacity(Conversions.Parse(s, format, provider, subunit));
		}

		public static Boolean TryParse(String s, out SpecificHeatCapacity result) {
			return TryParse(s, null, null, INVALID_SUBUNIT, out result);
		}

		public static Boolean TryParse(String s, IFormatProvider provider, out SpecificHeatCapacity result) {
			return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
		}

		public static Boolean TryParse(String s, String format, IFormatProvider provider, out SpecificHeatCapacity result) {
			return TryParse(s, format, provider, INVALID_SUBUNIT, out result);
		}

		public static Boolean TryParse(String s, String format, IFormatProvider provider, SpecificHeatCapacity.Subunit subunit, out SpecificHeatCapacity result) {
			Double value;
			if (Conversions.TryParse(s, format, provider, subunit, out value)) {
				result = new SpecificHeatCapacity(value);
				return true;
			}
			result = Zero;
			return false;
		}

		public Int32 CompareTo(Object obj) {
			if (obj is SpecificHeatCapacity)
				return mValue.CompareTo(((SpecificHeatCapacity) obj).mValue);
			else
				throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Velrirel.Properties.Resources.MustBeOfType, "SpecificHeatCapacity"));
		}

		public Int32 CompareTo(SpecificHeatCapacity other) {
			return mValue.CompareTo(other.mValue);
		}

		public override Int32 GetHashCode() {
			return mValue.GetHashCode();
		}

		public override Boolean Equals(Object obj) {
			return obj is SpecificHeatCapacity && this == (SpecificHeatCapacity) obj;
		}

		public static SpecificHeatCapacity Abs(SpecificHeatCapacity value) {
			return new SpecificHeatCapacity(Math.Abs(value.mValue));
		}

		public static SpecificHeatCapacity Round(SpecificHeatCapacity value, SpecificHeatCapacity interval) {
			return new SpecificHeatCapacity(MathExt.Round(value.mValue, interval.mValue));
		}

		public static SpecificHeatCapacity Round(SpecificHeatCapacity value, SpecificHeatCapacity interval, MidpointRounding mode) {
			return new SpecificHeatCapacity(MathExt.Round(value.mValue, interval.mValue, mode));
		}

		public static SpecificHeatCapacity Floor(SpecificHeatCapacity value, SpecificHeatCapacity interval) {
			return new SpecificHeatCapacity(MathExt.Floor(value.mValue, interval.mValue));
		}

		public static SpecificHeatCapacity Ceiling(SpecificHeatCapacity value, SpecificHeatCapacity interval) {
			return new SpecificHeatCapacity(MathExt.Ceiling(value.mValue, interval.mValue));
		}

		public static Boolean operator ==(SpecificHeatCapacity l, SpecificHeatCapacity r) {
			return l.mValue == r.mValue;
		}

		public static Boolean operator !=(SpecificHeatCapacity l, SpecificHeatCapacity r) {
			return l.mValue != r.mValue;
		}

		public static Boolean operator <(SpecificHeatCapacity l, SpecificHeatCapacity r) {
			return l.mValue < r.mValue;
		}

		public static Boolean operator <=(SpecificHeatCapacity l, SpecificHeatCapacity r) {
			return l.mValue <= r.mValue;
		}

		public static Boolean operator >=(SpecificHeatCapacity l, SpecificHeatCapacity r) {
			return l.mValue >= r.mValue;
		}

		public static Boolean operator >(SpecificHeatCapacity l, SpecificHeatCapacity r) {
			return l.mValue > r.mValue;
		}

		public static SpecificHeatCapacity operator +(SpecificHeatCapacity l, SpecificHeatCapacity r) {
			return new SpecificHeatCapacity(l.mValue + r.mValue);
		}

		public static SpecificHeatCapacity operator -(SpecificHeatCapacity l) {
			return new SpecificHeatCapacity(-l.mValue);
		}

		public static SpecificHeatCapacity operator -(SpecificHeatCapacity l, SpecificHeatCapacity r) {
			return new SpecificHeatCapacity(l.mValue - r.mValue);
		}

		public static SpecificHeatCapacity operator *(SpecificHeatCapacity l, Double r) {
			return new SpecificHeatCapacity(l.mValue * r);
		}

		public static SpecificHeatCapacity operator *(Double l, SpecificHeatCapacity r) {
			return new SpecificHeatCapacity(l * r.mValue);
		}

		public static SpecificHeatCapacity operator /(SpecificHeatCapacity l, Double r) {
			return new SpecificHeatCapacity(l.mValue / r);
		}

		public static Double operator /(SpecificHeatCapacity l, SpecificHeatCapacity r) {
			return l.mValue / r.mValue;
		}

		public static SpecificHeatCapacity operator %(SpecificHeatCapacity l, SpecificHeatCapacity r) {
			return new SpecificHeatCapacity(l.mValue % r.mValue);
		}

		public static explicit operator Scalar(SpecificHeatCapacity l) {
			return new Scalar(l.mValue, Dimensions);
		}

		/// <exception cref="ArgumentException">
		/// The dimensions don't match.
		/// </exception>
		public static explicit operator SpecificHeatCapacity(Scalar s) {
			if (Dimensions != s.Dimensions)
				throw new ArgumentException(Properties.Resources.DimensionalMismatch);
			return new SpecificHeatCapacity(s.Value);
		}
	}
}
