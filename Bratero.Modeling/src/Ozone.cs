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
    public struct Ozone : ISpecies, IFormattable, IComparable, IComparable<Ozone>, IScalar<SpeciesSubunit>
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

        private static readonly MolarMass mWeight = new MolarMass(47.997, MolarMass.Subunit.gram_per_mole);
        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(47.997, MolarMass.Subunit.gram_per_mole); } }
        internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(47.997, MolarMass.Subunit.gram_per_mole); } }

        public const string SHORT_NAME = "O3";

        [DataMember]
        internal double mValue;
        internal Ozone (Double value) { mValue = value; }

        public MolarMass Weight { get { return mWeight; } }
        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }
        public Int32 Charge { get { return 0; } }
        public string Name { get { return Names.Ozone; } }
        public string ShortName { get { return SHORT_NAME; } }
        public SpeciesType Type { get { return SpeciesType.Volatile; } }
        public SpeciesSubunit AvailableSubunits { get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpbAsCaCO3 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter | SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3 | SpeciesSubunit.MilliEquivalentPerLiter; } }
        public Double InfiniteDilutionConductivityContribution { get { return 0.0; } }
        public Double ConductivityContributionSlope { get { return 0.0; } }

        public Ozone (Double value, SpeciesSubunit subunit)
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
        public static Ozone FromMolarConcentration(MolarConcentration concentration, Density solvent) { return new Ozone(concentration * mWeight / solvent); }
        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) { return (ISpecies)FromMolarConcentration(concentration, solvent); }

        public Density ToDensity(Density substanceDensity ) { return (mValue * substanceDensity); }
        public static Ozone FromDensity(Density speciesDensity, Density substanceDensity) { return new Ozone(speciesDensity / substanceDensity); }
        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity) { return (ISpecies)FromDensity(speciesDensity, substanceDensity); }

        private static Int32 ToTypeSubunit(SpeciesSubunit subunit) { return (Int32)Enum.Parse(typeof(Subunit), subunit.ToString()); }

        public Int32 CompareTo(object obj) { if (obj is Ozone) { return mValue.CompareTo(((Ozone)obj).mValue); } else { throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Ozone")); } }
        public Int32 CompareTo(Ozone other) { return mValue.CompareTo(other.mValue); }
        public override Int32 GetHashCode() { return mValue.GetHashCode(); }
        public override Boolean Equals(object obj) { return ((obj is Ozone) && (this == (Ozone)obj)); }

        public static Boolean operator ==(Ozone l, Ozone r) { return (Math.Abs(l.mValue - r.mValue) == 0.0); }
        public static Boolean operator !=(Ozone l, Ozone r) { return (Math.Abs(l.mValue - r.mValue) > 0.0); }
        public static Boolean operator <(Ozone l, Ozone r) { return (l.mValue < r.mValue); }
        public static Boolean operator <=(Ozone l, Ozone r) { return (l.mValue <= r.mValue || l == r); }
        public static Boolean operator >=(Ozone l, Ozone r) { return (l.mValue >= r.mValue || l == r); }
        public static Boolean operator >(Ozone l, Ozone r) { return (l.mValue > r.mValue); }


        public static Ozone operator +(Ozone l, Ozone r) { return new Ozone(l.mValue + r.mValue); }
        public static Ozone operator -(Ozone l) { return new Ozone(-l.mValue); }
        public static Ozone operator -(Ozone l, Ozone r) { return new Ozone(l.mValue - r.mValue); }
        public static Ozone operator *(Ozone l, Double r) { return new Ozone(l.mValue * r); }
        public static Ozone operator *(Double l, Ozone r) { return new Ozone(l * r.mValue); }

        public static MassRate operator *(Ozone l, MassRate r) { return l.mValue * r; }
        public static MassRate operator *(MassRate l, Ozone r) { return l * r.mValue; }

        public static Mass operator *(Ozone l, Mass r) { return l.mValue * r; }
        public static Mass operator *(Mass l, Ozone r) { return l * r.mValue; }

        public static Ozone operator /(Ozone l, Double r) { return new Ozone(l.mValue / r); }
        public static Double operator /(Ozone l, Ozone r) { return l.mValue / r.mValue; }
        public static Ozone operator %(Ozone l, Ozone r) { return new Ozone(l.mValue % r.mValue); }

        public static Ozone Min(Ozone l, Ozone r) { return ((l.mValue > r.mValue) ? r : l); }
        public static Ozone Max(Ozone l, Ozone r) { return ((l.mValue >= r.mValue) ? l : r); }

        public static readonly Ozone Zero = new Ozone(0.0);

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
