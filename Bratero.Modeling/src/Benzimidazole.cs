using System;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Numerics;

namespace Bratero.Modeling.Species
{
  [DataContract]
  [System.Diagnostics.DebuggerDisplay("{mValue} kg/kg")]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("Bratero.Modeling.Species", "1.0")]
  public struct Benzimidazole : ISpecies, IFormattable, IComparable, IComparable<Benzimidazole>, IScalar<SpeciesSubunit>
  {
    #region Constants

    public const string SHORT_NAME = "BMDZ";

    #endregion

    #region Constructors

    internal Benzimidazole(double value)
    {
      mValue = value;
    }

    /// <summary>
    /// Gets the weight of the species in kg/kgmol
    /// </summary>
    internal static Velrirel.Numerics.SI.MolarMass EQUIVALENT_WEIGHT { get { return new Velrirel.Numerics.SI.MolarMass(118.11786, Velrirel.Numerics.SI.MolarMass.Subunit.gram_per_mole); } }
    /// <summary>
    /// Gets the weight of the species in kg/kgmol
    /// </summary>
    internal static Velrirel.Numerics.SI.MolarMass FORMULA_WEIGHT { get { return new Velrirel.Numerics.SI.MolarMass(118.11786, Velrirel.Numerics.SI.MolarMass.Subunit.gram_per_mole); } }

    #endregion

    #region Properties

    public Velrirel.Numerics.SI.MolarMass Weight { get { return mWeight; } }
    public Velrirel.Numerics.SI.MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }
    public int Charge { get { return -1; } }
    public string Name { get { return Names.Benzimidazole; } }
    public string ShortName { get { return SHORT_NAME; } }
    public SpeciesType Type { get { return SpeciesType.Other; } }
    public SpeciesSubunit AvailableSubunits
    {
      get
      {
        return SpeciesSubunit.Percent | SpeciesSubunit.Ppm | SpeciesSubunit.Ppb |
               SpeciesSubunit.MilligramPerLiter | SpeciesSubunit.MicrogramPerLiter;
      }
    }

    #endregion

    #region Construction

    public Benzimidazole(double value, SpeciesSubunit subunit)
      : this(Conversions.ToBase(value, ToTypeSubunit(subunit)))
    {
    }

    #endregion

    #region Conversion

    public double this[SpeciesSubunit subunit]
    {
      get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
    }

    public static readonly Conversion<Subunit> Conversions =
      new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager,
      //                                           KG_KG,   %  ,   PPM ,   PPB ,     MG_L ,       UG_L
      //                                                                            (PPM)       (PPB)
      new double[] { 1.0, 1.0e-2, 1.0e-6, 1.0e-9, 1.0e-6, 1.0e-9 });

    public string Abbreviation(SpeciesSubunit subunit)
    {
      return Conversions.Abbreviation(ToTypeSubunit(subunit));
    }

    ISpecies ISpecies.ApplyFactor(double factor)
    {
      return (ISpecies)(this * factor);
    }

    public string Description(SpeciesSubunit subunit)
    {
      return Conversions.Description(ToTypeSubunit(subunit));
    }

    #endregion

    #region Conversion

    public override string ToString()
    {
      return Conversions.ToString(mValue, null, null);
    }

    public string ToString(string format, IFormatProvider provider)
    {
      return Conversions.ToString(mValue, format, provider);
    }

    public Velrirel.Numerics.SI.MolarConcentration ToMolarConcentration(Velrirel.Numerics.SI.Density solvent)
    {
      return (mValue * solvent) / Weight;
    }

    /// <summary>
    /// Create a new Benzimidazole from a MolarConcentration and solvent density
    /// </summary>
    /// <param name="concentration">The molar concentration</param>
    /// <param name="solvent">The solvent density</param>
    /// <returns>Benzimidazole with the properties of concentration species</returns>
    public static Benzimidazole FromMolarConcentration(Velrirel.Numerics.SI.MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent)
    {
      return new Benzimidazole((concentration * mWeight) / solvent);
    }

    /// <summary>
    /// Create a new Benzimidazole from a MolarConcentration and solvent density
    /// </summary>
    /// <param name="concentration">The molar concentration</param>
    /// <param name="solvent">The solvent density</param>
    /// <returns>Benzimidazole with the properties of concentration species</returns>
    ISpecies ISpecies.FromMolarConcentration(Velrirel.Numerics.SI.MolarConcentration concentration, Velrirel.Numerics.SI.Density solvent)
    {
      return (ISpecies)FromMolarConcentration(concentration, solvent);
    }

    /// <summary>
    /// Calculate the density.
    /// </summary>
    /// <param name="substanceDensity">The solvent density</param>
    /// <returns>Compound density</returns>
    public Velrirel.Numerics.SI.Density ToDensity(Velrirel.Numerics.SI.Density substanceDensity)
    {
      return mValue * substanceDensity;
    }

    /// <summary>
    /// Create a new concentrated species from the solvent density and species concentration
    /// </summary>
    /// <param name="speciesDensity">The species density</param>
    /// <param name="substanceDensity">The solvent density</param>
    /// <returns>Benzimidazole with the properties of concentration species</returns>
    public static Benzimidazole FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity)
    {
      return new Benzimidazole(speciesDensity / substanceDensity);
    }

    /// <summary>
    /// Create a new concentrated species from the solvent density and species concentration
    /// </summary>
    /// <param name="speciesDensity">The species density</param>
    /// <param name="substanceDensity">The solvent density</param>
    /// <returns>Benzimidazole with the properties of concentration species</returns>
    ISpecies ISpecies.FromDensity(Velrirel.Numerics.SI.Density speciesDensity, Velrirel.Numerics.SI.Density substanceDensity)
    {
      return (ISpecies)FromDensity(speciesDensity, substanceDensity);
    }



    #endregion

    #region Subunit

    public enum Subunit
    {
      MassFraction,
      Percent,
      Ppm,
      Ppb,
      MilligramPerLiter,
      MicrogramPerLiter
    }

    private static int ToTypeSubunit(SpeciesSubunit subunit)
    {
      return (int)Enum.Parse(typeof(Subunit), subunit.ToString());
    }

    #endregion

    #region IComparable Members

    public int CompareTo(object obj)
    {
      if (obj is Benzimidazole != true)
        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, typeof(Benzimidazole).Name));
      return mValue.CompareTo(((Benzimidazole)obj).mValue);
    }

    #endregion

    #region IComparable<Benzimidazole> Members

    public int CompareTo(Benzimidazole other)
    {
      return mValue.CompareTo((other).mValue);
    }

    #endregion

    #region System.Object Members

    public override int GetHashCode()
    {
      return mValue.GetHashCode();
    }

    public override bool Equals(object obj)
    {
      return obj is Benzimidazole != false && this == (Benzimidazole)obj;
    }

    #endregion

    #region Equality methods

    public static bool operator ==(Benzimidazole l, Benzimidazole r)
    {
      return Math.Abs(l.mValue - r.mValue) == 0.0;
    }

    public static bool operator !=(Benzimidazole l, Benzimidazole r)
    {
      return Math.Abs(l.mValue - r.mValue) > 0.0;
    }

    #endregion

    #region Comparison methods

    public static bool operator <(Benzimidazole l, Benzimidazole r)
    {
      return l.mValue < r.mValue;
    }

    public static bool operator <=(Benzimidazole l, Benzimidazole r)
    {
      return l.mValue <= r.mValue || l == r;
    }

    public static bool operator >=(Benzimidazole l, Benzimidazole r)
    {
      return l.mValue >= r.mValue || l == r;
    }

    public static bool operator >(Benzimidazole l, Benzimidazole r)
    {
      return l.mValue > r.mValue;
    }

    #endregion

    #region Additive methods

    public static Benzimidazole operator +(Benzimidazole l, Benzimidazole r)
    {
      return new Benzimidazole(l.mValue + r.mValue);
    }

    public static Benzimidazole operator -(Benzimidazole l)
    {
      return new Benzimidazole(-l.mValue);
    }

    public static Benzimidazole operator -(Benzimidazole l, Benzimidazole r)
    {
      return new Benzimidazole(l.mValue - r.mValue);
    }

    public static Benzimidazole operator *(Benzimidazole l, double r)
    {
      return new Benzimidazole((l.mValue * r));
    }

    public static Benzimidazole operator *(double l, Benzimidazole r)
    {
      return new Benzimidazole((l * r.mValue));
    }

    public static Velrirel.Numerics.SI.MassRate operator *(Benzimidazole l, Velrirel.Numerics.SI.MassRate r)
    {
      return (l.mValue * r);
    }

    public static Velrirel.Numerics.SI.MassRate operator *(Velrirel.Numerics.SI.MassRate l, Benzimidazole r)
    {
      return (l * r.mValue);
    }

    public static Benzimidazole operator /(Benzimidazole l, double r)
    {
      return new Benzimidazole((l.mValue / r));
    }

    public static double operator /(Benzimidazole l, Benzimidazole r)
    {
      return (l.mValue / r.mValue);
    }

    public static Benzimidazole operator %(Benzimidazole l, Benzimidazole r)
    {
      return new Benzimidazole(l.mValue % r.mValue);
    }

    #endregion

    #region Others

    public static Benzimidazole Min(Benzimidazole l, Benzimidazole r)
    {
      return l.mValue > r.mValue ? r : l;
    }

    public static Benzimidazole Max(Benzimidazole l, Benzimidazole r)
    {
      return l.mValue >= r.mValue ? l : r;
    }

    #endregion

    #region Data

    [DataMember]
    internal double mValue;

    private static readonly Velrirel.Numerics.SI.MolarMass mWeight = new Velrirel.Numerics.SI.MolarMass(118.11786, Velrirel.Numerics.SI.MolarMass.Subunit.gram_per_mole);
    public static readonly Benzimidazole Zero = new Benzimidazole(0);

    #endregion
  }
}
