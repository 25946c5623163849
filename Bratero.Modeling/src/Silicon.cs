using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;

using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    /// <summary>
    /// ISpecies implementation for the Silicon species, (Si) with Si weight.
    /// </summary>
    [GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [DataContract]
    public struct Silicon : ISpecies, IFormattable, IComparable, IComparable<Silicon>, IScalar<SpeciesSubunit>
    {
        /// <summary>
        /// Short name for the Silicon species.
        /// </summary>
        public const string SHORT_NAME = "Si";

        [DataMember]
        internal double mValue;
        internal Silicon(double value) => mValue = value;

        internal static MolarMass EQUIVALENT_WEIGHT => new MolarMass(28.0855, MolarMass.Subunit.gram_per_mole);
        internal static MolarMass FORMULA_WEIGHT => new MolarMass(28.0855, MolarMass.Subunit.gram_per_mole);
        /// <summary>
        /// Weight of species.
        /// </summary>
        public MolarMass Weight => mWeight;
        /// <summary>
        /// Equivalent Weight of species.
        /// </summary>
        public MolarMass EquivalentWeight => EQUIVALENT_WEIGHT;
        /// <summary>
        /// Charge of species.
        /// </summary>
        public int Charge => 0;
        /// <summary>
        /// Name of species.
        /// </summary>
        public string Name => Species.Names.Silicon;
        /// <summary>
        /// Short name of species.
        /// </summary>
        public string ShortName => SHORT_NAME;
        /// <summary>
        /// Type of a species.
        /// </summary>
        public SpeciesType Type => SpeciesType.Other;
        /// <summary>
        /// Read-only list of subunits to which this species can be converted.
        /// </summary>
        public SpeciesSubunit AvailableSubunits => SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter;
        /// <summary>
        /// Gets the infinite dilution conductivity contribution for the species
        /// </summary>
        public double InfiniteDilutionConductivityContribution => 0;
        /// <summary>
        /// Gets the conductivity contribution slope for the species
        /// </summary>
        public double ConductivityContributionSlope => 0;

        /// <summary>
        /// Constructor with value and subunit.
        /// </summary>
        /// <param name="value">Value.</param>
        /// <param name="subunit">Subunit of the value to be converted to base unit.</param>
        public Silicon(double value, SpeciesSubunit subunit) :
            this(Conversions.ToBase(value, ToTypeSubunit(subunit))) {}
        /// <summary>
        /// Gets the value of the species in terms of a subunit.
        /// </summary>
        public double this[SpeciesSubunit subunit] => Conversions.FromBase(mValue, Silicon.ToTypeSubunit(subunit));
        /// <summary>
        /// Gets the abbreviated name of the subunit.
        /// </summary>
        /// <param name="subunit">Subunit of the value to be converted to base unit.</param>
        /// <returns>Abbreviated subunit.</returns>
        public string Abbreviation(SpeciesSubunit subunit) => Conversions.Abbreviation(Silicon.ToTypeSubunit(subunit));

        ISpecies ISpecies.ApplyFactor(double factor) => (ISpecies)(this * factor);

        /// <summary>
        /// Gets the description of the subunit.
        /// </summary>
        /// <param name="subunit">Subunit of the value to be converted to base unit.</param>
        /// <returns>Description of the subunit.</returns>
        public string Description(SpeciesSubunit subunit) => Conversions.Description(Silicon.ToTypeSubunit(subunit));

        /// <summary>
        /// Converts the numeric value of the current object in default format to its equivalent string representation using the formatting conventions of the current culture.
        /// </summary>
        /// <returns>The string representation in default format.</returns>
        public override string ToString() => Conversions.ToString(mValue);

        /// <summary>
        /// Converts the numeric value of the current object to its equivalent string representation using the specified format and culture-specific format information.
        /// </summary>
        /// <param name="format">A standard or custom numeric format string</param>
        /// <param name="provider">An object that supplies culture-specific formatting information.</param>
        /// <returns>The string representation of the current instance in the specified format.</returns>
        public string ToString(string format, IFormatProvider provider) => Conversions.ToString(mValue, format, provider);

        /// <summary>
        /// Converts species to its equivalent molar concentration.
        /// </summary>
        /// <param name="solvent">The solvent, usually water.</param>
        /// <returns>The molar concentration.</returns>
        public MolarConcentration ToMolarConcentration(Density solvent) => (mValue * solvent) / Weight;
        /// <summary>
        /// Converts molar concentration to its equivalent species.
        /// </summary>
        /// <param name="concentration">The molar concentration.</param>
        /// <param name="solvent">The solvent, usually water.</param>
        /// <returns>The species.</returns>
        public static Silicon FromMolarConcentration(MolarConcentration concentration, Density solvent) => new Silicon(concentration * mWeight / solvent);
        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) => (ISpecies)FromMolarConcentration(concentration, solvent);

        /// <summary>
        /// Converts species to its equivalent species density.
        /// </summary>
        /// <param name="substanceDensity">The substance mass density.</param>
        /// <returns>The species density.</returns>
        public Density ToDensity(Density substanceDensity) => mValue * substanceDensity;
        /// <summary>
        /// Converts species density to its equivalent species.
        /// </summary>
        /// <param name="speciesDensity">The species density.</param>
        /// <param name="substanceDensity">The substance mass density.</param>
        /// <returns>The species.</returns>
        public static Silicon FromDensity(Density speciesDensity, Density substanceDensity) => new Silicon(speciesDensity / substanceDensity);
        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity) => FromDensity(speciesDensity, substanceDensity);

        private static int ToTypeSubunit(SpeciesSubunit subunit) => (int)Enum.Parse(typeof(Silicon.Subunit), subunit.ToString());

        #region Standard Object Functions
        /// <summary>
        /// Compares the current instance with another object of the same type and returns an integer that indicates whether the base value of the current instance precedes, follows, 
        /// or occurs in the same position in the sort order as the base value of the value object.
        /// </summary>
        /// <param name="obj">An object to compare with this instance.</param>
        /// <returns>A 32-bit signed integer that indicates the relative order of the objects being compared. 
        /// Less than zero [This instance precedes value. Zero [This instance has the same position in the sort order as value. 
        /// Greater than zero [This instance follows value.</returns>
        public int CompareTo(object obj)
        {
            if (obj is Silicon s) return mValue.CompareTo(s.mValue);
            else throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Silicon"));
        }
        /// <summary>
        /// Compares the base values of the current instance with another object of the same type and returns an integer that indicates whether the base value of the current instance
        /// precedes, follows, or occurs in the same position in the sort order as the base value of the value object.
        /// </summary>
        /// <param name="other">An object to compare with this instance.</param>
        /// <returns>A 32-bit signed integer that indicates the relative order of the objects being compared. 
        /// Less than zero [This instance precedes value. Zero [This instance has the same position in the sort order as value. 
        /// Greater than zero [This instance follows value.</returns>
        public int CompareTo(Silicon other) => mValue.CompareTo(other.mValue);
        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer that is hash code for this instance.</returns>
        public override int GetHashCode() => mValue.GetHashCode();
        /// <summary>
        /// Checks whether an object is equals to this value.
        /// </summary>
        /// <param name="obj"> An object to compare with this value.</param>
        /// <returns>Returns true if equals and false otherwise.</returns>
        public override bool Equals(object obj) => (obj is Silicon castObj) && (this == castObj);
        #endregion

        #region Comparison Operators
        /// <summary>
        /// Compares whether a value if equal to another value.
        /// </summary>
        /// <param name="l">This value.</param>
        /// <param name="r">The other value to compare.</param>
        /// <returns>Returns true if l.mValue equals r.mValue and false otherwise.</returns>
        public static bool operator ==(Silicon l, Silicon r) => Math.Abs(l.mValue - r.mValue) == 0;
        /// <summary>
        /// Compares whether a value if not equal to another value.
        /// </summary>
        /// <param name="l">This value.</param>
        /// <param name="r">The other value to compare.</param>
        /// <returns>Returns true if l.mValue is not equals r.mValue and false otherwise.</returns>
        public static bool operator !=(Silicon l, Silicon r) => Math.Abs(l.mValue - r.mValue) > 0;
        /// <summary>
        /// Compares whether a value if less than another value.
        /// </summary>
        /// <param name="l">This value.</param>
        /// <param name="r">The other value to compare.</param>
        /// <returns>Returns true if l.mValue is less than r.mValue and false otherwise.</returns>
        public static bool operator <(Silicon l, Silicon r) => l.mValue < r.mValue;
        /// <summary>
        /// Compares whether a value is less than or equals to another value.
        /// </summary>
        /// <param name="l">This value.</param>
        /// <param name="r">The other value to compare.</param>
        /// <returns>Returns true if l.mValue is less than or equals r.mValue and false otherwise.</returns>
        public static bool operator <=(Silicon l, Silicon r) => (l.mValue <= r.mValue || l == r);
        /// <summary>
        /// Compares whether a value is equals or greater than another value.
        /// </summary>
        /// <param name="l">This value.</param>
        /// <param name="r">The other value to compare.</param>
        /// <returns>Returns true if l.mValue equals or greater than r.mValue and false otherwise.</returns>
        public static bool operator >=(Silicon l, Silicon r) => (l.mValue >= r.mValue || l == r);
        /// <summary>
        /// Compares whether a value if greater than another value.
        /// </summary>
        /// <param name="l">This value.</param>
        /// <param name="r">The other value to compare.</param>
        /// <returns>Returns true if l.mValue greater than r.mValue and false otherwise.</returns>
        public static bool operator >(Silicon l, Silicon r) => l.mValue > r.mValue;
        #endregion

        #region Mathematical Operations
        /// <summary>
        /// Implements the additional of this value with another value.
        /// </summary>
        /// <param name="l">This value.</param>
        /// <param name="r">The other value to compare.</param>
        /// <returns>Returns a new value with amount l.mValue + r.mValue.</returns>
        public static Silicon operator +(Silicon l, Silicon r) => new Silicon(l.mValue + r.mValue);
        /// <summary>
        /// Implements the negation of this value.
        /// </summary>
        /// <param name="l">This value.</param>
        /// <returns>Returns a new value with amount -l.mValue.</returns>
        public static Silicon operator -(Silicon l) => new Silicon(-l.mValue);
        /// <summary>
        /// Implements the subtraction of this value with another value.
        /// </summary>
        /// <param name="l">This value.</param>
        /// <param name="r">The other value to compare.</param>
        /// <returns>Returns a new value with amount l.mValue - r.mValue.</returns>
        public static Silicon operator -(Silicon l, Silicon r) => new Silicon(l.mValue - r.mValue);
        /// <summary>
        /// Implements the multiplication of this value with a scalar factor.
        /// </summary>
        /// <param name="l">This value.</param>
        /// <param name="r">The other value to compare.</param>
        /// <returns>Returns a new value with amount l.mValue * r.</returns>
        public static Silicon operator *(Silicon l, double r) => new Silicon(l.mValue * r);
        /// <summary>
        /// Implements the commutative multiplication of this value with a scalar factor.
        /// </summary>
        /// <param name="l">This value.</param>
        /// <param name="r">The other value to compare.</param>
        /// <returns>Returns a new value with amount l * r.mValue.</returns>
        public static Silicon operator *(double l, Silicon r) => new Silicon(l * r.mValue);

        /// <summary>
        /// Implements the multiplication of this ion with mass rate.
        /// </summary>
        /// <param name="l">The ion.</param>
        /// <param name="r">The mass rate.</param>
        /// <returns>Returns a new mass rate with amount l.mValue * r.</returns>
        public static MassRate operator *(Silicon l, MassRate r) => l.mValue * r;
        /// <summary>
        /// Implements the multiplication of mass rate with this ion.
        /// </summary>
        /// <param name="l">The mass rate.</param>
        /// <param name="r">The ion.</param>
        /// <returns>Returns a new mass rate with amount l * r.mValue.</returns>
        public static MassRate operator *(MassRate l, Silicon r) => l * r.mValue;

        /// <summary>
        /// Implements the multiplication of this ion with mass.
        /// </summary>
        /// <param name="l">The ion.</param>
        /// <param name="r">The mass.</param>
        /// <returns>Returns a new mass with amount l.mValue * r.</returns>
        public static Mass operator *(Silicon l, Mass r) => l.mValue * r;
        /// <summary>
        /// Implements the multiplication of mass with this ion.
        /// </summary>
        /// <param name="l">The mass.</param>
        /// <param name="r">The ion.</param>
        /// <returns>Returns a new mass with amount l * r.mValue.</returns>
        public static Mass operator *(Mass l, Silicon r) => l * r.mValue;

        /// <summary>
        /// Implements the division of this value with a scalar factor.
        /// </summary>
        /// <param name="l">This value.</param>
        /// <param name="r">The other value to compare.</param>
        /// <returns>Returns a new value with amount l.mValue / r.</returns>
        public static Silicon operator /(Silicon l, double r) => new Silicon(l.mValue / r);
        /// <summary>
        /// Implements the division of this value by another value.
        /// </summary>
        /// <param name="l">This value.</param>
        /// <param name="r">The other value to compare.</param>
        /// <returns>Returns a new value with amount l.mValue / r.mValue.</returns>
        public static double operator /(Silicon l, Silicon r) => l.mValue / r.mValue;
        /// <summary>
        /// Implements the modulus of this value when divided by another value.
        /// </summary>
        /// <param name="l">This value.</param>
        /// <param name="r">The divisor value.</param>
        /// <returns>Returns the remainder when this value is divided by r.mValue</returns>
        public static Silicon operator %(Silicon l, Silicon r) => new Silicon(l.mValue % r.mValue);
        /// <summary>
        /// Min value between the indicated ones.
        /// </summary>
        /// <param name="l">This value.</param>
        /// <param name="r">The other value to compare.</param>
        /// <returns>Returns the minimum value between l and r.</returns>
        public static Silicon Min(Silicon l, Silicon r) => (l.mValue > r.mValue) ? r : l;
        /// <summary>
        /// Max value between the indicated ones.
        /// </summary>
        /// <param name="l">This value.</param>
        /// <param name="r">The other value to compare.</param>
        /// <returns>Returns the maximum value between l and r.</returns>
        public static Silicon Max(Silicon l, Silicon r) => (l.mValue >= r.mValue) ? l : r;
        #endregion

        /// <summary>
        /// Subunits of this species.
        /// </summary>
        public enum Subunit
        {
            /// <summary>
            /// Mass fraction subuint.
            /// </summary>
            MassFraction = 0,
            /// <summary>
            /// Percentage subunit.
            /// </summary>
            Percent = 1,
            /// <summary>
            /// Ppm subunit.
            /// </summary>
            Ppm = 2,
            /// <summary>
            /// Ppb subunit.
            /// </summary>
            Ppb = 3,
            /// <summary>
            /// mg/L subunit.
            /// </summary>
            MilligramPerLiter = 4,
            /// <summary>
            /// ug/L subunit.
            /// </summary>
            MicrogramPerLiter = 5
        }
        /// <summary>
        /// Conversion rules between subunits.
        /// </summary>
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
            Abbreviations.ResourceManager,
            Descriptions.ResourceManager,
            new[] { 1, 0.01, 0.000001, 0.000000001, 0.000001, 0.000000001});

        private static readonly MolarMass mWeight = new MolarMass(28.0855, MolarMass.Subunit.gram_per_mole);
        /// <summary>
        /// Zero value.
        /// </summary>
        public static readonly Silicon Zero = new Silicon(0);
    }
}
