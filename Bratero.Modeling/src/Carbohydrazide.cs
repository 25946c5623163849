using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;


namespace Bratero.Modeling.Species {
	/// <summary>
    /// Carbohydrazide is a polar molecule used as an oxygen scavenger in boilers
    /// </summary>
    /// <seealso cref="http://en.wikipedia.org/wiki/Carbohydrazide"/>
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    public struct Carbohydrazide : ISpecies, IFormattable, IComparable, IComparable<Carbohydrazide>, IScalar<SpeciesSubunit> {
        /// <summary>
        /// The short name abbreviation
        /// </summary>
        public const string SHORT_NAME = "CHz";

        /// <summary>
        /// Unit conversions for this species
        /// </summary>
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager,
                                                                                                                Descriptions.ResourceManager,
                                                                                                                1.0, 1.0e-2, 1.0e-6,
                                                                                                                1.0e-9, 1.0e-6, 1.0e-9);

        /// <summary>
        /// The equivalent weight of the species
        /// </summary>
        internal static MolarMass EQUIVALENT_WEIGHT {
            get { return new MolarMass(90.3258, MolarMass.Subunit.gram_per_mole); }
        }

        internal static MolarMass FORMULA_WEIGHT {
            get { return new MolarMass(90.3258, MolarMass.Subunit.gram_per_mole); }
        }

        /// <summary>
        /// The molar mass of the species
        /// </summary>
		public Velrirel.Numerics.SI.MolarMass Weight { get { return mWeight; } }
     
        public Velrirel.Numerics.SI.MolarMass EquivalentWeight {
            get { return EQUIVALENT_WEIGHT; }
        }
        public int Charge { get { return 0; } }
        public string Name { get { return Names.Carbohydrazide; } }
        public string ShortName { get { return SHORT_NAME; } }
        public SpeciesType Type { get { return SpeciesType.Other; } }
        public SpeciesSubunit AvailableSubunits { get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Carbohydrazide"/> struct.
        /// </summary>
        /// <param name="value">The double value.</param>
        /// <param name="subunit">The subunit.</param>
        public Carbohydrazide(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) {
        }

        /// <summary>
        /// Gets the value by subunit
        /// </summary>
        /// <value>The  value.</value>
        public double this[SpeciesSubunit subunit] {
            get {
                return Conversions.FromBase(mValue, ToTypeSubunit(subunit));
            }
        }

        /// <summary>
        /// The short name for the subunit
        /// </summary>
        /// <param name="subunit">The unit of measure</param>
		/// <returns>The string</returns>
        public string Abbreviation(SpeciesSubunit subunit) {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        /// <summary>
        /// Interface method for applying a scalar factor to use in implementing the Indexer.
        /// </summary>
        /// <param name="factor">The scale factor to apple</param>
        /// <returns>The species scaled by the factor</returns>
        ISpecies ISpecies.ApplyFactor(double factor) {
            return this * factor;
        }

        /// <summary>
        /// Convert the value to subunit shortname
        /// </summary>
        /// <param name="subunit">The unit of measure</param>
		/// <returns>The string</returns>
        public string Description(SpeciesSubunit subunit) {
            return Conversions.Description(ToTypeSubunit(subunit));
        }

        /// <summary>
        /// Convert the amount to a string
        /// </summary>
		/// <returns>The string</returns>
       public override string ToString() {
            return Conversions.ToString(mValue, null, null);
        }

        /// <summary>
        /// Converts to a string using the specified format and provider.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="provider">The provider.</param>
        /// <returns>The string.</returns>
        public string ToString(string format, IFormatProvider provider) {
            return Conversions.ToString(mValue, format, provider);
        }

        /// <summary>
        /// Converts the species value to a concentation.
        /// </summary>
        /// <param name="solvent">The density of the solvent.</param>
        /// <returns>The molar concentration.</returns>
        public MolarConcentration ToMolarConcentration(Density solvent) {
            return mValue * solvent / Weight;
        }

        /// <summary>
        /// Converts the concentration to a species value.
        /// </summary>
        /// <param name="concentration">The concentration.</param>
        /// <param name="solvent">The solvent.</param>
        /// <returns>The species.</returns>
        public static Carbohydrazide FromMolarConcentration(MolarConcentration concentration, Density solvent) {
            return new Carbohydrazide(concentration * mWeight / solvent);
        }

        /// <summary>
        /// Converts the concentration to a species value.  Used by the interface
        /// and should not be called directly.
        /// </summary>
        /// <param name="concentration">The concentration.</param>
        /// <param name="solvent">The solvent.</param>
        /// <returns>The species.</returns>
        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) {
            return FromMolarConcentration(concentration, solvent);
        }

        /// <summary>
        /// Converts the species value and character density to just the density for that species.
        /// </summary>
        /// <param name="substanceDensity">The density of the character.</param>
        /// <returns>The density.</returns>
        public Density ToDensity(Density substanceDensity) {
            return mValue * substanceDensity;
        }

        /// <summary>
        /// Converts the density to a species value.
        /// </summary>
        /// <param name="speciesDensity">The density.</param>
        /// <param name="substanceDensity">The solvent.</param>
        /// <returns>The species.</returns>
        public static Carbohydrazide FromDensity(Density speciesDensity, Density substanceDensity) {
            return new Carbohydrazide(speciesDensity / substanceDensity);
        }

        /// <summary>
        /// Converts the density to a species value.  Used by the interface
        /// and should not be called directly.
        /// </summary>
        /// <param name="speciesDensity">The density.</param>
        /// <param name="substanceDensity">The solvent.</param>
        /// <returns>The species.</returns>
        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity) {
            return FromDensity(speciesDensity, substanceDensity);
        }

        private static int ToTypeSubunit(SpeciesSubunit subunit) {
            return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
        }

        /// <summary>
        /// Compares to other.
        /// </summary>
        /// <param name="obj">The other.</param>
        /// <returns>The result.</returns>
        /// <exception cref="System.ArgumentException">Thrown when the parameter's type is not correct.</exception>
        public int CompareTo(object obj) {
            if (obj is Carbohydrazide)
                return mValue.CompareTo(((Carbohydrazide)obj).mValue);
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                                                      Exceptions.MustBeOfType,
                                                      "Carbohydrazide"));
        }

        /// <summary>
        /// Compares to other using the IComparable generic interface of the type.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns>The result.</returns>
        public int CompareTo(Carbohydrazide other) {
            return mValue.CompareTo(other.mValue);
        }

        public override int GetHashCode() {
            return mValue.GetHashCode();
        }

        public override bool Equals(object obj) {
            return obj is Carbohydrazide && this == (Carbohydrazide)obj;
        }

        #region Operators

        /// <summary>
        /// Determines equality.
        /// </summary>
        /// <param name="l">Left-hand side.</param>
        /// <param name="r">Right-hand side.</param>
        /// <returns>True if equal, false otherwise.</returns>
        public static bool operator ==(Carbohydrazide l, Carbohydrazide r) {
            return Math.Abs(l.mValue - r.mValue) == 0.0;
        }

        /// <summary>
        /// Determines inequality.
        /// </summary>
        /// <param name="l">Left-hand side.</param>
        /// <param name="r">Right-hand side.</param>
        /// <returns>True if not equal, false otherwise.</returns>
        public static bool operator !=(Carbohydrazide l, Carbohydrazide r) {
            return Math.Abs(l.mValue - r.mValue) > 0.0;
        }

        /// <summary>
        /// Determines less than.
        /// </summary>
        /// <param name="l">Left-hand side.</param>
        /// <param name="r">Right-hand side.</param>
        /// <returns>True if less than, false otherwise.</returns>
        public static bool operator <(Carbohydrazide l, Carbohydrazide r) {
            return l.mValue < r.mValue;
        }

        /// <summary>
        /// Determines less than or equal to.
        /// </summary>
        /// <param name="l">Left-hand side.</param>
        /// <param name="r">Right-hand side.</param>
        /// <returns>True if less than, or equal to, false otherwise.</returns>
        public static bool operator <=(Carbohydrazide l, Carbohydrazide r) {
            return l.mValue <= r.mValue || l == r;
        }

        /// <summary>
        /// Determines greater than or equal to.
        /// </summary>
        /// <param name="l">Left-hand side.</param>
        /// <param name="r">Right-hand side.</param>
        /// <returns>True if greater than, or equal to, false otherwise.</returns>
        public static bool operator >=(Carbohydrazide l, Carbohydrazide r) {
            return l.mValue >= r.mValue || l == r;
        }


        /// <summary>
        /// Determines greater than.
        /// </summary>
        /// <param name="l">Left-hand side.</param>
        /// <param name="r">Right-hand side.</param>
        /// <returns>True if greater than, false otherwise.</returns>
        public static bool operator >(Carbohydrazide l, Carbohydrazide r) {
            return l.mValue > r.mValue;
        }


        /// <summary>
        /// Addition operator.
        /// </summary>
        /// <param name="l">Left-hand side.</param>
        /// <param name="r">Right-hand side.</param>
        /// <returns>The sum.</returns>
        public static Carbohydrazide operator +(Carbohydrazide l, Carbohydrazide r) {
            return new Carbohydrazide(l.mValue + r.mValue);
        }


        /// <summary>
        /// Negation operator.
        /// </summary>
        /// <param name="l">Left-hand side.</param>
        /// <returns>The negated value.</returns>
        public static Carbohydrazide operator -(Carbohydrazide l) {
            return new Carbohydrazide(-l.mValue);
        }


        /// <summary>
        /// Subtraction operator.
        /// </summary>
        /// <param name="l">Left-hand side.</param>
        /// <param name="r">Right-hand side.</param>
        /// <returns>The difference.</returns>
        public static Carbohydrazide operator -(Carbohydrazide l, Carbohydrazide r) {
            return new Carbohydrazide(l.mValue - r.mValue);
        }


        /// <summary>
        /// Multiplication operator.
        /// </summary>
        /// <param name="l">Left-hand side.</param>
        /// <param name="r">Right-hand side.</param>
        /// <returns>The product.</returns>
        public static Carbohydrazide operator *(Carbohydrazide l, double r) {
            return new Carbohydrazide(l.mValue * r);
        }


        /// <summary>
        /// Multiplication operator.
        /// </summary>
        /// <param name="l">Left-hand side.</param>
        /// <param name="r">Right-hand side.</param>
        /// <returns>The product.</returns>
        public static Carbohydrazide operator *(double l, Carbohydrazide r) {
            return new Carbohydrazide(l * r.mValue);
        }


        /// <summary>
        /// Multiplication operator.
        /// </summary>
        /// <param name="l">Left-hand side.</param>
        /// <param name="r">Right-hand side.</param>
        /// <returns>The product.</returns>
        public static MassRate operator *(Carbohydrazide l, MassRate r) {
            return l.mValue * r;
        }


        /// <summary>
        /// Multiplication operator.
        /// </summary>
        /// <param name="l">Left-hand side.</param>
        /// <param name="r">Right-hand side.</param>
        /// <returns>The product.</returns>
        public static MassRate operator *(MassRate l, Carbohydrazide r) {
            return l * r.mValue;
        }


        /// <summary>
        /// Division operator.
        /// </summary>
        /// <param name="l">Left-hand side.</param>
        /// <param name="r">Right-hand side.</param>
        /// <returns>The quotient.</returns>
        public static Carbohydrazide operator /(Carbohydrazide l, double r) {
            return new Carbohydrazide(l.mValue / r);
        }


        /// <summary>
        /// Division operator.
        /// </summary>
        /// <param name="l">Left-hand side.</param>
        /// <param name="r">Right-hand side.</param>
        /// <returns>The quotient.</returns>
        public static double operator /(Carbohydrazide l, Carbohydrazide r) {
            return l.mValue / r.mValue;
        }


        /// <summary>
        /// Modulus operator.
        /// </summary>
        /// <param name="l">Left-hand side.</param>
        /// <param name="r">Right-hand side.</param>
        /// <returns>The remainder.</returns>
        public static Carbohydrazide operator %(Carbohydrazide l, Carbohydrazide r) {
            return new Carbohydrazide(l.mValue % r.mValue);
        }

        public static Carbohydrazide Min(Carbohydrazide l, Carbohydrazide r) {
            return l.mValue > r.mValue ? r : l;
        }

        public static Carbohydrazide Max(Carbohydrazide l, Carbohydrazide r) {
            return l.mValue >= r.mValue ? l : r;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Carbohydrazide"/> struct.
        /// </summary>
        /// <param name="value">The value.</param>
        internal Carbohydrazide(double value) {
			mValue = value;
        }

        #endregion

		#region Data
		
		/// <summary>
        /// Holds the value.
        /// </summary>
        [DataMember]
		internal double mValue;

        /// <summary>
        /// The molar mass
        /// </summary>
		private static readonly MolarMass mWeight = new MolarMass(90.3258, MolarMass.Subunit.gram_per_mole);
		
        /// <summary>
        /// Zero value.
        /// </summary>
        public static readonly Carbohydrazide Zero = new Carbohydrazide(0.0);

        /// <summary>
        /// Subunits that are available to the species
        /// </summary>
        
        public enum Subunit {
            MassFraction,
            Percent,
            Ppm,
            Ppb,
            MilligramPerLiter,

            MicrogramPerLiter
        }
        #endregion
    }
}
