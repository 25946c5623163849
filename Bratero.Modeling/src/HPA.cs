using System;
using System.Linq;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.Globalization;

namespace Bratero.Modeling.Species {
    /// <summary>
    /// Hydroxyphosphonoacetic acid is a small molecule of a certain mass with a charge of negative three when in solution.  It has a name (Hydroxyphosphonoacetic acid) and a short name (HPA).
    /// </summary>
    [DataContract]
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    public partial struct HPA : ISpecies, System.IFormattable, System.IComparable, System.IComparable<HPA>, Velrirel.Numerics.IScalar<SpeciesSubunit> {

        #region Static Adders

        public static TotalOrganicPhosphate operator +(HPA l, HEDP r) { return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4); }
        public static TotalOrganicPhosphate operator +(HPA l, PSO r) { return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4); }
        public static TotalOrganicPhosphate operator +(HPA l, PBTC r) { return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4); }
        public static TotalOrganicPhosphate operator +(HPA l, TEAP r) { return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4); }
        public static TotalOrganicPhosphate operator +(HPA l, PAPEMP r) { return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4); }
        public static TotalOrganicPhosphate operator +(HPA l, HMDTMP r) { return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4); }
        public static TotalOrganicPhosphate operator +(HPA l, AMP r) { return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4); }
        #endregion




        #region ISpecies Public Members

        internal const int NUM_P_IONS = 1;
        /// <summary>
        /// Hydroxyphosphonoacetic acid is a small molecule of a certain mass with a charge of negative three when in solution.  It has a name (Hydroxyphosphonoacetic acid) and a short name (HPA).
        /// </summary>
        public const string SHORT_NAME = "HPA";

        internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(51.00268, MolarMass.Subunit.gram_per_mole); } }
        internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(153.00804, MolarMass.Subunit.gram_per_mole); } }

        public MolarMass Weight { get { return mWeight; } }
        public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }
        public int Charge { get { return -3; } }

        public string Name { get { return Bratero.Modeling.Species.Names.HPA; } }
        public string ShortName { get { return SHORT_NAME; } }

        public SpeciesType Type { get { return SpeciesType.Anion; } }

        public Bratero.Modeling.Species.SpeciesSubunit AvailableSubunits { get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter; } }

        #endregion

        /// <summary> 
        /// Defines an enumeration for known units when converting to and from the species.
        /// </summary>
        public enum Subunit
        {
            MassFraction,
            Percent,
            Ppm,
            Ppb,
            PpmAsPO4,
            MilligramPerLiter,
            MicrogramPerLiter
        }
        public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager, new double[] { 1.0, 1e-2, 1e-6, 1e-9, FORMULA_WEIGHT / 1.0 / Orthophosphate.FORMULA_WEIGHT * 1e-6, 1e-6, 1e-9 });

        private static readonly MolarMass mWeight = new MolarMass(153.00804, MolarMass.Subunit.gram_per_mole);
        internal HPA(double value)
        {
            mValue = value;
        }

        [DataMember]
        internal double mValue;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="HPA"/> using an initial value and subunit.
        /// </summary>
        /// <param name="value">A numeric value of *this* species.</param>
        /// <param name="subunit">The subunit <paramref name="value"/> is expressed in.</param>
        public HPA(double value, SpeciesSubunit subunit)
            : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
        {
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Returns an element of this instance in a given <see cref="Bratero.Modeling.Species.SpeciesSubunit"/>.
        /// </summary>
        /// <remarks>
        /// This property provides an alternative to the ToUnit methods (ToPhysicalUnit, ToMolar, and ToSpecies).
        /// It is more succinct to write but provides no control over exceptions that are thrown in the case that an instance cannot be converted to a given <see cref="Bratero.Modeling.Species.SpeciesSubunit"/>.
        /// As reference types, it is used to express a given value and subunit as weak types, <see cref="SpeciesSubunit"/> or <see cref="Velrirel.Numerics.MolarConcentrationSubunit"/>.
        /// Valid subunits may or may not be availabe.  Check <see cref="ISpecies.AvailableSubunits"/> to make sure a particular subunit is suppported.
        /// It is typically more convenient to use the Unit properties. The use of the Quantity[...] property is helpful when programming for multiple <see cref="ISpecies"/>.
        /// </remarks>
        /// <param name="subunit">Subunit of species values.</param>
        /// <returns>The value of this instance in the given species subunit.</returns>
        public double this[SpeciesSubunit subunit] {
            get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
        }

        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        ISpecies ISpecies.ApplyFactor(double factor) { return this * factor; }

        public string Description(SpeciesSubunit subunit)
        {
            return Conversions.Description(ToTypeSubunit(subunit));
        }

        public override string ToString()
        {
            return Conversions.ToString(mValue, null, null);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return Conversions.ToString(mValue, format, provider);
        }

        /// <summary>
        /// Converts *this* instance to a <see cref="MolarConcentration"/> assuming *this* species is dissolved in a solution and has a given <see cref="Density"/>.
        /// </summary>
        /// <param name="solvent">The <see cref="Density"/> of solution.</param>
        /// <returns></returns>
        public MolarConcentration ToMolarConcentration(Velrirel.Numerics.SI.Density solvent)
        {
            return mValue * solvent / Weight;
        }

        /// <summary>
        /// Converts <paramref name="concentration"/> to a new instance of *this* <see cref="ISpecies"/> assuming the density of the soluving <see cref="ISubstance"/> is <paramref name="solvent"/>.
        /// </summary>
        /// <param name="concentration">Molar concentration of *this* <see cref="ISpecies"/> in a given solution.</param>
        /// <param name="solvent">The <see cref="Density"/> of the solution.</param>
        /// <returns>An instance of *this* species with a given <paramref name="concentration"/>.</returns>
        public static HPA FromMolarConcentration(MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent)
        {
            return new HPA(concentration * mWeight / solvent);
        }

        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        /// <summary>
        /// Convert *this* instance to a <see cref="Density"/> assuming *this* species is dissolved in a homogenous, dual component mixture and the density of the substance is known.
        /// </summary>
        /// <param name="substanceDensity">Density of the solvent or major component in the mixture.</param>
        /// <returns></returns>
        public Density ToDensity(Velrirel.Numerics.SI.Density substanceDensity)
        {
            return mValue * substanceDensity;
        }

        /// <summary>
        /// Converts <paramref name="speciesDensity"/> to a new instance of *this* <see cref="ISpecies"/> assuming the density of the homogenous <see cref="ISubstance"/> is <paramref name="substanceDensity"/>.
        /// </summary>
        /// <param name="speciesDensity">Density of *this* <see cref="ISpecies"/> in a given homogenous mixture.</param>
        /// <param name="substanceDensity">Density of the solvent or major component in the mixture.</param>
        /// <returns>An instance of *this* species with a given <paramref name="speciesDensity"/>.</returns>
        public static HPA FromDensity(Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity)
        {
            return new HPA(speciesDensity / substanceDensity);
        }

        ISpecies ISpecies.FromDensity(Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }


        #endregion

        #region Allowed Operators

        public static readonly HPA Zero = new HPA(0.0);

        private static int ToTypeSubunit(SpeciesSubunit subunit) { return (int)Enum.Parse(typeof(Subunit), subunit.ToString()); }

        #region IComparable

        /// <summary>Compares an instance of this class to another instance or object.
        /// </summary>
        /// <param name="obj">An object to compare to this instance.</param>
        /// <returns>Returns a value indicated whether this instance is greater, lesser, or equal to the provided argument.</returns>
        public int CompareTo(object obj)
        {
            if (obj is HPA)
            {
                return mValue.CompareTo(((HPA)obj).mValue);
            }
            else
            {
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
            }
        }

        /// <summary>Compares an instance of this class to another instance.
        /// </summary>
        /// <param name="other">An instance of this type to compare to this instance.</param>
        /// <returns>Returns a value indicated whether this instance is greater, lesser, or equal to the provided argument.</returns>
        public int CompareTo(HPA other)
        {
            return mValue.CompareTo(other.mValue);
        }

        #endregion

        #region Other Allowed Operators

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        /// <summary>
        /// Returns a value indicating whether the specified object is equal to this instance.
        /// </summary>
        /// <remarks>
        /// The argument obj is an object rather than one of this type to allow for dynamic collections.
        /// </remarks>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            return ((obj is HPA) ? (
             (this == (HPA)obj)
             ) : (
             false
             ));
        }

        #region Comparison Operators

        /// <summary>
        /// Determines whether two specified instances of <see cref="HPA"/> are equal.
        /// </summary>
        /// <param name="l">First instance of <see cref="HPA"/> to compare.</param>
        /// <param name="r">Second instance of <see cref="HPA"/> to compare.</param>
        /// <returns>True if the values of <paramref name="l"/> and <paramref name="r"/> are equal, otherwise false.</returns>
        public static bool operator ==(HPA l, HPA r) { return Math.Abs(l.mValue - r.mValue) == 0; }

        /// <summary>
        /// Determines whether two specified instances of <see cref="HPA"/> are not equal.
        /// </summary>
        /// <param name="l">First instance of <see cref="HPA"/> to compare.</param>
        /// <param name="r">Second instance of <see cref="HPA"/> to compare.</param>
        /// <returns>False if the values of <paramref name="l"/> and <paramref name="r"/> are equal, otherwise true.</returns>
        public static bool operator !=(HPA l, HPA r) { return Math.Abs(l.mValue - r.mValue) > 0; }

        /// <summary>
        /// Determines whether a specified <see cref="HPA"/> is less than another specified <see cref="HPA"/>. 
        /// </summary>
        /// <param name="l">A <see cref="HPA"/> which is left of the following <see cref="HPA"/>.</param>
        /// <param name="r">A <see cref="HPA"/> which is right of the following <see cref="HPA"/>.</param>
        /// <returns>True if the value of <paramref name="l"/> is lower than <paramref name="r"/> otherwise false.</returns>
        public static bool operator <(HPA l, HPA r) { return l.mValue < r.mValue; }

        /// <summary>
        /// Determines whether a specified <see cref="HPA"/> is less than or equal to another specified <see cref="HPA"/>. 
        /// </summary>
        /// <param name="l">A <see cref="HPA"/> which is left of the following <see cref="HPA"/>.</param>
        /// <param name="r">A <see cref="HPA"/> which is right of the following <see cref="HPA"/>.</param>
        /// <returns>True if <paramref name="l"/> is less than or equal to <paramref name="r"/> otherwise false.</returns>
        public static bool operator <=(HPA l, HPA r) { return l.mValue <= r.mValue || l == r; }

        /// <summary>
        /// Determines whether a specified <see cref="HPA"/> is greater than or equal to another specified <see cref="HPA"/>.
        /// </summary>
        /// <param name="l">A <see cref="HPA"/> which is left of the following <see cref="HPA"/>.</param>
        /// <param name="r">A <see cref="HPA"/> which is right of the following <see cref="HPA"/>.</param>
        /// <returns>True if <paramref name="l"/> is greater than or equal to <paramref name="r"/> otherwise false.</returns>
        public static bool operator >=(HPA l, HPA r) { return l.mValue >= r.mValue || l == r; }

        /// <summary>
        /// Determines whether a specified <see cref="HPA"/> is greater than another specified <see cref="HPA"/>. 
        /// </summary>
        /// <param name="l">A <see cref="HPA"/> which is left of the following <see cref="HPA"/>.</param>
        /// <param name="r">A <see cref="HPA"/> which is right of the following <see cref="HPA"/>.</param>
        /// <returns>True if <paramref name="l"/> is greater than <paramref name="r"/> otherwise false.</returns>
        public static bool operator >(HPA l, HPA r) { return l.mValue > r.mValue; }

        #endregion

        #region Addition/Subtraction Operators

        /// <summary>
        /// Adds two instances of <see cref="HPA"/> together.
        /// </summary>
        /// <param name="l">Left instance of <see cref="HPA"/> to add.</param>
        /// <param name="r">Right instance of <see cref="HPA"/> to add.</param>
        /// <returns>A new <see cref="HPA"/> containing the combined value of <paramref name="l"/> and <paramref name="r"/>.</returns>
        public static HPA operator +(HPA l, HPA r) { return new HPA(l.mValue + r.mValue); }

        /// <summary>
        /// Negates an instance of <see cref="HPA"/>.
        /// </summary>
        /// <param name="r">Right instance of <see cref="HPA"/> to negate.</param>
        /// <returns>A new <see cref="HPA"/> containing the negated value of <paramref name="r"/>.</returns>
        public static HPA operator -(HPA r) { return new HPA(-r.mValue); }

        /// <summary>
        /// Subtracts an instance of <see cref="HPA"/> from another instance.
        /// </summary>
        /// <param name="l">Left instance of <see cref="HPA"/> to subtract from.</param>
        /// <param name="r">Right instance of <see cref="HPA"/> to subtract.</param>
        /// <returns>A new <see cref="HPA"/> containing the combined value of <paramref name="l"/> and <paramref name="r"/>.</returns>
        public static HPA operator -(HPA l, HPA r) { return new HPA(l.mValue - r.mValue); }

        #endregion

        #region Multiplication/Division Operators

        /// <summary>
        /// Multiplies an instance of <see cref="HPA"/> by a <see cref="double"/>.
        /// </summary>
        /// <param name="l">Left instance of <see cref="HPA"/> to multiply.</param>
        /// <param name="r"><see cref="double"/> to multiply <paramref name="l"/> by.</param>
        /// <returns>A new <see cref="HPA"/> of <paramref name="l"/> multiplied by the value of <paramref name="r"/>.</returns>
        public static HPA operator *(HPA l, double r) { return new HPA(l.mValue * r); }

        /// <summary>
        /// Multiplies an instance of <see cref="HPA"/> by a <see cref="double"/>.
        /// </summary>
        /// <param name="l"><see cref="double"/> to multiply <paramref name="r"/> by.</param>
        /// <param name="r">Right instance of <see cref="HPA"/> to multiply.</param>
        /// <returns>A new <see cref="HPA"/> of <paramref name="r"/> multiplied by the value of <paramref name="l"/>.</returns>
        public static HPA operator *(double l, HPA r) { return new HPA(l * r.mValue); }

        public static MassRate operator *(HPA l, MassRate r) { return l.mValue * r; }

        public static MassRate operator *(MassRate l, HPA r) { return l * r.mValue; }

        /// <summary>
        /// Divides an instance of <see cref="HPA"/> by a <see cref="double"/>.
        /// </summary>
        /// <param name="l">Left instance of <see cref="HPA"/> to multiply.</param>
        /// <param name="r"><see cref="double"/> to divide <paramref name="l"/> by.</param>
        /// <returns>A new <see cref="HPA"/> of <paramref name="l"/> divided by the value of <paramref name="r"/>.</returns>
        public static HPA operator /(HPA l, double r) { return new HPA(l.mValue / r); }

        /// <summary>
        /// Divides an instance of <see cref="HPA"/> by another <see cref="HPA"/>.
        /// </summary>
        /// <param name="l">Left instance of <see cref="HPA"/> to multiply.</param>
        /// <param name="r"><see cref="HPA"/> to divide <paramref name="l"/> by.</param>
        /// <returns>A <see cref="double"/> equal to <paramref name="l"/> divided by <paramref name="r"/>.</returns>
        public static double operator /(HPA l, HPA r) { return l.mValue / r.mValue; }

        #endregion

        #region Other Operators

        /// <summary>
        /// Computes the remainder of an instance of <see cref="HPA"/> divided by another <see cref="HPA"/>.
        /// </summary>
        /// <param name="l">Left instance of <see cref="HPA"/> to divide.</param>
        /// <param name="r"><see cref="HPA"/> to divide <paramref name="l"/> by.</param>
        /// <returns>A remainder of <paramref name="l"/> divded by <paramref name="r"/>.</returns>
        public static HPA operator %(HPA l, HPA r) { return new HPA(l.mValue % r.mValue); }

        /// <summary>
        /// Returns the lesser of two values of type <see cref="HPA"/>.
        /// </summary>
        /// <param name="l">Left instance of <see cref="HPA"/> to compare.</param>
        /// <param name="r"><see cref="HPA"/> to compare <paramref name="l"/> against.</param>
        /// <returns><see cref="HPA"/> containing the lesser value of <paramref name="r"/> or <paramref name="l"/>.</returns>
        public static HPA Min(HPA l, HPA r) { return l.mValue > r.mValue ? r : l; }

        /// <summary>
        /// Returns the greater of two values of type <see cref="HPA"/>.
        /// </summary>
        /// <param name="l">Left instance of <see cref="HPA"/> to compare.</param>
        /// <param name="r"><see cref="HPA"/> to compare <paramref name="l"/> against.</param>
        /// <returns><see cref="HPA"/> containing the greater value of <paramref name="r"/> or <paramref name="l"/>.</returns>
        public static HPA Max(HPA l, HPA r) { return l.mValue >= r.mValue ? l : r; }

        #endregion

        #endregion

        #endregion

    }
}
