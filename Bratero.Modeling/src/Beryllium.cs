using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    public struct Beryllium : ISpecies, IFormattable, IComparable, IComparable<Beryllium>, IScalar<SpeciesSubunit>
    {
        public const string SHORT_NAME = "Be";
        [DataMember]
        internal double mValue;

        public enum Subunit
        {
            MassFraction = 0,
            Percent = 1,
            Ppm = 2,
            Ppb = 3,
            PpmAsCaCO3 = 4,
            PpbAsCaCO3 = 5,
            MilligramPerLiter = 6,
            MicrogramPerLiter = 7,
            MilligramPerLiterAsCaCO3 = 8,
            MicrogramPerLiterAsCaCO3 = 9,
        }

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
            Abbreviations.ResourceManager,
            Descriptions.ResourceManager,
            1.0, // MassFraction
            0.01, // Percent
            1e-6, // Ppm
            1e-9, // Ppb
            (EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT) * 1e-6, // PpmAsCaCO3
            (EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT) * 1e-9, // PpbAsCaCO3
            1.0 * 1e-6, // MilligramPerLiter
            1.0 * 1e-9, // MicrogramPerLiter
            (EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT) * 1e-6, // MilligramPerLiterAsCaCO3
            (EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT) * 1e-9 // MicrogramPerLiterAsCaCO3
        );

        internal Beryllium(double value)
        {
            mValue = value;
        }

        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(4.506091, MolarMass.Subunit.gram_per_mole); } }
        internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(9.012182, MolarMass.Subunit.gram_per_mole); } }

        private static readonly MolarMass mWeight = new MolarMass(9.012182, MolarMass.Subunit.gram_per_mole);
        public MolarMass Weight { get { return mWeight; } }
        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }
        public int Charge { get { return 2; } }

        public string Name { get { return Names.Beryllium; } }
        public string ShortName { get { return SHORT_NAME; } }

        public SpeciesType Type { get { return SpeciesType.Cation; } }

        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Percent
                   | SpeciesSubunit.Ppm
                   | SpeciesSubunit.Ppb
                   | SpeciesSubunit.PpmAsCaCO3
                   | SpeciesSubunit.PpbAsCaCO3
                   | SpeciesSubunit.MilligramPerLiter
                   | SpeciesSubunit.MicrogramPerLiter
                   | SpeciesSubunit.MilligramPerLiterAsCaCO3
                   | SpeciesSubunit.MicrogramPerLiterAsCaCO3;
            }
        }

        public Beryllium(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }

        public double this[SpeciesSubunit subunit]
        {
            get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
        }

        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        ISpecies ISpecies.ApplyFactor(double factor) { return this * factor; }

        public string Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }

        public override string ToString() { return Conversions.ToString(mValue, null, null); }

        public string ToString(string format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        public static Beryllium FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Beryllium(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static Beryllium FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Beryllium(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        private static int ToTypeSubunit(SpeciesSubunit subunit) { return (int) Enum.Parse(typeof(Subunit), subunit.ToString()); }

        public int CompareTo(object obj)
        {
            if (obj is Beryllium)
                return mValue.CompareTo(((Beryllium) obj).mValue);
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Beryllium"));
        }

        public int CompareTo(Beryllium other) { return mValue.CompareTo(other.mValue); }
        public static readonly Beryllium Zero = new Beryllium(0);

        public override int GetHashCode() { return mValue.GetHashCode(); }

        public override bool Equals(object obj) { return obj is Beryllium && this == (Beryllium) obj; }

        public static bool operator ==(Beryllium l, Beryllium r) { return Math.Abs(l.mValue - r.mValue) == 0; }

        public static bool operator !=(Beryllium l, Beryllium r) { return Math.Abs(l.mValue - r.mValue) > 0; }

        public static bool operator <(Beryllium l, Beryllium r) { return l.mValue < r.mValue; }

        public static bool operator <=(Beryllium l, Beryllium r) { return l.mValue <= r.mValue || l == r; }

        public static bool operator >=(Beryllium l, Beryllium r) { return l.mValue >= r.mValue || l == r; }

        public static bool operator >(Beryllium l, Beryllium r) { return l.mValue > r.mValue; }

        public static Beryllium operator +(Beryllium l, Beryllium r) { return new Beryllium(l.mValue + r.mValue); }

        public static Beryllium operator -(Beryllium l) { return new Beryllium(-l.mValue); }

        public static Beryllium operator -(Beryllium l, Beryllium r) { return new Beryllium(l.mValue - r.mValue); }

        public static Beryllium operator *(Beryllium l, double r) { return new Beryllium(l.mValue * r); }

        public static Beryllium operator *(double l, Beryllium r) { return new Beryllium(l * r.mValue); }
        public static MassRate operator *(Beryllium l, MassRate r) { return l.mValue * r; }
        public static MassRate operator *(MassRate l, Beryllium r) { return l * r.mValue; }
        public static Beryllium operator /(Beryllium l, double r) { return new Beryllium(l.mValue / r); }
        public static double operator /(Beryllium l, Beryllium r) { return l.mValue / r.mValue; }

        public static Beryllium operator %(Beryllium l, Beryllium r)
        {
            return new Beryllium(l.mValue % r.mValue);
        }

        public static Beryllium Min(Beryllium l, Beryllium r) { return l.mValue > r.mValue ? r : l; }
        public static Beryllium Max(Beryllium l, Beryllium r) { return l.mValue >= r.mValue ? l : r; }
    }
}
