#define SILVERLIGHT

namespace Bratero.Modeling.Species
{
  using System;
  using System.CodeDom.Compiler;
  using System.Diagnostics;
  using System.Diagnostics.CodeAnalysis;
  using System.Globalization;
  using System.Xml.Serialization;
  using System.Resources;
  using System.Runtime.Serialization;
  using System.Security;
  using Velrirel.Numerics;
  using Velrirel.Numerics.SI;
  using Newtonsoft.Json;
  using Newtonsoft.Json.Converters;

  /// <summary>
  /// Primary data type for holding the species Hardness, expressed in ppm as CaCO3
  /// </summary>
  [GeneratedCode("Bratero.Modeling.Species", "1.0")]
  [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "type", Target = "Species.Hardness", Justification = "The float type refers to the scalar type of this species, and so it not Cross CLS compliantt")]
  [DataContract]
  [DebuggerDisplay("{this[SpeciesSubunit.PpmAsCaCO3]} ppm as CaCO3")]
  public struct Hardness : ISpecies, IFormattable, IComparable, IComparable<Hardness>, IScalar<SpeciesSubunit>
  {
    #region Constants
    public const string SHORT_NAME = "Hardness";

    /// <summary>
    /// The equivalent weight of the species
    /// </summary>
    internal static MolarMass EQUIVALENT_WEIGHT
    {
      get { return new MolarMass(1.0, MolarMass.Subunit.gram_per_mole); }
    }

    /// <summary>
    /// The formula weight of the species
    /// </summary>
    internal static MolarMass FORMULA_WEIGHT
    {
      get { return new MolarMass(1.0, MolarMass.Subunit.gram_per_mole); }
    }

    /// <summary>
    /// Scalar subunit labels
    /// </summary>
    public enum Subunit
    {
      MassFraction,
      PpmAsCaCO3,
      PpbAsCaCO3,
      MilligramPerLiterAsCaCO3,
      MicrogramPerLiterAsCaCO3,
      FrenchDegreeHardness,
      GermanDegreeHardness
    }

    public static readonly Conversion<Subunit> Conversions =
      new ProportionalConversion<Subunit>(
        Abbreviations.ResourceManager,
        Descriptions.ResourceManager,
        new double[] 
        { 
          1.0,  // MassFraction
          EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-6, // parts per million (ppmAsCaCO3), ppm
          EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-9, // parts per billion (ppbAsCaCO3), ppb
          EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-6, // milligram per liter as CaCO3 (mg/L as CaCO3)
          EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-9, // microgram per liter as CaCO3 (ug/L as CaCO3)
          EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-6 * 10.0, // °f=parts of CaCO3 per 10^5 parts water
          EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1.0e-6 * 100.0 / 5.62, // °dH, German degree hardness
        });

    static readonly MolarMass mWeight = new MolarMass(1.0, MolarMass.Subunit.gram_per_mole);
    public static readonly Hardness
          Zero = new Hardness(0.0);

    #endregion

    #region Constructors

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="value">Mass fraction value.</param>
    internal Hardness(
                       double value)
    {
      mValue = value;
    }


    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="value">A concentration</param>
    /// <param name="subunit">The subunit of concentration</param>
    public Hardness(
                       double value,
                       SpeciesSubunit subunit) :
            this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
    {
    }

    #endregion

    #region Member Variables

    [DataMember]
    internal double mValue;

    #endregion

    #region Properties

    /// <summary>
    /// Retrieves the formula weight of the species, which is the sum of the masses,
    /// in grams, of all the atoms in the molecule. 
    /// </summary>
    /// <since>1.0.0</since>
    public MolarMass Weight
    {
      get { return mWeight; }
    }

    /// <summary>
    /// The equivalent weight of the species depends on its ionic charge
    /// </summary>
    /// <since>7</since>
    public MolarMass EquivalentWeight
    {
      get { return EQUIVALENT_WEIGHT; }
    }

    /// <summary>
    /// The electrical charge of the species.
    /// </summary>
    public int Charge
    {
      get
      {
        return 1;
      }
    }

    /// <summary>
    /// The full name of the species as a string.
    /// </summary>
    /// <since>7</since>
    public string Name
    {
      get { return Names.Hardness; }
    }

    /// <summary>
    /// The short name of the species as a string.
    /// </summary>
    public string ShortName
    {
      get { return SHORT_NAME; }
    }

    /// <summary>
    /// One of four possible types: Cation, Anion, Molecule, Non-Ionic
    /// </summary>
    /// <since>7</since>
    public SpeciesType Type
    {
      get
      {
        return SpeciesType.Other;
      }
    }

    /// <since>7</since>
    public SpeciesSubunit AvailableSubunits
    {
      get
      {
        return (SpeciesSubunit.PpmAsCaCO3 |
                SpeciesSubunit.PpbAsCaCO3 |
                SpeciesSubunit.MilligramPerLiterAsCaCO3 |
                SpeciesSubunit.MicrogramPerLiterAsCaCO3 |
                SpeciesSubunit.FrenchDegreeHardness |
                SpeciesSubunit.GermanDegreeHardness
               );
      }
    }

    #endregion

    #region Indexers
    /// <summary>
    /// Retrieve the value of the Hardness in the given subunit
    /// </summary>
    /// <since>7</since>
    public double this[SpeciesSubunit subunit]
    {
      get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
    }
    #endregion Indexers

    #region Methods

    public string Abbreviation(SpeciesSubunit subunit)
    {
      return Conversions.Abbreviation(ToTypeSubunit(subunit));
    }

    ISpecies ISpecies.ApplyFactor(double factor)
    {
      return this * factor;
    }

    public string Description(SpeciesSubunit subunit)
    {
      return Conversions.Description(ToTypeSubunit(subunit));
    }

    /// <summary>
    /// Returns a string representation of the Hardness using the default subunit.
    /// </summary>
    /// <returns>A string representation of the Hardness</returns>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0", Justification = "The argument is checked by valid means")]
    public override string ToString()
    {
      return Conversions.ToString(mValue, null, null);
    }

    /// <summary>
    /// Returns the string representation of the current object
    /// </summary>
    /// <param name="format">The format string</param>
    /// <param name="provider">A culture info provider</param>
    /// <returns>The string representation of the current object</returns>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0", Justification = "The argument is checked by valid means")]
    public string ToString(string format, IFormatProvider provider)
    {
      return Conversions.ToString(mValue, format, provider);
    }

    /// MolarConcentration = mass fraction * density / weight
    public MolarConcentration ToMolarConcentration(Density solvent)
    {
      return mValue * solvent / Weight;
    }

    public static Hardness FromMolarConcentration(MolarConcentration concentration, Density solvent)
    {
      return new Hardness(concentration * mWeight / solvent);
    }


    ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
    {
      return FromMolarConcentration(concentration, solvent);
    }

    public Density ToDensity(Density substanceDensity)
    {
      return mValue * substanceDensity;
    }

    public static Hardness FromDensity(Density speciesDensity, Density substanceDensity)
    {
      return new Hardness(speciesDensity / substanceDensity);
    }


    ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
    {
      return FromDensity(speciesDensity, substanceDensity);
    }


    static Int32 ToTypeSubunit(SpeciesSubunit subunit)
    {
      return (Int32)Enum.Parse(typeof(Subunit), subunit.ToString());
    }


    public int CompareTo(object obj)
    {
      if (obj is Hardness)
      {
        return mValue.CompareTo(((Hardness)obj).mValue);
      }
      throw new ArgumentException(
              string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
    }

    public int CompareTo(Hardness other)
    {
      return mValue.CompareTo(other.mValue);
    }

    #region object member overrides

    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0", Justification = "The argument is checked by valid means")]
    public override int GetHashCode()
    {
      return (mValue).GetHashCode();
    }

    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0", Justification = "The argument is checked by valid means")]
    public override bool Equals(object obj)
    {
      return obj is Hardness && this == (Hardness)obj;
    }

    #endregion

    #endregion

    #region Operators
    /// <summary>
    /// Equality comparison
    /// </summary>
    /// <param name="l">
    /// The left operand of the equality expression.
    /// </param>
    /// <param name="r">
    /// The right operand of the equality expression.
    /// </param>
    /// <returns>
    /// True if the arguments are equal; otherwise false.
    /// </returns>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0", Justification = "The argument is checked by valid means")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "1", Justification = "The argument is checked by valid means")]
    public static bool operator ==(Hardness l, Hardness r)
    {
      return Math.Abs(l.mValue - r.mValue) == 0;
    }
    /// <summary>
    /// Inequality comparison
    /// </summary>
    /// <param name="l">
    /// The left operand of the inequality expression.
    /// </param>
    /// <param name="r">
    /// The right operand of the inequality expression.
    /// </param>
    /// <returns>
    /// True if the arguments are not equal; otherwise false.
    /// </returns>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0", Justification = "The argument is checked by valid means")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "1", Justification = "The argument is checked by valid means")]
    public static bool operator !=(Hardness l, Hardness r)
    {
      return Math.Abs(l.mValue - r.mValue) > 0;
    }

    /// <summary>
    /// Less than comparison
    /// </summary>
    /// <param name="l">
    /// The left operand of the less than comparison.
    /// </param>
    /// <param name="r">
    /// The right operand of the less than comparison.
    /// </param>
    /// <returns>
    /// True if the left operand of the comparison is less than the right operand;
    /// otherwise false.
    /// </returns>
    public static bool operator <(Hardness l, Hardness r)
    {
      return l.mValue < r.mValue;
    }

    /// <summary>
    /// Less than or equal comparison
    /// </summary>
    /// <param name="l">
    /// The left operand of the less than or equal comparison.
    /// </param>
    /// <param name="r">
    /// The right operand of the less than or equal comparison.
    /// </param>
    /// <returns>
    /// True if the left operand of the comparison is less than or equal to 
    /// the right operand; otherwise false.
    /// </returns>

    public static bool operator <=(Hardness l, Hardness r)
    {
      return l.mValue <= r.mValue || l == r;
    }

    /// <summary>
    /// Greater than or equal comparison
    /// </summary>
    /// <param name="l">
    /// The left operand of the greater than or equal comparison.
    /// </param>
    /// <param name="r">
    /// The right operand of the greater than or equal comparison.
    /// </param>
    /// <returns>
    /// True if the left operand of the comparison is greater than or equal to 
    /// the right operand; otherwise false.
    /// </returns>

    public static bool operator >=(Hardness l, Hardness r)
    {
      return l.mValue >= r.mValue || l == r;
    }

    /// <summary>
    /// Greater than comparison
    /// </summary>
    /// <param name="l">
    /// The left operand of the greater than comparison.
    /// </param>
    /// <param name="r">
    /// The right operand of the greater than comparison.
    /// </param>
    /// <returns>
    /// True if the left operand of the comparison is greater than the right operand;
    /// otherwise false.
    /// </returns>

    public static bool operator >(Hardness l, Hardness r)
    {
      return l.mValue > r.mValue;
    }

    /// <summary>
    /// Addition operator, adds the second value to the first value 
    /// and returns the result.
    /// </summary>
    /// <param name="l">
    /// The left operand of the addition.
    /// </param>
    /// <param name="r">
    /// The right operand of the addition.
    /// </param>
    /// <returns>
    /// The sum of the addition.
    /// </returns>
    public static Hardness operator +(Hardness l, Hardness r)
    {
      return new Hardness(l.mValue + r.mValue);
    }

    /// <summary>
    /// Unary minus operator
    /// </summary>
    /// <param name="l">
    /// The operand of the unary minus expression.
    /// </param>
    /// <returns>
    /// The unary minus of the argument.
    /// </returns>
    public static Hardness operator -(Hardness l)
    {
      return new Hardness(-l.mValue);
    }

    /// <summary>
    /// Subtraction operator, subtracts the second value from the first 
    /// value and returns the result.
    /// </summary>
    /// <param name="l">
    /// The left operand of the subtraction.
    /// </param>
    /// <param name="r">
    /// The right operand of the subtraction.
    /// </param>
    /// <returns>
    /// The difference of the subtraction.
    /// </returns>
    public static Hardness operator -(Hardness l, Hardness r)
    {
      return new Hardness(l.mValue - r.mValue);
    }

    /// <summary>
    /// Scale operator (multiply)
    /// </summary>
    /// <param name="l">The unit value to scale</param>
    /// <param name="r">The scale factor</param>
    /// <returns>The result of the scaling</returns>
    public static Hardness operator *(Hardness l, double r)
    {
      return new Hardness(l.mValue * r);
    }

    /// <summary>
    /// Scale operator (multiply)
    /// </summary>
    /// <param name="l">The unit value to scale</param>
    /// <param name="r">The scale factor</param>
    /// <returns>The result of the scaling</returns>
    public static Hardness operator *(double l, Hardness r)
    {
      return new Hardness(l * r.mValue);
    }

    /// <summary>
    /// General scaling conversion from Seawater equivalent Hardness to mass flow rate (alternate sequence)
    /// </summary>
    /// <param name="l">The Hardness value (as 10^6ths equivalent value of seawater)</param>
    /// <param name="r">The water flow rate (in Grams per Second)</param>
    /// <returns>The resultant mass flow rate</returns>
    public static MassRate operator *(Hardness l, MassRate r)
    {
      return l.mValue * r;
    }

    /// <summary>
    /// General scaling conversion from Seawater equivalent Hardness to mass flow rate
    /// </summary>
    /// <param name="l">The water flow rate</param>
    /// <param name="r">The Seawater equivalent Hardness</param>
    /// <returns>The resultant mass flow rate</returns>
    public static MassRate operator *(MassRate l, Hardness r)
    {
      return l * r.mValue;
    }


    /// <summary>
    /// Division operator, divides the first value by the second value
    /// and returns the result.
    /// </summary>
    /// <param name="l">
    /// The left operand of the division.
    /// </param>
    /// <param name="r">
    /// The right operand of the division.
    /// </param>
    /// <returns>
    /// The quotient of the division.
    /// </returns>
    public static Hardness operator /(Hardness l, double r)
    {
      return new Hardness(l.mValue / r);
    }

    /// <summary>
    /// Division operator, divides the first value by the second value
    /// and returns the result.
    /// </summary>
    /// <param name="l">
    /// The left operand of the division.
    /// </param>
    /// <param name="r">
    /// The right operand of the division.
    /// </param>
    /// <returns>
    /// The quotient of the division.
    /// </returns>
    public static double operator /(Hardness l, Hardness r)
    {
      return l.mValue / r.mValue;
    }

    /// <summary>
    /// Remainder operator, computes the remainder after dividing its first 
    /// operand by its second.
    /// </summary>
    /// <param name="l">
    /// The left operand of the remainder operation.
    /// </param>
    /// <param name="r">
    /// The right operand of the remainder operation.
    /// </param>
    /// <returns>
    /// The remainder operator, computes the remainder after dividing its first 
    /// operand by its second.
    /// </returns>
    public static Hardness operator %(Hardness l, Hardness r)
    {
      return new Hardness(l.mValue % r.mValue);
    }

    public static Hardness Min(Hardness l, Hardness r)
    {
      return l.mValue > r.mValue ? r : l;
    }

    public static Hardness Max(Hardness l, Hardness r)
    {
      return l.mValue >= r.mValue ? l : r;
    }


    #endregion
  }
}
