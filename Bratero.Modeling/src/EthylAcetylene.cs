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
    public partial struct EthylAcetylene : ISpecies, IFormattable, IComparable, IComparable<EthylAcetylene>, IScalar<SpeciesSubunit>
    {
        [DataMember]
        internal double mValue;

        public const string SHORT_NAME = "EA";
        public static readonly Conversion<Subunit> Conversions;

        private static readonly MolarMass mWeight = new MolarMass(54.091, MolarMass.Subunit.gram_per_mole);

        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(54.091, MolarMass.Subunit.gram_per_mole); } }

        internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(54.091, MolarMass.Subunit.gram_per_mole); } }

        public static readonly EthylAcetylene Zero = new EthylAcetylene(0);

        public MolarMass Weight { get { return mWeight; } }

        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }

        public int Charge { get { return 0; } }

        public string Name { get { return Names.EthylAcetylene; } }

        public string ShortName { get { return SHORT_NAME; } }

        public SpeciesType Type { get { return SpeciesType.Volatile; } }

        public SpeciesSubunit AvailableSubunits { get { return SpeciesSubunit.Percent|SpeciesSubunit.Ppm|SpeciesSubunit.Ppb|SpeciesSubunit.PpmAsCaCO3|SpeciesSubunit.PpbAsCaCO3|SpeciesSubunit.MilligramPerLiter|SpeciesSubunit.MicrogramPerLiter|SpeciesSubunit.MilligramPerLiterAsCaCO3|SpeciesSubunit.MicrogramPerLiterAsCaCO3|SpeciesSubunit.MilliEquivalentPerLiter; } }

        public double InfiniteDilutionConductivityContribution { get { return 0.0; } }
        public double ConductivityContributionSlope { get { return 0.0; } }

        static EthylAcetylene()
        {
            var speciesAbbr = Abbreviations.ResourceManager;
            var speciesDescr = Descriptions.ResourceManager;
            Conversions = new ProportionalConversion<EthylAcetylene.Subunit>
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

        internal EthylAcetylene(double value) { mValue = value; }

        public EthylAcetylene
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

        public static EthylAcetylene FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new EthylAcetylene((concentration * mWeight)/solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static EthylAcetylene FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new EthylAcetylene(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(EthylAcetylene.Subunit), subunit.ToString());
        }

        public int CompareTo(object obj)
        {
            if (!(obj is EthylAcetylene)) throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType,"EthylAcetylene"));
            return mValue.CompareTo(((EthylAcetylene)obj).mValue);
        }

        public int CompareTo(EthylAcetylene other)
        {
            return mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return ((obj is EthylAcetylene) && (this == (EthylAcetylene)obj));
        }

        public static bool operator == (EthylAcetylene l, EthylAcetylene r) { return Math.Abs(l.mValue - r.mValue)==0; }
        public static bool operator != (EthylAcetylene l, EthylAcetylene r) { return Math.Abs(l.mValue - r.mValue)>0; }
        public static bool operator < (EthylAcetylene l, EthylAcetylene r) { return l.mValue < r.mValue; }
        public static bool operator <= (EthylAcetylene l, EthylAcetylene r) { return l.mValue <= r.mValue || l == r; }
        public static bool operator >= (EthylAcetylene l, EthylAcetylene r) { return l.mValue >= r.mValue || l == r; }
        public static bool operator > (EthylAcetylene l, EthylAcetylene r) { return l.mValue > r.mValue; }

        public static EthylAcetylene operator + (EthylAcetylene l, EthylAcetylene r) { return new EthylAcetylene(l.mValue+r.mValue); }
        public static EthylAcetylene operator - (EthylAcetylene l) { return new EthylAcetylene(-l.mValue); }
        public static EthylAcetylene operator - (EthylAcetylene l, EthylAcetylene r) { return new EthylAcetylene(l.mValue-r.mValue); }
        public static EthylAcetylene operator * (EthylAcetylene l, double r) { return new EthylAcetylene(l.mValue*r); }
        public static EthylAcetylene operator * (double l, EthylAcetylene r) { return new EthylAcetylene(l * r.mValue); }
        public static MassRate operator * (EthylAcetylene l, MassRate r) { return l.mValue*r; }
        public static MassRate operator * (MassRate l, EthylAcetylene r) { return l*r.mValue; }
        public static Mass operator * (EthylAcetylene l, Mass r) { return l.mValue*r; }
        public static Mass operator * (Mass l, EthylAcetylene r) { return l*r.mValue; }
        public static EthylAcetylene operator / (EthylAcetylene l, double r) { return new EthylAcetylene(l.mValue/r); }
        public static double operator / (EthylAcetylene l, EthylAcetylene r) { return l.mValue/r.mValue; }
        public static EthylAcetylene operator % (EthylAcetylene l, EthylAcetylene r) { return new EthylAcetylene(l.mValue%r.mValue); }

        public static EthylAcetylene Min(EthylAcetylene l, EthylAcetylene r) { return (l.mValue>r.mValue) ? r : l; }
        public static EthylAcetylene Max(EthylAcetylene l, EthylAcetylene r) { return (l.mValue>=r.mValue) ? l : r; }
    }
}
