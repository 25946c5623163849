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
    public struct Bicarbonate : ISpecies, IFormattable, IComparable, IComparable<Bicarbonate>, IScalar<SpeciesSubunit>
    {
        public const string SHORT_NAME = "HCO3";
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

        internal Bicarbonate(double value)
        {
            mValue = value;
        }

        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(61.01684, MolarMass.Subunit.gram_per_mole); } }
        internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(61.01684, MolarMass.Subunit.gram_per_mole); } }

        private static readonly MolarMass mWeight = new MolarMass(61.01684, MolarMass.Subunit.gram_per_mole);
        public MolarMass Weight { get { return mWeight; } }
        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }
        public int Charge { get { return 1; } }

        public string Name { get { return Names.Bicarbonate; } }
        public string ShortName { get { return SHORT_NAME; } }

        public SpeciesType Type { get { return SpeciesType.Anion; } }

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

        public Bicarbonate(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }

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

        public static Bicarbonate FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Bicarbonate(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static Bicarbonate FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Bicarbonate(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        private static int ToTypeSubunit(SpeciesSubunit subunit) { return (int) Enum.Parse(typeof(Subunit), subunit.ToString()); }

        public int CompareTo(object obj)
        {
            if (obj is Bicarbonate)
                return mValue.CompareTo(((Bicarbonate) obj).mValue);
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Bicarbonate"));
        }

        public int CompareTo(Bicarbonate other) { return mValue.CompareTo(other.mValue); }
        public static readonly Bicarbonate Zero = new Bicarbonate(0);

        public override int GetHashCode() { return mValue.GetHashCode(); }

        public override bool Equals(object obj) { return obj is Bicarbonate && this == (Bicarbonate) obj; }

        public static bool operator ==(Bicarbonate l, Bicarbonate r) { return Math.Abs(l.mValue - r.mValue) == 0; }

        public static bool operator !=(Bicarbonate l, Bicarbonate r) { return Math.Abs(l.mValue - r.mValue) > 0; }

        public static bool operator <(Bicarbonate l, Bicarbonate r) { return l.mValue < r.mValue; }

        public static bool operator <=(Bicarbonate l, Bicarbonate r) { return l.mValue <= r.mValue || l == r; }

        public static bool operator >=(Bicarbonate l, Bicarbonate r) { return l.mValue >= r.mValue || l == r; }

        public static bool operator >(Bicarbonate l, Bicarbonate r) { return l.mValue > r.mValue; }

        public static Bicarbonate operator +(Bicarbonate l, Bicarbonate r) { return new Bicarbonate(l.mValue + r.mValue); }

        public static Bicarbonate operator -(Bicarbonate l) { return new Bicarbonate(-l.mValue); }

        public static Bicarbonate operator -(Bicarbonate l, Bicarbonate r) { return new Bicarbonate(l.mValue - r.mValue); }

        public static Bicarbonate operator *(Bicarbonate l, double r) { return new Bicarbonate(l.mValue * r); }

        public static Bicarbonate operator *(double l, Bicarbonate r) { return new Bicarbonate(l * r.mValue); }
        public static MassRate operator *(Bicarbonate l, MassRate r) { return l.mValue * r; }
        public static MassRate operator *(MassRate l, Bicarbonate r) { return l * r.mValue; }
        public static Bicarbonate operator /(Bicarbonate l, double r) { return new Bicarbonate(l.mValue / r); }
        public static double operator /(Bicarbonate l, Bicarbonate r) { return l.mValue / r.mValue; }

        public static Bicarbonate operator %(Bicarbonate l, Bicarbonate r)
        {
            return new Bicarbonate(l.mValue % r.mValue);
        }

        public static Bicarbonate Min(Bicarbonate l, Bicarbonate r) { return l.mValue > r.mValue ? r : l; }
        public static Bicarbonate Max(Bicarbonate l, Bicarbonate r) { return l.mValue >= r.mValue ? l : r; }
    }
}
