#pragma warning disable 1591

namespace Velrirel.Numerics.SI
{
    [System.Diagnostics.DebuggerDisplay("{mValue} kg/kg")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Velrirel.Numerics.SI","2.0")]
    [System.Runtime.Serialization.DataContractAttribute()]
    public struct SpecificMass : System.IComparable, System.IComparable<SpecificMass>, IScalar<SpecificMass.Subunit>, System.IFormattable
    {
        public enum Subunit
        {
            kilogram_per_kilogram,
            kilogram_per_ton,
            pound_per_ton,
        }
        private const Subunit INVALID_SUBUNIT = (Subunit)(-1);

        public static readonly Dimensions Dimensions = new Dimensions(0, 0, 0, 0, 0, 0, 0);

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new[] { 1.0, 0.001, 0.0005 });

        public static readonly SpecificMass Zero = new SpecificMass(0.0);

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal readonly double mValue;

        internal SpecificMass(double value)
        {
            this.mValue = value;
        }

        public SpecificMass(double value, Subunit subunit)
        	: this(Conversions.ToBase(value, (int)subunit))
        {
        }

        public double this[Subunit subunit] { get { return Conversions.FromBase(mValue, (int)subunit); } }

        public string Name { get { return Names.SpecificMass; } }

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

        static public SpecificMass Parse(string s)
        {
            return Parse(s, null, null, INVALID_SUBUNIT);
        }

        static public SpecificMass Parse(string s, System.IFormatProvider provider)
        {
            return Parse(s, null, provider, INVALID_SUBUNIT);
        }

        static public SpecificMass Parse(string s, string format, System.IFormatProvider provider)
        {
            return Parse(s, format, provider, INVALID_SUBUNIT);
        }

        static public SpecificMass Parse(string s, string format, System.IFormatProvider provider, Subunit subunit)
        {
            return new SpecificMass(Conversions.Parse(s, format, provider, subunit));
        }

        static public bool TryParse(string s, out SpecificMass result)
        {
            return TryParse(s, null, null, INVALID_SUBUNIT, out result);
        }

        static public bool TryParse(string s, System.IFormatProvider provider, out SpecificMass result)
        {
            return TryParse(s, null, provider, INVALID_SUBUNIT, out result);
        }

        static public bool TryParse(string s, string format, System.IFormatProvider provider, out SpecificMass result)
        {
            return TryParse(s, format, provider, INVALID_SUBUNIT, out result);
        }

        static public bool TryParse(string s, string format, System.IFormatProvider provider, Subunit subunit, out SpecificMass result)
        {
            double val;
            if (Conversions.TryParse(s, format, provider, subunit, out val))
            {
                result = new SpecificMass(val);
                return true;
            }

            result = Zero;
            return false;
        }

        public int CompareTo(object obj)
        {
            if (obj is SpecificMass)
            {
                return this.mValue.CompareTo(((SpecificMass)obj).mValue);
            }

            throw new System.ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                Properties.Resources.MustBeOfType, "SpecificMass"));
        }

        public int CompareTo(SpecificMass other)
        {
            return this.mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return this.mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return (obj is SpecificMass) && (this == (SpecificMass)obj);
        }

        static public SpecificMass Abs(SpecificMass value)
        {
            return new SpecificMass(System.Math.Abs(value.mValue));
        }

        static public SpecificMass Round(SpecificMass value, SpecificMass interval)
        {
            return new SpecificMass(Core
			.MathExt.Round(value.mValue, interval.mValue));
        }

        static public SpecificMass Round(SpecificMass value, SpecificMass interval, System.MidpointRounding mode)
        {
            return new SpecificMass(Core
			.MathExt.Round(value.mValue, interval.mValue, mode));
        }

        static public SpecificMass Floor(SpecificMass value, SpecificMass interval)
        {
            return new SpecificMass(Core.MathExt.Floor(value.mValue, interval.mValue));
        }

        static public SpecificMass Ceiling(SpecificMass value, SpecificMass interval)
        {
            return new SpecificMass(Core
			.MathExt.Ceiling(value.mValue, interval.mValue));
        }

        static public bool operator ==(SpecificMass l, SpecificMass r)
        {
            return l.mValue == r.mValue;
        }

        static public bool operator !=(SpecificMass l, SpecificMass r)
        {
            return l.mValue != r.mValue;
        }

        static public bool operator <(SpecificMass l, SpecificMass r)
        {
            return l.mValue < r.mValue;
        }

        static public bool operator <=(SpecificMass l, SpecificMass r)
        {
            return l.mValue <= r.mValue;
        }

        static public bool operator >=(SpecificMass l, SpecificMass r)
        {
            return l.mValue >= r.mValue;
        }

        static public bool operator >(SpecificMass l, SpecificMass r)
        {
            return l.mValue > r.mValue;
        }

        static public SpecificMass operator +(SpecificMass l, SpecificMass r)
        {
            return new SpecificMass(l.mValue + r.mValue);
        }

        static public SpecificMass operator -(SpecificMass l)
        {
            return new SpecificMass(-l.mValue);
        }

        static public SpecificMass operator -(SpecificMass l, SpecificMass r)
        {
            return new SpecificMass(l.mValue - r.mValue);
        }

        static public SpecificMass operator *(SpecificMass l, double r)
        {
            return new SpecificMass(l.mValue * r);
        }

        static public SpecificMass operator *(double l, SpecificMass r)
        {
            return new SpecificMass(l * r.mValue);
        }

        static public SpecificMass operator /(SpecificMass l, double r)
        {
            return new SpecificMass(l.mValue / r);
        }

        static public double operator /(SpecificMass l, SpecificMass r)
        {
            return l.mValue / r.mValue;
        }

        static public SpecificMass operator %(SpecificMass l, SpecificMass r)
        {
            return new SpecificMass(l.mValue % r.mValue);
        }

        static public ReciprocalMass operator *(SpecificMass l, ReciprocalMass r)
        {
            return new ReciprocalMass(l.mValue * r.mValue);
        }

        static public explicit operator Scalar(SpecificMass l)
        {
            return new Scalar(l.mValue, SpecificMass.Dimensions);
        }

        static public explicit operator SpecificMass(Scalar s)
        {
            if ( SpecificMass.Dimensions != s.Dimensions)
            {
                throw new System.ArgumentException(Properties.Resources.DimensionalMismatch);
            }

            return new SpecificMass(s.Value);
        }
    }
}
