using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    [DebuggerDisplayAttribute("{this[SpeciesSubunit.Ppm]} ppm")]
    [DataContract]
    [GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
    public struct Nickel : ISpecies, IFormattable, IComparable, IComparable<Nickel>, Velrirel.Numerics.IScalar<SpeciesSubunit>
    {
        public enum Subunit : int { MassFraction = 0, Percent = 1, Ppm = 2, Ppb = 3, PpmAsCaCO3 = 4, PpbAsCaCO3 = 5, MilligramPerLiter = 6, MicrogramPerLiter = 7, MilligramPerLiterAsCaCO3 = 8, MicrogramPerLiterAsCaCO3 = 9 }

        /// <summary>
        /// The short name for this type of species
        /// </summary>
        public const string SHORT_NAME = "Ni";

        /// <summary>
        /// Private internal field of subunit Type
        /// </summary>
        [DataMember]
        internal double mValue;

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
            Abbreviations.ResourceManager,
            Descriptions.ResourceManager,
            new double[]
            {
                1d,
                0.01,
                1e-06,
                1e-09,
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-06,
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-09,
                1e-06,
                1e-09,
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-06,
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-09
            });

        static readonly MolarMass mWeight = new MolarMass(58.6934, MolarMass.Subunit.gram_per_mole);

        public static readonly Nickel Zero = new Nickel(0d);

        internal Nickel(double value)
        {
            mValue = value;
        }

        /// <summary>
        /// Creates the specified value within given subunit
        /// </summary>
        /// <param name="value"><see cref="Double"/></param>
        /// <param name="subunit"><see cref="Subunit"/></param>
        /// <returns><see cref="Nickel"/></returns>
        public Nickel(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        { }

        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(29.3467, MolarMass.Subunit.gram_per_mole); } }

        internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(58.6934, MolarMass.Subunit.gram_per_mole); } }

        public MolarMass Weight { get { return mWeight; } }

        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }

        public int Charge { get { return 2; } }

        public string Name { get { return Names.Nickel ; } }

        public string ShortName { get { return SHORT_NAME; } }

        public SpeciesType Type { get { return SpeciesType.Cation; } }

        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return    SpeciesSubunit.Percent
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

        public double this[SpeciesSubunit subunit]
        {
            get
            {
                return Conversions.FromBase(mValue, ToTypeSubunit(subunit));
            }
        }

        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return this * factor;
        }

        public string Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }

        public override string ToString()
        {
            return Conversions.ToString(mValue, null, null);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        public static Nickel FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Nickel(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static Nickel FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Nickel(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        public int CompareTo(object obj)
        {
            if (obj is Nickel)
            {
                return mValue.CompareTo(((Nickel)obj).mValue);
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Nickel"));
        }

        public int CompareTo(Nickel other)
        {
            return mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is Nickel && this == (Nickel)obj;
        }

        public static bool operator ==(Nickel l, Nickel r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0d;
        }

        public static bool operator !=(Nickel l, Nickel r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0d;
        }

        public static bool operator <(Nickel l, Nickel r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(Nickel l, Nickel r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >=(Nickel l, Nickel r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator >(Nickel l, Nickel r)
        {
            return l.mValue > r.mValue;
        }

        public static Nickel operator +(Nickel l, Nickel r)
        {
            return new Nickel(l.mValue + r.mValue);
        }

        public static Nickel operator -(Nickel l)
        {
            return new Nickel(-l.mValue);
        }

        public static Nickel operator -(Nickel l, Nickel r)
        {
            return new Nickel(l.mValue - r.mValue);
        }

        public static Nickel operator *(Nickel l, double r)
        {
            return new Nickel(l.mValue * r);
        }

        public static Nickel operator *(double l, Nickel r)
        {
            return new Nickel(l * r.mValue);
        }

        public static MassRate operator *(Nickel l, MassRate r)
        {
            return l.mValue * r;
        }

        public static MassRate operator *(MassRate l, Nickel r)
        {
            return l * r.mValue;
        }

        public static Nickel operator /(Nickel l, double r)
        {
            return new Nickel(l.mValue / r);
        }

        public static double operator /(Nickel l, Nickel r)
        {
            return l.mValue / r.mValue;
        }

        public static Nickel operator %(Nickel l, Nickel r)
        {
            return new Nickel(l.mValue % r.mValue);
        }

        public static Nickel Min(Nickel l, Nickel r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static Nickel Max(Nickel l, Nickel r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
    }
}
