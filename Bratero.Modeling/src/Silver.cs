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
    public struct Silver : ISpecies, IFormattable, IComparable, IComparable<Silver>, IScalar<SpeciesSubunit>
    {
        public const string SHORT_NAME = "Ag";

        [DataMember]
        internal double mValue;

        internal Silver(double value)
        {
            mValue = value;
        }

        public Silver(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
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
            EQUIVALENT_WEIGHT/CalciumCarbonate.EQUIVALENT_WEIGHT*1.0e-9
        }
            );

        internal static MolarMass EQUIVALENT_WEIGHT => new MolarMass(107.8682, MolarMass.Subunit.gram_per_mole);
        internal static MolarMass FORMULA_WEIGHT => new MolarMass(107.8682,MolarMass.Subunit.gram_per_mole);

        static readonly MolarMass mWeight = new MolarMass(107.8682,MolarMass.Subunit.gram_per_mole);

        public MolarMass Weight => mWeight;

        public MolarMass EquivalentWeight => EQUIVALENT_WEIGHT;

        public int Charge => 1;

        public string Name => Names.Silver;

        public string ShortName => SHORT_NAME;

        public SpeciesType Type => SpeciesType.Cation;

        public SpeciesSubunit AvailableSubunits =>
            SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb |
            SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpbAsCaCO3 |
            SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter |
            SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3;

        public double this[SpeciesSubunit subunit] => Conversions.FromBase(mValue, ToTypeSubunit(subunit));

        public string Abbreviation(SpeciesSubunit subunit) => Conversions.Abbreviation(ToTypeSubunit(subunit));

        ISpecies ISpecies.ApplyFactor(double factor) => this * factor;

        public string Description(SpeciesSubunit subunit) => Conversions.Description(ToTypeSubunit(subunit));

        public override string ToString() => Conversions.ToString(mValue, null, null);

        public string ToString(string format, IFormatProvider provider) => Conversions.ToString(mValue, format, provider);

        public MolarConcentration ToMolarConcentration(Density solvent) => mValue * solvent / Weight;

        public static Silver FromMolarConcentration(MolarConcentration concentration, Density solvent) =>
            new Silver(concentration * mWeight / solvent);

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) =>
            FromMolarConcentration(concentration, solvent);

        public Density ToDensity(Density substanceDensity) => mValue * substanceDensity;

        public static Silver FromDensity(Density speciesDensity, Density substanceDensity) =>
            new Silver(speciesDensity / substanceDensity);

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity) =>
            FromDensity(speciesDensity, substanceDensity);

        static int ToTypeSubunit(SpeciesSubunit subunit) =>
            (int)Enum.Parse(typeof(Subunit), subunit.ToString());

        public int CompareTo(object obj)
        {
            if (obj is Silver)
                return mValue.CompareTo(((Silver)obj).mValue);
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Silver"));
        }

        public int CompareTo(Silver other) => mValue.CompareTo(other.mValue);

        public override int GetHashCode() => mValue.GetHashCode();

        public override bool Equals(object obj) => obj is Silver && this == (Silver)obj;

        public static bool operator ==(Silver l, Silver r) => Math.Abs(l.mValue - r.mValue) == 0.0;
        public static bool operator !=(Silver l, Silver r) => Math.Abs(l.mValue - r.mValue) > 0.0;
        public static bool operator <(Silver l, Silver r) => l.mValue < r.mValue;
        public static bool operator <=(Silver l, Silver r) => l.mValue <= r.mValue || l == r;
        public static bool operator >=(Silver l, Silver r) => l.mValue >= r.mValue || l == r;
        public static bool operator >(Silver l, Silver r) => l.mValue > r.mValue;

        public static Silver operator +(Silver l, Silver r) => new Silver(l.mValue + r.mValue);
        public static Silver operator -(Silver l) => new Silver(-l.mValue);
        public static Silver operator -(Silver l, Silver r) => new Silver(l.mValue - r.mValue);
        public static Silver operator *(Silver l, double r) => new Silver(l.mValue * r);
        public static Silver operator *(double l, Silver r) => new Silver(l * r.mValue);
        public static MassRate operator *(Silver l, MassRate r) => l.mValue * r;
        public static MassRate operator *(MassRate l, Silver r) => l * r.mValue;
        public static Silver operator /(Silver l, double r) => new Silver(l.mValue / r);
        public static double operator /(Silver l, Silver r) => l.mValue / r.mValue;
        public static Silver operator %(Silver l, Silver r) => new Silver(l.mValue % r.mValue);

        public static Silver Min(Silver l, Silver r) => l.mValue > r.mValue ? r : l;

        public static Silver Max(Silver l, Silver r) => l.mValue >= r.mValue ? l : r;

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
            MicrogramPerLiterAsCaCO3
        }

        public static readonly Silver Zero = new Silver(0);

    }
}
