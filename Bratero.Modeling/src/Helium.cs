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
    /// A scalar representating Helium value.
    /// </summary>
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    public struct Helium : ISpecies, IFormattable, IComparable, IComparable<Helium>, Velrirel.Numerics.IScalar<SpeciesSubunit>
    {
        [DataMember]
        internal double mValue;

        /// <summary>
        /// Gets the zero value of Helium.
        /// </summary>
        public static readonly Helium Zero;

        internal Helium(double value)
        {
            mValue = value;
        }

        internal static MolarMass EQUIVALENT_WEIGHT
        {
          get { return new MolarMass(4.002602, MolarMass.Subunit.gram_per_mole); }
        }
internal static MolarMass FORMULA_WEIGHT
        {
          get { return new MolarMass(4.002602, MolarMass.Subunit.gram_per_mole); }
        }

        /// <summary>
        /// Gets the molecular weight of Helium.
        /// </summary>
        public MolarMass Weight
        {
            get { return mWeight; }
        }

        /// <summary>
        /// Gets the equivalent weight of Helium.
        /// </summary>
        public MolarMass EquivalentWeight
        {
            get { return EQUIVALENT_WEIGHT; }
        }

        /// <summary>
        /// Gets charge of one molecule of Helium.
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
            get { return Names.Helium; }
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
                SpeciesSubunit.MilligramPerLiter |
                SpeciesSubunit.MicrogramPerLiter |
                SpeciesSubunit.MilliEquivalentPerLiter |
                SpeciesSubunit.MilliMolePerKGH2O |
                SpeciesSubunit.MilliMolePerMoleH2O |
                SpeciesSubunit.MilliMolePerHundredMoleH2O;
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
        /// Initializes a new instance of the <see cref="Helium"/> struct.
        /// </summary>
        /// <param name="value">The concentration of species from given subunit.</param>
        /// <param name="subunit">The subbunit for given concentration value.</param>
        public Helium(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }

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
        /// Constracts Helium from molar concentration.
        /// </summary>
        /// <param name="concentration">The molar concentration.</param>
        /// <param name="solvent">The density of the solvent.</param>
        public static Helium FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new Helium(concentration * mWeight / solvent);
        }

        /// <summary>
        /// Constracts Helium from molar concentration.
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
        /// Constracts Helium from density.
        /// </summary>
        /// <param name="speciesDensity">The density of Helium.</param>
        /// <param name="substanceDensity">The density of substance.</param>
        public static Helium FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new Helium(speciesDensity / substanceDensity);
        }

        /// <summary>
        /// Constracts Helium from density.
        /// </summary>
        /// <param name="speciesDensity">The density of Helium.</param>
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
            if (obj is Helium)
            {
                Helium value = (Helium)obj;
                return mValue.CompareTo(value.mValue);
            }

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, typeof(Helium).Name));
        }

        /// <summary>
        /// Compares the current instance with another object of the same type and returns an integer that indicates
        /// whether the current instance precedes, follows, or occurs in the same position in the sort order as the
        /// other object.
        /// </summary>
        /// <param name="other">An object to compare with this instance.</param>
        /// <returns>A value that indicates the relative order of the objects being compared.</returns>
        public int CompareTo(Helium other)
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
            return obj is Helium && this == (Helium)obj;
        }
        public static bool operator ==(Helium l, Helium r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }
        public static bool operator !=(Helium l, Helium r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }
        public static bool operator <(Helium l, Helium r)
        {
            return l.mValue < r.mValue;
        }
        public static bool operator <=(Helium l, Helium r)
        {
            return l.mValue <= r.mValue || l == r;
        }
        public static bool operator >=(Helium l, Helium r)
        {
            return l.mValue >= r.mValue || l == r;
        }
        public static bool operator >(Helium l, Helium r)
        {
            return l.mValue > r.mValue;
        }

        /// <summary>
        /// Adds two species of the same type.
        /// </summary>
        /// <param name="l">The value of left object.</param>
        /// <param name="r">The value of right object.</param>
        public static Helium operator +(Helium l, Helium r)
        {
            return new Helium(l.mValue + r.mValue);
        }

        /// <summary>
        /// Unary negation of a species.
        /// </summary>
        /// <param name="l">The negated object.</param>
        public static Helium operator -(Helium l)
        {
            return new Helium(-l.mValue);
        }

        /// <summary>
        /// Subtracts two species of the same type.
        /// </summary>
        /// <param name="l">The value of left object.</param>
        /// <param name="r">The value of right object.</param>
        public static Helium operator -(Helium l, Helium r)
        {
            return new Helium(l.mValue - r.mValue);
        }

        /// <summary>
        /// Multiplies a species instance by a floating-point number.
        /// </summary>
        /// <param name="l">The value of left object.</param>
        /// <param name="r">The value of right object.</param>
        public static Helium operator *(Helium l, double r)
        {
            return new Helium(l.mValue * r);
        }

        /// <summary>
        /// Multiplies a floating-point number by a species instance.
        /// </summary>
        /// <param name="l">The value of left object.</param>
        /// <param name="r">The value of right object.</param>
        public static Helium operator *(double l, Helium r)
        {
            return new Helium(l * r.mValue);
        }

        /// <summary>
        /// Multiplies a species instance by a double instance.
        /// </summary>
        /// <param name="l">The value of left object.</param>
        /// <param name="r">The value of right object.</param>
        public static MassRate operator *(Helium l, MassRate r)
        {
            return l.mValue * r;
        }

        /// <summary>
        /// Multiplies a double instance by a species instance.
        /// </summary>
        /// <param name="l">The value of left object.</param>
        /// <param name="r">The value of right object.</param>
        public static MassRate operator *(MassRate l, Helium r)
        {
            return l * r.mValue;
        }

        /// <summary>
        /// Multiplies a species instance by a double instance.
        /// </summary>
        /// <param name="l">The value of left object.</param>
        /// <param name="r">The value of right object.</param>
        public static Mass operator *(Helium l, Mass r)
        {
            return l.mValue * r;
        }

        /// <summary>
        /// Multiplies a double instance by a species instance.
        /// </summary>
        /// <param name="l">The value of left object.</param>
        /// <param name="r">The value of right object.</param>
        public static Mass operator *(Mass l, Helium r)
        {
            return l * r.mValue;
        }

        /// <summary>
        /// Divides a species instance by a floating-point number.
        /// </summary>
        /// <param name="l">The value of left object.</param>
        /// <param name="r">The value of right object.</param>
        public static Helium operator /(Helium l, double r)
        {
            return new Helium(l.mValue / r);
        }

        /// <summary>
        /// Divides a species instance by another species instance.
        /// </summary>
        /// <param name="l">The value of left object.</param>
        /// <param name="r">The value of right object.</param>
        public static double operator /(Helium l, Helium r)
        {
            return l.mValue / r.mValue;
        }

        /// <summary>
        /// Divides a species instance by another species instance and returns the remainder.
        /// </summary>
        /// <param name="l">The value of left object.</param>
        /// <param name="r">The value of right object.</param>
        public static Helium operator %(Helium l, Helium r)
        {
            return new Helium(l.mValue % r.mValue);
        }

        /// <summary>
        /// Minimum value of two scalars.
        /// </summary>
        /// <param name="l">The value of left object.</param>
        /// <param name="r">The value of right object.</param>
        public static Helium Min(Helium l, Helium r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        /// <summary>
        /// Maximum value of two scalars.
        /// </summary>
        public static Helium Max(Helium l, Helium r)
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
            /// Milligrams per Liter in mg/L
            /// </summary>
            MilligramPerLiter,

            /// <summary>
            /// Micrograms per Liter in μg/L
            /// </summary>
            MicrogramPerLiter,

            /// <summary>
            /// Milliequivalents per liter in mEq/L.
            /// </summary>
            MilliEquivalentPerLiter,

            /// <summary>
            /// Millimole per kilogram holder water in mmol/kg_H2O.
            /// </summary>
            MilliMolePerKGH2O,

            /// <summary>
            /// Millimole per mole Water in mmol/mol_H2O.
            /// </summary>
            MilliMolePerMoleH2O,

            /// <summary>
            /// Millimole per 100 mole Water in mmol/(100 mol)_H2O.
            /// </summary>
            MilliMolePerHundredMoleH2O,
        }

        /// <summary>
        /// Abbreviation and description of subunit.
        /// </summary>
        public static readonly Conversion<Subunit> Conversions;
        private static readonly MolarMass mWeight;
        /// <summary>
        /// Short name of this species.
        /// </summary>
        public const string SHORT_NAME = "HE";

        static Helium()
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
                0.000001,          // Milligrams per Liter
                0.000000001,       // Micrograms per Liter
                EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole] * 0.000001, // mEq/L
                FORMULA_WEIGHT[MolarMass.Subunit.gram_per_mole] * 0.000001,          // mmol/kg
                FORMULA_WEIGHT[MolarMass.Subunit.gram_per_mole] * 0.000001 * 55.45,  // mmol/mol
                FORMULA_WEIGHT[MolarMass.Subunit.gram_per_mole] * 0.000001 * 55.45 / 100); // mmol/(100 mol)

            mWeight = new MolarMass(4.002602, MolarMass.Subunit.gram_per_mole);

            Zero = new Helium(0);
        }
    }
}
