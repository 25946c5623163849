using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.Serialization;

namespace Bratero.Modeling.Species
{
    /// <summary>
    /// A scalar representating HeptanoicAcid value.
    /// </summary>
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    public struct HeptanoicAcid : ISpecies, IFormattable, IComparable, IComparable<HeptanoicAcid>, Velrirel.Numerics.IScalar<SpeciesSubunit>
    {
        [DataMember]
        internal double mValue;

        /// <summary>
        /// Gets the zero value of HeptanoicAcid.
        /// </summary>
        public static readonly HeptanoicAcid Zero;

        internal HeptanoicAcid(double value)
        {
            mValue = value;
        }

        internal static MolarMass EQUIVALENT_WEIGHT
        {
          get { return new MolarMass(130.1849, MolarMass.Subunit.gram_per_mole); }
        }
internal static MolarMass FORMULA_WEIGHT
        {
          get { return new MolarMass(130.1849, MolarMass.Subunit.gram_per_mole); }
        }

        /// <summary>
        /// Gets the molecular weight of HeptanoicAcid.
        /// </summary>
        public MolarMass Weight
        {
            get { return mWeight; }
        }

        /// <summary>
        /// Gets the equivalent weight of HeptanoicAcid.
        /// </summary>
        public MolarMass EquivalentWeight
        {
            get { return EQUIVALENT_WEIGHT; }
        }

        /// <summary>
        /// Gets charge of one molecule of HeptanoicAcid.
        /// </summary>
        public int Charge
        {
            get { return 0; }
        }

        /// <summary>
        /// Name of this species formatted to be human readable.
        /// </summary>
        public string Name
        {
            get { return Names.HeptanoicAcid; }
        }

        /// <summary>
        /// Short name of this species.
        /// </summary>
        public string ShortName
        {
        	get { return SHORT_NAME; }
        }

        /// <summary>
        /// Gets the type of this species.
        /// </summary>
        public SpeciesType Type
        {
            get { return SpeciesType.Other; }
        }

        /// <summary>
        /// Gets substances available for this species.
        /// </summary>
        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Percent |
                SpeciesSubunit.Ppm |
                SpeciesSubunit.Ppb |
                SpeciesSubunit.PpmAsCaCO3 |
                SpeciesSubunit.PpbAsCaCO3 |
                SpeciesSubunit.MilligramPerLiter |
                SpeciesSubunit.MicrogramPerLiter |
                SpeciesSubunit.MilligramPerLiterAsCaCO3 |
                SpeciesSubunit.MicrogramPerLiterAsCaCO3 |
                SpeciesSubunit.MilliEquivalentPerLiter;
            }
        }

        /// <summary>
        /// Gets the infinite dilution conductivity contribution.
        /// </summary>
        public double InfiniteDilutionConductivityContribution
        {
            get { return 0; }
        }

        /// <summary>
        /// Gets the conductivity contribution slope.
        /// </summary>
        public double ConductivityContributionSlope
        {
            get { return 0; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HeptanoicAcid"/> struct.
        /// </summary>
        /// <param name="value">The concentration of species from given subunit.</param>
        /// <param name="subunit">The subbunit for given concentration value.</param>
        public HeptanoicAcid(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }

        /// <summary>
        /// Gets concentration of species in different units.
        /// </summary>
        /// <param name="subunit">The concentration unit of species.</param>
        public double this[SpeciesSubunit subunit]
        {
            get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
        }

        /// <summary>
        /// Gets the abbreviation of given subunit.
        /// </summary>
        /// <param name="subunit">The given subunit.</param>
        /// <returns>The abbreviation of given subunit.</returns>
        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        /// <summary>
        /// Returns an instance of ISpecies that is the result of multiplying a scalar quantity to this instance.
        /// </summary>
        /// <param name="factor">The multiply factor.</param>
        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return this * factor;
        }

        /// <summary>
        /// Gets the description of given subunit.
        /// </summary>
        /// <param name="subunit">The given subunit.</param>
        /// <returns>The description of given subunit</returns>
        public string Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }

        /// <summary>
        /// Returns the formatted property value for the current instance.
        /// </summary>
        /// <returns>The formatted property value for the current instance.</returns>
        public override string ToString()
        {
            return Conversions.ToString(mValue, null, null);
        }

        /// <summary>
        /// Returns the formatted property value for the current instance using the specified format and formatting information.
        /// </summary>
        /// <param name="format">The numeric format string.</param>
        /// <param name="provider">The format provider.</param>
        /// <returns>The formatted property value for the current instance.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        #region "Concentration"
        /// <summary>
        /// Gets the molar concentration.
        /// </summary>
        /// <param name="solvent">The density of the solvent.</param>
        /// <returns>The molar concentration.</returns>
        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }

        /// <summary>
        /// Constracts HeptanoicAcid from molar concentration.
        /// </summary>
        /// <param name="concentration">The molar concentration.</param>
        /// <param name="solvent">The density of the solvent.</param>
        public static HeptanoicAcid FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new HeptanoicAcid(concentration * mWeight / solvent);
        }

        /// <summary>
        /// Constracts HeptanoicAcid from molar concentration.
        /// </summary>
        /// <param name="concentration">The molar concentration.</param>
        /// <param name="solvent">The density of the solvent.</param>
        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        /// <summary>
        /// Gets a density.
        /// </summary>
        /// <param name="substanceDensity">The density of substance.</param>
        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        /// <summary>
        /// Constracts HeptanoicAcid from density.
        /// </summary>
        /// <param name="speciesDensity">The density of HeptanoicAcid.</param>
        /// <param name="substanceDensity">The density of substance.</param>
        public static HeptanoicAcid FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new HeptanoicAcid(speciesDensity / substanceDensity);
        }

        /// <summary>
        /// Constracts HeptanoicAcid from density.
        /// </summary>
        /// <param name="speciesDensity">The density of HeptanoicAcid.</param>
        /// <param name="substanceDensity">The density of substance.</param>
        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }
        #endregion

        // Converts a species subunit to the matching subunit of this type.
        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        // Compares the current instance with another object of the same type and 
        // returns an integer that indicates whether the current instance precedes, 
        // follows, or occurs in the same position in the sort order as the other object.
        public int CompareTo(object obj)
        {
            if (obj is HeptanoicAcid)
            {
                HeptanoicAcid value = (HeptanoicAcid)obj;
                return mValue.CompareTo(value.mValue);
            }

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, typeof(HeptanoicAcid).Name));
        }

        /// <summary>
        /// Compares the current instance with another object of the same type and returns an integer that indicates
        /// whether the current instance precedes, follows, or occurs in the same position in the sort order as the
        /// other object.
        /// </summary>
        /// <param name="other">An object to compare with this instance.</param>
        /// <returns>A value that indicates the relative order of the objects being compared.</returns>
        public int CompareTo(HeptanoicAcid other)
        {
            return mValue.CompareTo(other.mValue);
        }

        // Returns the hash code for this instance.
        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        // Returns a value indicating whether this instance is equal to a 
        // specified object.
        public override bool Equals(object obj)
        {
            return obj is HeptanoicAcid && this == (HeptanoicAcid)obj;
        }
        public static bool operator ==(HeptanoicAcid l, HeptanoicAcid r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }
        public static bool operator !=(HeptanoicAcid l, HeptanoicAcid r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }
        public static bool operator <(HeptanoicAcid l, HeptanoicAcid r)
        {
            return l.mValue < r.mValue;
        }
        public static bool operator <=(HeptanoicAcid l, HeptanoicAcid r)
        {
            return l.mValue <= r.mValue || l == r;
        }
        public static bool operator >=(HeptanoicAcid l, HeptanoicAcid r)
        {
            return l.mValue >= r.mValue || l == r;
        }
        public static bool operator >(HeptanoicAcid l, HeptanoicAcid r)
        {
            return l.mValue > r.mValue;
        }

        /// <summary>
        /// Adds two species of the same type.
        /// </summary>
        /// <param name="l">The value of left object.</param>
        /// <param name="r">The value of right object.</param>
        public static HeptanoicAcid operator +(HeptanoicAcid l, HeptanoicAcid r)
        {
            return new HeptanoicAcid(l.mValue + r.mValue);
        }

        /// <summary>
        /// Unary negation of a species.
        /// </summary>
        /// <param name="l">The negated object.</param>
        public static HeptanoicAcid operator -(HeptanoicAcid l)
        {
            return new HeptanoicAcid(-l.mValue);
        }

        /// <summary>
        /// Subtracts two species of the same type.
        /// </summary>
        /// <param name="l">The value of left object.</param>
        /// <param name="r">The value of right object.</param>
        public static HeptanoicAcid operator -(HeptanoicAcid l, HeptanoicAcid r)
        {
            return new HeptanoicAcid(l.mValue - r.mValue);
        }

        /// <summary>
        /// Multiplies a species instance by a floating-point number.
        /// </summary>
        /// <param name="l">The value of left object.</param>
        /// <param name="r">The value of right object.</param>
        public static HeptanoicAcid operator *(HeptanoicAcid l, double r)
        {
            return new HeptanoicAcid(l.mValue * r);
        }

        /// <summary>
        /// Multiplies a floating-point number by a species instance.
        /// </summary>
        /// <param name="l">The value of left object.</param>
        /// <param name="r">The value of right object.</param>
        public static HeptanoicAcid operator *(double l, HeptanoicAcid r)
        {
            return new HeptanoicAcid(l * r.mValue);
        }

        /// <summary>
        /// Multiplies a species instance by a double instance.
        /// </summary>
        /// <param name="l">The value of left object.</param>
        /// <param name="r">The value of right object.</param>
        public static MassRate operator *(HeptanoicAcid l, MassRate r)
        {
            return l.mValue * r;
        }

        /// <summary>
        /// Multiplies a double instance by a species instance.
        /// </summary>
        /// <param name="l">The value of left object.</param>
        /// <param name="r">The value of right object.</param>
        public static MassRate operator *(MassRate l, HeptanoicAcid r)
        {
            return l * r.mValue;
        }

        /// <summary>
        /// Multiplies a species instance by a double instance.
        /// </summary>
        /// <param name="l">The value of left object.</param>
        /// <param name="r">The value of right object.</param>
        public static Mass operator *(HeptanoicAcid l, Mass r)
        {
            return l.mValue * r;
        }

        /// <summary>
        /// Multiplies a double instance by a species instance.
        /// </summary>
        /// <param name="l">The value of left object.</param>
        /// <param name="r">The value of right object.</param>
        public static Mass operator *(Mass l, HeptanoicAcid r)
        {
            return l * r.mValue;
        }

        /// <summary>
        /// Divides a species instance by a floating-point number.
        /// </summary>
        /// <param name="l">The value of left object.</param>
        /// <param name="r">The value of right object.</param>
        public static HeptanoicAcid operator /(HeptanoicAcid l, double r)
        {
            return new HeptanoicAcid(l.mValue / r);
        }

        /// <summary>
        /// Divides a species instance by another species instance.
        /// </summary>
        /// <param name="l">The value of left object.</param>
        /// <param name="r">The value of right object.</param>
        public static double operator /(HeptanoicAcid l, HeptanoicAcid r)
        {
            return l.mValue / r.mValue;
        }

        /// <summary>
        /// Divides a species instance by another species instance and returns the remainder.
        /// </summary>
        /// <param name="l">The value of left object.</param>
        /// <param name="r">The value of right object.</param>
        public static HeptanoicAcid operator %(HeptanoicAcid l, HeptanoicAcid r)
        {
            return new HeptanoicAcid(l.mValue % r.mValue);
        }

        /// <summary>
        /// Minimum value of two scalars.
        /// </summary>
        /// <param name="l">The value of left object.</param>
        /// <param name="r">The value of right object.</param>
        public static HeptanoicAcid Min(HeptanoicAcid l, HeptanoicAcid r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        /// <summary>
        /// Maximum value of two scalars.
        /// </summary>
        public static HeptanoicAcid Max(HeptanoicAcid l, HeptanoicAcid r)
        {
            return l.mValue >= r.mValue ? l : r;
        }

        /// <summary>
        /// Subunit
        /// </summary>
        public enum Subunit
        {
            /// <summary>
            /// Mass Fraction in % (m/m)
            /// </summary>
            MassFraction,

            /// <summary>
            /// Percent in % (m/m)
            /// </summary>
            Percent,

            /// <summary>
            /// Parts per Million in ppm (mg/kg)
            /// </summary>
            Ppm,

            /// <summary>
            /// Parts per Billion in ppb (μg/kg)
            /// </summary>
            Ppb,

            /// <summary>
            /// Parts per Million as CaCO3 in ppm (eq. CaCO3/kg)
            /// </summary>
            PpmAsCaCO3,

            /// <summary>
            /// Parts per Billion as CaCO3 in ppb (eq. μg/kg CaCO3)
            /// </summary>
            PpbAsCaCO3,

            /// <summary>
            /// Milligrams per Liter in mg/L
            /// </summary>
            MilligramPerLiter,

            /// <summary>
            /// Micrograms per Liter in μg/L
            /// </summary>
            MicrogramPerLiter,

            /// <summary>
            /// Milligrams per Liter as CaCO3 in mg/L CaCO3
            /// </summary>
            MilligramPerLiterAsCaCO3,

            /// <summary>
            /// Micrograms per Liter as CaCO3 in μg/L CaCO3
            /// </summary>
            MicrogramPerLiterAsCaCO3,

            /// <summary>
            /// Milliequivalents per liter in mEq/L.
            /// </summary>
            MilliEquivalentPerLiter,
        }

        /// <summary>
        /// Abbreviation and description of subunit.
        /// </summary>
        public static readonly Conversion<Subunit> Conversions;
        private static readonly MolarMass mWeight;
        /// <summary>
        /// Short name of this species.
        /// </summary>
        public const string SHORT_NAME = "C7H14O2";

        static HeptanoicAcid()
        {
            ResourceManager abbreviationResources = Abbreviations.ResourceManager;
            ResourceManager descriptionResources = Descriptions.ResourceManager;

            Conversions = new ProportionalConversion<Subunit>(
                abbreviationResources, 
                descriptionResources, 
                1,                 // Mass Fraction in % (m/m)
                0.01,              // Percent in % (m/m)
                0.000001,          // Parts per Million in ppm (mg/kg)
                0.000000001,       // Parts per Billion in ppb (μg/kg)
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 0.000001,             // Parts per Million as CaCO3 in ppm (eq. CaCO3/kg)
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 0.000000001,          // Parts per Billion as CaCO3 in ppb (eq. μg/kg CaCO3)
                0.000001,          // Milligrams per Liter
                0.000000001,       // Micrograms per Liter
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 0.000001,             // Milligrams per Liter as CaCO3 in mg/L CaCO3
                EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 0.000000001,          // Micrograms per Liter as CaCO3 in μg/L CaCO3
                EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole] * 0.000001); // mEq/L

            mWeight = new MolarMass(130.1849, MolarMass.Subunit.gram_per_mole);

            Zero = new HeptanoicAcid(0);
        }
    }
}
