#pragma warning disable 1591

namespace Bratero.Modeling.Species {
    using Velrirel.Numerics;
    using Velrirel.Numerics.SI;
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Globalization;
    using System.Runtime.Serialization;
    
    [GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
    [DebuggerDisplayAttribute("{this[SpeciesSubunit.Ppm]} ppm")]
    [DataContractAttribute]
    public struct Tween60 : 
        ISpecies, 
        IFormattable, 
        IComparable, 
        IComparable<Tween60>, 
        IScalar<SpeciesSubunit> {
        
        /// <summary>
        /// The name of this species as defined in Species.Names.
        /// </summary>
        public const string SHORT_NAME = "Tween60";
        
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, 1.0, 0.01, 0.000001, 0.000000001, 0.000001, 0.000000001);
        
        private static readonly MolarMass mWeight = new MolarMass(1311.6838, MolarMass.Subunit.gram_per_mole);
        
        /// <summary>
        /// A zero concentration of this species.
        /// </summary>
        public static readonly Tween60 Zero = new Tween60(0.0);
        
        /// <summary>
        /// Equivalent weight for this species
        /// </summary>
        internal static MolarMass EQUIVALENT_WEIGHT {
            get {
                return new MolarMass(1311.6838, MolarMass.Subunit.gram_per_mole);
            }
        }
        
        /// <summary>
        /// Formula weight for this species
        /// </summary>
        internal static MolarMass FORMULA_WEIGHT {
            get {
                return new MolarMass(1311.6838, MolarMass.Subunit.gram_per_mole);
            }
        }

        [DataMemberAttribute]
        internal double mValue;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Tween60"/> struct from a mass fraction.
        /// </summary>
        /// <param name="value">The mass fraction.</param>
        internal Tween60(double value) {
            mValue = value;
        }
        
        /// <summary>
        /// Formula weight for this species
        /// </summary>
        public MolarMass Weight {
            get {
                return mWeight;
            }
        }
        
        /// <summary>
        /// Equivalent weight for this species
        /// </summary>
        public MolarMass EquivalentWeight {
            get {
                return EQUIVALENT_WEIGHT;
            }
        }
        
        /// <summary>
        /// Charge on this species at neutral pH
        /// </summary>
        public int Charge {
            get {
                return 0;
            }
        }
        
        /// <summary>
        /// Full name of this species as defined in Species.Names.
        /// </summary>
        public string Name {
            get {
                return Names.Tween60;
            }
        }
        
        /// <summary>
        /// The name of this species as defined by SHORT_NAME.
        /// </summary>
        public string ShortName {
            get {
                return SHORT_NAME;
            }
        }
        
        public SpeciesType Type {
            get {
                return SpeciesType.Other;
            }
        }
        
        /// <summary>
        /// Units in which this species is concentration may be expressed.
        /// </summary>
        public SpeciesSubunit AvailableSubunits {
            get {
                return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter;
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Tween60"/> struct in the specified units.
        /// </summary>
        /// <param name="value">The value in the specified <see cref="SpeciesSubunit"/>.</param>
        /// <param name="subunit">The subunit in which the concentration is expressed.</param>
        public Tween60(double value, SpeciesSubunit subunit) : 
                this(Conversions.ToBase(value, ToTypeSubunit(subunit))) {
        }

        /// <summary>
        /// Gets a value of the species in the specified units.
        /// </summary>
        public double this[SpeciesSubunit subunit] {
            get {
                return Conversions.FromBase(mValue, Tween60.ToTypeSubunit(subunit));
            }
        }
        
        /// <summary>
        /// Gets the abbreviation for the specified subunit.
        /// </summary>
        /// <param name="subunit">The subunit.</param>
        public string Abbreviation(SpeciesSubunit subunit) {
            return Conversions.Abbreviation(Tween60.ToTypeSubunit(subunit));
        }
        
        ISpecies ISpecies.ApplyFactor(double factor) {
            return ((ISpecies)(this * factor));
        }
        
        /// <summary>
        /// Gets the description for the specified subunit.
        /// </summary>
        /// <param name="subunit">The subunit.</param>
        public string Description(SpeciesSubunit subunit) {
            return Conversions.Description(Tween60.ToTypeSubunit(subunit));
        }
        
        public override string ToString() {
            return Conversions.ToString(mValue, null, null);
        }
        
        public string ToString(string format, IFormatProvider provider) {
            return Conversions.ToString(mValue, format, provider);
        }
        
        /// <summary>
        /// Converts to molar concentration.
        /// </summary>
        /// <param name="solvent">The density of the solvent.</param>
        public MolarConcentration ToMolarConcentration(Density solvent) {
            return ((mValue * solvent) 
                        / Weight);
        }
        
        /// <summary>
        /// Converts from molar concentration.
        /// </summary>
        /// <param name="concentration">The molar concentration of the species.</param>
        /// <param name="solvent">The density of the solvent.</param>
        public static Tween60 FromMolarConcentration(MolarConcentration concentration, Density solvent) {
            return new Tween60(((concentration * mWeight) 
                            / solvent));
        }
        
        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) {
            return ((ISpecies)(FromMolarConcentration(concentration, solvent)));
        }
        
        /// <summary>
        /// Converts to density.
        /// </summary>
        /// <param name="substanceDensity">The density of the substance of the species.</param>
        public Density ToDensity(Density substanceDensity) {
            return (mValue * substanceDensity);
        }
        
        /// <summary>
        /// Converts from density.
        /// </summary>
        /// <param name="speciesDensity">The density value of the species.</param>
        /// <param name="substanceDensity">The density of the substance of the species.</param>
        public static Tween60 FromDensity(Density speciesDensity, Density substanceDensity) {
            return new Tween60((speciesDensity / substanceDensity));
        }
        
        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity) {
            return ((ISpecies)(FromDensity(speciesDensity, substanceDensity)));
        }
        
        private static int ToTypeSubunit(SpeciesSubunit subunit) {
            return ((int)(Enum.Parse(typeof(Subunit), subunit.ToString())));
        }
        
        /// <summary>
        /// Compares to another instance of Concentration (to support IComparable).
        /// </summary>
        /// <param name="obj">The right hand side species.</param>
        /// <returns>
        /// Negative if this is less than obj, zero if this is equal to obj, or a
        /// positive integer if this is greather than obj.
        /// </returns>
        public int CompareTo(object obj) {
            if (obj is Tween60) {
                return mValue.CompareTo(((Tween60)(obj)).mValue);
            }
            else {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
            }
        }
        
        /// <summary>
        /// Compares to another instance of Concentration (to support IScalarComparable).
        /// </summary>
        /// <param name="other">The right hand side species.</param>
        /// <returns>
        /// Negative if this is less than other, zero if this is equal to other, or a
        /// positive integer if this is greather than other.
        /// </returns>
        public int CompareTo(Tween60 other) {
            return mValue.CompareTo(other.mValue);
        }
        
        /// <summary>
        /// Gets the hash code.
        /// </summary>
        public override int GetHashCode() {
            return mValue.GetHashCode();
        }
        
        public override bool Equals(object obj) {
            return obj is Tween60 
                        && this == (Tween60)obj;
        }
        
        /// <summary>
        /// Compares two instances of Species for equality.
        /// </summary>
        /// <param name="l">The left hand side species.</param>
        /// <param name="r">The right hand side species.</param>
        public static bool operator ==(Tween60 l, Tween60 r) {
            return (Math.Abs((l.mValue - r.mValue)) == 0);
        }
        
        /// <summary>
        /// Compares two instances of Species for inequality.
        /// </summary>
        /// <param name="l">The left hand side species.</param>
        /// <param name="r">The right hand side species.</param>
        public static bool operator !=(Tween60 l, Tween60 r) {
            return (Math.Abs((l.mValue - r.mValue)) > 0);
        }
        
        /// <summary>
        /// Compares two instances of Species for less than comparison.
        /// </summary>
        /// <param name="l">The left hand side species.</param>
        /// <param name="r">The right hand side species.</param>
        public static bool operator <(Tween60 l, Tween60 r) {
            return (l.mValue < r.mValue);
        }
        
        /// <summary>
        /// Compares two instances of Species for less than or equals comparison.
        /// </summary>
        /// <param name="l">The left hand side species.</param>
        /// <param name="r">The right hand side species.</param>
        public static bool operator <=(Tween60 l, Tween60 r) {
            return ((l.mValue <= r.mValue) 
                        || l == r);
        }
        
        /// <summary>
        /// Compares two instances of Species for greater than or equals comparison.
        /// </summary>
        /// <param name="l">The left hand side species.</param>
        /// <param name="r">The right hand side species.</param>
        public static bool operator >=(Tween60 l, Tween60 r) {
            return ((l.mValue >= r.mValue) 
                        || l == r);
        }
        
        /// <summary>
        /// Compares two instances of Species for greater than comparison.
        /// </summary>
        /// <param name="l">The left hand side species.</param>
        /// <param name="r">The right hand side species.</param>
        public static bool operator >(Tween60 l, Tween60 r) {
            return (l.mValue > r.mValue);
        }
        
        /// <summary>
        /// Adds the specified instances of Species.
        /// </summary>
        /// <param name="l">The left hand side species.</param>
        /// <param name="r">The right hand side species.</param>
        /// <returns>
        /// The sum value of the left hand side and right hand side species.
        /// </returns>
        public static Tween60 operator +(Tween60 l, Tween60 r) {
            return new Tween60((l.mValue + r.mValue));
        }
        
        /// <summary>
        /// Negates the specified instance of Species.
        /// </summary>
        /// <param name="l">The left hand side species.</param>
        /// <returns>
        /// The negated value of the left hand side species.
        /// </returns>
        public static Tween60 operator -(Tween60 l) {
            return new Tween60((-l.mValue));
        }
        
        /// <summary>
        /// Subtracts the specified instances of Species.
        /// </summary>
        /// <param name="l">The left hand side species.</param>
        /// <param name="r">The right hand side species.</param>
        /// <returns>
        /// The difference value of the left hand side and right hand side species.
        /// </returns>
        public static Tween60 operator -(Tween60 l, Tween60 r) {
            return new Tween60((l.mValue - r.mValue));
        }
        
        /// <summary>
        /// Multiplies the specified instances of Species.
        /// </summary>
        /// <param name="l">The left hand side species.</param>
        /// <param name="r">The right hand side scalar.</param>
        /// <returns>
        /// The product value of the left hand side and right hand side species.
        /// </returns>
        public static Tween60 operator *(Tween60 l, double r) {
            return new Tween60((l.mValue * r));
        }
        
        /// <summary>
        /// Multiplies the specified instances of Species.
        /// </summary>
        /// <param name="l">The left hand side scalar.</param>
        /// <param name="r">The right hand side species.</param>
        /// <returns>
        /// The product value of the left hand side and right hand side species.
        /// </returns>
        public static Tween60 operator *(double l, Tween60 r) {
            return new Tween60((l * r.mValue));
        }
        
        /// <summary>
        /// Multiplies the specified instances of Species.
        /// </summary>
        /// <param name="l">The left hand side species.</param>
        /// <param name="r">The right hand side mass rate.</param>
        /// <returns>
        /// The product value of the left hand side and right hand side species.
        /// </returns>
        public static MassRate operator *(Tween60 l, MassRate r) {
            return (l.mValue * r);
        }
        
        /// <summary>
        /// Multiplies the specified instances of Species.
        /// </summary>
        /// <param name="l">The left hand side mass rate.</param>
        /// <param name="r">The right hand side species.</param>
        /// <returns>
        /// The product value of the left hand side and right hand side species.
        /// </returns>
        public static MassRate operator *(MassRate l, Tween60 r) {
            return (l * r.mValue);
        }
        
        /// <summary>
        /// Divides the specified instances of Species.
        /// </summary>
        /// <param name="l">The left hand side species.</param>
        /// <param name="r">The right hand side scalar.</param>
        /// <returns>
        /// The quotient value of the left hand side and right hand side species.
        /// </returns>
        public static Tween60 operator /(Tween60 l, double r) {
            return new Tween60((l.mValue / r));
        }
        
        /// <summary>
        /// Divides the specified instances of Species.
        /// </summary>
        /// <param name="l">The left hand side species.</param>
        /// <param name="r">The right hand side species.</param>
        /// <returns>
        /// The quotient value of the left hand side and right hand side species.
        /// </returns>
        public static double operator /(Tween60 l, Tween60 r) {
            return (l.mValue / r.mValue);
        }
        
        /// <summary>
        /// Modulo Operator
        /// </summary>
        /// <param name="l">The left hand side species.</param>
        /// <param name="r">The right hand side species.</param>
        /// <returns>
        /// The remainder of the left hand side and right hand side species.
        /// </returns>
        public static Tween60 operator %(Tween60 l, Tween60 r) {
            return new Tween60((l.mValue % r.mValue));
        }
        
        /// <summary>
        /// Returns the species with the smaller value.
        /// </summary>
        /// <param name="l">The left hand side species.</param>
        /// <param name="r">The right hand side species.</param>
        public static Tween60 Min(Tween60 l, Tween60 r) {
            if ((l.mValue > r.mValue)) {
                return r;
            }
            else {
                return l;
            }
        }
        
        /// <summary>
        /// Returns the species with the larger value.
        /// </summary>
        /// <param name="l">The left hand side species.</param>
        /// <param name="r">The right hand side species.</param>
        public static Tween60 Max(Tween60 l, Tween60 r) {
            if ((l.mValue >= r.mValue)) {
                return l;
            }
            else {
                return r;
            }
        }
        
        /// <summary>
        /// Enumerates available subunits.
        /// </summary>
        public enum Subunit {
            
            MassFraction = 0,
            
            Percent = 1,
            
            Ppm = 2,
            
            Ppb = 3,
            
            MilligramPerLiter = 4,
            
            MicrogramPerLiter = 5,
        }
    }
}
#pragma warning restore 1591
