using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [DataContract]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    public struct DMAE : ISpecies, IFormattable, IComparable, IComparable<DMAE>, IScalar<SpeciesSubunit>
    {
        public enum Subunit
        {
            MassFraction = 0,
            Percent,
            Ppm,
            Ppb,
            PpmAsCaCO3,
            PpbAsCaCO3,
            PpmAsN,
            MilligramPerLiter,
            MicrogramPerLiter,
            MilligramPerLiterAsCaCO3,
            MicrogramPerLiterAsCaCO3,
            MilligramPerLiterAsN
        }

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager,
            1.0, 0.01, 1.0e-6, 1.0e-9, EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6, EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9, 
            FORMULA_WEIGHT / Nitrogen.FORMULA_WEIGHT * 1e-6, 1.0e-6, 1.0e-9, EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6, EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9, 
            FORMULA_WEIGHT / Nitrogen.FORMULA_WEIGHT * 1e-6) ;
        private static readonly MolarMass mWeight = new MolarMass(89.1362, MolarMass.Subunit.gram_per_mole);
        public static readonly DMAE Zero = new DMAE(0.0);

        public const string SHORT_NAME = "DMAE";

        [DataMember] internal double mValue;

        internal DMAE(double value)
        {
            mValue = value;
        }
        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(89.1362, MolarMass.Subunit.gram_per_mole); } }

        internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(89.1362, MolarMass.Subunit.gram_per_mole); } }
        public MolarMass Weight { get { return mWeight; } }
        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }


        public int Charge { get { return 0; } }
        public string Name { get { return Names.DMAE; } }
        public string ShortName { get { return SHORT_NAME; } }
        
        public SpeciesType Type { get { return SpeciesType.Volatile; } }
        
        public SpeciesSubunit AvailableSubunits 
        {
            get
            {
                return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpmAsN | SpeciesSubunit.PpbAsCaCO3 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter | SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3 | SpeciesSubunit.MilligramPerLiterAsN;
            }
        }
        

        public DMAE (double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }
        
        public double this[SpeciesSubunit subunit] { get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); } }
        public string Abbreviation(SpeciesSubunit subunit) { return Conversions.Abbreviation(ToTypeSubunit(subunit)); }
        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return this * factor;
        }

        public string Description(SpeciesSubunit subunit) { return Conversions.Description(ToTypeSubunit(subunit)); }
        public override string ToString()  { return Conversions.ToString(mValue, null, null); }
        public string ToString(string format, IFormatProvider provider) { return Conversions.ToString(mValue, format, provider); }

        public MolarConcentration ToMolarConcentration(Density solvent) { return mValue * solvent / Weight; }
        
        public static DMAE FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new DMAE(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity) { return mValue * substanceDensity; }
        
        public static DMAE FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new DMAE(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        private static int ToTypeSubunit(SpeciesSubunit subunit) { return (int) Enum.Parse(typeof (Subunit), subunit.ToString()); }
        public int CompareTo(object obj)
        {
            if (obj is DMAE) return mValue.CompareTo(((DMAE) obj).mValue);
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
        }
        public int CompareTo(DMAE other) { return mValue.CompareTo(other.mValue); }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override bool Equals(object obj) { return (obj is DMAE && this == (DMAE)obj); }
        public static bool operator ==(DMAE l, DMAE r) { return Math.Abs(l.mValue - r.mValue) == 0.0; }
        public static bool operator !=(DMAE l, DMAE r) { return Math.Abs(l.mValue - r.mValue) > 0.0; }
        public static bool operator < (DMAE l, DMAE r) { return l.mValue < r.mValue; }
        public static bool operator <= (DMAE l, DMAE r) { return l.mValue <= r.mValue || l == r; }
        public static bool operator >= (DMAE l, DMAE r) { return l.mValue >= r.mValue || l == r; }
        public static bool operator > (DMAE l, DMAE r) { return l.mValue > r.mValue; }
        public static DMAE operator +(DMAE l, DMAE r) { return new DMAE(l.mValue + r.mValue); }
        public static DMAE operator -(DMAE l) { return new DMAE(-l.mValue); }
        public static DMAE operator -(DMAE l, DMAE r) { return new DMAE(l.mValue - r.mValue); }
        public static DMAE operator *(DMAE l, double r) { return new DMAE(l.mValue * r); }
        public static DMAE operator *(double l, DMAE r) { return new DMAE(l * r.mValue); }
        public static MassRate operator *(DMAE l, MassRate r) { return l.mValue * r; }
        public static MassRate operator *(MassRate l, DMAE r) { return l * r.mValue; }
        public static DMAE operator /(DMAE l, double r) { return new DMAE(l.mValue / r); }
        public static double operator /(DMAE l, DMAE r) { return l.mValue / r.mValue; }
        public static DMAE operator %(DMAE l, DMAE r) { return new DMAE(l.mValue % r.mValue); }
        public static DMAE Min(DMAE l, DMAE r) { return (l.mValue > r.mValue) ? r : l; }
        public static DMAE Max(DMAE l, DMAE r) { return (l.mValue >= r.mValue) ? l : r; }
    }
}
