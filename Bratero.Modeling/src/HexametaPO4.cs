using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    [DebuggerDisplayAttribute("{this[SpeciesSubunit.PpmAsPO4]} ppm as PO4")]
    [DataContract]
    [GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
    public struct HexametaPO4 : ISpecies, IFormattable, IComparable, IComparable<HexametaPO4>, Velrirel.Numerics.IScalar<SpeciesSubunit>
    {
        public enum Subunit : int { MassFraction = 0, Ppm = 1, PpmAsP = 2, PpmAsPO4 = 3, MilligramPerLiter = 4, MilligramPerLiterAsP = 5, PpmAsCaCO3 = 6 }

        internal const int NUM_P_IONS = 6; //< # of phosphorus atoms per HexMetaPO4 molecule

        /// <summary>
        /// The short name for this type of species
        /// </summary>
        public const string SHORT_NAME = "HexametaPO4";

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
                1e-06,
                FORMULA_WEIGHT / 6d / Phosphorus.FORMULA_WEIGHT * 1e-06,
                FORMULA_WEIGHT / 6d / Orthophosphate.FORMULA_WEIGHT * 1e-06,
                1e-06,
                FORMULA_WEIGHT / 6d / Phosphorus.FORMULA_WEIGHT * 1e-06,
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-06
            });

        static readonly MolarMass mWeight = new MolarMass(473.83176, MolarMass.Subunit.gram_per_mole);

        public static readonly HexametaPO4 Zero = new HexametaPO4(0d);

        internal HexametaPO4(double value)
        {
            mValue = value;
        }

        /// <summary>
        /// Creates the specified value within given subunit
        /// </summary>
        /// <param name="value"><see cref="Double"/></param>
        /// <param name="subunit"><see cref="Subunit"/></param>
        /// <returns><see cref="HexametaPO4"/></returns>
        public HexametaPO4(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        { }

        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(78.97196, MolarMass.Subunit.gram_per_mole); } }

        internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(473.83176, MolarMass.Subunit.gram_per_mole); } }

        public MolarMass Weight { get { return mWeight; } }

        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }

        public int Charge { get { return - NUM_P_IONS; } }

        public string Name { get { return Names.HexametaPO4 ; } }

        public string ShortName { get { return SHORT_NAME; } }

        public SpeciesType Type { get { return SpeciesType.Anion; } }

        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return    SpeciesSubunit.Ppm
                        | SpeciesSubunit.PpmAsCaCO3
                        | SpeciesSubunit.MilligramPerLiter;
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

        public static HexametaPO4 FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new HexametaPO4(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static HexametaPO4 FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new HexametaPO4(speciesDensity / substanceDensity);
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
            if (obj is HexametaPO4)
            {
                return mValue.CompareTo(((HexametaPO4)obj).mValue);
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
        }

        public int CompareTo(HexametaPO4 other)
        {
            return mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is HexametaPO4 && this == (HexametaPO4)obj;
        }

        public static TotalInorganicPhosphate operator +(HexametaPO4 l, Orthophosphate r)
        {
            return new TotalInorganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.Ppm], SpeciesSubunit.PpmAsPO4);
        }

        public static TotalInorganicPhosphate operator +(HexametaPO4 l, Polyphosphate r)
        {
            return new TotalInorganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        public static TotalInorganicPhosphate operator +(HexametaPO4 l, Pyrophosphate r)
        {
            return new TotalInorganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        public static TotalInorganicPhosphate operator +(HexametaPO4 l, MetaPO4 r)
        {
            return new TotalInorganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
        }

        public static bool operator ==(HexametaPO4 l, HexametaPO4 r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0d;
        }

        public static bool operator !=(HexametaPO4 l, HexametaPO4 r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0d;
        }

        public static bool operator <(HexametaPO4 l, HexametaPO4 r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(HexametaPO4 l, HexametaPO4 r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >=(HexametaPO4 l, HexametaPO4 r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator >(HexametaPO4 l, HexametaPO4 r)
        {
            return l.mValue > r.mValue;
        }

        public static HexametaPO4 operator +(HexametaPO4 l, HexametaPO4 r)
        {
            return new HexametaPO4(l.mValue + r.mValue);
        }

        public static HexametaPO4 operator -(HexametaPO4 l)
        {
            return new HexametaPO4(-l.mValue);
        }

        public static HexametaPO4 operator -(HexametaPO4 l, HexametaPO4 r)
        {
            return new HexametaPO4(l.mValue - r.mValue);
        }

        public static HexametaPO4 operator *(HexametaPO4 l, double r)
        {
            return new HexametaPO4(l.mValue * r);
        }

        public static HexametaPO4 operator *(double l, HexametaPO4 r)
        {
            return new HexametaPO4(l * r.mValue);
        }

        public static MassRate operator *(HexametaPO4 l, MassRate r)
        {
            return l.mValue * r;
        }

        public static MassRate operator *(MassRate l, HexametaPO4 r)
        {
            return l * r.mValue;
        }

        public static HexametaPO4 operator /(HexametaPO4 l, double r)
        {
            return new HexametaPO4(l.mValue / r);
        }

        public static double operator /(HexametaPO4 l, HexametaPO4 r)
        {
            return l.mValue / r.mValue;
        }

        public static HexametaPO4 operator %(HexametaPO4 l, HexametaPO4 r)
        {
            return new HexametaPO4(l.mValue % r.mValue);
        }

        public static HexametaPO4 Min(HexametaPO4 l, HexametaPO4 r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static HexametaPO4 Max(HexametaPO4 l, HexametaPO4 r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
    }
}
