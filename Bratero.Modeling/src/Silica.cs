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
    public struct Silica : ISpecies, IFormattable, IComparable, IComparable<Silica>, IScalar<SpeciesSubunit>
    {
        public const string SHORT_NAME = "SiO2";

        [DataMember]
        internal double mValue;

        internal Silica(double value)
        {
            mValue = value;
        }

        public Silica(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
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

        internal static MolarMass EQUIVALENT_WEIGHT => new MolarMass(30.04215, MolarMass.Subunit.gram_per_mole);
        internal static MolarMass FORMULA_WEIGHT => new MolarMass(60.0843,MolarMass.Subunit.gram_per_mole);

        static readonly MolarMass mWeight = new MolarMass(60.0843,MolarMass.Subunit.gram_per_mole);

        public MolarMass Weight => mWeight;

        public MolarMass EquivalentWeight => EQUIVALENT_WEIGHT;

        public int Charge => -2;

        public string Name => Names.Silica;

        public string ShortName => SHORT_NAME;

        public SpeciesType Type => SpeciesType.Anion;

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

        public static Silica FromMolarConcentration(MolarConcentration concentration, Density solvent) =>
            new Silica(concentration * mWeight / solvent);

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) =>
            FromMolarConcentration(concentration, solvent);

        public Density ToDensity(Density substanceDensity) => mValue * substanceDensity;

        public static Silica FromDensity(Density speciesDensity, Density substanceDensity) =>
            new Silica(speciesDensity / substanceDensity);

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity) =>
            FromDensity(speciesDensity, substanceDensity);

        static int ToTypeSubunit(SpeciesSubunit subunit) =>
            (int)Enum.Parse(typeof(Subunit), subunit.ToString());

        public int CompareTo(object obj)
        {
            if (obj is Silica)
                return mValue.CompareTo(((Silica)obj).mValue);
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Silica"));
        }

        public int CompareTo(Silica other) => mValue.CompareTo(other.mValue);

        public override int GetHashCode() => mValue.GetHashCode();

        public override bool Equals(object obj) => obj is Silica && this == (Silica)obj;

        public static bool operator ==(Silica l, Silica r) => Math.Abs(l.mValue - r.mValue) == 0.0;
        public static bool operator !=(Silica l, Silica r) => Math.Abs(l.mValue - r.mValue) > 0.0;
        public static bool operator <(Silica l, Silica r) => l.mValue < r.mValue;
        public static bool operator <=(Silica l, Silica r) => l.mValue <= r.mValue || l == r;
        public static bool operator >=(Silica l, Silica r) => l.mValue >= r.mValue || l == r;
        public static bool operator >(Silica l, Silica r) => l.mValue > r.mValue;

        public static Silica operator +(Silica l, Silica r) => new Silica(l.mValue + r.mValue);
        public static Silica operator -(Silica l) => new Silica(-l.mValue);
        public static Silica operator -(Silica l, Silica r) => new Silica(l.mValue - r.mValue);
        public static Silica operator *(Silica l, double r) => new Silica(l.mValue * r);
        public static Silica operator *(double l, Silica r) => new Silica(l * r.mValue);
        public static MassRate operator *(Silica l, MassRate r) => l.mValue * r;
        public static MassRate operator *(MassRate l, Silica r) => l * r.mValue;
        public static Silica operator /(Silica l, double r) => new Silica(l.mValue / r);
        public static double operator /(Silica l, Silica r) => l.mValue / r.mValue;
        public static Silica operator %(Silica l, Silica r) => new Silica(l.mValue % r.mValue);

        public static Silica Min(Silica l, Silica r) => l.mValue > r.mValue ? r : l;

        public static Silica Max(Silica l, Silica r) => l.mValue >= r.mValue ? l : r;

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

        public static readonly Silica Zero = new Silica(0);

    }
}
