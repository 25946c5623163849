using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bratero.Modeling.Species
{
    /// <summary>
    /// Represents a <see cref="DCCA"/> and exposes properties for accessing units which can be used to measure and expose
    /// the value contained within.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "DCCA")]
    [System.Diagnostics.DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
    [System.Runtime.Serialization.DataContract]
    public struct DCCA : ISpecies, IFormattable, IComparable, IComparable<DCCA>, Velrirel.Numerics.IScalar<SpeciesSubunit>
    {
        /// <summary>
        /// The short name of the species, suitable for display in abbreviated situations.
        /// </summary>
        public const String SHORT_NAME = "DCCA";

        /// <summary>
        /// A conversion factory containing the conversions between the concentration-units associated with <see cref="DCCA"/>s.
        /// </summary>
        public readonly static Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new double[] { 1.000000, 0.01000000, 1e-06, 1e-9 });
        
        [System.Runtime.Serialization.DataMember]
        internal double mValue;
        private static readonly MolarMass mWeight = new MolarMass(197.959, MolarMass.Subunit.gram_per_mole);

        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get { return new MolarMass(197.959, MolarMass.Subunit.gram_per_mole); }
        }

        internal static MolarMass FORMULA_WEIGHT
        {
            get { return new MolarMass(197.959, MolarMass.Subunit.gram_per_mole); }
        }

        /// <summary>
        /// Obtains the molar-weight of <see cref="DCCA"/>.
        /// </summary>
        public MolarMass Weight
        {
            get { return mWeight; }
        }

        /// <summary>
        /// Obtains the equivalent-weight of <see cref="DCCA"/>.
        /// </summary>
        /// <remarks>Equivalent-weight and molar-weight are the same because <see cref="DCCA"/> is not redox-capable.</remarks>
        public MolarMass EquivalentWeight
        {
            get { return EQUIVALENT_WEIGHT; }
        }

        /// <summary>
        /// Obtains the electrical charge of the <see cref="DCCA"/>.
        /// </summary>
        public Int32 Charge
        {
            get { return -1; }
        }

        /// <summary>
        /// Obtains the name of the <see cref="DCCA"/>.
        /// </summary>
        public String Name
        {
            get { return Names.DCCA; }
        }

        /// <summary>
        /// Obtains the short name of the <see cref="DCCA"/>.
        /// </summary>
        public String ShortName
        {
            get { return DCCA.SHORT_NAME; }
        }

        /// <summary>
        /// Obtains the type of the <see cref="DCCA"/>.
        /// </summary>
        public SpeciesType Type
        {
            get { return SpeciesType.Anion; }
        }

        /// <summary>
        /// Obtains the subunits in which the <see cref="DCCA"/> may be expressed.
        /// </summary>
        public SpeciesSubunit AvailableSubunits
        {
            get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb; }
        }

        /// <summary>
        /// The zero-value of <see cref="DCCA"/>.
        /// </summary>
        public static readonly DCCA Zero = new DCCA(0);
        
        internal DCCA(double value)
        {
            mValue = value;
        }

        /// <summary>
        /// Constructs a new <see cref="DCCA"/> instance with the specified value in units of <paramref name="subunit"/>.
        /// </summary>
        /// <param name="value">The value of the <see cref="Species"/>.</param>
        /// <param name="subunit">The units of <paramref name="value"/>.</param>
        public DCCA(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }

        #region IUnitMeasure functions

        /// <summary>
        /// Obtains the value of the <see cref="DCCA"/> in the specified subunit.
        /// </summary>
        /// <param name="subunit">Obtains the value of the <see cref="DCCA"/> in the specified subunit.</param>
        /// <returns>The value of the <see cref="DCCA"/> in the specified subunit.</returns>
        public double this[SpeciesSubunit subunit]
        {
            get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
        }

        /// <summary>
        /// Obtains the abbreviation of the specified subunit.
        /// </summary>
        /// <returns>The abbreviation of the specified subunit.</returns>
        public String Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        ISpecies ISpecies.ApplyFactor(double factor)
        {
          return (ISpecies) (this * factor);
        }

        /// <summary>
        /// Obtains the description of the specified subunit.
        /// </summary>
        public String Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }

        /// <summary>
        /// Converts the value of the <see cref="DCCA"/> to its string representation.
        /// </summary>
        public override String ToString()
        {
            return DCCA.Conversions.ToString(this.mValue, null, null);
        }

        /// <summary>
        /// Converts the value to its string representation using the specified format and provider.
        /// </summary>
        public String ToString(String format, IFormatProvider provider)
        {
            return DCCA.Conversions.ToString(this.mValue, format, provider);
        }

        /// <summary>
        /// Converts the value of the <see cref="DCCA"/> into a <see cref="MolarConcentration"/>.
        /// </summary>
        /// <param name="solvent">The density of the solvent in which the <see cref="Substance"/> is dissolved.</param>
        /// <returns>The value of this <see cref="DCCA"/> in terms of a <see cref="MolarConcentration"/>.</returns>
        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            var mass = this.mValue * solvent;
            var conc = mass / this.Weight;
            return conc;
        }

        /// <summary>
        /// Converts the <paramref name="concentration"/> into a <see cref="DCCA"/>.
        /// </summary>
        /// <param name="concentration">The <see cref="MolarConcentration"/> of the <see cref="DCCA"/> of interest.</param>
        /// <param name="solvent">The density of the <paramref name="solvent"/>.</param>
        /// <returns>The value of the specified <see cref="MolarConcentration"/> as a <see cref="DCCA"/>.</returns>
        public static DCCA FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            var mass = concentration * mWeight;
            var conc = mass / solvent;
            var fraction = new DCCA(conc);
            return fraction;
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        /// <summary>
        /// Converts the value of the <see cref="DCCA"/> into a <see cref="Density"/> within the specified substance density.
        /// </summary>
        public Density ToDensity(Density substanceDensity)
        {
          return mValue * substanceDensity;
        }

        /// <summary>
        /// Obtains a <see cref="DCCA"/> from the specified density and substance density.
        /// </summary>
        public static DCCA FromDensity(Density speciesDensity, Density substanceDensity)
        {
          return new DCCA(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
          return FromDensity(speciesDensity, substanceDensity);
        }

        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
          return (int) Enum.Parse(typeof(DCCA.Subunit), subunit.ToString());
        }

        #endregion IUnitMeasure functions
        
        #region IComparable functions

        /// <summary>
        /// Compares this species against another object.
        /// </summary>
        public int CompareTo(Object obj)
        {
            if (obj is DCCA)
                return this.mValue.CompareTo(((DCCA)obj).mValue);
            throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
        }

        /// <summary>
        /// Compares this species against another <see cref="DCCA"/>.
        /// </summary>
        public int CompareTo(DCCA other)
        {
          return this.mValue.CompareTo(other.mValue);
        }

        /// <summary>
        /// Computes a hashcode for this species.
        /// </summary>
        public override int GetHashCode()
        {
            return this.mValue.GetHashCode();
        }

        /// <summary>
        /// Determines if this value is equal to the given object.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return obj is DCCA && (DCCA)obj == this;
        }

        #endregion  IComparable functions

        #region Operator Overloads

        /// <summary>
        /// Determines if the left <see cref="DCCA"/> is identical to the right <see cref="DCCA"/>.
        /// </summary>
        public static Boolean operator ==(DCCA l, DCCA r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }

        /// <summary>
        /// Determines if the left <see cref="DCCA"/> is not identical to the right <see cref="DCCA"/>.
        /// </summary>
        public static Boolean operator !=(DCCA l, DCCA r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }

        /// <summary>
        /// Determines if the left <see cref="DCCA"/> is less than the right <see cref="DCCA"/>.
        /// </summary>
        public static Boolean operator <(DCCA l, DCCA r)
        {
            return l.mValue < r.mValue;
        }

        /// <summary>
        /// Determines if the left <see cref="DCCA"/> is less than or equal to the right <see cref="DCCA"/>.
        /// </summary>
        public static Boolean operator <=(DCCA l, DCCA r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        /// <summary>
        /// Determines if the left <see cref="DCCA"/> is greater than or equal to the right <see cref="DCCA"/>.
        /// </summary>
        public static Boolean operator >=(DCCA l, DCCA r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        /// <summary>
        /// Determines if the left <see cref="DCCA"/> is greater than the right <see cref="DCCA"/>.
        /// </summary>
        public static Boolean operator >(DCCA l, DCCA r)
        {
            return l.mValue > r.mValue;
        }

        /// <summary>
        /// Adds two <see cref="DCCA"/>s.
        /// </summary>
        public static DCCA operator +(DCCA l, DCCA r)
        {
            return new DCCA(l.mValue + r.mValue);
        }

        /// <summary>
        /// Negates (multiplies by -1) a <see cref="DCCA"/>.
        /// </summary>
        public static DCCA operator -(DCCA l)
        {
            return new DCCA(-l.mValue);
        }

        /// <summary>
        /// Subtracts two <see cref="DCCA"/>s.
        /// </summary>
        public static DCCA operator -(DCCA l, DCCA r)
        {
            return new DCCA(l.mValue - r.mValue);
        }

        /// <summary>
        /// Multiplies a <see cref="DCCA"/> and a <see cref="Double"/>.
        /// </summary>
        public static DCCA operator *(DCCA l, double r)
        {
            return new DCCA(l.mValue * r);
        }

        /// <summary>
        /// Multiplies a <see cref="DCCA"/> and a <see cref="Double"/>.
        /// </summary>
        public static DCCA operator *(double l, DCCA r)
        {
            return new DCCA(l * r.mValue);
        }

        /// <summary>
        /// Multiplies a <see cref="DCCA"/> with a <see cref="MassRate"/> to obtain a <see cref="MassRate"/>.
        /// </summary>
        public static MassRate operator *(DCCA l, MassRate r)
        {
            return l.mValue * r;
        }

        /// <summary>
        /// Multiplies a <see cref="DCCA"/> with a <see cref="MassRate"/> to obtain a <see cref="MassRate"/>.
        /// </summary>
        public static MassRate operator *(MassRate l, DCCA r)
        {
            return l * r.mValue;
        }

        /// <summary>
        /// Divides a <see cref="DCCA"/> by a <see cref="Double"/>.
        /// </summary>
        public static DCCA operator /(DCCA l, double r)
        {
            return new DCCA(l.mValue / r);
        }

        /// <summary>
        /// Divides a <see cref="DCCA"/> by a <see cref="DCCA"/> to obtain a fraction.
        /// </summary>
        public static double operator /(DCCA l, DCCA r)
        {
            return l.mValue / r.mValue;
        }

        /// <summary>
        /// Returns the remainder of a division between two <see cref="DCCA"/>s.
        /// </summary>
        public static DCCA operator %(DCCA l, DCCA r)
        {
            return new DCCA(l.mValue % r.mValue);
        }

        /// <summary>
        /// Obtains the minimum of two <see cref="DCCA"/>s.
        /// </summary>
        public static DCCA Min(DCCA l, DCCA r)
        {
            return l.mValue > r.mValue ? r : l;
        }

        /// <summary>
        /// Obtains the maximum of two <see cref="DCCA"/>s.
        /// </summary>
        public static DCCA Max(DCCA l, DCCA r)
        {
            return l.mValue >= r.mValue ? l : r;
        }

        #endregion Operator Overloads

        /// <summary>
        /// Enumerates the different units of <see cref="DCCA"/>.
        /// </summary>
        public enum Subunit
        {
            /// <summary>G/G - The mass-fraction representation of concentration.</summary>
            MassFraction = 0, // "G/G" 
            /// <summary>% - The percentage representation of concentration.</summary>
            Percent = 1, // "%"
            /// <summary>ppm - The part-per-million representation of concentration.</summary>
            Ppm = 2, // "ppm"
            /// <summary>ppb - The part-per-billion representation of concentration</summary>
            Ppb = 3, // "ppb"
        }
    }
}
