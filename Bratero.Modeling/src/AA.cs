using System;
using System.Globalization;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using DR = System.Diagnostics.DebuggerDisplayAttribute;

using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    /// <summary>
    /// Acetate
    /// </summary>
    [DR("{this[SpeciesSubunit.Ppm]} ppm")]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    public struct AA : ISpecies, IFormattable, IComparable, IComparable<AA>, IScalar<SpeciesSubunit>
    {
        #region Internals

        [DataMember]
        internal double mValue;

        internal AA(double value)
        {
            mValue = value;
        }

        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get { return new MolarMass(71.052, MolarMass.Subunit.gram_per_mole); }
        }

        internal static MolarMass FORMULA_WEIGHT
        {
            get { return new MolarMass(71.052, MolarMass.Subunit.gram_per_mole); }
        }

        #endregion Internals

        #region Public Properties

        /// <summary>
        /// Molar mass of the species
        /// </summary>
        public MolarMass Weight { get { return mWeight; } }

        /// <summary>
        /// Equivalent weight of the species
        /// </summary>
        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }

        /// <summary>
        /// Charge once dissociated
        /// </summary>
        public int Charge { get { return -1; } }

        /// <summary>
        /// Name for the species, e.g. Acetate, Copper, Trivalent Chromium, etc.
        /// </summary>
        public string Name { get { return Names.AA; } }

        /// <summary>
        /// The chemical symbol representing the species or the chemical compound representing the format.
        /// </summary>
        public string ShortName { get { return SHORT_NAME; } }

        /// <summary>
        /// The type categorization for a species, either cation or anion
        /// </summary>
        public SpeciesType Type { get { return SpeciesType.Anion; } }

        /// <summary>
        /// The available subunits for a species, typically mass fraction, ppm, ppb, mg/l, ppm as CaCO3 and ug/l.
        /// </summary>
        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Percent
                    | SpeciesSubunit.Ppm
                    | SpeciesSubunit.Ppb
                    | SpeciesSubunit.MilligramPerLiter
                    | SpeciesSubunit.MicrogramPerLiter
                    ;
            }
        }

        #endregion Public Properties

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="value">value</param>
        /// <param name="subunit">subunit</param>
        public AA(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {

        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Converts the value to the given subunit
        /// </summary>
        /// <param name="subunit">subunit</param>
        /// <returns>value in sub unit</returns>
        public double this[SpeciesSubunit subunit]
        {
            get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
        }

        /// <summary>
        /// Get the abbreviation for the specified subunit
        /// </summary>
        /// <param name="subunit">subunit</param>
        /// <returns>abbreviation for the subunit</returns>
        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        /// <summary>
        /// Applies a factor to the current instance an returns a new instance
        /// </summary>
        /// <param name="factor">factor to apply</param>
        /// <returns>a species of the specified type</returns>
        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return this * factor;
        }

        /// <summary>
        /// Get the description for the specified subunit
        /// </summary>
        /// <param name="subunit">subunit</param>
        /// <returns>description for the subunit</returns>
        public string Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }

        #endregion Methods

        /// <summary>
        /// Converts the value of this instance to an equivalent string representation
        /// </summary>
        /// <returns>
        /// A string representation of value of this instance.
        /// </returns>
        public override string ToString()
        {
            return Conversions.ToString(mValue, null, null);
        }

        /// <summary>
        /// Converts the value of this instance to an equivalent string representation using the specified culture-specific formatting information
        /// </summary>
        /// <param name="format">format</param>
        /// <param name="provider">culture specific formatting information</param>
        /// <returns>
        /// A string representation of value of this instance as specified by provider and format.
        /// </returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        #region Conversions

        /// <summary>
        /// Converts this instance to an equivalent molar concentration
        /// </summary>
        /// <param name="solvent">solvent</param>
        /// <returns>equivalent molar concentration</returns>
        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return (mValue * solvent) / Weight;
        }

        /// <summary>
        /// Converts a molar concentration to this instance's type
        /// </summary>
        /// <param name="concentration">molar concentration</param>
        /// <param name="solvent">solvent</param>
        /// <returns>equivalent species</returns>
        public static AA FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new AA(concentration * mWeight / solvent);
        }

        /// <summary>
        /// SHOULD NOT BE USED
        /// Converts the current instance to give molar concentration in a given substance, e.g. an ion to a solvent to give molar concentration.
        /// </summary>
        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        /// <summary>
        /// Converts the current instance to give density
        /// </summary>
        /// <param name="substanceDensity">substance density</param>
        /// <returns>density</returns>
        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        /// <summary>
        /// Converts a density to the current instance type
        /// </summary>
        /// <param name="speciesDensity">density</param>
        /// <param name="substanceDensity">substance density</param>
        /// <returns>converted instance</returns>
        public static AA FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new AA(speciesDensity / substanceDensity);
        }

        /// <summary>
        /// Converts a density to the current instance type
        /// </summary>
        /// <param name="speciesDensity">density</param>
        /// <param name="substanceDensity">substance density</param>
        /// <returns>converted instance</returns>
        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }

        #endregion Conversions

        #region Subunits

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        /// <summary>
        /// Subunits available
        /// </summary>
        public enum Subunit
        {
            /// <summary>0 (0-1)</summary>
            MassFraction,
            /// <summary>1 (0-100) %</summary>
            Percent,
            /// <summary>2 (0-1,000,000) parts per million</summary>
            Ppm,
            /// <summary>3 (0-1,000,000,000) parts per billion</summary>
            Ppb,
            /// <summary>4 (0-1,000,000) mg/l</summary>
            MilligramPerLiter,
            /// <summary>5 (0-1,000,000,000) µg/l</summary>
            MicrogramPerLiter
        }
        #endregion Subunits

        #region IComparable

        /// <summary>
        /// Determine if this instances is greater than or equal to the instance of the same type
        /// </summary>
        /// <param name="obj">instance to compare to</param>
        /// <returns>greater than, less than, or equal to value</returns>
        public int CompareTo(object obj)
        {
            if (obj is AA)
            {
                AA other = (AA)obj;
                return mValue.CompareTo(other.mValue);
            }

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
        }

        /// <summary>
        /// Determine if this instance is equal to the instance of the same type
        /// </summary>
        /// <param name="other">instance to compare to</param>
        /// <returns>greater than, less than, or equal too.</returns>
        public int CompareTo(AA other)
        {
            return mValue.CompareTo(other.mValue);
        }


        /// <summary>
        /// Get the hashcode for this instance.
        /// </summary>
        /// <returns>hashcode for this instance</returns>
        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        /// <summary>
        /// Determine if this instance is exactly equal to the another instance
        /// </summary>
        /// <param name="obj">other instance</param>
        /// <returns>true if equal</returns>
        public override bool Equals(object obj)
        {
            return obj is AA && this == (AA)obj;
        }

        /// <summary>
        /// Determine if this instance and the given element are equal
        /// </summary>
        /// <param name="l">left instance</param>
        /// <param name="r">right instance</param>
        /// <returns>true if equal</returns>
        public static bool operator ==(AA l, AA r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }

        /// <summary>
        /// Determine if this instance and the given value are unequal
        /// </summary>
        /// <param name="l">left value</param>
        /// <param name="r">right value</param>
        /// <returns>true if not equal</returns>
        public static bool operator !=(AA l, AA r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }

        /// <summary>
        /// DETERMINES IF this INSTANCE IS LESS THAN THE GIVEN ELEMENT
        /// </summary>
        /// <param name="l">left value</param>
        /// <param name="r">right value</param>
        /// <returns>true if less than</returns>
        public static bool operator <(AA l, AA r)
        {
            return l.mValue < r.mValue;
        }

        /// <summary>
        /// DETERMINES IF THIS INSTANCE IS Less Than Or Equal to THE GIVEN ELEMENT
        /// </summary>
        /// <param name="l">left value</param>
        /// <param name="r">right value</param>
        /// <returns>true if less than or equal to</returns>
        public static bool operator <=(AA l, AA r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        /// <summary>
        /// DETERMINES IF THIS INSTANCE IS GREATER Than Or Equal to THE GIVEN ELEMENT
        /// </summary>
        /// <param name="l">left value</param>
        /// <param name="r">right value</param>
        /// <returns>true if greater than</returns>
        public static bool operator >=(AA l, AA r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        /// <summary>
        /// DETERMINES IF THIS INSTANCE IS GREATER THAN THE GIVEN ELEMENT
        /// </summary>
        /// <param name="l">left value</param>
        /// <param name="r">right value</param>
        /// <returns>true if greater than</returns>
        public static bool operator >(AA l, AA r)
        {
            return l.mValue > r.mValue;
        }

        #endregion IComparable

        #region Arithmethic Operators

        /// <summary>
        /// Addition, adds two AAs to produce a AA
        /// </summary>
        /// <param name="l">AA</param>
        /// <param name="r">AA</param>
        /// <returns>AA</returns>
        public static AA operator +(AA l, AA r)
        {
            return new AA(l.mValue + r.mValue);
        }

        /// <summary>
        /// Negation, negates an AA to produce a AA
        /// </summary>
        /// <param name="l">AA</param>
        /// <returns>AA</returns>
        public static AA operator -(AA l)
        {
            return new AA(-l.mValue);
        }

        /// <summary>
        /// Subtraction, subtracts the right AA from the left AA producing a AA
        /// </summary>
        /// <param name="l">AA</param>
        /// <param name="r">AA</param>
        /// <returns>AA</returns>
        public static AA operator -(AA l, AA r)
        {
            return new AA(l.mValue - r.mValue);
        }

        /// <summary>
        /// Multiplication, multiplies a AA and a scalar to produce a AA
        /// </summary>
        /// <param name="l">AA</param>
        /// <param name="r">scalar</param>
        /// <returns>AA</returns>
        public static AA operator *(AA l, double r)
        {
            return new AA(l.mValue * r);
        }

        /// <summary>
        /// Multiplication, multiplies a AA and a scalar to produce a AA
        /// </summary>
        /// <param name="l">scalar</param>
        /// <param name="r">AA</param>
        /// <returns>AA</returns>
        public static AA operator *(double l, AA r)
        {
            return new AA(l * r.mValue);
        }

        /// <summary>
        /// Multiplication, multiplies a AA and a mass rate to produce a mass rate
        /// </summary>
        /// <param name="l">AA</param>
        /// <param name="r">mass rate</param>
        /// <returns>mass rate</returns>
        public static MassRate operator *(AA l, MassRate r)
        {
            return l.mValue * r;
        }

        /// <summary>
        /// Multiplication, multiplies a AA and a mass rate to produce a mass rate
        /// </summary>
        /// <param name="l">mass rate</param>
        /// <param name="r">AA</param>
        /// <returns>mass rate</returns>
        public static MassRate operator *(MassRate l, AA r)
        {
            return l * r.mValue;
        }

        /// <summary>
        /// Division, divides a AA by a scalar to produce a AA
        /// </summary>
        /// <param name="l">AA</param>
        /// <param name="r">scalar</param>
        /// <returns>AA</returns>
        public static AA operator /(AA l, double r)
        {
            return new AA(l.mValue / r);
        }

        /// <summary>
        /// Division, divides the left AA by the right AA to produce a scalar
        /// </summary>
        /// <param name="l">AA</param>
        /// <param name="r">AA</param>
        /// <returns>scalar</returns>
        public static double operator /(AA l, AA r)
        {
            return l.mValue / r.mValue;
        }

        /// <summary>
        /// Division remainder, divides the left AA by the right AA to produce a AA remainder
        /// </summary>
        /// <param name="l">AA</param>
        /// <param name="r">AA</param>
        /// <returns>AA</returns>
        public static AA operator %(AA l, AA r)
        {
            return new AA(l.mValue % r.mValue);
        }

        /// <summary>
        /// Get the minimum AA
        /// </summary>
        /// <param name="l">AA</param>
        /// <param name="r">AA</param>
        /// <returns>AA</returns>
        public static AA Min(AA l, AA r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        /// <summary>
        /// Get the maximum AA
        /// </summary>
        /// <param name="l">AA</param>
        /// <param name="r">AA</param>
        /// <returns>AA</returns>
        public static AA Max(AA l, AA r)
        {
            return l.mValue >= r.mValue ? l : r;
        }
        #endregion Arithmethic Operators

        #region Constants

        /// <summary>
        /// Short name for this Chemical
        /// </summary>
        public const string SHORT_NAME = "AA";
        /// <summary>
        /// Conversions
        /// </summary>
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager,
            1,
            1e-02,
            1e-06,
            1e-09,
            1e-06,
            1e-09
        );

        /// <summary>
        /// Molar mass (grams/mole)
        /// </summary>
        static readonly MolarMass mWeight = new MolarMass(71.052, MolarMass.Subunit.gram_per_mole);
        /// <summary>
        /// Zero
        /// </summary>
        public static readonly AA Zero = new AA(0.0);

        #endregion Constants
    }
}
