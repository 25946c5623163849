using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
  /// <summary>
  /// Represents MOPA in Bratero.Modeling.
  /// </summary>
  [GeneratedCode("Bratero.Modeling.Species", "1.0")]
  [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
  [DataContract]
  public struct MOPA : ISpecies, IFormattable, IComparable, IComparable<MOPA>, IScalar<SpeciesSubunit>
  {
    public const string SHORT_NAME = "MOPA";

    /// <summary>
    /// Describes the subunits available to species. Mass sub-unit ("x mass") is the default. 
    /// </summary>
    public enum Subunit
    {
      MassFraction,
      Percent,
      Ppm,
      Ppb,
      PpmAsCaCO3,
      PpbAsCaCO3,
      PpmAsN,
      MilligramPerLiter,
      MicrogramPerLiter,
      MilligramPerLiterAsCaCO3,
      MicrogramPerLiterAsCaCO3,
      MilligramPerLiterAsN
    }

    public static readonly Conversion<Subunit> Conversions = new ProportionalConversion<Subunit>
      (
      Abbreviations.ResourceManager,
      Descriptions.ResourceManager,
      1.0,
      1e-2,
      1e-6,
      1e-9,
      EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6,
      EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9,
      FORMULA_WEIGHT / Nitrogen.FORMULA_WEIGHT * 1e-6,
      1e-6,
      1e-9,
      EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6,
      EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9,
      FORMULA_WEIGHT / Nitrogen.FORMULA_WEIGHT * 1e-6
      );

    private static readonly MolarMass mWeight = new MolarMass(89.1370, MolarMass.Subunit.gram_per_mole);
    internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(89.1370, MolarMass.Subunit.gram_per_mole); } }
    internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(89.1370, MolarMass.Subunit.gram_per_mole); } }
    /// <summary>
    /// The molecular weight of the species.
    /// </summary>
    public MolarMass Weight { get { return mWeight; } }
    /// <summary>
    /// The equivalent weight of the species, for acid-base reactions.
    /// </summary>
    public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }
    /// <summary>
    /// The species charge
    /// </summary>
    public Int32 Charge { get { return 0; } }
    public String Name { get { return Names.MOPA; } }
    public String ShortName { get { return SHORT_NAME; } }
    public SpeciesType Type { get { return SpeciesType.Volatile; } }
    /// <summary>
    /// Describes allowable sub-units for species
    /// </summary>
    public SpeciesSubunit AvailableSubunits
    {
      get
      {
        return SpeciesSubunit.Percent |
          SpeciesSubunit.Ppm |
          SpeciesSubunit.Ppb |
          SpeciesSubunit.PpmAsCaCO3 |
          SpeciesSubunit.PpmAsN |
          SpeciesSubunit.PpbAsCaCO3 |
          SpeciesSubunit.MilligramPerLiter |
          SpeciesSubunit.MicrogramPerLiter |
          SpeciesSubunit.MilligramPerLiterAsCaCO3 |
          SpeciesSubunit.MicrogramPerLiterAsCaCO3 |
          SpeciesSubunit.MilligramPerLiterAsN;
      }
    }

    [DataMember]
    internal Double mValue;

    /// <summary>
    /// Initializes an instance of <see cref="MOPA"/>
    /// </summary>
    public MOPA(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }
    internal MOPA(double value) { mValue = value; }

    // Implement ISpecies
    public double this[SpeciesSubunit subunit] { get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); } }
    /// <summary>
    /// Gets the localized abbreviated name for specified subunit
    /// </summary>
    public String Abbreviation(SpeciesSubunit subunit) { return Conversions.Abbreviation(ToTypeSubunit(subunit)); }
    ISpecies ISpecies.ApplyFactor(double factor) { return this * factor; } // Implicit cast to ISpecies
    /// <summary>
    /// Gets the localized descriptive name for specified subunit
    /// </summary>
    public String Description(SpeciesSubunit subunit) { return Conversions.Description(ToTypeSubunit(subunit)); }
    /// <summary>
    /// Gets the value and localized abbreviation for the mass sub-unit
    /// </summary>
    public override String ToString() { return Conversions.ToString(mValue, null, null); }
    public String ToString(String format, IFormatProvider provider) { return Conversions.ToString(mValue, format, provider); }

    public MolarConcentration ToMolarConcentration(Density solvent) { return mValue * solvent / Weight; }
    public static MOPA FromMolarConcentration(MolarConcentration concentration, Density solvent) { return new MOPA(concentration * mWeight / solvent); }
    ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) { return FromMolarConcentration(concentration, solvent); }
    public Density ToDensity(Density substanceDensity) { return mValue * substanceDensity; }
    public static MOPA FromDensity(Density speciesDensity, Density substanceDensity) { return new MOPA(speciesDensity / substanceDensity); }
    ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity) { return FromDensity(speciesDensity, substanceDensity); }

    private static int ToTypeSubunit(SpeciesSubunit subunit)
    {
      return (Int32)Enum.Parse(typeof(Subunit), subunit.ToString());
    }

    // Implement IComparable, IComparable<MOPA>
    public Int32 CompareTo(Object obj)
    {
      if (obj is MOPA) return mValue.CompareTo(((MOPA)obj).mValue);
      throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
    }
    public Int32 CompareTo(MOPA other) { return mValue.CompareTo(other.mValue); }
    public override int GetHashCode() { return mValue.GetHashCode(); }
    public override Boolean Equals(Object obj) { return (obj is MOPA) && (this == (MOPA)obj); }
    public static readonly MOPA Zero = new MOPA(0.0);
    public static Boolean operator ==(MOPA l, MOPA r) { return Math.Abs(l.mValue - r.mValue) == 0.0; }
    public static Boolean operator !=(MOPA l, MOPA r) { return Math.Abs(l.mValue - r.mValue) > 0.0; }

    public static Boolean operator <(MOPA l, MOPA r) { return l.mValue < r.mValue; }
    public static Boolean operator <=(MOPA l, MOPA r) { return l.mValue <= r.mValue || l == r; }
    public static Boolean operator >=(MOPA l, MOPA r) { return l.mValue >= r.mValue || l == r; }
    public static Boolean operator >(MOPA l, MOPA r) { return l.mValue > r.mValue; }

    public static MOPA operator +(MOPA l, MOPA r) { return new MOPA(l.mValue + r.mValue); }
    public static MOPA operator -(MOPA l) { return new MOPA(-l.mValue); }
    public static MOPA operator -(MOPA l, MOPA r) { return new MOPA(l.mValue - r.mValue); }
    public static MOPA operator *(MOPA l, double r) { return new MOPA(l.mValue * r); }
    public static MOPA operator *(double l, MOPA r) { return new MOPA(l * r.mValue); }
    public static MassRate operator *(MOPA l,MassRate r) { return l.mValue * r; }
    public static MassRate operator *(MassRate l,MOPA r) { return l * r.mValue; }
    public static MOPA operator /(MOPA l, double r) { return new MOPA(l.mValue / r); }
    public static double operator /(MOPA l, MOPA r) { return l.mValue / r.mValue; }
    public static MOPA operator %(MOPA l, MOPA r) { return new MOPA(l.mValue % r.mValue); }

    public static MOPA Min(MOPA l, MOPA r) { return l.mValue > r.mValue ? r : l; }
    public static MOPA Max(MOPA l, MOPA r) { return l.mValue >= r.mValue ? l : r; }
  }
}
