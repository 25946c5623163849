using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
    /// <summary>
    /// Contains concentration information for a measure of Hydroxyethyl Diphosphonic Acid.
    /// </summary>
    [GeneratedCode("Bratero.Modeling.Species", "1.0")]
    [DataContract]
    [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
    public struct HEDP
        : IScalar<SpeciesSubunit>
        , ISpecies
        , IFormattable
        , IComparable
        , IComparable<HEDP>
    {
        #region Types

        /// <summary>
        /// Indicates the type of subunit that a given value should represent.
        /// </summary>
        /// <remarks>
        /// Required to be public because it participates in a public interface.
        /// </remarks>
        public enum Subunit
        {
            /// <summary>Represents this species as mass relative to the total batch.</summary>
            MassFraction,

            /// <summary>Represents this species as mass relative to the total batch, times one hundred.</summary>
            Percent,

            /// <summary>Represents this species as mass relative to the total batch, times one million.</summary>
            Ppm,

            /// <summary>Represents this species as mass relative to the total batch, times one billion.</summary>
            Ppb,

            /// <summary>Represents this species as phosphate relative to the total batch, times one million.</summary>
            PpmAsPO4,

            /// <summary>Represents this species as mass relative to the solvent, times one million.</summary>
            MilligramPerLiter,

            /// <summary>Represents this species as mass relative to the solvent, times one billion.</summary>
            MicrogramPerLiter,
        }
        #endregion Types

        #region Conversions

        /// <summary>
        /// Provides unit conversion services for the HEDP measurement type.
        /// </summary>
        /// <remarks>
        /// A public readonly static field is used because the return type is public in IScalar.
        /// </remarks>
        public readonly static Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(
            Abbreviations.ResourceManager,
            Descriptions.ResourceManager,
            new double[]
            {
                /* MassFraction */ 1.0,
                /* Percent */ 1.0 / 100.0,
                /* Ppm */ 1.0 / 1000.0 / 1000.0,
                /* Ppb */ 1.0 / 1000.0 / 1000.0 / 1000.0,
                /* PpmAsPO4 */ FORMULA_WEIGHT / 2.0 / Orthophosphate.FORMULA_WEIGHT * (1.0 / 1000.0 / 1000.0),
                /* MilligramPerLiter */ 1.0 / 1000.0 / 1000.0,
                /* MicrogramPerLiter */ 1.0 / 1000.0 / 1000.0 / 1000.0,
            });

        #endregion Conversions

        /// <summary>The formula weight of this species.</summary>
        private readonly static MolarMass mWeight = new MolarMass(201.99708, MolarMass.Subunit.gram_per_mole);

        /// <summary>Represents a HEDP species that has no value.</summary>
        /// <remarks>A public readonly static field is used because the return type is public in IScalar.</remarks>
        public readonly static HEDP Zero = new HEDP(0.0);

        internal const int NUM_P_IONS = 2;

        public const string SHORT_NAME = "HEDP";

        /// <summary>
        /// Stores the value internally as mass relative to the total batch.
        /// </summary>
        [DataMember]
        internal double mValue;

        internal HEDP(double value)
        {
            mValue = value;
        }

        #region Mixing Species Together

        #region TotalOrganicPhosphate Combinations

        /// <summary>
        /// Creates a new TotalOrganicPhosphate concentration from the sum of the two individual species.
        /// </summary>
        /// <param name="l">A concentration of one species to sum together.</param>
        /// <param name="r">A concentration of another species to sum together.</param>
        /// <returns>The combined value of the TotalOrganicPhosphate.</returns>
        /// <remarks>
        /// If you are writing a new calculator or other code that wrangles concentrations, consider using the
        /// SpeciesMixer class to reduce some of the boilerplate as the code grows with each new species.
        /// </remarks>
        public static TotalOrganicPhosphate operator +(HEDP l, PSO r)
        {
            return new TotalOrganicPhosphate((l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4]), SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Creates a new TotalOrganicPhosphate concentration from the sum of the two individual species.
        /// </summary>
        /// <param name="l">A concentration of one species to sum together.</param>
        /// <param name="r">A concentration of another species to sum together.</param>
        /// <returns>The combined value of the TotalOrganicPhosphate.</returns>
        /// <remarks>
        /// If you are writing a new calculator or other code that wrangles concentrations, consider using the
        /// SpeciesMixer class to reduce some of the boilerplate as the code grows with each new species.
        /// </remarks>
        public static TotalOrganicPhosphate operator +(HEDP l, PBTC r)
        {
            return new TotalOrganicPhosphate((l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4]), SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Creates a new TotalOrganicPhosphate concentration from the sum of the two individual species.
        /// </summary>
        /// <param name="l">A concentration of one species to sum together.</param>
        /// <param name="r">A concentration of another species to sum together.</param>
        /// <returns>The combined value of the TotalOrganicPhosphate.</returns>
        /// <remarks>
        /// If you are writing a new calculator or other code that wrangles concentrations, consider using the
        /// SpeciesMixer class to reduce some of the boilerplate as the code grows with each new species.
        /// </remarks>
        public static TotalOrganicPhosphate operator +(HEDP l, TEAP r)
        {
            return new TotalOrganicPhosphate((l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4]), SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Creates a new TotalOrganicPhosphate concentration from the sum of the two individual species.
        /// </summary>
        /// <param name="l">A concentration of one species to sum together.</param>
        /// <param name="r">A concentration of another species to sum together.</param>
        /// <returns>The combined value of the TotalOrganicPhosphate.</returns>
        /// <remarks>
        /// If you are writing a new calculator or other code that wrangles concentrations, consider using the
        /// SpeciesMixer class to reduce some of the boilerplate as the code grows with each new species.
        /// </remarks>
        public static TotalOrganicPhosphate operator +(HEDP l, PAPEMP r)
        {
            return new TotalOrganicPhosphate((l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4]), SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Creates a new TotalOrganicPhosphate concentration from the sum of the two individual species.
        /// </summary>
        /// <param name="l">A concentration of one species to sum together.</param>
        /// <param name="r">A concentration of another species to sum together.</param>
        /// <returns>The combined value of the TotalOrganicPhosphate.</returns>
        /// <remarks>
        /// If you are writing a new calculator or other code that wrangles concentrations, consider using the
        /// SpeciesMixer class to reduce some of the boilerplate as the code grows with each new species.
        /// </remarks>
        public static TotalOrganicPhosphate operator +(HEDP l, HPA r)
        {
            return new TotalOrganicPhosphate((l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4]), SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Creates a new TotalOrganicPhosphate concentration from the sum of the two individual species.
        /// </summary>
        /// <param name="l">A concentration of one species to sum together.</param>
        /// <param name="r">A concentration of another species to sum together.</param>
        /// <returns>The combined value of the TotalOrganicPhosphate.</returns>
        /// <remarks>
        /// If you are writing a new calculator or other code that wrangles concentrations, consider using the
        /// SpeciesMixer class to reduce some of the boilerplate as the code grows with each new species.
        /// </remarks>
        public static TotalOrganicPhosphate operator +(HEDP l, HMDTMP r)
        {
            return new TotalOrganicPhosphate((l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4]), SpeciesSubunit.PpmAsPO4);
        }

        /// <summary>
        /// Creates a new TotalOrganicPhosphate concentration from the sum of the two individual species.
        /// </summary>
        /// <param name="l">A concentration of one species to sum together.</param>
        /// <param name="r">A concentration of another species to sum together.</param>
        /// <returns>The combined value of the TotalOrganicPhosphate.</returns>
        /// <remarks>
        /// If you are writing a new calculator or other code that wrangles concentrations, consider using the
        /// SpeciesMixer class to reduce some of the boilerplate as the code grows with each new species.
        /// </remarks>
        public static TotalOrganicPhosphate operator +(HEDP l, AMP r)
        {
            return new TotalOrganicPhosphate((l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4]), SpeciesSubunit.PpmAsPO4);
        }
        #endregion TotalOrganicPhosphate Combinations

        #endregion Mixing Species Together

        #region Chemistry

        internal static MolarMass EQUIVALENT_WEIGHT
        {
            get { return new MolarMass(50.49927, MolarMass.Subunit.gram_per_mole); }
        }
        internal static MolarMass FORMULA_WEIGHT
        {
            get { return new MolarMass(201.99708, MolarMass.Subunit.gram_per_mole); }
        }
        public MolarMass Weight
        {
            get { return mWeight; }
        }
        public MolarMass EquivalentWeight
        {
            get { return EQUIVALENT_WEIGHT; }
        }
        public int Charge
        {
            get { return -4; }
        }
        public string Name
        {
            get { return Names.HEDP; }
        }
        public string ShortName
        {
            get { return SHORT_NAME; }
        }
        public SpeciesType Type
        {
            get { return SpeciesType.Anion; }
        }

        public SpeciesSubunit AvailableSubunits
        {
            get
            {
                return SpeciesSubunit.Percent |
                       SpeciesSubunit.Ppm |
                       SpeciesSubunit.Ppb |
                       SpeciesSubunit.MilligramPerLiter |
                       SpeciesSubunit.MicrogramPerLiter;
            }
        }
        #endregion Chemistry

        #region Construction and Conversion

        /// <summary>
        /// Constructs a new value in terms of one of the available subunits.
        /// </summary>
        /// <param name="value">The value represented by this HEDP subunit.</param>
        /// <param name="subunit">The HEDP subunit that applies to the given value.</param>
        public HEDP(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }

        /// <summary>
        /// Returns a version of this value in terms of one of the available subunits.
        /// </summary>
        /// <param name="subunit">The subunit of the desired return value.</param>
        /// <returns>The value as a double in the terms of the given subunit.</returns>
        public double this[SpeciesSubunit subunit]
        {
            get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
        }

        /// <summary>
        /// Returns a string representation of the given subunit's abbreviation, suitable
        /// for display if desired.  This is localized according to the current culture.
        /// </summary>
        /// <param name="subunit">The subunit to query for its abbreviation.</param>
        /// <returns>The string abbreviation of the subunit, localized for the current culture.</returns>
        public string Abbreviation(SpeciesSubunit subunit)
        {
            return Conversions.Abbreviation(ToTypeSubunit(subunit));
        }

        ISpecies ISpecies.ApplyFactor(double factor)
        {
            return this * factor;
        }

        /// <summary>
        /// Returns a string representation of the given subunit's description, suitable for
        /// display if desired.  This is localized according to the current culture.
        /// </summary>
        /// <param name="subunit">The subunit to query for its description.</param>
        /// <returns>The string description of the subunit, localized for the current culture.</returns>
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

        public MolarConcentration ToMolarConcentration(Density solvent)
        {
            return mValue * solvent / Weight;
        }
        public static HEDP FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return new HEDP(concentration * mWeight / solvent);
        }
        ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
        {
            return FromMolarConcentration(concentration, solvent);
        }

        public Density ToDensity(Density substanceDensity)
        {
            return mValue * substanceDensity;
        }
        public static HEDP FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return new HEDP(speciesDensity / substanceDensity);
        }
        ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
        {
            return FromDensity(speciesDensity, substanceDensity);
        }


        /// <summary>
        /// Converts from a SpeciesSubunit to the equivalent HEDP.Subunit value.
        /// </summary>
        /// <param name="subunit">The subunit to convert.</param>
        private static int ToTypeSubunit(SpeciesSubunit subunit)
        {
            return (int) Enum.Parse(typeof (Subunit), subunit.ToString());
        }

        #endregion Construction and Conversion

        #region Overrides

        /// <summary>
        /// Compares this instance to a specified object and returns an indication of their relative values.
        /// </summary>
        /// <param name="obj">An object to compare.</param>
        /// <returns>
        /// A signed number indicating the relative values of this instance and the value parameter.
        /// </returns>
        /// <remarks>
        /// If obj is a HEDP, then this method performs the same service as does the CompareTo(HEDP) method.
        /// If obj is anything other than a HEDP, including null, this method throws an ArgumentException.
        /// </remarks>
        public int CompareTo(object obj)
        {
            if (obj is HEDP)
                return mValue.CompareTo(((HEDP) obj).mValue);
            else
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
        }

        /// <summary>
        /// Compares this instance to a specified HEDP and returns an indication of their relative values.
        /// </summary>
        /// <param name="other">A HEDP to compare to this instance.</param>
        /// <returns>
        /// A signed number indicating the relative values of this instance and value.
        /// </returns>
        public int CompareTo(HEDP other)
        {
            return mValue.CompareTo(other.mValue);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        /// <summary>
        /// Returns a value indicating whether this instance is equal to a specified
        /// object instance.
        /// </summary>
        /// <param name="obj">An object to compare to this instance, or null.</param>
        /// <returns>
        /// True if obj is an instance of HEDP and equals the value of this
        /// instance; otherwise, false.
        /// </returns>
        [SuppressMessage("Microsoft.Usage", "CA2309:DoNotCompareUsingReferenceEquals")]
        public override bool Equals(object obj)
        {
            return (obj is HEDP) && (this == (HEDP) obj);
        }

        #endregion Overrides

        #region Comparison Operators

        /// <summary>
        /// Determines whether one specified HEDP is equal to another HEDP.
        /// </summary>
        /// <param name="l">The left operand for this HEDP.</param>
        /// <param name="r">The right operand for this HEDP.</param>
        /// <returns>True if l and r are the same value.</returns>
        public static bool operator ==(HEDP l, HEDP r)
        {
            return Math.Abs(l.mValue - r.mValue) == 0;
        }

        /// <summary>
        /// Determines whether two specified HEDP are not equal.
        /// </summary>
        /// <param name="l">The left operand for this HEDP.</param>
        /// <param name="r">The right operand for this HEDP.</param>
        /// <returns>True if l and r are not the same value.</returns>
        public static bool operator !=(HEDP l, HEDP r)
        {
            return Math.Abs(l.mValue - r.mValue) > 0;
        }

        /// <summary>
        /// Determines whether a specified HEDP is less than another specified HEDP.
        /// </summary>
        /// <param name="l">The left operand for this HEDP.</param>
        /// <param name="r">The right operand for this HEDP.</param>
        /// <returns>True if l is less than r.</returns>
        public static bool operator <(HEDP l, HEDP r)
        {
            return l.mValue < r.mValue;
        }

        /// <summary>
        /// Determines whether one HEDP is less than or equal to another HEDP.
        /// </summary>
        /// <param name="l">The left operand for this HEDP.</param>
        /// <param name="r">The right operand for this HEDP.</param>
        /// <returns>True if l is the same as or less than r.</returns>
        public static bool operator <=(HEDP l, HEDP r)
        {
            return l.mValue <= r.mValue || l == r;
        }

        /// <summary>
        /// Determines whether a specified value is greater than or equal to another HEDP.
        /// </summary>
        /// <param name="l">The left operand for this HEDP.</param>
        /// <param name="r">The right operand for this HEDP.</param>
        /// <returns>True if l is the same as or greater than r.</returns>
        public static bool operator >=(HEDP l, HEDP r)
        {
            return l.mValue >= r.mValue || l == r;
        }

        /// <summary>
        /// Determines whether a specified HEDP instance is greater than another specified HEDP.
        /// </summary>
        /// <param name="l">The left operand for this HEDP.</param>
        /// <param name="r">The right operand for this HEDP.</param>
        /// <returns>True l is greater than r.</returns>
        public static bool operator >(HEDP l, HEDP r)
        {
            return l.mValue > r.mValue;
        }

        #endregion Comparison Operators

        #region Arithmetic Operators

        /// <summary>
        /// Returns the sum of two HEDP instances.
        /// </summary>
        /// <param name="l">The left operand for this HEDP.</param>
        /// <param name="r">The right operand HEDP.</param>
        /// <returns>The sum of l and r.</returns>
        public static HEDP operator +(HEDP l, HEDP r)
        {
            return new HEDP(l.mValue + r.mValue); 
        }

        /// <summary>
        /// Negates a HEDP instance.
        /// </summary>
        /// <param name="l">The HEDP to negate.</param>
        /// <returns>The additive inverse of the HEDP.</returns>
        public static HEDP operator -(HEDP l)
        {
            return new HEDP(-l.mValue);
        }

        /// <summary>
        /// Returns the result of an HEDP instance minus another HEDP instance.
        /// </summary>
        /// <param name="l">The left operand (the minuend) for this HEDP.</param>
        /// <param name="r">The right operand (the subtrahend) for this HEDP.</param>
        /// <returns>The difference r subtracted from l.</returns>
        public static HEDP operator -(HEDP l, HEDP r)
        {
            return new HEDP(l.mValue - r.mValue);
        }

        /// <summary>
        /// Returns the multiple of an HEDP instance by a double.
        /// </summary>
        /// <param name="l">The left operand for this HEDP.</param>
        /// <param name="r">The right operand double.</param>
        /// <returns>The multiple of l multiplied by r.</returns>
        public static HEDP operator *(HEDP l, double r)
        {
            return new HEDP(l.mValue * r);
        }

        /// <summary>
        /// Returns the multiple of a double by an HEDP instance.
        /// </summary>
        /// <param name="l">The left operand double.</param>
        /// <param name="r">The right operand for this HEDP.</param>
        /// <returns>The multiple of l multiplied by r.</returns>
        public static HEDP operator *(double l, HEDP r)
        {
            return new HEDP(l * r.mValue);
        }

        /// <summary>
        /// Returns the absolute mass flow rate of the given species in the given solvent flow.
        /// </summary>
        /// <param name="l">The left operand for this HEDP.</param>
        /// <param name="r">The right operand MassRate.</param>
        /// <returns>The flow rate of l in r.</returns>
        public static MassRate operator *(HEDP l, MassRate r)
        {
            return l.mValue * r;
        }

        /// <summary>
        /// Returns the absolute mass flow rate of the given species in the given solvent flow.
        /// </summary>
        /// <param name="l">The left operand MassRate.</param>
        /// <param name="r">The right operand for this HEDP.</param>
        /// <returns>The flow rate of l in r.</returns>
        public static MassRate operator *(MassRate l, HEDP r)
        {
            return l * r.mValue;
        }

        /// <summary>
        /// Returns the quotient of a HEDP instance divided by a double.
        /// </summary>
        /// <param name="l">The left operand, or the dividend, for this HEDP.</param>
        /// <param name="r">The right operand, or the divisor.</param>
        /// <returns>The quotient of l and r.</returns>
        public static HEDP operator /(HEDP l, double r)
        {
            return new HEDP(l.mValue / r);
        }

        /// <summary>
        /// Returns the quotient of one HEDP instance divided by another HEDP instance.
        /// </summary>
        /// <param name="l">The left operand, or the dividend, for this HEDP.</param>
        /// <param name="r">The right operand, or the divisor.</param>
        /// <returns>The quotient of l and r.</returns>
        public static double operator /(HEDP l, HEDP r)
        {
            return l.mValue / r.mValue;
        }

        /// <summary>
        /// Returns the remainder of dividing an HEDP value by another HEDP value.
        /// </summary>
        /// <param name="l">The left operand, or the dividend, for this HEDP.</param>
        /// <param name="r">The right operand, or the divisor.</param>
        /// <returns>The remainder of dividing l by r.</returns>
        public static HEDP operator %(HEDP l, HEDP r)
        {
            return new HEDP(l.mValue % r.mValue);
        }

        #endregion Arithmetic Operators

        #region Min and Max

        /// <summary>
        /// Returns the minimum value of two HEDP values.
        /// </summary>
        /// <param name="l">The left operand for this HEDP.</param>
        /// <param name="r">The right operand for this HEDP.</param>
        /// <returns>The l or r, whichever has the lesser value.</returns>
        public static HEDP Min(HEDP l, HEDP r)
        {
            return (l.mValue > r.mValue) ? r : l;
        }

        /// <summary>
        /// Returns the maximum value of two HEDP values.
        /// </summary>
        /// <param name="l">The left operand for this HEDP.</param>
        /// <param name="r">The right operand for this HEDP.</param>
        /// <returns>The l or r, whichever has the greater value.</returns>
        public static HEDP Max(HEDP l, HEDP r)
        {
            return (l.mValue >= r.mValue) ? l : r;
        }

        #endregion Min and Max
    }
}
