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
  /// Represents Molybdate in Bratero.Modeling.
  /// </summary>
  [GeneratedCode("Bratero.Modeling.Species", "1.0")]
  [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
  [DataContract]
  public struct Molybdate : ISpecies, IFormattable, IComparable, IComparable<Molybdate>, IScalar<SpeciesSubunit>
  {
    public const string SHORT_NAME = "MoO4";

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
      PpmAsMo,
      MilligramPerLiter,
      MicrogramPerLiter,
      MilligramPerLiterAsCaCO3,
      MicrogramPerLiterAsCaCO3,
      PpmAsMoO4,
      PpbAsMoO4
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
      FORMULA_WEIGHT / Molybdenum.FORMULA_WEIGHT * 1e-6,
      1e-6,
      1e-9,
      EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-6,
      EQUIVALENT_WEIGHT / CalciumCarbonate.EQUIVALENT_WEIGHT * 1e-9,
      1e-6,
      1e-9
      );

    private static readonly MolarMass mWeight = new MolarMass(159.9376, MolarMass.Subunit.gram_per_mole);
    internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(79.9688, MolarMass.Subunit.gram_per_mole); } }
    internal static MolarMass FORMULA_WEIGHT { get { return new MolarMass(159.9376, MolarMass.Subunit.gram_per_mole); } }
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
    public Int32 Charge { get { return -2; } }
    public String Name { get { return Names.Molybdate; } }
    public String ShortName { get { return SHORT_NAME; } }
    public SpeciesType Type { get { return SpeciesType.Anion; } }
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
          SpeciesSubunit.PpbAsCaCO3 |
          SpeciesSubunit.MilligramPerLiter |
          SpeciesSubunit.MicrogramPerLiter |
          SpeciesSubunit.MilligramPerLiterAsCaCO3 |
          SpeciesSubunit.MicrogramPerLiterAsCaCO3 |
          SpeciesSubunit.PpmAsMoO4 |
          SpeciesSubunit.PpbAsMoO4;
      }
    }

    [DataMember]
    internal Double mValue;

    /// <summary>
    /// Initializes an instance of <see cref="Molybdate"/>
    /// </summary>
    public Molybdate(double value, SpeciesSubunit subunit) : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) { }
    internal Molybdate(double value) { mValue = value; }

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
    public static Molybdate FromMolarConcentration(MolarConcentration concentration, Density solvent) { return new Molybdate(concentration * mWeight / solvent); }
    ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) { return FromMolarConcentration(concentration, solvent); }
    public Density ToDensity(Density substanceDensity) { return mValue * substanceDensity; }
    public static Molybdate FromDensity(Density speciesDensity, Density substanceDensity) { return new Molybdate(speciesDensity / substanceDensity); }
    ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity) { return FromDensity(speciesDensity, substanceDensity); }

    private static int ToTypeSubunit(SpeciesSubunit subunit)
    {
      return (Int32)Enum.Parse(typeof(Subunit), subunit.ToString());
    }

    // Implement IComparable, IComparable<Molybdate>
    public Int32 CompareTo(Object obj)
    {
      if (obj is Molybdate) return mValue.CompareTo(((Molybdate)obj).mValue);
      throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, "Molybdate"));
    }
    public Int32 CompareTo(Molybdate other) { return mValue.CompareTo(other.mValue); }
    public override int GetHashCode() { return mValue.GetHashCode(); }
    public override Boolean Equals(Object obj) { return (obj is Molybdate) && (this == (Molybdate)obj); }
    public static readonly Molybdate Zero = new Molybdate(0.0);
    public static Boolean operator ==(Molybdate l, Molybdate r) { return Math.Abs(l.mValue - r.mValue) == 0.0; }
    public static Boolean operator !=(Molybdate l, Molybdate r) { return Math.Abs(l.mValue - r.mValue) > 0.0; }

    public static Boolean operator <(Molybdate l, Molybdate r) { return l.mValue < r.mValue; }
    public static Boolean operator <=(Molybdate l, Molybdate r) { return l.mValue <= r.mValue || l == r; }
    public static Boolean operator >=(Molybdate l, Molybdate r) { return l.mValue >= r.mValue || l == r; }
    public static Boolean operator >(Molybdate l, Molybdate r) { return l.mValue > r.mValue; }

    public static Molybdate operator +(Molybdate l, Molybdate r) { return new Molybdate(l.mValue + r.mValue); }
    public static Molybdate operator -(Molybdate l) { return new Molybdate(-l.mValue); }
    public static Molybdate operator -(Molybdate l, Molybdate r) { return new Molybdate(l.mValue - r.mValue); }
    public static Molybdate operator *(Molybdate l, double r) { return new Molybdate(l.mValue * r); }
    public static Molybdate operator *(double l, Molybdate r) { return new Molybdate(l * r.mValue); }
    public static MassRate operator *(Molybdate l,MassRate r) { return l.mValue * r; }
    public static MassRate operator *(MassRate l,Molybdate r) { return l * r.mValue; }
    public static Molybdate operator /(Molybdate l, double r) { return new Molybdate(l.mValue / r); }
    public static double operator /(Molybdate l, Molybdate r) { return l.mValue / r.mValue; }
    public static Molybdate operator %(Molybdate l, Molybdate r) { return new Molybdate(l.mValue % r.mValue); }

    public static Molybdate Min(Molybdate l, Molybdate r) { return l.mValue > r.mValue ? r : l; }
    public static Molybdate Max(Molybdate l, Molybdate r) { return l.mValue >= r.mValue ? l : r; }
  }
}
