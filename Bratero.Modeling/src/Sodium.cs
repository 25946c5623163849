using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    [DataContract]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    public struct Sodium : ISpecies, IFormattable, IComparable, IComparable<Sodium>, IScalar<SpeciesSubunit>
    {
        public const string SHORT_NAME = "Na";

        [DataMember]
        internal double mValue;

        internal Sodium(double value)
        {
            mValue = value;
        }

        public Sodium(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
            Abbreviations.ResourceManager,
            Descriptions.ResourceManager,
            new[]
        {
            1.0,
            0.01,
            1.0e-6,
            1.0e-9,
            EQUIVALENT_WEIGHT/CalciumCarbonate.EQUIVALENT_WEIGHT*1.0e-6,
            EQUIVALENT_WEIGHT/CalciumCarbonate.EQUIVALENT_WEIGHT*1.0e-9,
            1.0e-6,
            1.0e-9,
            EQUIVALENT_WEIGHT/CalciumCarbonate.EQUIVALENT_WEIGHT*1.0e-6,
            EQUIVALENT_WEIGHT/CalciumCarbonate.EQUIVALENT_WEIGHT*1.0e-9,
            9.765625e-7,
            EQUIVALENT_WEIGHT/CalciumCarbonate.EQUIVALENT_WEIGHT*1.0e-6*0.9765625
        }
            );

        internal static MolarMass EQUIVALENT_WEIGHT => new MolarMass(22.98976928,MolarMass.Subunit.gram_per_mole);
        internal static MolarMass FORMULA_WEIGHT => new MolarMass(22.98976928,MolarMass.Subunit.gram_per_mole);

        static readonly MolarMass mWeight = new MolarMass(22.98976928,MolarMass.Subunit.gram_per_mole);

        public MolarMass Weight => mWeight;

        public MolarMass EquivalentWeight => EQUIVALENT_WEIGHT;

        public int Charge => 1;

        public string Name => Names.Sodium;

        public string ShortName => SHORT_NAME;

        public SpeciesType Type => SpeciesType.Cation;

        public SpeciesSubunit AvailableSubunits =>
            SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb |
            SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpbAsCaCO3 |
            SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter |
            SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3 |
            SpeciesSubunit.MilligramPerLiter_SeaWater;

        public double this[SpeciesSubunit subunit] => Conversions.FromBase(mValue, ToTypeSubunit(subunit));

        public string Abbreviation(SpeciesSubunit subunit) => Conversions.Abbreviation(ToTypeSubunit(subunit));

        ISpecies ISpecies.ApplyFactor(double factor) => this * factor;

        public string Description(SpeciesSubunit subunit) => Conversions.Description(ToTypeSubunit(subunit));

        public override string ToString() => Conversions.ToString(mValue, null, null);

        public string ToString(string format, IFormatProvider provider) => Conversions.ToString(mValue, format, provider);

        public MolarConcentration ToMolarConcentration(Density solvent) => mValue * solvent / Weight;

        public static Sodium FromMolarConcentration(MolarConcentration concentration, Density solvent) =>
            new Sodium(concentration * mWeight / solvent);

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) =>
            FromMolarConcentration(concentration, solvent);

        public Density ToDensity(Density substanceDensity) => mValue * substanceDensity;

        public static Sodium FromDensity(Density speciesDensity, Density substanceDensity) =>
            new Sodium(speciesDensity / substanceDensity);

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity) =>
            FromDensity(speciesDensity, substanceDensity);

        static int ToTypeSubunit(SpeciesSubunit subunit) =>
            (int)Enum.Parse(typeof(Subunit), subunit.ToString());

        public int CompareTo(object obj)
        {
            if (obj is Sodium)
                return mValue.CompareTo(((Sodium)obj).mValue);
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Sodium"));
        }

        public int CompareTo(Sodium other) => mValue.CompareTo(other.mValue);

        public override int GetHashCode() => mValue.GetHashCode();

        public override bool Equals(object obj) => obj is Sodium && this == (Sodium)obj;

        public static bool operator ==(Sodium l, Sodium r) => Math.Abs(l.mValue - r.mValue) == 0.0;
        public static bool operator !=(Sodium l, Sodium r) => Math.Abs(l.mValue - r.mValue) > 0.0;
        public static bool operator <(Sodium l, Sodium r) => l.mValue < r.mValue;
        public static bool operator <=(Sodium l, Sodium r) => l.mValue <= r.mValue || l == r;
        public static bool operator >=(Sodium l, Sodium r) => l.mValue >= r.mValue || l == r;
        public static bool operator >(Sodium l, Sodium r) => l.mValue > r.mValue;

        public static Sodium operator +(Sodium l, Sodium r) => new Sodium(l.mValue + r.mValue);
        public static Sodium operator -(Sodium l) => new Sodium(-l.mValue);
        public static Sodium operator -(Sodium l, Sodium r) => new Sodium(l.mValue - r.mValue);
        public static Sodium operator *(Sodium l, double r) => new Sodium(l.mValue * r);
        public static Sodium operator *(double l, Sodium r) => new Sodium(l * r.mValue);
        public static MassRate operator *(Sodium l, MassRate r) => l.mValue * r;
        public static MassRate operator *(MassRate l, Sodium r) => l * r.mValue;
        public static Sodium operator /(Sodium l, double r) => new Sodium(l.mValue / r);
        public static double operator /(Sodium l, Sodium r) => l.mValue / r.mValue;
        public static Sodium operator %(Sodium l, Sodium r) => new Sodium(l.mValue % r.mValue);

        public static Sodium Min(Sodium l, Sodium r) => l.mValue > r.mValue ? r : l;

        public static Sodium Max(Sodium l, Sodium r) => l.mValue >= r.mValue ? l : r;

        public enum Subunit
        {
            MassFraction,
            Percent,
            Ppm,
            Ppb,
            PpmAsCaCO3,
            PpbAsCaCO3,
            MilligramPerLiter,
            MicrogramPerLiter,
            MilligramPerLiterAsCaCO3,
            MicrogramPerLiterAsCaCO3,
            MilligramPerLiter_SeaWater,
            MilligramPerLiterAsCaCO3_SeaWater
        }

        public static readonly Sodium Zero = new Sodium(0);

    }
}
