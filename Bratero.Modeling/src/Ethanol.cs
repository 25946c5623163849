// ------------------------------------------------------------------------ //
// This file was generated. Any changes you make will be lost if it is      //
// regenerated.                                                             //
// ------------------------------------------------------------------------ //
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Bratero.Modeling.Data.Entity;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    [DataContract]
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    public partial struct Ethanol : ISpecies, IFormattable, IComparable, IComparable<Ethanol>, IScalar<SpeciesSubunit>
    {
        [DataMember]
        internal double mValue;

        public const string SHORT_NAME = "Ethanol";
        public static readonly Conversion<Subunit> Conversions;

        private static readonly MolarMass mWeight = new MolarMass(46.07, MolarMass.Subunit.gram_per_mole);

        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(46.07, MolarMass.Subunit.gram_per_mole); } }

        internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(46.07, MolarMass.Subunit.gram_per_mole); } }

        public static readonly Ethanol Zero = new Ethanol(0);

        public MolarMass Weight { get { return mWeight; } }

        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }

        public int Charge { get { return 0; } }

        public string Name { get { return Names.Ethanol; } }

        public string ShortName { get { return SHORT_NAME; } }

        public SpeciesType Type { get { return SpeciesType.Other; } }

        public SpeciesSubunit AvailableSubunits { get { return SpeciesSubunit.Percent|SpeciesSubunit.Ppm|SpeciesSubunit.Ppb|SpeciesSubunit.MilligramPerLiter|SpeciesSubunit.MicrogramPerLiter|SpeciesSubunit.MilliEquivalentPerLiter; } }

        public double InfiniteDilutionConductivityContribution { get { return 0.0; } }
        public double ConductivityContributionSlope { get { return 0.0; } }

        static Ethanol()
        {
            var speciesAbbr = Abbreviations.ResourceManager;
            var speciesDescr = Descriptions.ResourceManager;
            Conversions = new ProportionalConversion<Ethanol.Subunit>
            (
                speciesAbbr,
                speciesDescr,
                1.0,
                0.01,
                1.0e-6,
                1.0e-9,
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-6,
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-9,
                1.0e-6,
                1.0e-9,
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-6,
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-9,
                EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole] * 1.0e-6
            );
        }

        internal Ethanol(double value) { mValue = value; }

        public Ethanol
        (
            double value,
            SpeciesSubunit subunit
        ) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }

        public double this[SpeciesSubunit subunit]
            { get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); } }

        public string Abbreviation(SpeciesSubunit subunit) { return Conversions.Abbreviation(ToTypeSubunit(subunit)); }

        ISpecies ISpecies.ApplyFactor(double factor) { return this * factor; }

        public string Description(SpeciesSubunit subunit) { return Conversions.Description(ToTypeSubunit(subunit)); }

        public override string ToString() { return Conversions.ToString(mValue, null, null); }

        public string ToString(string format, IFormatProvider provider) { return Conversions.ToString(mValue, format, provider); }

        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return (mValue * solvent)/Weight;
        }

        public static Ethanol FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Ethanol((concentration * mWeight)/solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static Ethanol FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Ethanol(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Ethanol.Subunit), subunit.ToString());
        }

        public int CompareTo(object obj)
        {
            if (!(obj is Ethanol)) throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType,SHORT_NAME));
            return mValue.CompareTo(((Ethanol)obj).mValue);
        }

        public int CompareTo(Ethanol other)
        {
            return mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return ((obj is Ethanol) && (this == (Ethanol)obj));
        }

        public static bool operator == (Ethanol l, Ethanol r) { return Math.Abs(l.mValue - r.mValue)==0; }
        public static bool operator != (Ethanol l, Ethanol r) { return Math.Abs(l.mValue - r.mValue)>0; }
        public static bool operator < (Ethanol l, Ethanol r) { return l.mValue < r.mValue; }
        public static bool operator <= (Ethanol l, Ethanol r) { return l.mValue <= r.mValue || l == r; }
        public static bool operator >= (Ethanol l, Ethanol r) { return l.mValue >= r.mValue || l == r; }
        public static bool operator > (Ethanol l, Ethanol r) { return l.mValue > r.mValue; }

        public static Ethanol operator + (Ethanol l, Ethanol r) { return new Ethanol(l.mValue+r.mValue); }
        public static Ethanol operator - (Ethanol l) { return new Ethanol(-l.mValue); }
        public static Ethanol operator - (Ethanol l, Ethanol r) { return new Ethanol(l.mValue-r.mValue); }
        public static Ethanol operator * (Ethanol l, double r) { return new Ethanol(l.mValue*r); }
        public static Ethanol operator * (double l, Ethanol r) { return new Ethanol(l * r.mValue); }
        public static MassRate operator * (Ethanol l, MassRate r) { return l.mValue*r; }
        public static MassRate operator * (MassRate l, Ethanol r) { return l*r.mValue; }
        public static Mass operator * (Ethanol l, Mass r) { return l.mValue*r; }
        public static Mass operator * (Mass l, Ethanol r) { return l*r.mValue; }
        public static Ethanol operator / (Ethanol l, double r) { return new Ethanol(l.mValue/r); }
        public static double operator / (Ethanol l, Ethanol r) { return l.mValue/r.mValue; }
        public static Ethanol operator % (Ethanol l, Ethanol r) { return new Ethanol(l.mValue%r.mValue); }

        public static Ethanol Min(Ethanol l, Ethanol r) { return (l.mValue>r.mValue) ? r : l; }
        public static Ethanol Max(Ethanol l, Ethanol r) { return (l.mValue>=r.mValue) ? l : r; }
    }
}
