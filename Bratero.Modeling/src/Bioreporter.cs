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
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    public struct Bioreporter : ISpecies, IFormattable, IComparable, IComparable<Bioreporter>, IScalar<SpeciesSubunit>
    {
        public const string SHORT_NAME = "Bioreporter";
        [DataMember]
        internal double mValue;

        public enum Subunit
        {
            MassFraction = 0,
            Percent = 1,
            Ppm = 2,
            Ppb = 3,
            MilligramPerLiter = 4,
            MicrogramPerLiter = 5,
        }

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
            Abbreviations.ResourceManager,
            Descriptions.ResourceManager,
            1.0, // MassFraction
            0.01, // Percent
            1e-6, // Ppm
            1e-9, // Ppb
            1.0 * 1e-6, // MilligramPerLiter
            1.0 * 1e-9 // MicrogramPerLiter
        );

        internal Bioreporter(double value)
        {
            mValue = value;
        }

        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(229.19188, MolarMass.Subunit.gram_per_mole); } }
        internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(229.19188, MolarMass.Subunit.gram_per_mole); } }

        private static readonly MolarMass mWeight = new MolarMass(229.19188, MolarMass.Subunit.gram_per_mole);
        public MolarMass Weight { get { return mWeight; } }
        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }
        public int Charge { get { return 0; } }

        public string Name { get { return Names.Bioreporter; } }
        public string ShortName { get { return SHORT_NAME; } }

        public SpeciesType Type { get { return SpeciesType.Other; } }

        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Percent
                   | SpeciesSubunit.Ppm
                   | SpeciesSubunit.Ppb
                   | SpeciesSubunit.MilligramPerLiter
                   | SpeciesSubunit.MicrogramPerLiter;
            }
        }

        public Bioreporter(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }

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

        public static Bioreporter FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Bioreporter(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static Bioreporter FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Bioreporter(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        private static int ToTypeSubunit(SpeciesSubunit subunit) { return (int) Enum.Parse(typeof(Subunit), subunit.ToString()); }

        public int CompareTo(object obj)
        {
            if (obj is Bioreporter)
                return mValue.CompareTo(((Bioreporter) obj).mValue);
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
        }

        public int CompareTo(Bioreporter other) { return mValue.CompareTo(other.mValue); }
        public static readonly Bioreporter Zero = new Bioreporter(0);

        public override int GetHashCode() { return mValue.GetHashCode(); }

        public override bool Equals(object obj) { return obj is Bioreporter && this == (Bioreporter) obj; }

        public static bool operator ==(Bioreporter l, Bioreporter r) { return Math.Abs(l.mValue - r.mValue) == 0; }

        public static bool operator !=(Bioreporter l, Bioreporter r) { return Math.Abs(l.mValue - r.mValue) > 0; }

        public static bool operator <(Bioreporter l, Bioreporter r) { return l.mValue < r.mValue; }

        public static bool operator <=(Bioreporter l, Bioreporter r) { return l.mValue <= r.mValue || l == r; }

        public static bool operator >=(Bioreporter l, Bioreporter r) { return l.mValue >= r.mValue || l == r; }

        public static bool operator >(Bioreporter l, Bioreporter r) { return l.mValue > r.mValue; }

        public static Bioreporter operator +(Bioreporter l, Bioreporter r) { return new Bioreporter(l.mValue + r.mValue); }

        public static Bioreporter operator -(Bioreporter l) { return new Bioreporter(-l.mValue); }

        public static Bioreporter operator -(Bioreporter l, Bioreporter r) { return new Bioreporter(l.mValue - r.mValue); }

        public static Bioreporter operator *(Bioreporter l, double r) { return new Bioreporter(l.mValue * r); }

        public static Bioreporter operator *(double l, Bioreporter r) { return new Bioreporter(l * r.mValue); }
        public static MassRate operator *(Bioreporter l, MassRate r) { return l.mValue * r; }
        public static MassRate operator *(MassRate l, Bioreporter r) { return l * r.mValue; }
        public static Bioreporter operator /(Bioreporter l, double r) { return new Bioreporter(l.mValue / r); }
        public static double operator /(Bioreporter l, Bioreporter r) { return l.mValue / r.mValue; }

        public static Bioreporter operator %(Bioreporter l, Bioreporter r)
        {
            return new Bioreporter(l.mValue % r.mValue);
        }

        public static Bioreporter Min(Bioreporter l, Bioreporter r) { return l.mValue > r.mValue ? r : l; }
        public static Bioreporter Max(Bioreporter l, Bioreporter r) { return l.mValue >= r.mValue ? l : r; }
    }
}
