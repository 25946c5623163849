using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Resources;
using System.Globalization;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    public struct PentanoicAcid : ISpecies, IFormattable, IComparable, IComparable<PentanoicAcid>, IScalar<SpeciesSubunit>
    {
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
            Abbreviations.ResourceManager,
            Descriptions.ResourceManager,
             new[] {
 1,              //Subunit.MassFraction
 0.01,           //Subunit.Percent
 1e-06,          //Subunit.Ppm
 1e-09,          //Subunit.Ppb
             EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-06            ,//Subunit.PpmAsCaCO3
             EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-09            ,//Subunit.PpbAsCaCO3
            1e-6,           //Subunit.MilligramPerLiter
            1e-9,           //Subunit.MicrogramPerLiter
             EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-06            ,//Subunit.MilligramPerLiterAsCaCO3
             EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-09            ,//Subunit.MicrogramPerLiterAsCaCO3
            EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole] * 1e-6, //Subunit.MilliEquivalentPerLiter
            }
        );

        private static readonly MolarMass mWeight = new MolarMass(102.13, MolarMass.Subunit.gram_per_mole);
        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(102.13, MolarMass.Subunit.gram_per_mole); } }
        internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(102.13, MolarMass.Subunit.gram_per_mole); } }

        public const string SHORT_NAME = "PentanoicAcid";

        [DataMember]
        internal double mValue;
        internal PentanoicAcid (Double value) { mValue = value; }

        public MolarMass Weight { get { return mWeight; } }
        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }
        public Int32 Charge { get { return 0; } }
        public string Name { get { return Names.PentanoicAcid; } }
        public string ShortName { get { return SHORT_NAME; } }
        public SpeciesType Type { get { return SpeciesType.Other; } }
        public SpeciesSubunit AvailableSubunits { get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpbAsCaCO3 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter | SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3 | SpeciesSubunit.MilliEquivalentPerLiter; } }
        public Double InfiniteDilutionConductivityContribution { get { return 0.0; } }
        public Double ConductivityContributionSlope { get { return 0.0; } }

        public PentanoicAcid (Double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }

        public Double this[SpeciesSubunit subunit] { get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); } }
        public String Abbreviation(SpeciesSubunit subunit) { return Conversions.Abbreviation(ToTypeSubunit(subunit)); }

        ISpecies ISpecies.ApplyFactor(Double factor) { return (ISpecies)(this * factor); }

        public String Description(SpeciesSubunit subunit) { return Conversions.Description(ToTypeSubunit(subunit)); }
        public override String ToString() { return Conversions.ToString(mValue, null, null);}
        public String ToString(String format, IFormatProvider provider) { return Conversions.ToString(mValue, format, provider);}

        public MolarConcentration ToMolarConcentration(Density solvent) { return (mValue * solvent / Weight); }
        public static PentanoicAcid FromMolarConcentration(MolarConcentration concentration, Density solvent) { return new PentanoicAcid(concentration * mWeight / solvent); }
        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) { return (ISpecies)FromMolarConcentration(concentration, solvent); }

        public Density ToDensity(Density substanceDensity ) { return (mValue * substanceDensity); }
        public static PentanoicAcid FromDensity(Density speciesDensity, Density substanceDensity) { return new PentanoicAcid(speciesDensity / substanceDensity); }
        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity) { return (ISpecies)FromDensity(speciesDensity, substanceDensity); }

        private static Int32 ToTypeSubunit(SpeciesSubunit subunit) { return (Int32)Enum.Parse(typeof(Subunit), subunit.ToString()); }

        public Int32 CompareTo(object obj) { if (obj is PentanoicAcid) { return mValue.CompareTo(((PentanoicAcid)obj).mValue); } else { throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME)); } }
        public Int32 CompareTo(PentanoicAcid other) { return mValue.CompareTo(other.mValue); }
        public override Int32 GetHashCode() { return mValue.GetHashCode(); }
        public override Boolean Equals(object obj) { return ((obj is PentanoicAcid) && (this == (PentanoicAcid)obj)); }

        public static Boolean operator ==(PentanoicAcid l, PentanoicAcid r) { return (Math.Abs(l.mValue - r.mValue) == 0.0); }
        public static Boolean operator !=(PentanoicAcid l, PentanoicAcid r) { return (Math.Abs(l.mValue - r.mValue) > 0.0); }
        public static Boolean operator <(PentanoicAcid l, PentanoicAcid r) { return (l.mValue < r.mValue); }
        public static Boolean operator <=(PentanoicAcid l, PentanoicAcid r) { return (l.mValue <= r.mValue || l == r); }
        public static Boolean operator >=(PentanoicAcid l, PentanoicAcid r) { return (l.mValue >= r.mValue || l == r); }
        public static Boolean operator >(PentanoicAcid l, PentanoicAcid r) { return (l.mValue > r.mValue); }


        public static PentanoicAcid operator +(PentanoicAcid l, PentanoicAcid r) { return new PentanoicAcid(l.mValue + r.mValue); }
        public static PentanoicAcid operator -(PentanoicAcid l) { return new PentanoicAcid(-l.mValue); }
        public static PentanoicAcid operator -(PentanoicAcid l, PentanoicAcid r) { return new PentanoicAcid(l.mValue - r.mValue); }
        public static PentanoicAcid operator *(PentanoicAcid l, Double r) { return new PentanoicAcid(l.mValue * r); }
        public static PentanoicAcid operator *(Double l, PentanoicAcid r) { return new PentanoicAcid(l * r.mValue); }

        public static MassRate operator *(PentanoicAcid l, MassRate r) { return l.mValue * r; }
        public static MassRate operator *(MassRate l, PentanoicAcid r) { return l * r.mValue; }

        public static Mass operator *(PentanoicAcid l, Mass r) { return l.mValue * r; }
        public static Mass operator *(Mass l, PentanoicAcid r) { return l * r.mValue; }

        public static PentanoicAcid operator /(PentanoicAcid l, Double r) { return new PentanoicAcid(l.mValue / r); }
        public static Double operator /(PentanoicAcid l, PentanoicAcid r) { return l.mValue / r.mValue; }
        public static PentanoicAcid operator %(PentanoicAcid l, PentanoicAcid r) { return new PentanoicAcid(l.mValue % r.mValue); }

        public static PentanoicAcid Min(PentanoicAcid l, PentanoicAcid r) { return ((l.mValue > r.mValue) ? r : l); }
        public static PentanoicAcid Max(PentanoicAcid l, PentanoicAcid r) { return ((l.mValue >= r.mValue) ? l : r); }

        public static readonly PentanoicAcid Zero = new PentanoicAcid(0.0);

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
            MilliEquivalentPerLiter,
        }

    }
}
