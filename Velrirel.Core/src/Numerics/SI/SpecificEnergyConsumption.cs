#pragma warning disable 1591

namespace Velrirel.Numerics.SI
{
    [System.Diagnostics.DebuggerDisplay("{mValue} J/m^3")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Velrirel.Numerics.SI","2.0")]
    [System.Runtime.Serialization.DataContractAttribute()]
    public struct SpecificEnergyConsumption : System.IComparable, System.IComparable<SpecificEnergyConsumption>, IScalar<SpecificEnergyConsumption.Subunit>, System.IFormattable
    {
        public enum Subunit
        {
            joule_per_cubic_meter,
            kilowatt_hour_per_cubic_meter,
            kilowatt_hour_per_gallon,
            watt_hour_per_cubic_meter,
        }
        private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

        public static readonly Dimensions Dimensions = new Dimensions(-1, 1, -2, 0, 0, 0, 0);

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new[] { 1.0, 3600000.0, 951019334.223065, 3600.0 });

        public static readonly SpecificEnergyConsumption Zero = new SpecificEnergyConsumption(0.0);

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal readonly double mValue;

        internal SpecificEnergyConsumption(double value)
        {
            this.mValue = value;
        }

        public SpecificEnergyConsumption(double value, Subunit subunit)
        	: this(Conversions.ToBase(value, (int)subunit))
        {
        }

        public double this[Subunit subunit] { get { return Conversions.FromBase(mValue, (int)subunit); } }

        public string Name { get { return Names.SpecificEnergyConsumption; } }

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

        static public SpecificEnergyConsumption Parse(string s)
        {
            return Parse(s, null, null, INVALID_SUBUNIT);
        }

        static public SpecificEnergyConsumption Parse(string s, System.IFormatProvider provider)
        {
            return Parse(s, null, provider, INVALID_SUBUNIT);
        }

        static public SpecificEnergyConsumption Parse(string s, string format, System.IFormatProvider provider)
        {
            return Parse(s, format, provider, INVALID_SUBUNIT);
        }

        static public SpecificEnergyConsumption Parse(string s, string format, System.IFormatProvider provider, Subunit subunit)
        {
            return new SpecificEnergyConsumption(Conversions.Parse(s, format, provider, subunit));
        }

        static public bool TryParse(string s, out SpecificEnergyConsumption result)
        {
            return TryParse(s, null, null, INVALID_SUBUNIT, out result);
        }

        static public bool TryParse(string s, System.IFormatProvider provider, out SpecificEnergyConsumption result)
        {
            return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
        }

        static public bool TryParse(string s, string format, System.IFormatProvider provider, out SpecificEnergyConsumption result)
        {
            return TryParse(s, format, provider, INVALID_SUBUNIT, out result);
        }

        static public bool TryParse(string s, string format, System.IFormatProvider provider, Subunit subunit, out SpecificEnergyConsumption result)
        {
            double val;
            if (Conversions.TryParse(s, format, provider, subunit, out val))
            {
                result = new SpecificEnergyConsumption(val);
                return true;
            }

            result = Zero;
            return false;
        }

        public int CompareTo(object obj)
        {
            if (obj is SpecificEnergyConsumption)
            {
                return this.mValue.CompareTo(((SpecificEnergyConsumption)obj).mValue);
            }

            throw new System.ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                Properties.Resources.MustBeOfType, "SpecificEnergyConsumption"));
        }

        public int CompareTo(SpecificEnergyConsumption other)
        {
            return this.mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return this.mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return (obj is SpecificEnergyConsumption) && (this == (SpecificEnergyConsumption)obj);
        }

        static public SpecificEnergyConsumption Abs(SpecificEnergyConsumption value)
        {
            return new SpecificEnergyConsumption(System.Math.Abs(value.mValue));
        }

        static public SpecificEnergyConsumption Round(SpecificEnergyConsumption value, SpecificEnergyConsumption interval)
        {
            return new SpecificEnergyConsumption(Core
			.MathExt.Round(value.mValue, interval.mValue));
        }

        static public SpecificEnergyConsumption Round(SpecificEnergyConsumption value, SpecificEnergyConsumption interval, System.MidpointRounding mode)
        {
            return new SpecificEnergyConsumption(Core
			.MathExt.Round(value.mValue, interval.mValue, mode));
        }

        static public SpecificEnergyConsumption Floor(SpecificEnergyConsumption value, SpecificEnergyConsumption interval)
        {
            return new SpecificEnergyConsumption(Core.MathExt.Floor(value.mValue, interval.mValue));
        }

        static public SpecificEnergyConsumption Ceiling(SpecificEnergyConsumption value, SpecificEnergyConsumption interval)
        {
            return new SpecificEnergyConsumption(Core
			.MathExt.Ceiling(value.mValue, interval.mValue));
        }

        static public bool operator ==(SpecificEnergyConsumption l, SpecificEnergyConsumption r)
        {
            return l.mValue == r.mValue;
        }

        static public bool operator !=(SpecificEnergyConsumption l, SpecificEnergyConsumption r)
        {
            return l.mValue != r.mValue;
        }

        static public bool operator <(SpecificEnergyConsumption l, SpecificEnergyConsumption r)
        {
            return l.mValue < r.mValue;
        }

        static public bool operator <=(SpecificEnergyConsumption l, SpecificEnergyConsumption r)
        {
            return l.mValue <= r.mValue;
        }

        static public bool operator >=(SpecificEnergyConsumption l, SpecificEnergyConsumption r)
        {
            return l.mValue >= r.mValue;
        }

        static public bool operator >(SpecificEnergyConsumption l, SpecificEnergyConsumption r)
        {
            return l.mValue > r.mValue;
        }

        static public SpecificEnergyConsumption operator +(SpecificEnergyConsumption l, SpecificEnergyConsumption r)
        {
            return new SpecificEnergyConsumption(l.mValue + r.mValue);
        }

        static public SpecificEnergyConsumption operator -(SpecificEnergyConsumption l)
        {
            return new SpecificEnergyConsumption(-l.mValue);
        }

        static public SpecificEnergyConsumption operator -(SpecificEnergyConsumption l, SpecificEnergyConsumption r)
        {
            return new SpecificEnergyConsumption(l.mValue - r.mValue);
        }

        static public SpecificEnergyConsumption operator *(SpecificEnergyConsumption l, double r)
        {
            return new SpecificEnergyConsumption(l.mValue * r);
        }

        static public SpecificEnergyConsumption operator *(double l, SpecificEnergyConsumption r)
        {
            return new SpecificEnergyConsumption(l * r.mValue);
        }

        static public SpecificEnergyConsumption operator /(SpecificEnergyConsumption l, double r)
        {
            return new SpecificEnergyConsumption(l.mValue / r);
        }

        static public double operator /(SpecificEnergyConsumption l, SpecificEnergyConsumption r)
        {
            return l.mValue / r.mValue;
        }

        static public SpecificEnergyConsumption operator %(SpecificEnergyConsumption l, SpecificEnergyConsumption r)
        {
            return new SpecificEnergyConsumption(l.mValue % r.mValue);
        }

        static public explicit operator Scalar(SpecificEnergyConsumption l)
        {
            return new Scalar(l.mValue, SpecificEnergyConsumption.Dimensions);
        }

        static public explicit operator SpecificEnergyConsumption(Scalar s)
        {
            if ( SpecificEnergyConsumption.Dimensions != s.Dimensions)
            {
                throw new System.ArgumentException(Properties.Resources.DimensionalMismatch);
            }

            return new SpecificEnergyConsumption(s.Value);
        }
    }
}
