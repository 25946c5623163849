using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Velrirel;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    [DebuggerDisplay("{this[SpeciesSubunit.PpmAsPO4]} ppm as PO4")]
    [DataContract]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    public struct TotalInorganicPhosphate : ISpecies, IFormattable, IComparable, IComparable<TotalInorganicPhosphate>, IScalar<SpeciesSubunit>
    {
        [DataMember]
        internal double mValue;
        internal TotalInorganicPhosphate(double value)
        {
            this.mValue = value;
        }
        public static TotalInorganicPhosphate operator +(TotalInorganicPhosphate l, Orthophosphate r)
        {
            return new TotalInorganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.Ppm], SpeciesSubunit.PpmAsPO4);
        }
        public static TotalInorganicPhosphate operator +(TotalInorganicPhosphate l, Polyphosphate r)
        {
            return new TotalInorganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }
        public static TotalInorganicPhosphate operator +(TotalInorganicPhosphate l, Pyrophosphate r)
        {
            return new TotalInorganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }
        public static TotalInorganicPhosphate operator +(TotalInorganicPhosphate l, MetaPO4 r)
        {
            return new TotalInorganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }
        public static TotalInorganicPhosphate operator +(TotalInorganicPhosphate l, HexametaPO4 r)
        {
            return new TotalInorganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }
        public static TotalPhosphate operator +(TotalInorganicPhosphate l, TotalOrganicPhosphate r)
        {
            return new TotalPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }
        public const string SHORT_NAME = "TIP";
        public enum Subunit
        {
            MassFraction = 0,
            PpmAsPO4 = 1,
            PpmAsP = 2,
            MilligramPerLiterAsP = 3,
            MilligramPerLiterAsPO4 = 4
        }
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
            Abbreviations.ResourceManager,
            Descriptions.ResourceManager,
            1.0,                                                                    // Mass Fraction
            1.0E-6,                                                                 // PPM as PO4
            Orthophosphate.FORMULA_WEIGHT / Phosphorus.FORMULA_WEIGHT * 1.0E-6,     // PPM as P
            Orthophosphate.FORMULA_WEIGHT / Phosphorus.FORMULA_WEIGHT * 1.0E-6,     // mg/L as P
            1.0E-6);                                                                 // mg/L as PO4
        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get
            {
                return Orthophosphate.EQUIVALENT_WEIGHT;
            }
        }
        internal static MolarMass FORMULA_WEIGHT
        {
            get
            {
                return Orthophosphate.FORMULA_WEIGHT;
            }
        }
        public MolarMass Weight
        {
            get
            {
                return mWeight;
            }
        }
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
                return -3;
            }
        }
        public string Name
        {
            get
            {
                return Names.TotalInorganicPhosphate;
            }
        }
        public string ShortName
        {
            get
            {
                return SHORT_NAME;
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
                return SpeciesSubunit.PpmAsP | SpeciesSubunit.PpmAsPO4 | SpeciesSubunit.MilligramPerLiterAsP | SpeciesSubunit.MilligramPerLiterAsPO4;
            }
        }

        private static readonly MolarMass mWeight = new MolarMass(94.971362, MolarMass.Subunit.gram_per_mole);

        public static readonly TotalInorganicPhosphate Zero = new TotalInorganicPhosphate(0.0);

        public TotalInorganicPhosphate(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }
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
        public static TotalInorganicPhosphate FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new TotalInorganicPhosphate(concentration * mWeight / solvent);
        }
        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }
        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }
        public static TotalInorganicPhosphate FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new TotalInorganicPhosphate(speciesDensity / substanceDensity);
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
            if (obj is TotalInorganicPhosphate) return this.mValue.CompareTo(((TotalInorganicPhosphate)obj).mValue);
            else throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "TotalInorganicPhosphate"));
        }
        public Int32 CompareTo(TotalInorganicPhosphate other)
        {
            return mValue.CompareTo(other.mValue);
        }
        public override Int32 GetHashCode()
        {
            return mValue.GetHashCode();
        }
        public override Boolean Equals(Object obj)
        {
            return obj is TotalInorganicPhosphate && this == (TotalInorganicPhosphate)obj;
        }
        public static Boolean operator ==(TotalInorganicPhosphate l, TotalInorganicPhosphate r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }
        public static Boolean operator !=(TotalInorganicPhosphate l, TotalInorganicPhosphate r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }
        public static Boolean operator <(TotalInorganicPhosphate l, TotalInorganicPhosphate r)
        {
            return l.mValue < r.mValue;
        }
        public static Boolean operator <=(TotalInorganicPhosphate l, TotalInorganicPhosphate r)
        {
            return l.mValue <= r.mValue || l == r;
        }
        public static Boolean operator >=(TotalInorganicPhosphate l, TotalInorganicPhosphate r)
        {
            return l.mValue >= r.mValue || l == r;
        }
        public static Boolean operator >(TotalInorganicPhosphate l, TotalInorganicPhosphate r)
        {
            return l.mValue > r.mValue;
        }
        public static TotalInorganicPhosphate operator +(TotalInorganicPhosphate l, TotalInorganicPhosphate r)
        {
            return new TotalInorganicPhosphate(l.mValue + r.mValue);
        }
        public static TotalInorganicPhosphate operator -(TotalInorganicPhosphate l)
        {
            return new TotalInorganicPhosphate(-l.mValue);
        }
        public static TotalInorganicPhosphate operator -(TotalInorganicPhosphate l, TotalInorganicPhosphate r)
        {
            return new TotalInorganicPhosphate(l.mValue - r.mValue);
        }
        public static TotalInorganicPhosphate operator *(TotalInorganicPhosphate l, Double r)
        {
            return new TotalInorganicPhosphate(l.mValue * r);
        }
        public static TotalInorganicPhosphate operator *(Double l, TotalInorganicPhosphate r)
        {
            return new TotalInorganicPhosphate(l * r.mValue);
        }
        public static MassRate operator *(TotalInorganicPhosphate l, MassRate r)
        {
            return l.mValue * r;
        }
        public static MassRate operator *(MassRate l, TotalInorganicPhosphate r)
        {
            return l * r.mValue;
        }
        public static TotalInorganicPhosphate operator /(TotalInorganicPhosphate l, Double r)
        {
            return new TotalInorganicPhosphate(l.mValue / r);
        }
        public static Double operator /(TotalInorganicPhosphate l, TotalInorganicPhosphate r)
        {
            return l.mValue / r.mValue;
        }
        public static TotalInorganicPhosphate operator %(TotalInorganicPhosphate l, TotalInorganicPhosphate r)
        {
            return new TotalInorganicPhosphate(l.mValue % r.mValue);
        }
        public static TotalInorganicPhosphate Min(TotalInorganicPhosphate l, TotalInorganicPhosphate r)
        {
            return l.mValue > r.mValue ? r : l;
        }
        public static TotalInorganicPhosphate Max(TotalInorganicPhosphate l, TotalInorganicPhosphate r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
    }
}
