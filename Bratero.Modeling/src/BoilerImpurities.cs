using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;

using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species {
    /// <summary>
    /// A type representing a boiler impurities.
    /// </summary>
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    public struct BoilerImpurities : ISpecies, IFormattable, IComparable, IComparable<BoilerImpurities>, IScalar<SpeciesSubunit> {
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

        public const string SHORT_NAME = "BoilerImpurities";
        private static readonly MolarMass mWeight =
            new MolarMass(1.0, MolarMass.Subunit.gram_per_mole);

        public static readonly BoilerImpurities Zero = new BoilerImpurities(0.0);

        [DataMember]
        internal double mValue;

        internal BoilerImpurities(double value) {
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
            get { return Names.BoilerImpurities; }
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
        /// <param name="value">The boiler impurities value.</param>
        /// <param name="subunit">The subunit of the value.</param>
        public BoilerImpurities(double value, SpeciesSubunit subunit) :
            this(Conversions.ToBase(value, ToTypeSubunit(subunit))) {
        }

        /// <summary>
        /// Gets the value of the species in the specified subunit.
        /// </summary>
        /// <param name="subunit">The subunit of the value.</param>
        /// <value>The boiler impurities value.</value>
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
        /// Returns the boiler impurities in default subunit as a string.
        /// </summary>
        /// <returns>A string containing the default representation.</returns>
        public override string ToString() {
            return Conversions.ToString(mValue, (string)null, null);
        }

        /// <summary>
        /// Returns the boiler impurities in the specified format.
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

        public static BoilerImpurities FromMolarConcentration(Velrirel.Numerics.SI.MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent) {
            return new BoilerImpurities(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) {
            return (ISpecies)FromMolarConcentration(concentration, solvent);
        }

        public Velrirel.Numerics.SI.Density ToDensity(Velrirel.Numerics.SI.Density substanceDensity) {
            return mValue * substanceDensity;
        }

        public static BoilerImpurities FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity) {
            return new BoilerImpurities(speciesDensity / substanceDensity);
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
            if (obj is BoilerImpurities) return mValue.CompareTo(((BoilerImpurities)obj).mValue);
            throw new ArgumentException(String.Format(
                CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME
            ));
        }

        /// <summary>
        /// Compares this instance with another boiler impurities.
        /// </summary>
        /// <param name="other">Another object to compare.</param>
        /// <returns>An integer indicating the relative order of this instance and the argument.</returns>
        public int CompareTo(BoilerImpurities other) {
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
        /// Tests this instance of this instance and another boiler impurities for equality.
        /// </summary>
        /// <param name="obj">A boiler impurities to test for equality.</param>
        /// <returns>Returns true if the species is of the same type and value, false otherwise.</returns>
        public override bool Equals(object obj) {
            return obj is BoilerImpurities && this == (BoilerImpurities)obj;
        }

        /// <summary>
        /// Determines if a <see cref="BoilerImpurities" /> is equal to another <see cref="BoilerImpurities"/>.
        /// </summary>
        /// <param name="l">A <see cref="BoilerImpurities"/>.</param>
        /// <param name="r">Another <see cref="BoilerImpurities"/>.</param>
        /// <returns>Returns true if the two species are equal, false otherwise.</returns>
        public static bool operator ==(BoilerImpurities l, BoilerImpurities r) {
            #pragma warning disable 1718
            return Math.Abs(l.mValue - r.mValue) == 0.0;
            #pragma warning restore
        }

        /// <summary>
        /// Determines if a <see cref="BoilerImpurities" /> is not equal to another <see cref="BoilerImpurities"/> (inverted).
        /// </summary>
        /// <param name="l">A <see cref="BoilerImpurities"/>.</param>
        /// <param name="r">Another <see cref="BoilerImpurities"/>.</param>
        /// <returns>Returns false if the two species are equal, true otherwise.</returns>
        public static bool operator !=(BoilerImpurities l, BoilerImpurities r) {
            #pragma warning disable 1718
            return Math.Abs(l.mValue - r.mValue) > 0.0;
            #pragma warning restore
        }

        /// <summary>
        /// Determines if a <see cref="BoilerImpurities" /> is less than another <see cref="BoilerImpurities"/>.
        /// </summary>
        /// <param name="l">A <see cref="BoilerImpurities"/>.</param>
        /// <param name="r">Another <see cref="BoilerImpurities"/>.</param>
        /// <returns>Returns true if the left-hand side is smaller, false otherwise.</returns>
        public static bool operator <(BoilerImpurities l, BoilerImpurities r) {
            return l.mValue < r.mValue;
        }

        /// <summary>
        /// Determines if a <see cref="BoilerImpurities" /> is less than or equal to another <see cref="BoilerImpurities"/>.
        /// </summary>
        /// <param name="l">A <see cref="BoilerImpurities"/>.</param>
        /// <param name="r">Another <see cref="BoilerImpurities"/>.</param>
        /// <returns>Returns true if the left-hand side is smaller or equal, false otherwise.</returns>
        public static bool operator <=(BoilerImpurities l, BoilerImpurities r) {
            return l.mValue <= r.mValue || l == r;
        }

        /// <summary>
        /// Determines if a <see cref="BoilerImpurities" /> is greater than or equal to another <see cref="BoilerImpurities"/>.
        /// </summary>
        /// <param name="l">A <see cref="BoilerImpurities"/>.</param>
        /// <param name="r">Another <see cref="BoilerImpurities"/>.</param>
        /// <returns>Returns true if the left-hand side is greater or equal, false otherwise.</returns>
        public static bool operator >=(BoilerImpurities l, BoilerImpurities r) {
            return l.mValue >= r.mValue || l == r;
        }

        /// <summary>
        /// Determines if a <see cref="BoilerImpurities" /> is greater than another <see cref="BoilerImpurities"/>.
        /// </summary>
        /// <param name="l">A <see cref="BoilerImpurities"/>.</param>
        /// <param name="r">Another <see cref="BoilerImpurities"/>.</param>
        /// <returns>Returns true if the left-hand side is greater, false otherwise.</returns>
        public static bool operator >(BoilerImpurities l, BoilerImpurities r) {
            return l.mValue > r.mValue;
        }

        /// <summary>
        /// Adds one <see cref="BoilerImpurities"/> to another <see cref="BoilerImpurities"/> to yield a new boiler impurities.
        /// </summary>
        /// <param name="l">A <see cref="BoilerImpurities"/>.</param>
        /// <param name="r">A <see cref="BoilerImpurities"/> to add to <paramref name="l"/>.</param>
        /// <returns>A <see cref="BoilerImpurities"/> containing the sum.</returns>
        public static BoilerImpurities operator +(BoilerImpurities l, BoilerImpurities r) {
            return new BoilerImpurities(l.mValue + r.mValue);
        }

        /// <summary>
        /// Negates a <see cref="BoilerImpurities"/> to yield a new boiler impurities.
        /// </summary>
        /// <param name="l">A <see cref="BoilerImpurities"/> to negate.</param>
        /// <returns>A <see cref="BoilerImpurities"/> containing the negation.</returns>
        public static BoilerImpurities operator -(BoilerImpurities l) {
            return new BoilerImpurities(-l.mValue);
        }

        /// <summary>
        /// Subtracts one <see cref="BoilerImpurities"/> from another <see cref="BoilerImpurities"/> to yield a new boiler impurities.
        /// </summary>
        /// <param name="l">A <see cref="BoilerImpurities"/>.</param>
        /// <param name="r">A <see cref="BoilerImpurities"/> to subtract from <paramref name="l"/>.</param>
        /// <returns>A <see cref="BoilerImpurities"/> containing the difference.</returns>
        public static BoilerImpurities operator -(BoilerImpurities l, BoilerImpurities r) {
            return new BoilerImpurities(l.mValue - r.mValue);
        }

        /// <summary>
        /// Multiplies a <see cref="BoilerImpurities"/> with scalar to yield a new boiler impurities.
        /// </summary>
        /// <param name="l">A <see cref="BoilerImpurities"/>.</param>
        /// <param name="r">A scalar to multiply <paramref name="l"/>.</param>
        /// <returns>A <see cref="BoilerImpurities"/> containing the multiple.</returns>
        public static BoilerImpurities operator *(BoilerImpurities l, double r) {
            return new BoilerImpurities(l.mValue * r);
        }

        /// <summary>
        /// Multiplies a scalar with <see cref="BoilerImpurities"/> to yield a new boiler impurities.
        /// </summary>
        /// <param name="l">A scalar to multiply <paramref name="r"/>.</param>
        /// <param name="r">A <see cref="BoilerImpurities"/>.</param>
        /// <returns>A <see cref="BoilerImpurities"/> containing the multiple.</returns>
        public static BoilerImpurities operator *(double l, BoilerImpurities r) {
            return new BoilerImpurities(l * r.mValue);
        }

        /// <summary>
        /// Multiplies a <see cref="BoilerImpurities"/> with mass flow to yield a new mass flow.
        /// </summary>
        /// <param name="l">A <see cref="BoilerImpurities"/>.</param>
        /// <param name="r">A mass flow to multiply <paramref name="l"/>.</param>
        /// <returns>A mass flow containing the multiple.</returns>
        public static MassRate operator *(BoilerImpurities l, MassRate r) {
            return l.mValue * r;
        }

        /// <summary>
        /// Multiplies a mass flow with <see cref="BoilerImpurities"/> to yield a new mass flow.
        /// </summary>
        /// <param name="l">A mass flow to multiply <paramref name="r"/>.</param>
        /// <param name="r">A <see cref="BoilerImpurities"/>.</param>
        /// <returns>A mass flow containing the multiple.</returns>
        public static MassRate operator *(MassRate l, BoilerImpurities r) {
            return l * r.mValue;
        }

        /// <summary>
        /// Divides a <see cref="BoilerImpurities"/> by a scalar to yield a new boiler impurities.
        /// </summary>
        /// <param name="l">A <see cref="BoilerImpurities"/>.</param>
        /// <param name="r">A scalar to divide <paramref name="l"/>.</param>
        /// <returns>A <see cref="BoilerImpurities"/> containing the quotient.</returns>
        public static BoilerImpurities operator /(BoilerImpurities l, double r) {
            return new BoilerImpurities(l.mValue / r);
        }

        /// <summary>
        /// Divides a <see cref="BoilerImpurities"/> with another <see cref="BoilerImpurities"/> to yield a scalar.
        /// </summary>
        /// <param name="l">A <see cref="BoilerImpurities"/>.</param>
        /// <param name="r">Another <see cref="BoilerImpurities"/>.</param>
        /// <returns>A scalar containing the quotient.</returns>
        public static Double operator /(BoilerImpurities l, BoilerImpurities r) {
            return l.mValue / r.mValue;
        }

        /// <summary>
        /// Returns the remainder after dividing a <see cref="BoilerImpurities"/> with another <see cref="BoilerImpurities"/>.
        /// </summary>
        /// <param name="l">A <see cref="BoilerImpurities"/>.</param>
        /// <param name="r">Another <see cref="BoilerImpurities"/>.</param>
        /// <returns>A <see cref="BoilerImpurities"/> containing the remainder.</returns>
        public static BoilerImpurities operator %(BoilerImpurities l, BoilerImpurities r) {
            return new BoilerImpurities(l.mValue % r.mValue);
        }
        #endregion

        #region Comparisons
        /// <summary>
        /// Returns the minimum of two boiler impurities.
        /// </summary>
        /// <param name="l">A <see cref="BoilerImpurities"/>.</param>
        /// <param name="r">Another <see cref="BoilerImpurities"/>.</param>
        /// <returns>A <see cref="BoilerImpurities" /> containing the minimum.</returns>
        public static BoilerImpurities Min(BoilerImpurities l, BoilerImpurities r) {
            return l.mValue > r.mValue ? r : l;
        }

        /// <summary>
        /// Returns the maximum of two boiler impurities.
        /// </summary>
        /// <param name="l">A <see cref="BoilerImpurities"/>.</param>
        /// <param name="r">Another <see cref="BoilerImpurities"/>.</param>
        /// <returns>A <see cref="BoilerImpurities" /> containing the maximum.</returns>
        public static BoilerImpurities Max(BoilerImpurities l, BoilerImpurities r) {
            return l.mValue >= r.mValue ? l : r;
        }
        #endregion

        /// <summary>
        /// The subunits specific to boiler impurities.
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
