#pragma warning disable 1591

namespace Velrirel.Numerics.SI
{
    [System.Diagnostics.DebuggerDisplay("{mValue} J/kg")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Velrirel.Numerics.SI","2.0")]
    [System.Runtime.Serialization.DataContractAttribute()]
    public struct SpecificEnergy : System.IComparable, System.IComparable<SpecificEnergy>, IScalar<SpecificEnergy.Subunit>, System.IFormattable
    {
        public enum Subunit
        {
            joule_per_kilogram,
            kilowatthour_per_ton_metric,
            MillionBtu_th_per_pound,
            MillionBtu_th_per_ton,
            kilowatthour_per_ton_us,
        }
        private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

        public static readonly Dimensions Dimensions = new Dimensions(2, 0, -2, 0, 0, 0, 0);

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new[] { 1.0, 3600.0, 2324444000.0, 1162222.0, 3968.321 });

        public static readonly SpecificEnergy Zero = new SpecificEnergy(0.0);

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal readonly double mValue;

        internal SpecificEnergy(double value)
        {
            this.mValue = value;
        }

        public SpecificEnergy(double value, Subunit subunit)
        	: this(Conversions.ToBase(value, (int)subunit))
        {
        }

        public double this[Subunit subunit] { get { return Conversions.FromBase(mValue, (int)subunit); } }

        public string Name { get { return Names.SpecificEnergy; } }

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

        static public SpecificEnergy Parse(string s)
        {
            return Parse(s, null, null, INVALID_SUBUNIT);
        }

        static public SpecificEnergy Parse(string s, System.IFormatProvider provider)
        {
            return Parse(s, null, provider, INVALID_SUBUNIT);
        }

        static public SpecificEnergy Parse(string s, string format, System.IFormatProvider provider)
        {
            return Parse(s, format, provider, INVALID_SUBUNIT);
        }

        static public SpecificEnergy Parse(string s, string format, System.IFormatProvider provider, Subunit subunit)
        {
            return new SpecificEnergy(Conversions.Parse(s, format, provider, subunit));
        }

        static public bool TryParse(string s, out SpecificEnergy result)
        {
            return TryParse(s, null, null, INVALID_SUBUNIT, out result);
        }

        static public bool TryParse(string s, System.IFormatProvider provider, out SpecificEnergy result)
        {
            return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
        }

        static public bool TryParse(string s, string format, System.IFormatProvider provider, out SpecificEnergy result)
        {
            return TryParse(s, format, provider, INVALID_SUBUNIT, out result);
        }

        static public bool TryParse(string s, string format, System.IFormatProvider provider, Subunit subunit, out SpecificEnergy result)
        {
            double val;
            if (Conversions.TryParse(s, format, provider, subunit, out val))
            {
                result = new SpecificEnergy(val);
                return true;
            }

            result = Zero;
            return false;
        }

        public int CompareTo(object obj)
        {
            if (obj is SpecificEnergy)
            {
                return this.mValue.CompareTo(((SpecificEnergy)obj).mValue);
            }

            throw new System.ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                Properties.Resources.MustBeOfType, "SpecificEnergy"));
        }

        public int CompareTo(SpecificEnergy other)
        {
            return this.mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return this.mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return (obj is SpecificEnergy) && (this == (SpecificEnergy)obj);
        }

        static public SpecificEnergy Abs(SpecificEnergy value)
        {
            return new SpecificEnergy(System.Math.Abs(value.mValue));
        }

        static public SpecificEnergy Round(SpecificEnergy value, SpecificEnergy interval)
        {
            return new SpecificEnergy(Core
			.MathExt.Round(value.mValue, interval.mValue));
        }

        static public SpecificEnergy Round(SpecificEnergy value, SpecificEnergy interval, System.MidpointRounding mode)
        {
            return new SpecificEnergy(Core
			.MathExt.Round(value.mValue, interval.mValue, mode));
        }

        static public SpecificEnergy Floor(SpecificEnergy value, SpecificEnergy interval)
        {
            return new SpecificEnergy(Core.MathExt.Floor(value.mValue, interval.mValue));
        }

        static public SpecificEnergy Ceiling(SpecificEnergy value, SpecificEnergy interval)
        {
            return new SpecificEnergy(Core
			.MathExt.Ceiling(value.mValue, interval.mValue));
        }

        static public bool operator ==(SpecificEnergy l, SpecificEnergy r)
        {
            return l.mValue == r.mValue;
        }

        static public bool operator !=(SpecificEnergy l, SpecificEnergy r)
        {
            return l.mValue != r.mValue;
        }

        static public bool operator <(SpecificEnergy l, SpecificEnergy r)
        {
            return l.mValue < r.mValue;
        }

        static public bool operator <=(SpecificEnergy l, SpecificEnergy r)
        {
            return l.mValue <= r.mValue;
        }

        static public bool operator >=(SpecificEnergy l, SpecificEnergy r)
        {
            return l.mValue >= r.mValue;
        }

        static public bool operator >(SpecificEnergy l, SpecificEnergy r)
        {
            return l.mValue > r.mValue;
        }

        static public SpecificEnergy operator +(SpecificEnergy l, SpecificEnergy r)
        {
            return new SpecificEnergy(l.mValue + r.mValue);
        }

        static public SpecificEnergy operator -(SpecificEnergy l)
        {
            return new SpecificEnergy(-l.mValue);
        }

        static public SpecificEnergy operator -(SpecificEnergy l, SpecificEnergy r)
        {
            return new SpecificEnergy(l.mValue - r.mValue);
        }

        static public SpecificEnergy operator *(SpecificEnergy l, double r)
        {
            return new SpecificEnergy(l.mValue * r);
        }

        static public SpecificEnergy operator *(double l, SpecificEnergy r)
        {
            return new SpecificEnergy(l * r.mValue);
        }

        static public SpecificEnergy operator /(SpecificEnergy l, double r)
        {
            return new SpecificEnergy(l.mValue / r);
        }

        static public double operator /(SpecificEnergy l, SpecificEnergy r)
        {
            return l.mValue / r.mValue;
        }

        static public SpecificEnergy operator %(SpecificEnergy l, SpecificEnergy r)
        {
            return new SpecificEnergy(l.mValue % r.mValue);
        }

        static public explicit operator Scalar(SpecificEnergy l)
        {
            return new Scalar(l.mValue, SpecificEnergy.Dimensions);
        }

        static public explicit operator SpecificEnergy(Scalar s)
        {
            if ( SpecificEnergy.Dimensions != s.Dimensions)
            {
                throw new System.ArgumentException(Properties.Resources.DimensionalMismatch);
            }

            return new SpecificEnergy(s.Value);
        }
    }
}
