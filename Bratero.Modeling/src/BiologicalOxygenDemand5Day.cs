using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;

using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species {
    /// <summary>
    /// A type representing a biological oxygen demand 5 day.
    /// </summary>
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    [DebuggerDisplay("{mValue} kg/kg")]
    public struct BiologicalOxygenDemand5Day : ISpecies, IFormattable, IComparable, IComparable<BiologicalOxygenDemand5Day>, IScalar<SpeciesSubunit> {
        /// <summary>
        /// A conversion object for manipulating specific units.
        /// </summary>
        public static readonly Conversion<Subunit> Conversions =
            new ProportionalConversion<Subunit>(
                Abbreviations.ResourceManager,
                Descriptions.ResourceManager,
                1.0, // mass fraction
                1.0E-02, // percent
                1.0E-06, // ppm
                1.0E-09, // ppb
                1.0E-06, // mg/L
                1.0E-09 // ug/L
            );

        public const string SHORT_NAME = "BOD5";
        private static readonly MolarMass mWeight =
            new MolarMass(1.0, MolarMass.Subunit.gram_per_mole);

        public static readonly BiologicalOxygenDemand5Day Zero = new BiologicalOxygenDemand5Day(0.0);

        [DataMember]
        internal double mValue;

        internal BiologicalOxygenDemand5Day(double value) {
            mValue = value;
        }

        #region Properties
        internal static MolarMass EQUIVALENT_WEIGHT {
            get { return new MolarMass(1.0, MolarMass.Subunit.gram_per_mole); }
        }

        internal static MolarMass FORMULA_WEIGHT {
            get { return new MolarMass(1.0, MolarMass.Subunit.gram_per_mole); }
        }

        public MolarMass Weight {
            get { return mWeight; }
        }

        public Velrirel.Numerics.SI.MolarMass EquivalentWeight {
            get { return EQUIVALENT_WEIGHT; }
        }

        public int Charge {
            get { return 0; }
        }

        /// <summary>
        /// Gets the name of the species.
        /// </summary>
        /// <value>
        /// A string containing the name of the species.
        /// </value>
        public string Name {
            get { return Names.BiologicalOxygenDemand5Day; }
        }

        /// <summary>
        /// Gets the abbreviated name of the species.
        /// </summary>
        /// <value>
        /// A string containing the abbreviated name of the species.
        /// </value>
        public string ShortName {
            get { return SHORT_NAME; }
        }

        /// <summary>
        /// Gets the type of the species.
        /// </summary>
        /// <value>
        /// A value of type <see cref="SpeciesType"/> containing the type of the species.
        /// </value>
        public SpeciesType Type {
            get { return SpeciesType.Other; }
        }

        /// <summary>
        /// Gets the subunits available.
        /// </summary>
        /// <value>
        /// A value of type <see cref="SpeciesSubunit"/> containing the subunits available.
        /// </value>
        public SpeciesSubunit AvailableSubunits {
            get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of a species with the specified value.
        /// </summary>
        /// <param name="value">The biological oxygen demand 5 day value.</param>
        /// <param name="subunit">The subunit of the value.</param>
        public BiologicalOxygenDemand5Day(double value, SpeciesSubunit subunit) :
            this(Conversions.ToBase(value, ToTypeSubunit(subunit))) {
        }

        /// <summary>
        /// Gets the value of the species in the specified subunit.
        /// </summary>
        /// <param name="subunit">The subunit of the value.</param>
        /// <value>The biological oxygen demand 5 day value.</value>
        public double this[SpeciesSubunit subunit] {
            get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
        }

        #endregion

        /// <summary>
        /// Returns the abbreviation for a specified subunit.
        /// </summary>
        /// <param name="subunit">The subunit of the value.</param>
        /// <returns>The abbreviated name of the subunit.</returns>
        public string Abbreviation(SpeciesSubunit subunit) {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        ISpecies ISpecies.ApplyFactor(double factor) {
            return (ISpecies)(this * factor);
        }

        /// <summary>
        /// Returns the description of a specified subunit.
        /// </summary>
        /// <param name="subunit">The subunit of the value.</param>
        /// <returns>The name of the subunit.</returns>
        public string Description(SpeciesSubunit subunit) {
            return Conversions.Description(ToTypeSubunit(subunit));
        }
        
        /// <summary>
        /// Returns the biological oxygen demand 5 day in default subunit as a string.
        /// </summary>
        /// <returns>A string containing the default representation.</returns>
        public override string ToString() {
            return Conversions.ToString(mValue, (string)null, null);
        }

        /// <summary>
        /// Returns the biological oxygen demand 5 day in the specified format.
        /// </summary>
        /// <param name="format">The format of the property.</param>
        /// <param name="provider">The culture.</param>
        /// <returns>A string containing the specified format.</returns>
        public string ToString(string format, IFormatProvider provider) {
            return Conversions.ToString(mValue, format, provider);
        }
        
        public Velrirel.Numerics.SI.MolarConcentration ToMolarConcentration(Velrirel.Numerics.SI.Density solvent) {
            return mValue * solvent / Weight;
        }

        public static BiologicalOxygenDemand5Day FromMolarConcentration(Velrirel.Numerics.SI.MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent) {
            return new BiologicalOxygenDemand5Day(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) {
            return (ISpecies)FromMolarConcentration(concentration, solvent);
        }

        public Velrirel.Numerics.SI.Density ToDensity(Velrirel.Numerics.SI.Density substanceDensity) {
            return mValue * substanceDensity;
        }

        public static BiologicalOxygenDemand5Day FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity) {
            return new BiologicalOxygenDemand5Day(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity) {
            return (ISpecies)FromDensity(speciesDensity, substanceDensity);
        }

        private static int ToTypeSubunit(SpeciesSubunit subunit) {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        /// <summary>
        /// Compares this instance with another object.
        /// </summary>
        /// <param name="obj">Another object to compare.</param>
        /// <returns>An integer indicating the relative order of this instance and the argument.</returns>
        public int CompareTo(object obj) {
            if (obj is BiologicalOxygenDemand5Day) return mValue.CompareTo(((BiologicalOxygenDemand5Day)obj).mValue);
            throw new ArgumentException(String.Format(
                CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "BiologicalOxygenDemand5Day"
            ));
        }

        /// <summary>
        /// Compares this instance with another biological oxygen demand 5 day.
        /// </summary>
        /// <param name="other">Another object to compare.</param>
        /// <returns>An integer indicating the relative order of this instance and the argument.</returns>
        public int CompareTo(BiologicalOxygenDemand5Day other) {
            return mValue.CompareTo(other.mValue);
        }

        #region Operators
        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>An integer containing the hash code of this instance.</returns>
        public override int GetHashCode() {
            return mValue.GetHashCode();
        }

        /// <summary>
        /// Tests this instance of this instance and another biological oxygen demand 5 day for equality.
        /// </summary>
        /// <param name="obj">A biological oxygen demand 5 day to test for equality.</param>
        /// <returns>Returns true if the species is of the same type and value, false otherwise.</returns>
        public override bool Equals(object obj) {
            return obj is BiologicalOxygenDemand5Day && this == (BiologicalOxygenDemand5Day)obj;
        }

        /// <summary>
        /// Determines if a <see cref="BiologicalOxygenDemand5Day" /> is equal to another <see cref="BiologicalOxygenDemand5Day"/>.
        /// </summary>
        /// <param name="l">A <see cref="BiologicalOxygenDemand5Day"/>.</param>
        /// <param name="r">Another <see cref="BiologicalOxygenDemand5Day"/>.</param>
        /// <returns>Returns true if the two species are equal, false otherwise.</returns>
        public static bool operator ==(BiologicalOxygenDemand5Day l, BiologicalOxygenDemand5Day r) {
            #pragma warning disable 1718
            return Math.Abs(l.mValue - r.mValue) == 0.0;
            #pragma warning restore
        }

        /// <summary>
        /// Determines if a <see cref="BiologicalOxygenDemand5Day" /> is not equal to another <see cref="BiologicalOxygenDemand5Day"/> (inverted).
        /// </summary>
        /// <param name="l">A <see cref="BiologicalOxygenDemand5Day"/>.</param>
        /// <param name="r">Another <see cref="BiologicalOxygenDemand5Day"/>.</param>
        /// <returns>Returns false if the two species are equal, true otherwise.</returns>
        public static bool operator !=(BiologicalOxygenDemand5Day l, BiologicalOxygenDemand5Day r) {
            #pragma warning disable 1718
            return Math.Abs(l.mValue - r.mValue) > 0.0;
            #pragma warning restore
        }

        /// <summary>
        /// Determines if a <see cref="BiologicalOxygenDemand5Day" /> is less than another <see cref="BiologicalOxygenDemand5Day"/>.
        /// </summary>
        /// <param name="l">A <see cref="BiologicalOxygenDemand5Day"/>.</param>
        /// <param name="r">Another <see cref="BiologicalOxygenDemand5Day"/>.</param>
        /// <returns>Returns true if the left-hand side is smaller, false otherwise.</returns>
        public static bool operator <(BiologicalOxygenDemand5Day l, BiologicalOxygenDemand5Day r) {
            return l.mValue < r.mValue;
        }

        /// <summary>
        /// Determines if a <see cref="BiologicalOxygenDemand5Day" /> is less than or equal to another <see cref="BiologicalOxygenDemand5Day"/>.
        /// </summary>
        /// <param name="l">A <see cref="BiologicalOxygenDemand5Day"/>.</param>
        /// <param name="r">Another <see cref="BiologicalOxygenDemand5Day"/>.</param>
        /// <returns>Returns true if the left-hand side is smaller or equal, false otherwise.</returns>
        public static bool operator <=(BiologicalOxygenDemand5Day l, BiologicalOxygenDemand5Day r) {
            return l.mValue <= r.mValue || l == r;
        }

        /// <summary>
        /// Determines if a <see cref="BiologicalOxygenDemand5Day" /> is greater than or equal to another <see cref="BiologicalOxygenDemand5Day"/>.
        /// </summary>
        /// <param name="l">A <see cref="BiologicalOxygenDemand5Day"/>.</param>
        /// <param name="r">Another <see cref="BiologicalOxygenDemand5Day"/>.</param>
        /// <returns>Returns true if the left-hand side is greater or equal, false otherwise.</returns>
        public static bool operator >=(BiologicalOxygenDemand5Day l, BiologicalOxygenDemand5Day r) {
            return l.mValue >= r.mValue || l == r;
        }

        /// <summary>
        /// Determines if a <see cref="BiologicalOxygenDemand5Day" /> is greater than another <see cref="BiologicalOxygenDemand5Day"/>.
        /// </summary>
        /// <param name="l">A <see cref="BiologicalOxygenDemand5Day"/>.</param>
        /// <param name="r">Another <see cref="BiologicalOxygenDemand5Day"/>.</param>
        /// <returns>Returns true if the left-hand side is greater, false otherwise.</returns>
        public static bool operator >(BiologicalOxygenDemand5Day l, BiologicalOxygenDemand5Day r) {
            return l.mValue > r.mValue;
        }

        /// <summary>
        /// Adds one <see cref="BiologicalOxygenDemand5Day"/> to another <see cref="BiologicalOxygenDemand5Day"/> to yield a new biological oxygen demand 5 day.
        /// </summary>
        /// <param name="l">A <see cref="BiologicalOxygenDemand5Day"/>.</param>
        /// <param name="r">A <see cref="BiologicalOxygenDemand5Day"/> to add to <paramref name="l"/>.</param>
        /// <returns>A <see cref="BiologicalOxygenDemand5Day"/> containing the sum.</returns>
        public static BiologicalOxygenDemand5Day operator +(BiologicalOxygenDemand5Day l, BiologicalOxygenDemand5Day r) {
            return new BiologicalOxygenDemand5Day(l.mValue + r.mValue);
        }

        /// <summary>
        /// Negates a <see cref="BiologicalOxygenDemand5Day"/> to yield a new biological oxygen demand 5 day.
        /// </summary>
        /// <param name="l">A <see cref="BiologicalOxygenDemand5Day"/> to negate.</param>
        /// <returns>A <see cref="BiologicalOxygenDemand5Day"/> containing the negation.</returns>
        public static BiologicalOxygenDemand5Day operator -(BiologicalOxygenDemand5Day l) {
            return new BiologicalOxygenDemand5Day(-l.mValue);
        }

        /// <summary>
        /// Subtracts one <see cref="BiologicalOxygenDemand5Day"/> from another <see cref="BiologicalOxygenDemand5Day"/> to yield a new biological oxygen demand 5 day.
        /// </summary>
        /// <param name="l">A <see cref="BiologicalOxygenDemand5Day"/>.</param>
        /// <param name="r">A <see cref="BiologicalOxygenDemand5Day"/> to subtract from <paramref name="l"/>.</param>
        /// <returns>A <see cref="BiologicalOxygenDemand5Day"/> containing the difference.</returns>
        public static BiologicalOxygenDemand5Day operator -(BiologicalOxygenDemand5Day l, BiologicalOxygenDemand5Day r) {
            return new BiologicalOxygenDemand5Day(l.mValue - r.mValue);
        }

        /// <summary>
        /// Multiplies a <see cref="BiologicalOxygenDemand5Day"/> with scalar to yield a new biological oxygen demand 5 day.
        /// </summary>
        /// <param name="l">A <see cref="BiologicalOxygenDemand5Day"/>.</param>
        /// <param name="r">A scalar to multiply <paramref name="l"/>.</param>
        /// <returns>A <see cref="BiologicalOxygenDemand5Day"/> containing the multiple.</returns>
        public static BiologicalOxygenDemand5Day operator *(BiologicalOxygenDemand5Day l, double r) {
            return new BiologicalOxygenDemand5Day(l.mValue * r);
        }

        /// <summary>
        /// Multiplies a scalar with <see cref="BiologicalOxygenDemand5Day"/> to yield a new biological oxygen demand 5 day.
        /// </summary>
        /// <param name="l">A scalar to multiply <paramref name="r"/>.</param>
        /// <param name="r">A <see cref="BiologicalOxygenDemand5Day"/>.</param>
        /// <returns>A <see cref="BiologicalOxygenDemand5Day"/> containing the multiple.</returns>
        public static BiologicalOxygenDemand5Day operator *(double l, BiologicalOxygenDemand5Day r) {
            return new BiologicalOxygenDemand5Day(l * r.mValue);
        }

        /// <summary>
        /// Multiplies a <see cref="BiologicalOxygenDemand5Day"/> with mass flow to yield a new mass flow.
        /// </summary>
        /// <param name="l">A <see cref="BiologicalOxygenDemand5Day"/>.</param>
        /// <param name="r">A mass flow to multiply <paramref name="l"/>.</param>
        /// <returns>A mass flow containing the multiple.</returns>
        public static MassRate operator *(BiologicalOxygenDemand5Day l, MassRate r) {
            return l.mValue * r;
        }

        /// <summary>
        /// Multiplies a mass flow with <see cref="BiologicalOxygenDemand5Day"/> to yield a new mass flow.
        /// </summary>
        /// <param name="l">A mass flow to multiply <paramref name="r"/>.</param>
        /// <param name="r">A <see cref="BiologicalOxygenDemand5Day"/>.</param>
        /// <returns>A mass flow containing the multiple.</returns>
        public static MassRate operator *(MassRate l, BiologicalOxygenDemand5Day r) {
            return l * r.mValue;
        }

        /// <summary>
        /// Divides a <see cref="BiologicalOxygenDemand5Day"/> by a scalar to yield a new biological oxygen demand 5 day.
        /// </summary>
        /// <param name="l">A <see cref="BiologicalOxygenDemand5Day"/>.</param>
        /// <param name="r">A scalar to divide <paramref name="l"/>.</param>
        /// <returns>A <see cref="BiologicalOxygenDemand5Day"/> containing the quotient.</returns>
        public static BiologicalOxygenDemand5Day operator /(BiologicalOxygenDemand5Day l, double r) {
            return new BiologicalOxygenDemand5Day(l.mValue / r);
        }

        /// <summary>
        /// Divides a <see cref="BiologicalOxygenDemand5Day"/> with another <see cref="BiologicalOxygenDemand5Day"/> to yield a scalar.
        /// </summary>
        /// <param name="l">A <see cref="BiologicalOxygenDemand5Day"/>.</param>
        /// <param name="r">Another <see cref="BiologicalOxygenDemand5Day"/>.</param>
        /// <returns>A scalar containing the quotient.</returns>
        public static Double operator /(BiologicalOxygenDemand5Day l, BiologicalOxygenDemand5Day r) {
            return l.mValue / r.mValue;
        }

        /// <summary>
        /// Returns the remainder after dividing a <see cref="BiologicalOxygenDemand5Day"/> with another <see cref="BiologicalOxygenDemand5Day"/>.
        /// </summary>
        /// <param name="l">A <see cref="BiologicalOxygenDemand5Day"/>.</param>
        /// <param name="r">Another <see cref="BiologicalOxygenDemand5Day"/>.</param>
        /// <returns>A <see cref="BiologicalOxygenDemand5Day"/> containing the remainder.</returns>
        public static BiologicalOxygenDemand5Day operator %(BiologicalOxygenDemand5Day l, BiologicalOxygenDemand5Day r) {
            return new BiologicalOxygenDemand5Day(l.mValue % r.mValue);
        }
        #endregion

        #region Comparisons
        /// <summary>
        /// Returns the minimum of two biological oxygen demand 5 day.
        /// </summary>
        /// <param name="l">A <see cref="BiologicalOxygenDemand5Day"/>.</param>
        /// <param name="r">Another <see cref="BiologicalOxygenDemand5Day"/>.</param>
        /// <returns>A <see cref="BiologicalOxygenDemand5Day" /> containing the minimum.</returns>
        public static BiologicalOxygenDemand5Day Min(BiologicalOxygenDemand5Day l, BiologicalOxygenDemand5Day r) {
            return l.mValue > r.mValue ? r : l;
        }

        /// <summary>
        /// Returns the maximum of two biological oxygen demand 5 day.
        /// </summary>
        /// <param name="l">A <see cref="BiologicalOxygenDemand5Day"/>.</param>
        /// <param name="r">Another <see cref="BiologicalOxygenDemand5Day"/>.</param>
        /// <returns>A <see cref="BiologicalOxygenDemand5Day" /> containing the maximum.</returns>
        public static BiologicalOxygenDemand5Day Max(BiologicalOxygenDemand5Day l, BiologicalOxygenDemand5Day r) {
            return l.mValue >= r.mValue ? l : r;
        }
        #endregion

        /// <summary>
        /// The subunits specific to a biological oxygen demand 5 day.
        /// </summary>
        public enum Subunit {
            MassFraction,
            Percent,
            Ppm,
            Ppb,
            MilligramPerLiter,
            MicrogramPerLiter
        }
    }
}
