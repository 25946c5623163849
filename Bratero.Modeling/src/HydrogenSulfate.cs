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
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    public struct HydrogenSulfate : ISpecies, IFormattable, IComparable, IComparable<HydrogenSulfate>, IScalar<SpeciesSubunit>
    {
        #region Constants

        public const string SHORT_NAME = "H2SO4";

        #endregion

        #region Conversions

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new Double[] { 1, 0.01, 1e-6, 1e-9, 1e-6, 1e-9 });

        #endregion //Conversions

        #region Constructors

        internal HydrogenSulfate(Double value)
        {
            mValue = value;
        }

        #endregion //Constructors

        #region Fields

        [DataMember]
        internal Double mValue;
        private static readonly SI.MolarMass mWeight = new SI.MolarMass(98.07788, SI.MolarMass.Subunit.gram_per_mole);

        #endregion //Fields

        #region Properties

        internal static SI.MolarMass EQUIVALENT_WEIGHT
        {
            get { return new SI.MolarMass(49.03894, SI.MolarMass.Subunit.gram_per_mole); }
        }
        internal static SI.MolarMass FORMULA_WEIGHT
        {
            get { return new SI.MolarMass(98.07788, SI.MolarMass.Subunit.gram_per_mole); }
        }

        #endregion //Properties

        #region Operators

        public static readonly HydrogenSulfate Zero = new HydrogenSulfate(0);

        /// <summary>
        /// Check for equality.
        /// </summary>
        public static bool operator ==(HydrogenSulfate l, HydrogenSulfate r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }

        /// <summary>
        /// Check for inequality.
        /// </summary>
        public static bool operator !=(HydrogenSulfate l, HydrogenSulfate r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }

        /// <summary>
        /// Less-than comparison.
        /// </summary>
        public static bool operator <(HydrogenSulfate l, HydrogenSulfate r)
        {
            return l.mValue < r.mValue;
        }

        /// <summary>
        /// Less-than-or-equal-to comparison.
        /// </summary>
        public static bool operator <=(HydrogenSulfate l, HydrogenSulfate r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        /// <summary>
        /// Greater-than-or-equal-to comparison.
        /// </summary>
        public static bool operator >=(HydrogenSulfate l, HydrogenSulfate r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        /// <summary>
        /// Greater-than comparison.
        /// </summary>
        public static bool operator >(HydrogenSulfate l, HydrogenSulfate r)
        {
            return l.mValue > r.mValue;
        }


        public static HydrogenSulfate operator +(HydrogenSulfate l, HydrogenSulfate r)
        {
            return new HydrogenSulfate(l.mValue + r.mValue);
        }

        public static HydrogenSulfate operator -(HydrogenSulfate l)
        {
            return new HydrogenSulfate(-l.mValue);
        }

        public static HydrogenSulfate operator -(HydrogenSulfate l, HydrogenSulfate r)
        {
            return new HydrogenSulfate(l.mValue - r.mValue);
        }

        /// <summary>
        /// Multiply by a scalar factor.
        /// </summary>
        public static HydrogenSulfate operator *(HydrogenSulfate l, Double r)
        {
            return new HydrogenSulfate(l.mValue * r);
        }

        /// <summary>
        /// Multiply by a scalar factor.
        /// </summary>
        public static HydrogenSulfate operator *(Double l, HydrogenSulfate r)
        {
            return new HydrogenSulfate(l * r.mValue);
        }

        /// <summary>
        /// Obtain mass rate from concentration in solvent and solvent mass rate.
        /// </summary>
        public static SI.MassRate operator *(HydrogenSulfate l, SI.MassRate r)
        {
            return l.mValue * r;
        }

        /// <summary>
        /// Obtain mass rate from concentration in solvent and solvent mass rate.
        /// </summary>
        public static SI.MassRate operator *(SI.MassRate l, HydrogenSulfate r)
        {
            return l * r.mValue;
        }

        /// <summary>
        /// Divide by a scalar factor.
        /// </summary>
        public static HydrogenSulfate operator /(HydrogenSulfate l, Double r)
        {
            return new HydrogenSulfate(l.mValue / r);
        }

        /// <summary>
        /// Ratio, or simply divide one by the other.
        /// </summary>
        public static Double operator /(HydrogenSulfate l, HydrogenSulfate r)
        {
            return l.mValue / r.mValue;
        }

        /// <summary>
        /// Modulo.
        /// </summary>
        public static HydrogenSulfate operator %(HydrogenSulfate l, HydrogenSulfate r)
        {
            return new HydrogenSulfate(l.mValue % r.mValue);
        }

        /// <summary>
        /// Take the minimum.
        /// </summary>
        public static HydrogenSulfate Min(HydrogenSulfate l, HydrogenSulfate r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        /// <summary>
        /// Take the maximum.
        /// </summary>
        public static HydrogenSulfate Max(HydrogenSulfate l, HydrogenSulfate r)
        {
            return l.mValue >= r.mValue ? l : r;
        }

        #endregion

        #region Construction

        /// <summary>
        /// Constructs a new HydrogenSulfate.
        /// </summary>
        public HydrogenSulfate(Double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }

        #endregion

        #region ISpecies

        public string Name { get { return Names.HydrogenSulfate; } }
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
            get { return 2; }
        }

        public SI.MolarConcentration ToMolarConcentration(SI.Density solvent)
        {
            return mValue * solvent / this.Weight;
        }
        public static HydrogenSulfate FromMolarConcentration(SI.MolarConcentration concentration, SI.Density solvent)
        {
            return new HydrogenSulfate(concentration * mWeight / solvent);
        }
        ISpecies ISpecies.FromMolarConcentration(SI.MolarConcentration concentration, SI.Density solvent) { return FromMolarConcentration(concentration, solvent); }

        public SI.Density ToDensity(SI.Density substanceDensity)
        {
            return mValue * substanceDensity;
        }
        public static HydrogenSulfate FromDensity(SI.Density speciesDensity, SI.Density substanceDensity)
        {
            return new HydrogenSulfate(speciesDensity / substanceDensity);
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
            if (obj is HydrogenSulfate)
                return mValue.CompareTo(((HydrogenSulfate)obj).mValue);
            else
                throw new ArgumentException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        Exceptions.MustBeOfType,
                        "HydrogenSulfate"));
        }
        /// <summary>
        /// Compare to another HydrogenSulfate.
        /// </summary>
        public int CompareTo(HydrogenSulfate other)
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
            return obj is HydrogenSulfate && this == (HydrogenSulfate)obj;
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
