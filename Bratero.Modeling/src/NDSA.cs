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
    public struct NDSA : ISpecies, IFormattable, IComparable, IComparable<NDSA>, Velrirel.Numerics.IScalar<SpeciesSubunit>
    {
        public enum Subunit : int { MassFraction = 0, Percent = 1, Ppm = 2, Ppb = 3, MilligramPerLiter = 4, MicrogramPerLiter = 5 }

        /// <summary>
        /// The short name for this type of species
        /// </summary>
        public const string SHORT_NAME = "NDSA";

        /// <summary>
        /// Private internal field of subunit Type
        /// </summary>
        [DataMember]
        internal double mValue;

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
            Abbreviations.ResourceManager,
            Descriptions.ResourceManager,
            new double[] { 1d, 0.01, 1e-06, 1e-09, 1e-06, 1e-09 });

        static readonly MolarMass mWeight = new MolarMass(286.28604, MolarMass.Subunit.gram_per_mole);

        public static readonly NDSA Zero = new NDSA(0d);

        internal NDSA(double value)
        {
            mValue = value;
        }

        /// <summary>
        /// Creates the specified value within given subunit
        /// </summary>
        /// <param name="value"><see cref="Double"/></param>
        /// <param name="subunit"><see cref="Subunit"/></param>
        /// <returns><see cref="NDSA"/></returns>
        public NDSA(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        { }

        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(143.14302, MolarMass.Subunit.gram_per_mole); } }

        internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(286.28604, MolarMass.Subunit.gram_per_mole); } }

        public MolarMass Weight { get { return mWeight; } }

        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }

        public int Charge { get { return -2; } }

        public string Name { get { return Names.NDSA ; } }

        public string ShortName { get { return SHORT_NAME; } }

        public SpeciesType Type { get { return SpeciesType.Anion; } }

        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return    SpeciesSubunit.Percent
                        | SpeciesSubunit.Ppm
                        | SpeciesSubunit.Ppb
                        | SpeciesSubunit.MilligramPerLiter
                        | SpeciesSubunit.MicrogramPerLiter;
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

        public static NDSA FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new NDSA(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static NDSA FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new NDSA(speciesDensity / substanceDensity);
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
            if (obj is NDSA)
            {
                return mValue.CompareTo(((NDSA)obj).mValue);
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
        }

        public int CompareTo(NDSA other)
        {
            return mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is NDSA && this == (NDSA)obj;
        }

        public static bool operator ==(NDSA l, NDSA r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0d;
        }

        public static bool operator !=(NDSA l, NDSA r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0d;
        }

        public static bool operator <(NDSA l, NDSA r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(NDSA l, NDSA r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >=(NDSA l, NDSA r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator >(NDSA l, NDSA r)
        {
            return l.mValue > r.mValue;
        }

        public static NDSA operator +(NDSA l, NDSA r)
        {
            return new NDSA(l.mValue + r.mValue);
        }

        public static NDSA operator -(NDSA l)
        {
            return new NDSA(-l.mValue);
        }

        public static NDSA operator -(NDSA l, NDSA r)
        {
            return new NDSA(l.mValue - r.mValue);
        }

        public static NDSA operator *(NDSA l, double r)
        {
            return new NDSA(l.mValue * r);
        }

        public static NDSA operator *(double l, NDSA r)
        {
            return new NDSA(l * r.mValue);
        }

        public static MassRate operator *(NDSA l, MassRate r)
        {
            return l.mValue * r;
        }

        public static MassRate operator *(MassRate l, NDSA r)
        {
            return l * r.mValue;
        }

        public static NDSA operator /(NDSA l, double r)
        {
            return new NDSA(l.mValue / r);
        }

        public static double operator /(NDSA l, NDSA r)
        {
            return l.mValue / r.mValue;
        }

        public static NDSA operator %(NDSA l, NDSA r)
        {
            return new NDSA(l.mValue % r.mValue);
        }

        public static NDSA Min(NDSA l, NDSA r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static NDSA Max(NDSA l, NDSA r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
    }
}
