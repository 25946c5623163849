using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Globalization;

namespace Bratero.Modeling.Species
{
    /// <summary>
    /// Selenium is composed of 1 atoms of selenium. 
    /// </summary>
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    public struct Selenium : ISpecies, IFormattable, IComparable, IComparable<Selenium>, IScalar<SpeciesSubunit>
    {
        #region Constants

        public const string SHORT_NAME = "Se";

        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get { return new MolarMass(78.96 * 0.5, MolarMass.Subunit.gram_per_mole); }
        }

        private static readonly MolarMass mWeight = new MolarMass(78.96, MolarMass.Subunit.gram_per_mole);

        internal static MolarMass FORMULA_WEIGHT
        {
            get { return new MolarMass(78.96, MolarMass.Subunit.gram_per_mole); }
        }

        #endregion

        #region Fields

        [DataMember]
        internal double mValue;

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion
            <Subunit>
            (Abbreviations.ResourceManager, Descriptions.ResourceManager, new double[]
            {
                1, 0.01, 1e-6, 1e-9, 1e-6, 1e-9, EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6
                ,
            });

        public static readonly Selenium Zero = new Selenium(0);

        public MolarMass Weight
        {
            get { return mWeight; }
        }

        public MolarMass EquivalentWeight
        {
            get { return EQUIVALENT_WEIGHT; }
        }

        public int Charge
        {
            get { return -2; }
        }

        #endregion

        public String Name
        {
            get { return Names.Selenium; }
        }

        public string ShortName
        {
            get { return SHORT_NAME; }
        }

        public SpeciesType Type
        {
            get { return SpeciesType.Anion; }
        }

        public SpeciesSubunit AvailableSubunits
        {
            get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter; }
        }

        public enum Subunit
        {
            MassFraction,
            /// <summary>
            ///  Parts per hundred
            /// </summary>
            Percent,
            /// <summary>
            ///  Parts per million
            /// </summary>
            Ppm,
            /// <summary>
            ///  Parts per billion
            /// </summary>
            Ppb,
            /// <summary>
            ///  milligram per liter
            /// </summary>
            MilligramPerLiter,
            /// <summary>
            ///  microgram per liter
            /// </summary>
            MicrogramPerLiter,
            /// <summary>
            ///  Parts per million as calcium Carbonate
            /// </summary>
            PpmAsCaCO3
        }

        #region Constructors
        internal Selenium(double value)
        {
            mValue = value;
        }

        public Selenium(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }
        #endregion

        public double this[SpeciesSubunit subunit]
        {
            get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
        }

        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return (ISpecies)(this * factor);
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
            return (mValue * solvent) / Weight;
        }

        #region Conversion from an another Molar unit
        public static Selenium FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Selenium((concentration * mWeight) / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return (ISpecies)Selenium.FromMolarConcentration(concentration, solvent);
        }
        #endregion

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        #region Conversion from an another Density unit
        public static Selenium FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Selenium(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return (ISpecies)Selenium.FromDensity(speciesDensity, substanceDensity);
        }
        #endregion

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }
        #region Comparison

        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "Cannot be CompareTo here because signatures already are used by IScalar.")]
        public int CompareTo(object obj)
        {
            if (obj is Selenium) {
                return mValue.CompareTo(((Selenium)obj).mValue);
            }
            else {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Selenium"));
            }
        }

        public int CompareTo(Selenium other)
        {
            return mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is Selenium && this == (Selenium)obj;
        }

        public static bool operator ==(Selenium l, Selenium r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }

        public static bool operator !=(Selenium l, Selenium r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }

        public static bool operator <(Selenium l, Selenium r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(Selenium l, Selenium r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >=(Selenium l, Selenium r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator >(Selenium l, Selenium r)
        {
            return l.mValue > r.mValue;
        }

        #endregion

        #region Arithmetic

        public static Selenium operator +(Selenium l, Selenium r)
        {
            return new Selenium(l.mValue + r.mValue);
        }

        public static Selenium operator -(Selenium l)
        {
            return new Selenium(-l.mValue);
        }

        public static Selenium operator -(Selenium l, Selenium r)
        {
            return new Selenium(l.mValue - r.mValue);
        }

        public static Selenium operator *(Selenium l, double r)
        {
            return new Selenium(l.mValue * r);
        }

        public static Selenium operator *(double l, Selenium r)
        {
            return new Selenium(l * r.mValue);
        }

        public static MassRate operator *(Selenium l, MassRate r)
        {
            return l.mValue * r;
        }

        public static MassRate operator *(MassRate l, Selenium r)
        {
            return l * r.mValue;
        }

        public static Selenium operator /(Selenium l, double r)
        {
            return new Selenium(l.mValue / r);
        }

        public static double operator /(Selenium l, Selenium r)
        {
            return l.mValue / r.mValue;
        }

        public static Selenium operator %(Selenium l, Selenium r)
        {
            return new Selenium(l.mValue % r.mValue);
        }

        #endregion

        #region Other

        public static Selenium Min(Selenium l, Selenium r)
        {
            if (l.mValue > r.mValue) {
                return r;
            }
            else {
                return l;
            }
        }

        public static Selenium Max(Selenium l, Selenium r)
        {
            if (l.mValue < r.mValue) {
                return r;
            }
            else {
                return l;
            }
        }

        #endregion
    }
}
