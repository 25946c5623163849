using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Velrirel;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [DataContract]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    public struct Phosphorus : ISpecies, IFormattable, IComparable, IComparable<Phosphorus>, IScalar<SpeciesSubunit>
    {
        [DataMember]
        internal double mValue;
        internal Phosphorus(double value)
        {
            this.mValue = value;
        }

        public const string SHORT_NAME = "P";
        public enum Subunit
        {
            MassFraction = 0,
            Percent = 1,
            Ppm = 2,
            Ppb = 3,
            MilligramPerLiter = 4,
            MicrogramPerLiter = 5
        }
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
            Abbreviations.ResourceManager,
            Descriptions.ResourceManager,
            1.0,        // Mass Fraction
            0.01,       // Percent
            1.0E-6,     // PPM
            1.0E-9,     // PPB
            1.0E-6,     // mg/L
            1.0E-9);    // ug/L
        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get
            {
                return new MolarMass(30.973762, MolarMass.Subunit.gram_per_mole);
            }
        }
        internal static MolarMass FORMULA_WEIGHT
        {
            get
            {
                return new MolarMass(30.973762, MolarMass.Subunit.gram_per_mole);
            }
        }
        public MolarMass Weight
        {
            get
            {
                return mWeight;
            }
        }
        private static readonly MolarMass mWeight = new MolarMass(30.973762, MolarMass.Subunit.gram_per_mole);

        public MolarMass EquivalentWeight
        {
            get
            {
                return EQUIVALENT_WEIGHT;
            }
        }
        public int Charge
        {
            get
            {
                return 0;
            }
        }
        public string Name
        {
            get
            {
                return Names.Phosphorus;
            }
        }
        public string ShortName
        {
            get
            {
                return "P";
            }
        }
        public SpeciesType Type
        {
            get
            {
                return SpeciesType.Other;
            }
        }
        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter;
            }
        }

        public static readonly Phosphorus Zero = new Phosphorus(0.0);
        public Phosphorus(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }
        public double this[SpeciesSubunit subunit]
        {
            get
            {
                return Conversions.FromBase(mValue, ToTypeSubunit(subunit));
            }
        }
        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }
        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return this * factor;
        }
        public string Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }
        public override string ToString()
        {
            return ToString((string)null, null);
        }
        public string ToString(string format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }
        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }
        public static Phosphorus FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Phosphorus(concentration * mWeight / solvent);
        }
        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }
        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }
        public static Phosphorus FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Phosphorus(speciesDensity / substanceDensity);
        }
        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }
        private static Int32 ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (Int32)Enum.Parse(typeof(Subunit), subunit.ToString());
        }
        public Int32 CompareTo(Object obj)
        {
            if (obj is Phosphorus) return this.mValue.CompareTo(((Phosphorus)obj).mValue);
            else throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Phosphorus"));
        }
        public Int32 CompareTo(Phosphorus other)
        {
            return mValue.CompareTo(other.mValue);
        }
        public override Int32 GetHashCode()
        {
            return mValue.GetHashCode();
        }
        public override Boolean Equals(Object obj)
        {
            return obj is Phosphorus && this == (Phosphorus)obj;
        }
        public static Boolean operator ==(Phosphorus l, Phosphorus r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }
        public static Boolean operator !=(Phosphorus l, Phosphorus r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }
        public static Boolean operator <(Phosphorus l, Phosphorus r)
        {
            return l.mValue < r.mValue;
        }
        public static Boolean operator <=(Phosphorus l, Phosphorus r)
        {
            return l.mValue <= r.mValue || l == r;
        }
        public static Boolean operator >=(Phosphorus l, Phosphorus r)
        {
            return l.mValue >= r.mValue || l == r;
        }
        public static Boolean operator >(Phosphorus l, Phosphorus r)
        {
            return l.mValue > r.mValue;
        }
        public static Phosphorus operator +(Phosphorus l, Phosphorus r)
        {
            return new Phosphorus(l.mValue + r.mValue);
        }
        public static Phosphorus operator -(Phosphorus l)
        {
            return new Phosphorus(-l.mValue);
        }
        public static Phosphorus operator -(Phosphorus l, Phosphorus r)
        {
            return new Phosphorus(l.mValue - r.mValue);
        }
        public static Phosphorus operator *(Phosphorus l, Double r)
        {
            return new Phosphorus(l.mValue * r);
        }
        public static Phosphorus operator *(Double l, Phosphorus r)
        {
            return new Phosphorus(l * r.mValue);
        }
        public static MassRate operator *(Phosphorus l, MassRate r)
        {
            return l.mValue * r;
        }
        public static MassRate operator *(MassRate l, Phosphorus r)
        {
            return l * r.mValue;
        }
        public static Phosphorus operator /(Phosphorus l, Double r)
        {
            return new Phosphorus(l.mValue / r);
        }
        public static Double operator /(Phosphorus l, Phosphorus r)
        {
            return l.mValue / r.mValue;
        }
        public static Phosphorus operator %(Phosphorus l, Phosphorus r)
        {
            return new Phosphorus(l.mValue % r.mValue);
        }
        public static Phosphorus Min(Phosphorus l, Phosphorus r)
        {
            return l.mValue > r.mValue ? r : l;
        }
        public static Phosphorus Max(Phosphorus l, Phosphorus r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
    }
}
