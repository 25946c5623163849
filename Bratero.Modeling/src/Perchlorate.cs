using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using static System.Math;

namespace Bratero.Modeling.Species
{
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    public struct Perchlorate : ISpecies, IFormattable, IComparable, IComparable<Perchlorate>, IScalar<SpeciesSubunit>
    {
        public const string SHORT_NAME = "ClO4";

        [DataMember]
        internal double mValue;

        internal Perchlorate(double value)
        {
            mValue = value;
        }

        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get { return new MolarMass(99.4487, MolarMass.Subunit.gram_per_mole); }
        }

        internal static MolarMass FORMULA_WEIGHT
        {
            get { return new MolarMass(99.4487, MolarMass.Subunit.gram_per_mole); }
        }

        public MolarMass Weight
        {
            get { return mWeight; }
        }

        public MolarMass EquivalentWeight
        {
            get { return EQUIVALENT_WEIGHT; }
        }

        public int Charge
        {
            get { return -1; }
        }

        public string Name
        {
            get { return Names.Perchlorate; }
        }

        public string ShortName
        {
            get { return SHORT_NAME; }
        }

        public SpeciesType Type
        {
            get { return SpeciesType.Anion; }
        }

        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter;
            }
        }

        public Perchlorate(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }

        public double this[SpeciesSubunit subunit]
        {
            get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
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
            return Conversions.ToString(mValue, null, null);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        public static Perchlorate FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Perchlorate(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static Perchlorate FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Perchlorate(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        private static Subunit ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (Subunit)Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        public int CompareTo(object obj)
        {
            if (obj is Perchlorate)
            {
                return mValue.CompareTo(((Perchlorate)obj).mValue);
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Perchlorate"));
        }

        public int CompareTo(Perchlorate other)
        {
            return mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is Perchlorate && this == (Perchlorate)obj;
        }

        public static bool operator ==(Perchlorate l, Perchlorate r)
        {
            return Abs(l.mValue - r.mValue) == 0d;
        }

        public static bool operator !=(Perchlorate l, Perchlorate r)
        {
            return Abs(l.mValue - r.mValue) > 0d;
        }

        public static bool operator <(Perchlorate l, Perchlorate r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(Perchlorate l, Perchlorate r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >=(Perchlorate l, Perchlorate r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator >(Perchlorate l, Perchlorate r)
        {
            return l.mValue > r.mValue;
        }

        public static Perchlorate operator +(Perchlorate l, Perchlorate r)
        {
            return new Perchlorate(l.mValue + r.mValue);
        }

        public static Perchlorate operator -(Perchlorate l)
        {
            return new Perchlorate(-l.mValue);
        }

        public static Perchlorate operator -(Perchlorate l, Perchlorate r)
        {
            return new Perchlorate(l.mValue - r.mValue);
        }

        public static Perchlorate operator *(Perchlorate l, double r)
        {
            return new Perchlorate(l.mValue * r);
        }

        public static Perchlorate operator *(double l, Perchlorate r)
        {
            return new Perchlorate(l * r.mValue);
        }

        public static MassRate operator *(Perchlorate l, MassRate r)
        {
            return l.mValue * r;
        }

        public static MassRate operator *(MassRate l, Perchlorate r)
        {
            return l * r.mValue;
        }

        public static Perchlorate operator /(Perchlorate l, double r)
        {
            return new Perchlorate(l.mValue / r);
        }

        public static double operator /(Perchlorate l, Perchlorate r)
        {
            return l.mValue / r.mValue;
        }

        public static Perchlorate operator %(Perchlorate l, Perchlorate r)
        {
            return new Perchlorate(l.mValue % r.mValue);
        }

        public static Perchlorate Min(Perchlorate l, Perchlorate r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static Perchlorate Max(Perchlorate l, Perchlorate r)
        {
            return l.mValue >= r.mValue ? l : r;
        }

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
            Abbreviations.ResourceManager,
            Descriptions.ResourceManager,
            new double[] { 1d, 0.01, 1e-06, 1e-09, 1e-06, 1e-09, EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-06 });

        private static readonly MolarMass mWeight = new MolarMass(99.4487, MolarMass.Subunit.gram_per_mole);

        public static readonly Perchlorate Zero = new Perchlorate(0d);

        public enum Subunit
        {
            MassFraction = 0,
            Percent,
            Ppm,
            Ppb,
            MilligramPerLiter,
            MicrogramPerLiter,
            PpmAsCaCO3
        }
    }
}
