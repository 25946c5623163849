#pragma warning disable 1591

namespace Velrirel.Numerics.SI
{
    [System.Diagnostics.DebuggerDisplay("{mValue} si unit abbreviation")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Velrirel.Numerics.SI","2.0")]
    [System.Runtime.Serialization.DataContractAttribute()]
    public struct FlowRatePerDeltaT : System.IComparable, System.IComparable<FlowRatePerDeltaT>, IScalar<FlowRatePerDeltaT.Subunit>, System.IFormattable
    {
        public enum Subunit
        {
            cubic_meter_per_second_delta_K,
            gallon_per_minute_per_delta_F,
        }
        private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

        public static readonly Dimensions Dimensions = new Dimensions(3, 0, -1, -1, 0, 0, 0);

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new[] { 1.0, 0.000113562 });

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal readonly double mValue;

        internal FlowRatePerDeltaT(double value)
        {
            this.mValue = value;
        }

        public FlowRatePerDeltaT(double value, Subunit subunit)
        	: this(Conversions.ToBase(value, (int)subunit))
        {
        }

        public double this[Subunit subunit] { get { return Conversions.FromBase(mValue, (int)subunit); } }

        public string Name { get { return Names.FlowRatePerDeltaT; } }

        public string Abbreviation(Subunit subunit) { return Conversions.Abbreviation((int)subunit); }

        public string Description(Subunit subunit) { return Conversions.Description((int)subunit); }

        public override string ToString()
        {
            return Conversions.ToString(mValue, null, null);
        }

        public string ToString(string format, System.IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        public string ToString(string format, System.IFormatProvider provider, Subunit subunit)
        {
            return Conversions.ToString(mValue, format, provider, subunit);
        }

        static public FlowRatePerDeltaT Parse(string s)
        {
            return Parse(s, null, null, INVALID_SUBUNIT);
        }

        static public FlowRatePerDeltaT Parse(string s, System.IFormatProvider provider)
        {
            return Parse(s, null, provider, INVALID_SUBUNIT);
        }

        static public FlowRatePerDeltaT Parse(string s, string format, System.IFormatProvider provider)
        {
            return Parse(s, format, provider, INVALID_SUBUNIT);
        }

        static public FlowRatePerDeltaT Parse(string s, string format, System.IFormatProvider provider, Subunit subunit)
        {
            return new FlowRatePerDeltaT(Conversions.Parse(s, format, provider, subunit));
        }

        static public bool TryParse(string s, out FlowRatePerDeltaT result)
        {
            return TryParse(s, null, null, INVALID_SUBUNIT, out result);
        }

        static public bool TryParse(string s, System.IFormatProvider provider, out FlowRatePerDeltaT result)
        {
            return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
        }

        static public bool TryParse(string s, string format, System.IFormatProvider provider, out FlowRatePerDeltaT result)
        {
            return TryParse(s, format, provider, INVALID_SUBUNIT, out result);
        }

        static public bool TryParse(string s, string format, System.IFormatProvider provider, Subunit subunit, out FlowRatePerDeltaT result)
        {
            double val;
            if (Conversions.TryParse(s, format, provider, subunit, out val))
            {
                result = new FlowRatePerDeltaT(val);
                return true;
            }

            result = new FlowRatePerDeltaT(0.0);
            return false;
        }

        public int CompareTo(object obj)
        {
            if (obj is FlowRatePerDeltaT)
            {
                return this.mValue.CompareTo(((FlowRatePerDeltaT)obj).mValue);
            }

            throw new System.ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                Properties.Resources.MustBeOfType, "FlowRatePerDeltaT"));
        }

        public int CompareTo(FlowRatePerDeltaT other)
        {
            return this.mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return this.mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return (obj is FlowRatePerDeltaT) && (this == (FlowRatePerDeltaT)obj);
        }

        static public FlowRatePerDeltaT Abs(FlowRatePerDeltaT value)
        {
            return new FlowRatePerDeltaT(System.Math.Abs(value.mValue));
        }

        static public FlowRatePerDeltaT Round(FlowRatePerDeltaT value, FlowRatePerDeltaT interval)
        {
            return new FlowRatePerDeltaT(Core
			.MathExt.Round(value.mValue, interval.mValue));
        }

        static public FlowRatePerDeltaT Round(FlowRatePerDeltaT value, FlowRatePerDeltaT interval, System.MidpointRounding mode)
        {
            return new FlowRatePerDeltaT(Core
			.MathExt.Round(value.mValue, interval.mValue, mode));
        }

        static public FlowRatePerDeltaT Floor(FlowRatePerDeltaT value, FlowRatePerDeltaT interval)
        {
            return new FlowRatePerDeltaT(Core.MathExt.Floor(value.mValue, interval.mValue));
        }

        static public FlowRatePerDeltaT Ceiling(FlowRatePerDeltaT value, FlowRatePerDeltaT interval)
        {
            return new FlowRatePerDeltaT(Core
			.MathExt.Ceiling(value.mValue, interval.mValue));
        }

        static public bool operator ==(FlowRatePerDeltaT l, FlowRatePerDeltaT r)
        {
            return l.mValue == r.mValue;
        }

        static public bool operator !=(FlowRatePerDeltaT l, FlowRatePerDeltaT r)
        {
            return l.mValue != r.mValue;
        }

        static public bool operator <(FlowRatePerDeltaT l, FlowRatePerDeltaT r)
        {
            return l.mValue < r.mValue;
        }

        static public bool operator <=(FlowRatePerDeltaT l, FlowRatePerDeltaT r)
        {
            return l.mValue <= r.mValue;
        }

        static public bool operator >=(FlowRatePerDeltaT l, FlowRatePerDeltaT r)
        {
            return l.mValue >= r.mValue;
        }

        static public bool operator >(FlowRatePerDeltaT l, FlowRatePerDeltaT r)
        {
            return l.mValue > r.mValue;
        }

        static public explicit operator Scalar(FlowRatePerDeltaT l)
        {
            return new Scalar(l.mValue, FlowRatePerDeltaT.Dimensions);
        }

        static public explicit operator FlowRatePerDeltaT(Scalar s)
        {
            if ( FlowRatePerDeltaT.Dimensions != s.Dimensions)
            {
                throw new System.ArgumentException(Properties.Resources.DimensionalMismatch);
            }

            return new FlowRatePerDeltaT(s.Value);
        }
    }
}
