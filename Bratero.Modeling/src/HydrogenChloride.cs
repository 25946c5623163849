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
    public struct HydrogenChloride : ISpecies, IFormattable, IComparable, IComparable<HydrogenChloride>, IScalar<SpeciesSubunit>
    {
        #region Constants

        public const string SHORT_NAME = "HCl";

        #endregion

        #region Conversions

        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new Double[] { 1, 0.01, 1e-6, 1e-9, 1e-6, 1e-9 });

        #endregion //Conversions

        #region Constructors

        internal HydrogenChloride(Double value)
        {
            mValue = value;
        }

        #endregion //Constructors

        #region Fields

        [DataMember]
        internal Double mValue;
        private static readonly SI.MolarMass mWeight = new SI.MolarMass(36.46094, SI.MolarMass.Subunit.gram_per_mole);

        #endregion //Fields

        #region Properties

        internal static SI.MolarMass EQUIVALENT_WEIGHT
        {
            get { return new SI.MolarMass(36.46094, SI.MolarMass.Subunit.gram_per_mole); }
        }
        internal static SI.MolarMass FORMULA_WEIGHT
        {
            get { return new SI.MolarMass(36.46094, SI.MolarMass.Subunit.gram_per_mole); }
        }

        #endregion //Properties

        #region Operators

        public static readonly HydrogenChloride Zero = new HydrogenChloride(0);

        /// <summary>
        /// Check for equality.
        /// </summary>
        public static bool operator ==(HydrogenChloride l, HydrogenChloride r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }

        /// <summary>
        /// Check for inequality.
        /// </summary>
        public static bool operator !=(HydrogenChloride l, HydrogenChloride r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }

        /// <summary>
        /// Less-than comparison.
        /// </summary>
        public static bool operator <(HydrogenChloride l, HydrogenChloride r)
        {
            return l.mValue < r.mValue;
        }

        /// <summary>
        /// Less-than-or-equal-to comparison.
        /// </summary>
        public static bool operator <=(HydrogenChloride l, HydrogenChloride r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        /// <summary>
        /// Greater-than-or-equal-to comparison.
        /// </summary>
        public static bool operator >=(HydrogenChloride l, HydrogenChloride r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        /// <summary>
        /// Greater-than comparison.
        /// </summary>
        public static bool operator >(HydrogenChloride l, HydrogenChloride r)
        {
            return l.mValue > r.mValue;
        }


        public static HydrogenChloride operator +(HydrogenChloride l, HydrogenChloride r)
        {
            return new HydrogenChloride(l.mValue + r.mValue);
        }

        public static HydrogenChloride operator -(HydrogenChloride l)
        {
            return new HydrogenChloride(-l.mValue);
        }

        public static HydrogenChloride operator -(HydrogenChloride l, HydrogenChloride r)
        {
            return new HydrogenChloride(l.mValue - r.mValue);
        }

        /// <summary>
        /// Multiply by a scalar factor.
        /// </summary>
        public static HydrogenChloride operator *(HydrogenChloride l, Double r)
        {
            return new HydrogenChloride(l.mValue * r);
        }

        /// <summary>
        /// Multiply by a scalar factor.
        /// </summary>
        public static HydrogenChloride operator *(Double l, HydrogenChloride r)
        {
            return new HydrogenChloride(l * r.mValue);
        }

        /// <summary>
        /// Obtain mass rate from concentration in solvent and solvent mass rate.
        /// </summary>
        public static SI.MassRate operator *(HydrogenChloride l, SI.MassRate r)
        {
            return l.mValue * r;
        }

        /// <summary>
        /// Obtain mass rate from concentration in solvent and solvent mass rate.
        /// </summary>
        public static SI.MassRate operator *(SI.MassRate l, HydrogenChloride r)
        {
            return l * r.mValue;
        }

        /// <summary>
        /// Divide by a scalar factor.
        /// </summary>
        public static HydrogenChloride operator /(HydrogenChloride l, Double r)
        {
            return new HydrogenChloride(l.mValue / r);
        }

        /// <summary>
        /// Ratio, or simply divide one by the other.
        /// </summary>
        public static Double operator /(HydrogenChloride l, HydrogenChloride r)
        {
            return l.mValue / r.mValue;
        }

        /// <summary>
        /// Modulo.
        /// </summary>
        public static HydrogenChloride operator %(HydrogenChloride l, HydrogenChloride r)
        {
            return new HydrogenChloride(l.mValue % r.mValue);
        }

        /// <summary>
        /// Take the minimum.
        /// </summary>
        public static HydrogenChloride Min(HydrogenChloride l, HydrogenChloride r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        /// <summary>
        /// Take the maximum.
        /// </summary>
        public static HydrogenChloride Max(HydrogenChloride l, HydrogenChloride r)
        {
            return l.mValue >= r.mValue ? l : r;
        }

        #endregion

        #region Construction

        /// <summary>
        /// Constructs a new HydrogenChloride.
        /// </summary>
        public HydrogenChloride(Double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }

        #endregion

        #region ISpecies

        public string Name { get { return Names.HydrogenChloride; } }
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
            get { return 1; }
        }

        public SI.MolarConcentration ToMolarConcentration(SI.Density solvent)
        {
            return mValue * solvent / this.Weight;
        }
        public static HydrogenChloride FromMolarConcentration(SI.MolarConcentration concentration, SI.Density solvent)
        {
            return new HydrogenChloride(concentration * mWeight / solvent);
        }
        ISpecies ISpecies.FromMolarConcentration(SI.MolarConcentration concentration, SI.Density solvent) { return FromMolarConcentration(concentration, solvent); }

        public SI.Density ToDensity(SI.Density substanceDensity)
        {
            return mValue * substanceDensity;
        }
        public static HydrogenChloride FromDensity(SI.Density speciesDensity, SI.Density substanceDensity)
        {
            return new HydrogenChloride(speciesDensity / substanceDensity);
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
            if (obj is HydrogenChloride)
                return mValue.CompareTo(((HydrogenChloride)obj).mValue);
            else
                throw new ArgumentException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        Exceptions.MustBeOfType,
                        "HydrogenChloride"));
        }
        /// <summary>
        /// Compare to another HydrogenChloride.
        /// </summary>
        public int CompareTo(HydrogenChloride other)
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
            return obj is HydrogenChloride && this == (HydrogenChloride)obj;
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
