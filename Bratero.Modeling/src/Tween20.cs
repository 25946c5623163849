namespace Bratero.Modeling.Species {
    using System;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using Velrirel.Numerics;
    using System.Resources;
    using System.Globalization;
    using Velrirel.Numerics.SI;

[System.CodeDom.Compiler.GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [DataContract]
    public struct Tween20 : ISpecies, IScalar<SpeciesSubunit>, IFormattable, IComparable, IComparable<Tween20> {
        /// <summary>
        /// The short name for <c>Tween20</c> objects.
        /// </summary>
        public const String SHORT_NAME = "Tween20";
        
        /// <summary>
        /// The current conversion between subunits of <c>Tween20</c> objects.
        /// </summary>
        public static readonly Velrirel.Numerics.Conversion<Tween20.Subunit> Conversions = new ProportionalConversion<Tween20.Subunit> (
            Abbreviations.ResourceManager, 
            Descriptions.ResourceManager, 
            new double[] { 1d, 1e-2, 1e-6, 1e-9, 1e-6, 1e-9 }
        );        
        [DataMember]
        internal Double mValue;
        
        internal Tween20 (Double value){
            mValue = value;
        }
        
        internal static MolarMass EQUIVALENT_WEIGHT { 
            get { 
                return new MolarMass (346.463, MolarMass.Subunit.gram_per_mole);
            }
        }
        
        internal static MolarMass FORMULA_WEIGHT { 
            get { 
                return new MolarMass (346.463, MolarMass.Subunit.gram_per_mole);
            }
        }
        
        private static readonly MolarMass mWeight = new MolarMass (346.463, MolarMass.Subunit.gram_per_mole);
        public MolarMass Weight {
            get { 
                return mWeight;
            }
        }
        
        public MolarMass EquivalentWeight {
            get { 
                return EQUIVALENT_WEIGHT;
            }
        }
        
        public Int32 Charge {
            get { 
                return 0;
            }
        }
        
        public String Name {
            get { 
                return Names.Tween20;
            }
        }
        
        public String ShortName {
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
        /// Gets the combo box-friendly subunits available for this native type.
        /// </summary>
        public SpeciesSubunit AvailableSubunits {
            get { 
                return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter;
            }
        }        

        public Tween20 (Double value, SpeciesSubunit subunit) :
            this(Conversions.ToBase (value, ToTypeSubunit(subunit))) {
        }

        /// <summary>
        /// Gets the value expressed in the specified subunit.
        /// </summary>
        public System.Double this[SpeciesSubunit subunit] { 
            get { 
                return Conversions.FromBase (mValue, ToTypeSubunit(subunit));
            }
        }

        /// <summary>
        /// Gets a short human-readable string description of the specified subunit.
        /// </summary>
        public String Abbreviation (SpeciesSubunit subunit) {
            return Conversions.Abbreviation (ToTypeSubunit(subunit));
        }

        ISpecies ISpecies.ApplyFactor (double factor) {
            return (ISpecies) (this * factor);
        }

        /// <summary>
        /// Gets a human-readable string description of the specified subunit.
        /// </summary>
        public String Description (SpeciesSubunit subunit) {
            return Conversions.Description (ToTypeSubunit(subunit));
        }

        public override String ToString () {
            return Conversions.ToString (mValue, null, null);
        }
        
        public String ToString (String format, IFormatProvider provider) {
            return Conversions.ToString (mValue, format, provider);
        }

        public MolarConcentration ToMolarConcentration (Density solvent) {
            return (mValue * solvent) / Weight;
        }

        public static Tween20 FromMolarConcentration (MolarConcentration concentration, Density solvent) {
            return new Tween20 ((concentration * mWeight) / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration (MolarConcentration concentration, Density solvent) {
            return FromMolarConcentration (concentration, solvent);
        }

        public Density ToDensity (Density substanceDensity) {
            return mValue * substanceDensity;
        }

        public static Tween20 FromDensity (Density speciesDensity, Density substanceDensity) {
            return new Tween20 (speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity (Density speciesDensity, Density substanceDensity) {
            return FromDensity (speciesDensity, substanceDensity);
        }
        
        private static int ToTypeSubunit (SpeciesSubunit subunit) {
			return (int) Enum.Parse (typeof (Subunit), subunit.ToString ());
		}
        
        /// <summary>
        /// For sorting, implements <c>System.IComparable.CompareTo()</c>
        /// </summary>
        public Int32 CompareTo (Object obj) {
            if (obj is Tween20) {
                return mValue.CompareTo (((Tween20) obj).mValue);
            } else {
                throw new ArgumentException (
                    string.Format (CultureInfo.CurrentCulture, Bratero.Modeling.Species.Exceptions.MustBeOfType, SHORT_NAME)
                );
            }
        }

        /// <summary>
        /// For sorting, implements <c>System.IComparable(of Tween20).CompareTo()</c>.
        /// </summary>
        public Int32 CompareTo (Tween20 other) {
            return mValue.CompareTo (other.mValue);
        }

        /// <summary>
        /// Returns a hash code for the current instance.
        /// </summary>
        public override Int32 GetHashCode () {
            return mValue.GetHashCode ();
        }

        /// <summary>
        /// Returns a value indicating whether this instance is equal to another specified object.
        /// </summary>
        public override Boolean Equals (Object obj) {
            return (obj is Tween20) && this == ((Tween20) obj);
        }

        /// <summary>
        /// Indicates whether two instances of <c>Tween20</c> are equal.
        /// </summary>
        public static Boolean operator == (Tween20 l, Tween20 r) {
            return Math.Abs (l.mValue - r.mValue) == 0;
        }

        /// <summary>
        /// Indicates whether two instances of <c>Tween20</c> are not equal.
        /// </summary>
        public static Boolean operator != (Tween20 l, Tween20 r) {
            return Math.Abs (l.mValue - r.mValue) > 0;
        }

        /// <summary>
        /// Indicates whether one instance of <c>Tween20</c> is less than another.
        /// </summary>
        public static Boolean operator < (Tween20 l, Tween20 r) {
            return l.mValue < r.mValue;
        }

        /// <summary>
        /// Indicates whether one instance of <c>Tween20</c> is less than or equal to another.
        /// </summary>
        public static Boolean operator <= (Tween20 l, Tween20 r) {
            return l.mValue <= r.mValue || l == r;
        }

        /// <summary>
        /// Indicates whether one instance of <c>Tween20</c> is greater than or equal to another.
        /// </summary>
        public static Boolean operator >= (Tween20 l, Tween20 r) {
            return l.mValue >= r.mValue || l == r;
        }

        /// <summary>
        /// Indicates whether one instance of <c>Tween20</c> is greater than another.
        /// </summary>
        public static Boolean operator > (Tween20 l, Tween20 r) {
            return l.mValue > r.mValue;
        }

        /// <summary>
        /// Adds an instance of <c>Tween20</c> to another</summary>
        public static Tween20 operator + (Tween20 l, Tween20 r) {
            return new Tween20 (l.mValue + r.mValue);
        }

        /// <summary>
        /// Negates an instance of <c>Tween20</c>.
        /// </summary>
        public static Tween20 operator - (Tween20 l) {
            return new Tween20 (-l.mValue);
        }

        /// <summary>
        /// Subtracts an instance of <c>Tween20</c> from another.
        /// </summary>
        public static Tween20 operator - (Tween20 l, Tween20 r) {
            return new Tween20 (l.mValue - r.mValue);
        }

        public static Tween20 operator * (Tween20 l, Double r) {
            return new Tween20 (l.mValue * r);
        }

        public static Tween20 operator * (Double l, Tween20 r) {
            return new Tween20 (l * r.mValue);
        }
        
        /// <summary>
		/// Multiplies an instance of <c>Tween20</c> times an instance of mass flow rate.
		/// </summary>
        public static MassRate operator * (Tween20 l, MassRate r) {
            return l.mValue * r;
        }

        /// <summary>
		/// Multiplies an instance of mass flow rate times an instance of <c>Tween20</c>.
		/// </summary>
        public static MassRate operator * (MassRate l, Tween20 r) {
            return l * r.mValue;
        }

        public static Tween20 operator / (Tween20 l, Double r) {
            return new Tween20 (l.mValue / r);
        }

        public static Double operator / (Tween20 l, Tween20 r) {
            return l.mValue / r.mValue;
        }

        public static Tween20 operator % (Tween20 l, Tween20 r) {
            return new Tween20 (l.mValue % r.mValue);
        }

        public static Tween20 Min (Tween20 l, Tween20 r) {
            return l.mValue <= r.mValue ? l : r;
        }

        public static Tween20 Max (Tween20 l, Tween20 r) {
            return l.mValue >= r.mValue ? l : r;
        }
        
        /// <summary>
        /// Provides the value of zero in the current units.
        /// </summary>
        public static readonly Tween20 Zero = new Tween20 (0d);
        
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
