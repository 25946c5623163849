using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Globalization;
using Velrirel.Numerics;
using SI = Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    [System.CodeDom.Compiler.GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DataContract()]
    [DebuggerDisplay("{mValue} kg/kg")]
    public struct HydrogenPeroxide : ISpecies, IFormattable, IComparable, IComparable<HydrogenPeroxide>, IScalar<SpeciesSubunit>
    {
        #region Constants

        public const string SHORT_NAME = "H2O2";

        #endregion

        #region Conversions

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new Double[] { 1, 0.01, 1e-6, 1e-9, 1e-6, 1e-9 });

        #endregion //Conversions

        #region Constructors

        internal HydrogenPeroxide(Double value)
        {
            mValue = value;
        }

        #endregion //Constructors

        #region Fields

        [DataMember]
        internal Double mValue;
        private static readonly SI.MolarMass mWeight = new SI.MolarMass(34.0147, SI.MolarMass.Subunit.gram_per_mole);

        #endregion //Fields

        #region Properties

        internal static SI.MolarMass EQUIVALENT_WEIGHT
        {
            get { return new SI.MolarMass(34.0147, SI.MolarMass.Subunit.gram_per_mole); }
        }
        internal static SI.MolarMass FORMULA_WEIGHT
        {
            get { return new SI.MolarMass(34.0147, SI.MolarMass.Subunit.gram_per_mole); }
        }

        #endregion //Properties

        #region Operators

        public static readonly HydrogenPeroxide Zero = new HydrogenPeroxide(0);

        /// <summary>
        /// Check for equality.
        /// </summary>
        public static bool operator ==(HydrogenPeroxide l, HydrogenPeroxide r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }

        /// <summary>
        /// Check for inequality.
        /// </summary>
        public static bool operator !=(HydrogenPeroxide l, HydrogenPeroxide r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }

        /// <summary>
        /// Less-than comparison.
        /// </summary>
        public static bool operator <(HydrogenPeroxide l, HydrogenPeroxide r)
        {
            return l.mValue < r.mValue;
        }

        /// <summary>
        /// Less-than-or-equal-to comparison.
        /// </summary>
        public static bool operator <=(HydrogenPeroxide l, HydrogenPeroxide r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        /// <summary>
        /// Greater-than-or-equal-to comparison.
        /// </summary>
        public static bool operator >=(HydrogenPeroxide l, HydrogenPeroxide r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        /// <summary>
        /// Greater-than comparison.
        /// </summary>
        public static bool operator >(HydrogenPeroxide l, HydrogenPeroxide r)
        {
            return l.mValue > r.mValue;
        }


        public static HydrogenPeroxide operator +(HydrogenPeroxide l, HydrogenPeroxide r)
        {
            return new HydrogenPeroxide(l.mValue + r.mValue);
        }

        public static HydrogenPeroxide operator -(HydrogenPeroxide l)
        {
            return new HydrogenPeroxide(-l.mValue);
        }

        public static HydrogenPeroxide operator -(HydrogenPeroxide l, HydrogenPeroxide r)
        {
            return new HydrogenPeroxide(l.mValue - r.mValue);
        }

        /// <summary>
        /// Multiply by a scalar factor.
        /// </summary>
        public static HydrogenPeroxide operator *(HydrogenPeroxide l, Double r)
        {
            return new HydrogenPeroxide(l.mValue * r);
        }

        /// <summary>
        /// Multiply by a scalar factor.
        /// </summary>
        public static HydrogenPeroxide operator *(Double l, HydrogenPeroxide r)
        {
            return new HydrogenPeroxide(l * r.mValue);
        }

        /// <summary>
        /// Obtain mass rate from concentration in solvent and solvent mass rate.
        /// </summary>
        public static SI.MassRate operator *(HydrogenPeroxide l, SI.MassRate r)
        {
            return l.mValue * r;
        }

        /// <summary>
        /// Obtain mass rate from concentration in solvent and solvent mass rate.
        /// </summary>
        public static SI.MassRate operator *(SI.MassRate l, HydrogenPeroxide r)
        {
            return l * r.mValue;
        }

        /// <summary>
        /// Divide by a scalar factor.
        /// </summary>
        public static HydrogenPeroxide operator /(HydrogenPeroxide l, Double r)
        {
            return new HydrogenPeroxide(l.mValue / r);
        }

        /// <summary>
        /// Ratio, or simply divide one by the other.
        /// </summary>
        public static Double operator /(HydrogenPeroxide l, HydrogenPeroxide r)
        {
            return l.mValue / r.mValue;
        }

        /// <summary>
        /// Modulo.
        /// </summary>
        public static HydrogenPeroxide operator %(HydrogenPeroxide l, HydrogenPeroxide r)
        {
            return new HydrogenPeroxide(l.mValue % r.mValue);
        }

        /// <summary>
        /// Take the minimum.
        /// </summary>
        public static HydrogenPeroxide Min(HydrogenPeroxide l, HydrogenPeroxide r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        /// <summary>
        /// Take the maximum.
        /// </summary>
        public static HydrogenPeroxide Max(HydrogenPeroxide l, HydrogenPeroxide r)
        {
            return l.mValue >= r.mValue ? l : r;
        }

        #endregion

        #region Construction

        /// <summary>
        /// Constructs a new HydrogenPeroxide.
        /// </summary>
        public HydrogenPeroxide(Double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }

        #endregion

        #region ISpecies

        public string Name { get { return Names.HydrogenPeroxide; } }
        public string ShortName { get { return SHORT_NAME; } }

        public SpeciesType Type { get { return SpeciesType.Other; } }
        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter;
            }
        }
        public Double this[SpeciesSubunit subunit]
        {
            get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
        }
        public String Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        ISpecies ISpecies.ApplyFactor(Double factor) { return this * factor; }

        public string Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }


        #endregion

        #region Basics

        public override String ToString()
        {
            return Conversions.ToString(mValue, null, null);
        }

        public String ToString(String format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        #endregion

        #region Conversions

        public int Charge
        {
            get { return 0; }
        }

        public SI.MolarConcentration ToMolarConcentration(SI.Density solvent)
        {
            return mValue * solvent / this.Weight;
        }
        public static HydrogenPeroxide FromMolarConcentration(SI.MolarConcentration concentration, SI.Density solvent)
        {
            return new HydrogenPeroxide(concentration * mWeight / solvent);
        }
        ISpecies ISpecies.FromMolarConcentration(SI.MolarConcentration concentration, SI.Density solvent) { return FromMolarConcentration(concentration, solvent); }

        public SI.Density ToDensity(SI.Density substanceDensity)
        {
            return mValue * substanceDensity;
        }
        public static HydrogenPeroxide FromDensity(SI.Density speciesDensity, SI.Density substanceDensity)
        {
            return new HydrogenPeroxide(speciesDensity / substanceDensity);
        }
        ISpecies ISpecies.FromDensity(SI.Density speciesDensity, SI.Density substanceDensity) { return FromDensity(speciesDensity, substanceDensity); }

        public SI.MolarMass Weight
        {
            get { return mWeight; }
        }
        public SI.MolarMass EquivalentWeight
        {
            get { return EQUIVALENT_WEIGHT; }
        }

        #endregion

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        #region Comparison

        /// <summary>
        /// Compare to another object.
        /// </summary>
        public int CompareTo(Object obj)
        {
            if (obj is HydrogenPeroxide)
                return mValue.CompareTo(((HydrogenPeroxide)obj).mValue);
            else
                throw new ArgumentException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        Exceptions.MustBeOfType,
                        "HydrogenPeroxide"));
        }
        /// <summary>
        /// Compare to another HydrogenPeroxide.
        /// </summary>
        public int CompareTo(HydrogenPeroxide other)
        {
            return mValue.CompareTo(other.mValue);
        }

        #endregion //Comparison

        #region Equality

        /// <summary>
        /// Get hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        /// <summary>
        /// Check for equality to another object.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return obj is HydrogenPeroxide && this == (HydrogenPeroxide)obj;
        }

        #endregion //Equality

        public enum Subunit
        {
            MassFraction = 0,
            Percent = 1,
            Ppm = 2,
            Ppb = 3,
            MilligramPerLiter = 4,
            MicrogramPerLiter = 5,
        }
    }
}
