using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
namespace Bratero.Modeling.Species
{
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [DataContract]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    public struct VolitaleOrganicCompounds : ISpecies, IFormattable, IComparable, IComparable<VolitaleOrganicCompounds>, IScalar<SpeciesSubunit>
    {
        public const string SHORT_NAME = "VOC";
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
            Abbreviations.ResourceManager, Descriptions.ResourceManager, ConversionFactors());

        private static readonly MolarMass mWeight = FORMULA_WEIGHT;
        internal static MolarMass EQUIVALENT_WEIGHT => new MolarMass(1, MolarMass.Subunit.gram_per_mole);
        internal static MolarMass FORMULA_WEIGHT => new MolarMass(1, MolarMass.Subunit.gram_per_mole);

        [DataMember]
        internal double mValue;
        public static readonly VolitaleOrganicCompounds Zero = new VolitaleOrganicCompounds(0.0);

        private static double[] ConversionFactors()
        {
            double[] factors = { 1, 1.0e-2, 1.0e-6, 1.0e-9, 0, 0, 1.0e-6, 1.0e-9, 0, 0, 0 };
            factors[4] = EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-6;
            factors[5] = EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-9;
            factors[8] = EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-6;
            factors[9] = EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-9;
            factors[10] = EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole] * 1.0e-6;
            return factors;
        }

        internal VolitaleOrganicCompounds(double value) => mValue = value;
        public MolarMass Weight => mWeight;
        public MolarMass EquivalentWeight => EQUIVALENT_WEIGHT;
        public int Charge => 0;
        public string Name => Names.VolitaleOrganicCompounds;
        public string ShortName => SHORT_NAME;
        public SpeciesType Type => SpeciesType.Volatile;
        public SpeciesSubunit AvailableSubunits => SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpbAsCaCO3 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter | SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3 | SpeciesSubunit.MilliEquivalentPerLiter;
        public double InfiniteDilutionConductivityContribution => 0.0;
        public double ConductivityContributionSlope => 0.0;
        public VolitaleOrganicCompounds(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        { }

        public double this[SpeciesSubunit subunit] => Conversions.FromBase(mValue, ToTypeSubunit(subunit));

        public string Abbreviation(SpeciesSubunit subunit) => Conversions.Abbreviation(ToTypeSubunit(subunit));

        ISpecies ISpecies.ApplyFactor(double factor) => (ISpecies)(this * factor);

        public string Description(SpeciesSubunit subunit) => Conversions.Description(ToTypeSubunit(subunit));

        public override string ToString() => Conversions.ToString(mValue, null, null);
        public string ToString(string format, IFormatProvider provider) => Conversions.ToString(mValue, format, provider);

        public MolarConcentration ToMolarConcentration(Density solvent) => mValue * solvent / Weight;
        public static VolitaleOrganicCompounds FromMolarConcentration(MolarConcentration concentration, Density solvent) => new VolitaleOrganicCompounds(concentration * mWeight / solvent);
        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) => (ISpecies)FromMolarConcentration(concentration, solvent);
        public Density ToDensity(Density substanceDensity) => mValue * substanceDensity;
        public static VolitaleOrganicCompounds FromDensity(Density speciesDensity, Density substanceDensity) => new VolitaleOrganicCompounds(speciesDensity / substanceDensity);
        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity) => (ISpecies)FromDensity(speciesDensity, substanceDensity);

        private static int ToTypeSubunit(SpeciesSubunit subunit) => (int)Enum.Parse(typeof(Subunit), subunit.ToString());

        public int CompareTo(object obj)
        {
            if (obj is VolitaleOrganicCompounds) return mValue.CompareTo(((VolitaleOrganicCompounds)obj).mValue);
            else throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "VolitaleOrganicCompounds"));
        }

        public int CompareTo(VolitaleOrganicCompounds other) => mValue.CompareTo(other.mValue);

        public override int GetHashCode() => mValue.GetHashCode();
        public override bool Equals(object obj) => obj is VolitaleOrganicCompounds && (this == (VolitaleOrganicCompounds)obj);

        public static bool operator ==(VolitaleOrganicCompounds l, VolitaleOrganicCompounds r) => Math.Abs(l.mValue - r.mValue) == 0;
        public static bool operator !=(VolitaleOrganicCompounds l, VolitaleOrganicCompounds r) => Math.Abs(l.mValue - r.mValue) > 0;
        public static bool operator <(VolitaleOrganicCompounds l, VolitaleOrganicCompounds r) => l.mValue < r.mValue;
        public static bool operator <=(VolitaleOrganicCompounds l, VolitaleOrganicCompounds r) => l.mValue <= r.mValue || l == r;
        public static bool operator >=(VolitaleOrganicCompounds l, VolitaleOrganicCompounds r) => l.mValue >= r.mValue || l == r;
        public static bool operator >(VolitaleOrganicCompounds l, VolitaleOrganicCompounds r) => l.mValue > r.mValue;
        public static VolitaleOrganicCompounds operator +(VolitaleOrganicCompounds l, VolitaleOrganicCompounds r) => new VolitaleOrganicCompounds(l.mValue + r.mValue);
        public static VolitaleOrganicCompounds operator -(VolitaleOrganicCompounds l) => new VolitaleOrganicCompounds(-l.mValue);
        public static VolitaleOrganicCompounds operator -(VolitaleOrganicCompounds l, VolitaleOrganicCompounds r) => new VolitaleOrganicCompounds(l.mValue - r.mValue);
        public static VolitaleOrganicCompounds operator *(VolitaleOrganicCompounds l, double r) => new VolitaleOrganicCompounds(l.mValue * r);
        public static VolitaleOrganicCompounds operator *(double l, VolitaleOrganicCompounds r) => new VolitaleOrganicCompounds(l * r.mValue);
        public static MassRate operator *(VolitaleOrganicCompounds l, MassRate r) => l.mValue * r;
        public static MassRate operator *(MassRate l, VolitaleOrganicCompounds r) => l * r.mValue;
        public static Mass operator *(VolitaleOrganicCompounds l, Mass r) => l.mValue * r;
        public static Mass operator *(Mass l, VolitaleOrganicCompounds r) => l * r.mValue;
        public static VolitaleOrganicCompounds operator /(VolitaleOrganicCompounds l, double r) => new VolitaleOrganicCompounds(l.mValue / r);
        public static double operator /(VolitaleOrganicCompounds l, VolitaleOrganicCompounds r) => l.mValue / r.mValue;
        public static VolitaleOrganicCompounds operator %(VolitaleOrganicCompounds l, VolitaleOrganicCompounds r) => new VolitaleOrganicCompounds(l.mValue % r.mValue);
        public static VolitaleOrganicCompounds Min(VolitaleOrganicCompounds l, VolitaleOrganicCompounds r) => l.mValue > r.mValue ? r : l;
        public static VolitaleOrganicCompounds Max(VolitaleOrganicCompounds l, VolitaleOrganicCompounds r) => l.mValue >= r.mValue ? l : r;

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
            MilliEquivalentPerLiter = 10,
        }
    }
}
