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
    /// ChlorineDioxide is composed of 1 atoms of chlorine, and 2 atoms of oxygen. 
    /// </summary>
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    public struct ChlorineDioxide : ISpecies, IFormattable, IComparable, IComparable<ChlorineDioxide>, IScalar<SpeciesSubunit>
    {
        #region Constants

        public const string SHORT_NAME = "ClO2";

        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get { return new MolarMass(67.4507, MolarMass.Subunit.gram_per_mole); }
        }

        private static readonly MolarMass mWeight = new MolarMass(67.4507, MolarMass.Subunit.gram_per_mole);

        internal static MolarMass FORMULA_WEIGHT
        {
            get { return new MolarMass(67.4507, MolarMass.Subunit.gram_per_mole); }
        }

        #endregion

        #region Fields

        [DataMember]
        internal double mValue;

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion
            <Subunit>
            (Abbreviations.ResourceManager, Descriptions.ResourceManager, new double[]
            {
                1, 0.01, 1e-6, 1e-9, 1e-6, 1e-9
                ,
            });

        public static readonly ChlorineDioxide Zero = new ChlorineDioxide(0);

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
            get { return 0; }
        }

        #endregion

        public String Name
        {
            get { return Names.ChlorineDioxide; }
        }

        public string ShortName
        {
            get { return SHORT_NAME; }
        }

        public SpeciesType Type
        {
            get { return SpeciesType.Volatile; }
        }

        public SpeciesSubunit AvailableSubunits
        {
            get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter; }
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
            MicrogramPerLiter
        }

        #region Constructors
        internal ChlorineDioxide(double value)
        {
            mValue = value;
        }

        public ChlorineDioxide(double value, SpeciesSubunit subunit)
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
        public static ChlorineDioxide FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new ChlorineDioxide((concentration * mWeight) / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return (ISpecies)ChlorineDioxide.FromMolarConcentration(concentration, solvent);
        }
        #endregion

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        #region Conversion from an another Density unit
        public static ChlorineDioxide FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new ChlorineDioxide(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return (ISpecies)ChlorineDioxide.FromDensity(speciesDensity, substanceDensity);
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
            if (obj is ChlorineDioxide) {
                return mValue.CompareTo(((ChlorineDioxide)obj).mValue);
            }
            else {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "ChlorineDioxide"));
            }
        }

        public int CompareTo(ChlorineDioxide other)
        {
            return mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is ChlorineDioxide && this == (ChlorineDioxide)obj;
        }

        public static bool operator ==(ChlorineDioxide l, ChlorineDioxide r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }

        public static bool operator !=(ChlorineDioxide l, ChlorineDioxide r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }

        public static bool operator <(ChlorineDioxide l, ChlorineDioxide r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(ChlorineDioxide l, ChlorineDioxide r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        public static bool operator >=(ChlorineDioxide l, ChlorineDioxide r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        public static bool operator >(ChlorineDioxide l, ChlorineDioxide r)
        {
            return l.mValue > r.mValue;
        }

        #endregion

        #region Arithmetic

        public static ChlorineDioxide operator +(ChlorineDioxide l, ChlorineDioxide r)
        {
            return new ChlorineDioxide(l.mValue + r.mValue);
        }

        public static ChlorineDioxide operator -(ChlorineDioxide l)
        {
            return new ChlorineDioxide(-l.mValue);
        }

        public static ChlorineDioxide operator -(ChlorineDioxide l, ChlorineDioxide r)
        {
            return new ChlorineDioxide(l.mValue - r.mValue);
        }

        public static ChlorineDioxide operator *(ChlorineDioxide l, double r)
        {
            return new ChlorineDioxide(l.mValue * r);
        }

        public static ChlorineDioxide operator *(double l, ChlorineDioxide r)
        {
            return new ChlorineDioxide(l * r.mValue);
        }

        public static MassRate operator *(ChlorineDioxide l, MassRate r)
        {
            return l.mValue * r;
        }

        public static MassRate operator *(MassRate l, ChlorineDioxide r)
        {
            return l * r.mValue;
        }

        public static ChlorineDioxide operator /(ChlorineDioxide l, double r)
        {
            return new ChlorineDioxide(l.mValue / r);
        }

        public static double operator /(ChlorineDioxide l, ChlorineDioxide r)
        {
            return l.mValue / r.mValue;
        }

        public static ChlorineDioxide operator %(ChlorineDioxide l, ChlorineDioxide r)
        {
            return new ChlorineDioxide(l.mValue % r.mValue);
        }

        #endregion

        #region Other

        public static ChlorineDioxide Min(ChlorineDioxide l, ChlorineDioxide r)
        {
            if (l.mValue > r.mValue) {
                return r;
            }
            else {
                return l;
            }
        }

        public static ChlorineDioxide Max(ChlorineDioxide l, ChlorineDioxide r)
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
