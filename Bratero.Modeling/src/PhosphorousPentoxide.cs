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
    public struct PhosphorousPentoxide : ISpecies, IFormattable, IComparable, IComparable<PhosphorousPentoxide>, IScalar<SpeciesSubunit>
    {
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
            Abbreviations.ResourceManager,
            Descriptions.ResourceManager,
             new[] {
 1,              //Subunit.MassFraction
 0.01,           //Subunit.Percent
 1e-06,          //Subunit.Ppm
            }
        );

        private static readonly MolarMass mWeight = new MolarMass(283.886, MolarMass.Subunit.gram_per_mole);
        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(283.886, MolarMass.Subunit.gram_per_mole); } }
        internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(283.886, MolarMass.Subunit.gram_per_mole); } }

        public const string SHORT_NAME = "P2O5";

        [DataMember]
        internal double mValue;
        internal PhosphorousPentoxide (Double value) { mValue = value; }

        public MolarMass Weight { get { return mWeight; } }
        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }
        public Int32 Charge { get { return 0; } }
        public string Name { get { return Names.PhosphorousPentoxide; } }
        public string ShortName { get { return SHORT_NAME; } }
        public SpeciesType Type { get { return SpeciesType.Other; } }
        public SpeciesSubunit AvailableSubunits { get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm; } }
        public Double InfiniteDilutionConductivityContribution { get { return 0.0; } }
        public Double ConductivityContributionSlope { get { return 0.0; } }

        public PhosphorousPentoxide (Double value, SpeciesSubunit subunit)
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
        public static PhosphorousPentoxide FromMolarConcentration(MolarConcentration concentration, Density solvent) { return new PhosphorousPentoxide(concentration * mWeight / solvent); }
        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) { return (ISpecies)FromMolarConcentration(concentration, solvent); }

        public Density ToDensity(Density substanceDensity ) { return (mValue * substanceDensity); }
        public static PhosphorousPentoxide FromDensity(Density speciesDensity, Density substanceDensity) { return new PhosphorousPentoxide(speciesDensity / substanceDensity); }
        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity) { return (ISpecies)FromDensity(speciesDensity, substanceDensity); }

        private static Int32 ToTypeSubunit(SpeciesSubunit subunit) { return (Int32)Enum.Parse(typeof(Subunit), subunit.ToString()); }

        public Int32 CompareTo(object obj) { if (obj is PhosphorousPentoxide) { return mValue.CompareTo(((PhosphorousPentoxide)obj).mValue); } else { throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "PhosphorousPentoxide")); } }
        public Int32 CompareTo(PhosphorousPentoxide other) { return mValue.CompareTo(other.mValue); }
        public override Int32 GetHashCode() { return mValue.GetHashCode(); }
        public override Boolean Equals(object obj) { return ((obj is PhosphorousPentoxide) && (this == (PhosphorousPentoxide)obj)); }

        public static Boolean operator ==(PhosphorousPentoxide l, PhosphorousPentoxide r) { return (Math.Abs(l.mValue - r.mValue) == 0.0); }
        public static Boolean operator !=(PhosphorousPentoxide l, PhosphorousPentoxide r) { return (Math.Abs(l.mValue - r.mValue) > 0.0); }
        public static Boolean operator <(PhosphorousPentoxide l, PhosphorousPentoxide r) { return (l.mValue < r.mValue); }
        public static Boolean operator <=(PhosphorousPentoxide l, PhosphorousPentoxide r) { return (l.mValue <= r.mValue || l == r); }
        public static Boolean operator >=(PhosphorousPentoxide l, PhosphorousPentoxide r) { return (l.mValue >= r.mValue || l == r); }
        public static Boolean operator >(PhosphorousPentoxide l, PhosphorousPentoxide r) { return (l.mValue > r.mValue); }


        public static PhosphorousPentoxide operator +(PhosphorousPentoxide l, PhosphorousPentoxide r) { return new PhosphorousPentoxide(l.mValue + r.mValue); }
        public static PhosphorousPentoxide operator -(PhosphorousPentoxide l) { return new PhosphorousPentoxide(-l.mValue); }
        public static PhosphorousPentoxide operator -(PhosphorousPentoxide l, PhosphorousPentoxide r) { return new PhosphorousPentoxide(l.mValue - r.mValue); }
        public static PhosphorousPentoxide operator *(PhosphorousPentoxide l, Double r) { return new PhosphorousPentoxide(l.mValue * r); }
        public static PhosphorousPentoxide operator *(Double l, PhosphorousPentoxide r) { return new PhosphorousPentoxide(l * r.mValue); }

        public static MassRate operator *(PhosphorousPentoxide l, MassRate r) { return l.mValue * r; }
        public static MassRate operator *(MassRate l, PhosphorousPentoxide r) { return l * r.mValue; }

        public static Mass operator *(PhosphorousPentoxide l, Mass r) { return l.mValue * r; }
        public static Mass operator *(Mass l, PhosphorousPentoxide r) { return l * r.mValue; }

        public static PhosphorousPentoxide operator /(PhosphorousPentoxide l, Double r) { return new PhosphorousPentoxide(l.mValue / r); }
        public static Double operator /(PhosphorousPentoxide l, PhosphorousPentoxide r) { return l.mValue / r.mValue; }
        public static PhosphorousPentoxide operator %(PhosphorousPentoxide l, PhosphorousPentoxide r) { return new PhosphorousPentoxide(l.mValue % r.mValue); }

        public static PhosphorousPentoxide Min(PhosphorousPentoxide l, PhosphorousPentoxide r) { return ((l.mValue > r.mValue) ? r : l); }
        public static PhosphorousPentoxide Max(PhosphorousPentoxide l, PhosphorousPentoxide r) { return ((l.mValue >= r.mValue) ? l : r); }

        public static readonly PhosphorousPentoxide Zero = new PhosphorousPentoxide(0.0);

        public enum Subunit
        {
            MassFraction,
            Percent,
            Ppm,
        }

    }
}
