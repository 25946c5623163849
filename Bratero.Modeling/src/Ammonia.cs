using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Resources;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using SI = Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    [DataContract]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [SuppressMessage("Microsoft.Performance", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes")]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    public struct Ammonia : ISpecies, IFormattable, IComparable, IComparable<Ammonia>, IScalar<SpeciesSubunit>
    {
        // --------------------------------------------------------------------
        #region Constants

        public const string SHORT_NAME = "NH3";

        public enum Subunit
        {
            MassFraction,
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
            MilligramPerLiterAsN,
            MilligramPerLiter_SeaWater,
            MilligramPerLiterAsCaCO3_SeaWater,
            MilligramPerLiterAsN_SeaWater,
        }

        #endregion
        // --------------------------------------------------------------------
        #region Factors & Conversions

        static internal MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(17.03052, MolarMass.Subunit.gram_per_mole); } }

        static internal MolarMass FORMULA_WEIGHT { get { return new MolarMass(17.03052, MolarMass.Subunit.gram_per_mole); } }

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
            Abbreviations.ResourceManager,
            Descriptions.ResourceManager,

            1.0,
            1e-2,
            1e-6,
            1e-9,
            EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6,
            EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9,
            FORMULA_WEIGHT / Nitrogen.FORMULA_WEIGHT * 1e-06,
            1e-06,
            1e-09,
            EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-06,
            EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-09,
            FORMULA_WEIGHT / Nitrogen.FORMULA_WEIGHT * 1e-06,
            9.765625e-07,
            EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-06 * 0.9765625,
            FORMULA_WEIGHT / Nitrogen.FORMULA_WEIGHT * 1e-06 * 0.9765625);
        #endregion
        // --------------------------------------------------------------------
        #region Fields & Properties

        private static readonly SI.MolarMass mWeight = new SI.MolarMass(17.03052, SI.MolarMass.Subunit.gram_per_mole);

        [DataMember]
        internal double mValue;

        public SI.MolarMass Weight { get { return mWeight; } }

        public SI.MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }

        public int Charge { get { return 0; } }

        public string Name { get { return Names.Ammonia; } }

        public string ShortName { get { return SHORT_NAME; } }

        public SpeciesType Type { get { return SpeciesType.Volatile; } }

        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Percent
                    | SpeciesSubunit.Ppm
                    | SpeciesSubunit.Ppb
                    | SpeciesSubunit.PpmAsCaCO3
                    | SpeciesSubunit.PpmAsN
                    | SpeciesSubunit.PpbAsCaCO3
                    | SpeciesSubunit.MilligramPerLiter
                    | SpeciesSubunit.MicrogramPerLiter
                    | SpeciesSubunit.MilligramPerLiterAsCaCO3
                    | SpeciesSubunit.MicrogramPerLiterAsCaCO3
                    | SpeciesSubunit.MilligramPerLiterAsN
                    | SpeciesSubunit.MilligramPerLiter_SeaWater;
            }
        }

        #endregion
        // --------------------------------------------------------------------
        #region Init

        public static readonly Ammonia Zero = new Ammonia(0.0);

        internal Ammonia(double value)
        {
            mValue = value;
        }

        public Ammonia(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        { }
        #endregion
        // --------------------------------------------------------------------
        #region Properties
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
            return this * factor;
        }

        public string Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }
        #endregion
        // --------------------------------------------------------------------
        #region Operators, Methods, and Functions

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

        public static Ammonia FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Ammonia((concentration * mWeight) / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        public static Ammonia FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Ammonia(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }
        #endregion
        // --------------------------------------------------------------------
        #region IComparable interface
        public int CompareTo(object obj)
        {
            if (obj is Ammonia)
                return mValue.CompareTo(((Ammonia)obj).mValue);

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Ammonia"));
        }

        public int CompareTo(Ammonia other)
        {
            return mValue.CompareTo(other.mValue);
        }
        #endregion
        // --------------------------------------------------------------------
        #region Equality methods and operators
        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return ((obj is Ammonia) && (this == (Ammonia)obj));
        }

        public static bool operator ==(Ammonia l, Ammonia r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0.0;
        }

        public static bool operator !=(Ammonia l, Ammonia r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0.0;
        }

        public static bool operator <(Ammonia l, Ammonia r)
        {
            return l.mValue < r.mValue;
        }

        public static bool operator <=(Ammonia l, Ammonia r)
        {
            return (l.mValue <= r.mValue) || (l == r);
        }

        public static bool operator >=(Ammonia l, Ammonia r)
        {
            return (l.mValue >= r.mValue) || (l == r);
        }

        public static bool operator >(Ammonia l, Ammonia r)
        {
            return l.mValue > r.mValue;
        }

        #endregion

        #region Indempotent operators

        public static Ammonia operator +(Ammonia l, Ammonia r)
        {
            return new Ammonia(l.mValue + r.mValue);
        }

        public static Ammonia operator -(Ammonia l)
        {
            return new Ammonia(-l.mValue);
        }

        public static Ammonia operator -(Ammonia l, Ammonia r)
        {
            return new Ammonia(l.mValue - r.mValue);
        }

        public static Ammonia operator *(Ammonia l, double r)
        {
            return new Ammonia(l.mValue * r);
        }

        public static Ammonia operator *(double l, Ammonia r)
        {
            return new Ammonia(l * r.mValue);
        }

        public static MassRate operator *(Ammonia l, MassRate r)
        {
            return l.mValue * r;
        }

        public static MassRate operator *(MassRate l, Ammonia r)
        {
            return l * r.mValue;
        }

        public static Ammonia operator /(Ammonia l, double r)
        {
            return new Ammonia(l.mValue / r);
        }

        public static double operator /(Ammonia l, Ammonia r)
        {
            return l.mValue / r.mValue;
        }

        public static Ammonia operator %(Ammonia l, Ammonia r)
        {
            return new Ammonia(l.mValue % r.mValue);
        }

        public static Ammonia Min(Ammonia l, Ammonia r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        public static Ammonia Max(Ammonia l, Ammonia r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
        #endregion
    }
}
