namespace Velrirel.Numerics.SI {

	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Globalization;
	using System.Runtime.Serialization;
	using Velrirel.Core;
	using Resources = Velrirel.Properties.Resources;

	[DebuggerDisplay("{mValue} N/m")]
	[GeneratedCode("Velrirel.Numerics.SI", "2.0")]
	[DataContract]
	public partial struct SurfaceTension : IComparable, IComparable<SurfaceTension>, IScalar<SurfaceTension.Subunit>, IFormattable {

		[DataMember]
		internal readonly Double mValue;

		internal SurfaceTension(Double value) {
			this.mValue = value;
		}
	}

	public partial struct SurfaceTension {

		public static readonly Dimensions Dimensions = new Dimensions(0, 1, -2, 0, 0, 0, 0);

		public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
			Abbreviations.ResourceManager, Descriptions.ResourceManager, new Double[] {
			// newton_per_meter
			1,
			// kilonewton_per_meter
			1000,
			// millinewton_per_meter
			0.001 });

		private const SurfaceTension.Subunit INVALID_SUBUNIT = (SurfaceTension.Subunit) (-1);

		public enum Subunit {
			newton_per_meter,
			kilonewton_per_meter,
			millinewton_per_meter
		}

		public SurfaceTension(Double value, Subunit subunit) : this(Conversions.ToBase(value, (Int32) subunit)) { }

		public Double this[Subunit subunit] {
			get { return Conversions.FromBase(mValue, (Int32) subunit); }
		}

		public String Name {
			get { return Names.SurfaceTension; }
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

		public static SurfaceTension Parse(String s) {
			return Parse(s, null, null, INVALID_SUBUNIT);
		}

		public static SurfaceTension Parse(String s, IFormatProvider provider) {
			return Parse(s, null, provider, INVALID_SUBUNIT);
		}

		public static SurfaceTension Parse(String s, String format, IFormatProvider provider) {
			return Parse(s, format, provider, INVALID_SUBUNIT);
		}

		public static SurfaceTension Parse(String s, String format, IFormatProvider provider, SurfaceTension.Subunit subunit) {
			return new SurfaceTension(Conversions.Parse(s, format, provider, subunit));
		}

		public static Boolean TryParse(String s, out SurfaceTension result) {
			return TryParse(s, null, null, INVALID_SUBUNIT, out result);
		}

		public static Boolean TryParse(String s, IFormatProvider provider, out SurfaceTension result) {
			return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
		}

		public static Boolean TryParse(String s, String format, IFormatProvider provider, out SurfaceTension result) {
			return TryParse(s, format, provider, INVALID_SUBUNIT, out result);
		}

		public static Boolean TryParse(String s, String format, IFormatProvider provider, SurfaceTension.Subunit subunit, out SurfaceTension result) {
			Double value;
			if (Conversions.TryParse(s, format, provider, subunit, out value)) {
				result = new SurfaceTension(value);
				return true;
			}
			result = new SurfaceTension(0);
			return false;
		}

		public Int32 CompareTo(Object obj) {
			if (obj is SurfaceTension)
				return mValue.CompareTo(((SurfaceTension) obj).mValue);
			else
				throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Velrirel.Properties.Resources.MustBeOfType, "SurfaceTension"));
		}

		public Int32 CompareTo(SurfaceTension other) {
			return mValue.CompareTo(other.mValue);
		}

		public override Int32 GetHashCode() {
			return mValue.GetHashCode();
		}

		public override Boolean Equals(Object obj) {
			return obj is SurfaceTension && this == (SurfaceTension) obj;
		}

		public static SurfaceTension Abs(SurfaceTension value) {
			return new SurfaceTension(Math.Abs(value.mValue));
		}

		public static SurfaceTension Round(SurfaceTension value, SurfaceTension interval) {
			return new SurfaceTension(MathExt.Round(value.mValue, interval.mValue));
		}

		public static SurfaceTension Round(SurfaceTension value, SurfaceTension interval, MidpointRounding mode) {
			return new SurfaceTension(MathExt.Round(value.mValue, interval.mValue, mode));
		}

		public static SurfaceTension Floor(SurfaceTension value, SurfaceTension interval) {
			return new SurfaceTension(MathExt.Floor(value.mValue, interval.mValue));
		}

		public static SurfaceTension Ceiling(SurfaceTension value, SurfaceTension interval) {
			return new SurfaceTension(MathExt.Ceiling(value.mValue, interval.mValue));
		}

		public static Boolean operator ==(SurfaceTension l, SurfaceTension r) {
			return l.mValue == r.mValue;
		}

		public static Boolean operator !=(SurfaceTension l, SurfaceTension r) {
			return l.mValue != r.mValue;
		}

		public static Boolean operator <(SurfaceTension l, SurfaceTension r) {
			return l.mValue < r.mValue;
		}

		public static Boolean operator <=(SurfaceTension l, SurfaceTension r) {
			return l.mValue <= r.mValue;
		}

		public static Boolean operator >=(SurfaceTension l, SurfaceTension r) {
			return l.mValue >= r.mValue;
		}

		public static Boolean operator >(SurfaceTension l, SurfaceTension r) {
			return l.mValue > r.mValue;
		}

		public static explicit operator Scalar(SurfaceTension l) {
			return new Scalar(l.mValue, Dimensions);
		}

		/// <exception cref="ArgumentException">
		/// The dimensions don't match.
		/// </exception>
		public static explicit operator SurfaceTension(Scalar s) {
			if (Dimensions != s.Dimensions)
				throw new ArgumentException(Properties.Resources.DimensionalMismatch);
			return new SurfaceTension(s.Value);
		}
	}
}
