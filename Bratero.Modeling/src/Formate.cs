using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Velrirel.Numerics;
using Velrirel.Numerics.SI;
using Units = Velrirel.Numerics.SI;

namespace Bratero.Modeling.Species
{
  [DebuggerDisplay("{this[SpeciesSubunit.Ppm]} ppm")]
  [GeneratedCode("Bratero.Modeling.Species", "1.0")]
  [DataContract]
  public struct Formate : ISpecies, IFormattable,
                                    IComparable, IComparable<Formate>, IScalar<SpeciesSubunit>
  {
    public enum Subunit
    {
      MassFraction,
      Ppm,
      Ppb
    }

    public static readonly Conversion<Subunit> Conversions =
      new ProportionalConversion<Subunit>(Abbreviations.ResourceManager,
                                          Descriptions.ResourceManager,
                                          1, 1e-6, 1e-9);

    [DataMember] internal double mValue;

    internal Formate(double value) { this.mValue = value; }

    internal static MolarMass EQUIVALENT_WEIGHT { get { return new MolarMass(46.03, MolarMass.Subunit.gram_per_mole); } }
    internal static MolarMass FORMULA_WEIGHT    { get { return new MolarMass(46.03, MolarMass.Subunit.gram_per_mole); } }

    private static readonly MolarMass mWeight = new MolarMass(46.03, MolarMass.Subunit.gram_per_mole);
    public MolarMass Weight { get { return mWeight; } }
    public MolarMass EquivalentWeight { get { return EQUIVALENT_WEIGHT; } }
    public int Charge { get { return -1; } }

    public string Name { get { return Names.Formate; } }

    public string ShortName { get { return SHORT_NAME; } }

    public SpeciesType Type { get { return SpeciesType.Anion; } }

    public SpeciesSubunit AvailableSubunits
    {
      get
      {
        return SpeciesSubunit.Ppm | SpeciesSubunit.Ppb;
      }
    }

    public Formate(double value, SpeciesSubunit subunit): this(Conversions.ToBase(value, ToTypeSubunit(subunit))) {}

    public const string SHORT_NAME = "Formate";

    public static readonly Formate Zero = new Formate(0.0);

    public double this[SpeciesSubunit subunit] { get { return Conversions.FromBase(this.mValue, ToTypeSubunit(subunit)); } }

    public string Abbreviation(SpeciesSubunit subunit) { return Conversions.Abbreviation(ToTypeSubunit(subunit)); }

    ISpecies ISpecies.ApplyFactor(double factor) { return (ISpecies)(this * factor); }

    public string Description(SpeciesSubunit subunit) { return Conversions.Description(ToTypeSubunit(subunit)); }

    public override string ToString() { return Conversions.ToString(this.mValue, null, null); }

    public string ToString(string format, IFormatProvider provider) { return Conversions.ToString(this.mValue, format, provider); }

    /// <summary>
    /// Converts species to mol/vol concentration.
    /// </summary>
    /// <param name="solvent">Solvent density.</param>
    /// <returns>A mol/vol concentration.</returns>
    public MolarConcentration ToMolarConcentration(Density solvent) { return (this.mValue * solvent) / this.Weight; }
    /// <summary>
    /// Converts a mol/vol concentration to a species ppm.
    /// </summary>
    /// <param name="concentration">A mol/vol concentration.</param>
    /// <param name="solvent">Solvent density.</param>
    /// <returns>A species ppm.</returns>
    public static Formate FromMolarConcentration(MolarConcentration concentration, Density solvent)
    {
      return new Formate((concentration * Formate.mWeight) / solvent);
    }
    ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent)
    {
      return (ISpecies)FromMolarConcentration(concentration, solvent);
    }

    public Density ToDensity(Density substanceDensity) { return  this.mValue * substanceDensity; }
    public static Formate FromDensity(Density speciesDensity, Density substanceDensity)
    {
      return new Formate(speciesDensity / substanceDensity);
    }
  
    ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity)
    {
      return (ISpecies)FromDensity(speciesDensity, substanceDensity);
    }

    #region Operations

    private static int ToTypeSubunit(SpeciesSubunit subunit) { return (int)Enum.Parse(typeof(Subunit), subunit.ToString()); }

    // IComparable //
    public int CompareTo(object obj)
    {
      if (obj is Formate) return this.mValue.CompareTo(((Formate)obj).mValue);
      throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Exceptions.MustBeOfType, SHORT_NAME));
    }
    public int CompareTo(Formate other)      { return this.mValue.CompareTo(other.mValue); }

    public override int  GetHashCode()       { return this.mValue.GetHashCode(); }
    public override bool Equals(object obj)  { return obj is Formate && this == (Formate)obj; }


    // Comparison //
    public static bool operator == (Formate l, Formate r) { return Math.Abs(l.mValue - r.mValue) <= 0.0; }
    public static bool operator != (Formate l, Formate r) { return Math.Abs(l.mValue - r.mValue) >  0.0; }
    public static bool operator <  (Formate l, Formate r) { return l.mValue <  r.mValue; }
    public static bool operator <= (Formate l, Formate r) { return l.mValue <= r.mValue || l == r; }
    public static bool operator >= (Formate l, Formate r) { return l.mValue >= r.mValue || l == r; }
    public static bool operator >  (Formate l, Formate r) { return l.mValue >  r.mValue; }

    // Addition and subtraction //
    public static Formate operator +  (Formate l, Formate r) { return new Formate(l.mValue + r.mValue); }
    public static Formate operator -  (Formate l)            { return new Formate(-l.mValue); }
    public static Formate operator -  (Formate l, Formate r) { return new Formate(l.mValue - r.mValue); }

    // Multiplication //
    public static Formate operator *  (Formate l, double r) { return new Formate(l.mValue * r); }
    public static Formate operator *  (double l, Formate r) { return new Formate(l * r.mValue); }
    public static Units.MassRate operator * (Formate l, Units.MassRate r) { return l.mValue * r; }
    public static Units.MassRate operator * (Units.MassRate l, Formate r) { return l * r.mValue; }


    // Division //
    public static Formate operator /  (Formate l, double r) { return new Formate(l.mValue / r); }
    public static double  operator /  (Formate l, Formate r) { return l.mValue / r.mValue; }

    // Modulus //
    public static Formate operator %  (Formate l, Formate r) { return new Formate(l.mValue % r.mValue); }

    // Min & Max //
    public static Formate Min(Formate l, Formate r) { return l.mValue > r.mValue ? r : l; }
    public static Formate Max(Formate l, Formate r) { return l.mValue >= r.mValue ? l : r; }

    #endregion
  }
}
