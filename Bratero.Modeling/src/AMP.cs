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
  /// Primary data type for holding the concentration of the species AMP, expressed in ppm
  /// </summary>
  [GeneratedCode("Bratero.Modeling.Species", "1.0")]
  [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "type", Target = "Species.AMP", Justification = "The float type refers to the scalar type of this species, and so it not Cross CLS compliantt")]
  [DataContract]
  [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
  public struct AMP : ISpecies, IFormattable, IComparable, IComparable<AMP>, IScalar<SpeciesSubunit>
  {
    #region Constants

    internal const int NUM_P_IONS = 3; // number of P ions present per molecule
    public const string SHORT_NAME = "AMP";

    /// <summary>
    /// The equivalent weight of the species
    /// </summary>
    internal static MolarMass EQUIVALENT_WEIGHT
    {
      get { return new MolarMass(48.83387, MolarMass.Subunit.gram_per_mole); }
    }

    /// <summary>
    /// The formula weight of the species
    /// </summary>
    internal static MolarMass FORMULA_WEIGHT
    {
      get { return new MolarMass(293.00322, MolarMass.Subunit.gram_per_mole); }
    }

    /// <summary>
    /// Scalar subunit labels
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

    public static readonly Conversion<Subunit> Conversions =
      new ProportionalConversion<Subunit>(
        Abbreviations.ResourceManager,
        Descriptions.ResourceManager,
        new double[] 
        { 
          1.0,  // MassFraction
          0.01,  // Percent, % by mass
          1.0e-6,  // parts per million, ppm
          1.0e-9,  // parts per billion, ppb
          FORMULA_WEIGHT / 3.0 / Orthophosphate.FORMULA_WEIGHT * 1.0e-6, // PpmAsPo4
          1e-6,  // milligram per liter (mg/l)
          1e-9,   // microgram per liter (ug/l)
        });

    static readonly MolarMass mWeight = new MolarMass(293.00322, MolarMass.Subunit.gram_per_mole);
    public static readonly AMP
          Zero = new AMP(0.0);

    #endregion

    #region Constructors

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="value">Mass fraction value.</param>
    internal AMP(
                       double value)
    {
      mValue = value;
    }


    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="value">A concentration</param>
    /// <param name="subunit">The subunit of concentration</param>
    public AMP(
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
    /// The electrical charge of the species as a negative number.
    /// </summary>
    public int Charge
    {
      get
      {
        return -NUM_P_IONS * 2;
      }
    }

    /// <summary>
    /// The full name of the species as a string.
    /// </summary>
    /// <since>7</since>
    public string Name
    {
      get { return Names.AMP; }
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
        return SpeciesType.Anion;
      }
    }

    /// <since>7</since>
    public SpeciesSubunit AvailableSubunits
    {
      get
      {
        return (SpeciesSubunit.Percent |
                SpeciesSubunit.Ppm |
                SpeciesSubunit.Ppb |
                SpeciesSubunit.MilligramPerLiter |
                SpeciesSubunit.MicrogramPerLiter
               );
      }
    }

    #endregion

    #region Indexers
    /// <summary>
    /// Retrieve the value of the AMP in the given subunit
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
    /// Returns a string representation of the AMP using the default subunit.
    /// </summary>
    /// <returns>A string representation of the AMP</returns>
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

    public static AMP FromMolarConcentration(MolarConcentration concentration, Density solvent)
    {
      return new AMP(concentration * mWeight / solvent);
    }


    ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
    {
      return FromMolarConcentration(concentration, solvent);
    }

    public Density ToDensity(Density substanceDensity)
    {
      return mValue * substanceDensity;
    }

    public static AMP FromDensity(Density speciesDensity, Density substanceDensity)
    {
      return new AMP(speciesDensity / substanceDensity);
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
      if (obj is AMP)
      {
        return mValue.CompareTo(((AMP)obj).mValue);
      }
      throw new ArgumentException(
              string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
    }

    public int CompareTo(AMP other)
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
      return obj is AMP && this == (AMP)obj;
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
    public static bool operator ==(AMP l, AMP r)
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
    public static bool operator !=(AMP l, AMP r)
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
    public static bool operator <(AMP l, AMP r)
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

    public static bool operator <=(AMP l, AMP r)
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

    public static bool operator >=(AMP l, AMP r)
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

    public static bool operator >(AMP l, AMP r)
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
    public static AMP operator +(AMP l, AMP r)
    {
      return new AMP(l.mValue + r.mValue);
    }

    /// <summary>
    /// Adds AMP and HEDP, both as ppm PO4, to give the total organic phosphate.
    /// </summary>
    public static TotalOrganicPhosphate operator +(AMP l, HEDP r)
    {
      return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
    }

    /// <summary>
    /// Adds AMP and PSO, both as ppm PO4, to give the total organic phosphate.
    /// </summary>
    public static TotalOrganicPhosphate operator +(AMP l, PSO r)
    {
      return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
    }

    /// <summary>
    /// Adds AMP and PBTC, both as ppm PO4, to give the total organic phosphate.
    /// </summary>
    public static TotalOrganicPhosphate operator +(AMP l, PBTC r)
    {
      return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
    }

    /// <summary>
    /// Adds AMP and TEAP, both as ppm PO4, to give the total organic phosphate.
    /// </summary>
    public static TotalOrganicPhosphate operator +(AMP l, TEAP r)
    {
      return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
    }

    /// <summary>
    /// Adds AMP and PAPEMP, both as ppm PO4, to give the total organic phosphate.
    /// </summary>
    public static TotalOrganicPhosphate operator +(AMP l, PAPEMP r)
    {
      return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
    }

    /// <summary>
    /// Adds AMP and HPA, both as ppm PO4, to give the total organic phosphate.
    /// </summary>
    public static TotalOrganicPhosphate operator +(AMP l, HPA r)
    {
      return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
    }

    /// <summary>
    /// Adds AMP and HMDTMP, both as ppm PO4, to give the total organic phosphate.
    /// </summary>
    public static TotalOrganicPhosphate operator +(AMP l, HMDTMP r)
    {
      return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4], SpeciesSubunit.PpmAsPO4);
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
    public static AMP operator -(AMP l)
    {
      return new AMP(-l.mValue);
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
    public static AMP operator -(AMP l, AMP r)
    {
      return new AMP(l.mValue - r.mValue);
    }

    /// <summary>
    /// Scale operator (multiply)
    /// </summary>
    /// <param name="l">The unit value to scale</param>
    /// <param name="r">The scale factor</param>
    /// <returns>The result of the scaling</returns>
    public static AMP operator *(AMP l, double r)
    {
      return new AMP(l.mValue * r);
    }

    /// <summary>
    /// Scale operator (multiply)
    /// </summary>
    /// <param name="l">The unit value to scale</param>
    /// <param name="r">The scale factor</param>
    /// <returns>The result of the scaling</returns>
    public static AMP operator *(double l, AMP r)
    {
      return new AMP(l * r.mValue);
    }

    /// <summary>
    /// General scaling conversion from Seawater equivalent AMP to mass flow rate (alternate sequence)
    /// </summary>
    /// <param name="l">The AMP value (as 10^6ths equivalent value of seawater)</param>
    /// <param name="r">The water flow rate (in Grams per Second)</param>
    /// <returns>The resultant mass flow rate</returns>
    public static MassRate operator *(AMP l, MassRate r)
    {
      return l.mValue * r;
    }

    /// <summary>
    /// General scaling conversion from Seawater equivalent AMP to mass flow rate
    /// </summary>
    /// <param name="l">The water flow rate</param>
    /// <param name="r">The Seawater equivalent AMP</param>
    /// <returns>The resultant mass flow rate</returns>
    public static MassRate operator *(MassRate l, AMP r)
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
    public static AMP operator /(AMP l, double r)
    {
      return new AMP(l.mValue / r);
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
    public static double operator /(AMP l, AMP r)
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
    public static AMP operator %(AMP l, AMP r)
    {
      return new AMP(l.mValue % r.mValue);
    }

    public static AMP Min(AMP l, AMP r)
    {
      return l.mValue > r.mValue ? r : l;
    }

    public static AMP Max(AMP l, AMP r)
    {
      return l.mValue >= r.mValue ? l : r;
    }


    #endregion
  }
}
