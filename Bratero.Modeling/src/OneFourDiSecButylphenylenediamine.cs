using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using FormulaWeight = Velrirel.Numerics.SI.MolarMass;
using Density = Velrirel.Numerics.SI.Density;
using MassRate = Velrirel.Numerics.SI.MassRate;
using Mass = Velrirel.Numerics.SI.Mass;
using MolarConcentration = Velrirel.Numerics.SI.MolarConcentration;
using MolarMass = Velrirel.Numerics.SI.MolarMass;

namespace Bratero.Modeling.Species
{
  /// <summary>
  /// Represents the OneFourDiSecButylphenylenediamine.
  /// </summary>
  [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
  [GeneratedCode("Bratero.Modeling.Species", "1.0"), DataContract]
  public struct OneFourDiSecButylphenylenediamine : ISpecies, IFormattable, IComparable, IComparable<OneFourDiSecButylphenylenediamine>, IScalar<SpeciesSubunit>
  {
    /// <summary>
    /// Represents the short name for this species, this is usually the symbol of the chemical element or the chemical formula of the chemical compound or ion.
    /// </summary>
    public const string SHORT_NAME = "PDA";

    #region Subunit Definitions

    /// <summary>
    /// Subunit definition.
    /// </summary>
    public enum Subunit
    {
      MassFraction,
      Percent,
      Ppm,
      Ppb,
      PpmAsCaCO3,
      PpbAsCaCO3,
      MilligramPerLiter,
      MicrogramPerLiter,
      MilligramPerLiterAsCaCO3,
      MicrogramPerLiterAsCaCO3,
      MilliEquivalentPerLiter,
    }

    /// <summary>
    /// Conversions from and to all units.
    /// </summary>
    public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager,
      1,
      1E-2,
      1E-6,
      1E-9,
      EQUIVALENT_WEIGHT/CalciumCarbonate.EQUIVALENT_WEIGHT*1E-6,
      EQUIVALENT_WEIGHT/CalciumCarbonate.EQUIVALENT_WEIGHT*1E-9,
      1E-6,
      1E-9,
      EQUIVALENT_WEIGHT/CalciumCarbonate.EQUIVALENT_WEIGHT*1E-6,
      EQUIVALENT_WEIGHT/CalciumCarbonate.EQUIVALENT_WEIGHT*1E-9,
      EQUIVALENT_WEIGHT[MolarMass.Subunit.gram_per_mole]*1E-6);
    #endregion

    [DataMember]
    internal double mValue;

    #region Constructors

    internal OneFourDiSecButylphenylenediamine(double value)
    {
      mValue = value;
    }

    #endregion

    #region Static Members

    internal static MolarMass EQUIVALENT_WEIGHT
    {
      get { return (new MolarMass(220.350, MolarMass.Subunit.gram_per_mole)); }
    }

    internal static MolarMass FORMULA_WEIGHT
    {
      get { return (new MolarMass(220.350, MolarMass.Subunit.gram_per_mole)); }
    }

    private static readonly MolarMass mWeight = new MolarMass(220.350, MolarMass.Subunit.gram_per_mole);

    /// <summary>
    /// Gets the molar mass of this chemical.
    /// </summary>
    public MolarMass Weight
    {
      get { return (mWeight); }
    }

    /// <summary>
    /// Gets the equivalent weight.
    /// </summary>
    public MolarMass EquivalentWeight
    {
      get { return (EQUIVALENT_WEIGHT); }
    }

    /// <summary>
    /// Gets the electric charge.
    /// </summary>
    public int Charge
    {
      get { return(0); }
    }
    #endregion

    #region Instance Members

    /// <summary>
    /// Gets the name of the concentration or mass fraction of this species as owned by a <see cref="Substance"/>.
    /// </summary>
    public string Name
    {
      get { return Names.OneFourDiSecButylphenylenediamine; }
    }

    /// <summary>
    /// Gets the short name for this species, this is usually the symbol of the chemical element or the chemical formula of the chemical compound.
    /// </summary>
    public string ShortName
    {
      get { return SHORT_NAME; }
    }

    /// <summary>
    /// Gets the <see cref="SpeciesType"/>, e.g. Element, Molecule, Ceration, Anion, Solids, etc.
    /// </summary>
    public SpeciesType Type
    {
      get { return SpeciesType.Other ; }
    }

    /// <summary>
    /// Available subunits.
    /// </summary>
    public SpeciesSubunit AvailableSubunits
    {
        get { return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb | SpeciesSubunit.PpmAsCaCO3 | SpeciesSubunit.PpbAsCaCO3 | SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter | SpeciesSubunit.MilligramPerLiterAsCaCO3 | SpeciesSubunit.MicrogramPerLiterAsCaCO3 | SpeciesSubunit.MilliEquivalentPerLiter ; }
    }

    public double InfiniteDilutionConductivityContribution
    {
        get { return 0.0; }
    }

    public double ConductivityContributionSlope
    {
        get { return 0.0; }
    }

      /// <summary>
      /// Creates a new instance of <see cref="OneFourDiSecButylphenylenediamine"/> using a subunit as specidied by <see cref="SpeciesSubunit"/>.
      /// </summary>
      /// <param name="value">The value.</param>
      /// <param name="subunit">The <see cref="SpeciesSubunit"/> of the value.</param>
      public OneFourDiSecButylphenylenediamine(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
    {
    }

    /// <summary>
    /// Gets the value of this chemical/species using a subunit as specified by <see cref="SpeciesSubunit"/>.
    /// </summary>
    /// <param name="subunit"></param>
    /// <returns></returns>
    public double this[SpeciesSubunit subunit]
    {
      get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
    }

    /// <summary>
    /// Returns the unit used by the <see cref="ToString"/> member.
    /// </summary>
    /// <param name="subunit">The subunit as specified by <see cref="SpeciesSubunit"/>.</param>
    /// <returns>The abbreviation of the specified subunit.</returns>
    public string Abbreviation(SpeciesSubunit subunit)
    {
      return Conversions.Abbreviation(ToTypeSubunit(subunit));
    }

    ISpecies ISpecies.ApplyFactor(double factor)
    {
        return (ISpecies)(this * factor);
    }

    /// <summary>
    /// Returns the description of the unit used by the <see cref="ToString"/> member.
    /// </summary>
    /// <param name="subunit">The subunit as is used by <see cref="ToString()"/>. </param>
    /// <returns></returns>
    public string Description(SpeciesSubunit subunit)
    {
      return Conversions.Description(ToTypeSubunit(subunit));
    }
      /// <summary>
    /// Converts the mValue to the string representation using the culture information of the currently executing thread.
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      return Conversions.ToString(mValue);
    }

    /// <summary>
    /// Converts the mValue to string using the specified culture information.
    /// </summary>
    /// <param name="provider">A data structure that contains culture-specific formatting information.</param>
    /// <param name="format">A string formt that is used to format the double-precision floating-point number.</param>
    /// <returns></returns>
    public string ToString(string format, IFormatProvider provider)
    {
      return Conversions.ToString(mValue, format, provider);
    }

    /// <summary>
    /// Converts the instance to a <see cref="MolarConcentration"/>, e.g. what's dependent on the molarity of the species as opposed to what's dependent on the. mass fraction.
    /// </summary>
    /// <param name="solvent">The density of the mixture or solvent that holds the <see cref="OneFourDiSecButylphenylenediamine"/>. E.g. when diluting the chemical by volume.</param>
    /// <returns>The <see cref="MolarConcentration"/>.</returns>
    public MolarConcentration ToMolarConcentration(Density solvent)
    {
      return (mValue * solvent / Weight);
    }

    /// <summary>
    /// Constructs a new instance of this species using a concentration.
    /// </summary>
    /// <param name="concentration">The concentration.</param>
    /// <param name="solvent">The density of the mixture or solvent that holds the <see cref="OneFourDiSecButylphenylenediamine"/>. E.g. when diluting the chemical by volume.</param>
    /// <returns></returns>
    public static OneFourDiSecButylphenylenediamine FromMolarConcentration(MolarConcentration concentration, Density solvent)
    {
      return new OneFourDiSecButylphenylenediamine(concentration * mWeight / solvent);
    }

    ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
    {
      return (ISpecies)FromMolarConcentration(concentration, solvent);
    }

    /// <summary>
    /// Converts the instance to a <see cref="Density"/>, e.g. what's dependent on the density of the species as opposed to what's dependent on the. mass fraction.
    /// </summary>
    /// <param name="substanceDensity">The density of the substance containing the species.</param>
    /// <returns>The <see cref="Density"/>.</returns>
    public Density ToDensity(Density substanceDensity)
    {
      return (mValue * substanceDensity);
    }

    /// <summary>
    /// Constructs a new instance of this species using a density.
    /// </summary>
    /// <param name="speciesDensity">The density of the species.</param>
    /// <param name="substanceDensity">The density of the substance that holds the <see cref="OneFourDiSecButylphenylenediamine"/>.</param>
    /// <returns></returns>
    public static OneFourDiSecButylphenylenediamine FromDensity(Density speciesDensity, Density substanceDensity)
    {
      return new OneFourDiSecButylphenylenediamine(speciesDensity / substanceDensity);
    }

    ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
    {
      return (ISpecies)FromDensity(speciesDensity, substanceDensity);
    }

    static private int ToTypeSubunit(SpeciesSubunit subunit)
    {
      return ((int)Enum.Parse(typeof(Subunit), subunit.ToString()));
    }
    #endregion

    #region IComparable and IComparable<OneFourDiSecButylphenylenediamine> Member

    public int CompareTo(object obj)
    {
      if (obj is OneFourDiSecButylphenylenediamine)
      {
        return (this.mValue.CompareTo(((OneFourDiSecButylphenylenediamine)obj).mValue));
      }
      throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "OneFourDiSecButylphenylenediamine"));
    }

    public int CompareTo(OneFourDiSecButylphenylenediamine other)
    {
      return (this.mValue.CompareTo(other.mValue));
    }

    #endregion

    #region System.Object Overrides

    public override int GetHashCode()
    {
      return (mValue.GetHashCode());
    }

    public override bool Equals(object obj)
    {
      return ((obj is OneFourDiSecButylphenylenediamine) ? (this == (OneFourDiSecButylphenylenediamine)obj) : (false));
    }

    #endregion

    #region Overloaded Operators

    /// <summary>
    /// Logically tests if two <see cref="OneFourDiSecButylphenylenediamine"/> objects are not equal.
    /// </summary>
    /// <param name="l"></param>
    /// <param name="r"></param>
    /// <returns></returns>
    /// <remarks>
    /// The objects are considered logically unequal if the absolute difference between the double precision floating point values is more than 0.
    /// </remarks>
    public static bool operator !=(OneFourDiSecButylphenylenediamine l, OneFourDiSecButylphenylenediamine r)
    {
      return (Math.Abs(l.mValue - r.mValue) > 0 ? true : false);
    }

    /// <summary>
    /// Logically tests if two <see cref="OneFourDiSecButylphenylenediamine"/> objects are equal.
    /// </summary>
    /// <param name="l"></param>
    /// <param name="r"></param>
    /// <returns></returns>
    /// <remarks>
    /// The objects are considered logically equal if the absolute difference between the double precision floating point values is 0.
    /// </remarks>
    public static bool operator ==(OneFourDiSecButylphenylenediamine l, OneFourDiSecButylphenylenediamine r)
    {
      return (Math.Abs(l.mValue - r.mValue) == 0 ? true : false);
    }

    /// <summary>
    /// Logically tests if the left <see cref="OneFourDiSecButylphenylenediamine"/> object is less than the right <see cref="OneFourDiSecButylphenylenediamine"/>.
    /// </summary>
    /// <param name="l"></param>
    /// <param name="r"></param>
    /// <returns></returns>
    public static bool operator <(OneFourDiSecButylphenylenediamine l, OneFourDiSecButylphenylenediamine r) { return (l.mValue < r.mValue); }

    /// <summary>
    /// Logically tests if the left <see cref="OneFourDiSecButylphenylenediamine"/> object is less than or equal to the right <see cref="OneFourDiSecButylphenylenediamine"/>.
    /// </summary>
    /// <param name="l"></param>
    /// <param name="r"></param>
    /// <returns></returns>
    /// <remarks>
    /// The side of the inequality that is logically greater is determined by the "==" operator, e.g. if l.mValue and r.mValue are logically equal then l &lt;= r evaluates to true.
    /// </remarks>
    public static bool operator <=(OneFourDiSecButylphenylenediamine l, OneFourDiSecButylphenylenediamine r) { return ((l.mValue <= r.mValue) || (l == r)); }

    /// <summary>
    /// Logically tests if the left <see cref="OneFourDiSecButylphenylenediamine"/> object is greater than or equal to the right <see cref="OneFourDiSecButylphenylenediamine"/>.
    /// </summary>
    /// <param name="l"></param>
    /// <param name="r"></param>
    /// <returns></returns>
    /// <remarks>
    /// The side of the inequality that is logically greater is determined by the "==" operator, e.g. if l.mValue and r.mValue are logically equal then l &gt;= r evaluates to true.
    /// </remarks>
    public static bool operator >=(OneFourDiSecButylphenylenediamine l, OneFourDiSecButylphenylenediamine r) { return ((l.mValue >= r.mValue) || (l == r)); }

    /// <summary>
    /// Logically tests if the left <see cref="OneFourDiSecButylphenylenediamine"/> object is greater than the right <see cref="OneFourDiSecButylphenylenediamine"/>.
    /// </summary>
    /// <param name="l"></param>
    /// <param name="r"></param>
    /// <returns></returns>
    public static bool operator >(OneFourDiSecButylphenylenediamine l, OneFourDiSecButylphenylenediamine r) { return (l.mValue > r.mValue); }

    /// <summary>
    /// Returns the sum of two <see cref="OneFourDiSecButylphenylenediamine"/> objects.
    /// </summary>
    /// <param name="l"></param>
    /// <param name="r"></param>
    /// <returns></returns>
    /// <remarks>
    /// The units of both arguments must be the same, no conversion between units will be performed.
    /// </remarks>
    public static OneFourDiSecButylphenylenediamine operator +(OneFourDiSecButylphenylenediamine l, OneFourDiSecButylphenylenediamine r) { return (new OneFourDiSecButylphenylenediamine(l.mValue + r.mValue)); }

    /// <summary>
    /// Returns the negation of a <see cref="OneFourDiSecButylphenylenediamine"/> object.
    /// </summary> 
    /// <param name="l"></param>
    /// <returns></returns>
    public static OneFourDiSecButylphenylenediamine operator -(OneFourDiSecButylphenylenediamine l) { return (new OneFourDiSecButylphenylenediamine(-l.mValue)); }

    /// <summary>
    /// Returns the difference between two <see cref="OneFourDiSecButylphenylenediamine"/> objects.
    /// </summary>
    /// <param name="l"></param>
    /// <param name="r"></param>
    /// <returns></returns>
    /// <remarks>
    /// The units of both arguments must be the same, no conversion between units will be performed.
    /// </remarks>
    public static OneFourDiSecButylphenylenediamine operator -(OneFourDiSecButylphenylenediamine l, OneFourDiSecButylphenylenediamine r) { return (new OneFourDiSecButylphenylenediamine(l.mValue - r.mValue)); }

    /// <summary>
    /// Scales a <see cref="OneFourDiSecButylphenylenediamine"/> object by a double-precision floating point value.
    /// </summary>
    /// <param name="l"></param>
    /// <param name="r"></param>
    /// <returns></returns>
    /// <remarks>
    /// Scaling or multiplication is only defined for a <see cref="OneFourDiSecButylphenylenediamine"/> object and a double precision floating point value, in that order.
    /// </remarks>
    public static OneFourDiSecButylphenylenediamine operator *(OneFourDiSecButylphenylenediamine l, double r) { return (new OneFourDiSecButylphenylenediamine(l.mValue * r)); }

    public static OneFourDiSecButylphenylenediamine operator *(double l, OneFourDiSecButylphenylenediamine r) { return (new OneFourDiSecButylphenylenediamine(l * r.mValue)); }

    public static MassRate operator *(OneFourDiSecButylphenylenediamine l, MassRate r) { return (l.mValue * r); }

    public static MassRate operator *(MassRate l, OneFourDiSecButylphenylenediamine r) { return (l * r.mValue); }

    public static Mass operator *(OneFourDiSecButylphenylenediamine l, Mass r) { return (l.mValue * r); }

    public static Mass operator *(Mass l, OneFourDiSecButylphenylenediamine r) { return (l * r.mValue); }

    /// <summary>
    /// Divides a <see cref="OneFourDiSecButylphenylenediamine"/> object by a double-precision floating point value or uses the "/" operator to compute the ratio of two <see cref="OneFourDiSecButylphenylenediamine"/> objects.
    /// </summary>
    /// <param name="l"></param>
    /// <param name="r"></param>
    /// <returns></returns>
    /// <remarks>
    /// You can divide a <see cref="OneFourDiSecButylphenylenediamine"/> object by a double-precision number to scale down the value, and you may divide two <see cref="OneFourDiSecButylphenylenediamine"/> objects to compute the ratio of the left over the right side. In the latter case no conversion between units will be performed.
    /// </remarks>
    public static OneFourDiSecButylphenylenediamine operator /(OneFourDiSecButylphenylenediamine l, double r) { return (new OneFourDiSecButylphenylenediamine(l.mValue / r)); }

    public static double operator /(OneFourDiSecButylphenylenediamine l, OneFourDiSecButylphenylenediamine r) { return (l.mValue / r.mValue); }

    /// <summary>
    /// Returns the remainder of the left hand <see cref="OneFourDiSecButylphenylenediamine"/> divided by the right hand side <see cref="OneFourDiSecButylphenylenediamine"/>.
    /// </summary>
    /// <param name="l"></param>
    /// <param name="r"></param>
    /// <returns></returns>
    public static OneFourDiSecButylphenylenediamine operator %(OneFourDiSecButylphenylenediamine l, OneFourDiSecButylphenylenediamine r) { return (new OneFourDiSecButylphenylenediamine(l.mValue % r.mValue)); }

    /// <summary>
    /// Returns the smaller of two <see cref="OneFourDiSecButylphenylenediamine"/>.
    /// </summary>
    /// <param name="l"></param>
    /// <param name="r"></param>
    /// <returns></returns>
    /// <remarks>
    /// The underlying double precision floating point values must be logically comparable for this function to make any sense.
    /// </remarks>
    public static OneFourDiSecButylphenylenediamine Min(OneFourDiSecButylphenylenediamine l, OneFourDiSecButylphenylenediamine r) { return ((l.mValue <= r.mValue) ? (l) : (r)); }

    /// <summary>
    /// Returns the larger of two <see cref="OneFourDiSecButylphenylenediamine"/>.
    /// </summary>
    /// <param name="l"></param>
    /// <param name="r"></param>
    /// <returns></returns>
    /// <remarks>
    /// The underlying double precision floating point values must be logically comparable for this function to make any sense.
    /// </remarks>
    public static OneFourDiSecButylphenylenediamine Max(OneFourDiSecButylphenylenediamine l, OneFourDiSecButylphenylenediamine r) { return ((l.mValue >= r.mValue) ? (l) : (r)); }
    #endregion

    public static readonly OneFourDiSecButylphenylenediamine Zero = new(0);
  }
}
