namespace Bratero.Modeling.Species {
  using System;
  using System.CodeDom.Compiler;
  using System.Diagnostics;
  using System.Globalization;
  using System.Runtime.Serialization;
  using Velrirel.Numerics;
  using Velrirel.Numerics.SI;
  

  /// <summary>Unspecified Organic Phosphate</summary>
  [DebuggerDisplay("{this[SpeciesSubunit.PpmAsPO4]} ppm as PO4")]
  [GeneratedCode("Bratero.Modeling.Species", "1.0")]
  [DataContract]
  public struct UnspecifiedOrganicPhosphate : ISpecies, IFormattable, IComparable, IComparable<UnspecifiedOrganicPhosphate>, IScalar<SpeciesSubunit> {
    
    /// <summary>Unspecified Organic Phosphate</summary>
    public const string SHORT_NAME = "uOrgPO4";

    /// <summary>Actual internal value of the species</summary>
    [DataMember]
    internal double mValue;
    
    internal UnspecifiedOrganicPhosphate(double value) {
      mValue = value;
    }
    
    #region Methods relating to Addition
    /// <summary>Addition</summary>
    public static TotalOrganicPhosphate operator + (UnspecifiedOrganicPhosphate l, HEDP r) {
      return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4],
        SpeciesSubunit.PpmAsPO4);
    }
    
    /// <summary>Addition</summary>
    public static TotalOrganicPhosphate operator + (UnspecifiedOrganicPhosphate l, PSO r) {
      return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4],
        SpeciesSubunit.PpmAsPO4);
    }
    
    /// <summary>Addition</summary>
    public static TotalOrganicPhosphate operator + (UnspecifiedOrganicPhosphate l, PBTC r) {
      return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4],
        SpeciesSubunit.PpmAsPO4);
    }
    
    /// <summary>Addition</summary>
    public static TotalOrganicPhosphate operator + (UnspecifiedOrganicPhosphate l, TEAP r) {
      return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4],
        SpeciesSubunit.PpmAsPO4);
    }
    
    /// <summary>Addition</summary>
    public static TotalOrganicPhosphate operator + (UnspecifiedOrganicPhosphate l, PAPEMP r) {
      return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4],
        SpeciesSubunit.PpmAsPO4);
    }
    
    /// <summary>Addition</summary>
    public static TotalOrganicPhosphate operator + (UnspecifiedOrganicPhosphate l, HPA r) {
      return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4],
        SpeciesSubunit.PpmAsPO4);
    }
    
    /// <summary>Addition</summary>
    public static TotalOrganicPhosphate operator + (UnspecifiedOrganicPhosphate l, HMDTMP r) {
      return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4],
        SpeciesSubunit.PpmAsPO4);
    }
    
    /// <summary>Addition</summary>
    public static TotalOrganicPhosphate operator + (UnspecifiedOrganicPhosphate l, AMP r) {
      return new TotalOrganicPhosphate(l[SpeciesSubunit.PpmAsPO4] + r[SpeciesSubunit.PpmAsPO4],
        SpeciesSubunit.PpmAsPO4);
    }
    #endregion
    
    #region Property relating to EquivalentWeight
    /// <summary>Gets the Equvalent Weight in Grams of UnspecifiedOrganicPhosphate</summary>
    internal static MolarMass EQUIVALENT_WEIGHT {
      get { return new MolarMass(31.6571206666667, MolarMass.Subunit.gram_per_mole); }
    }
    #endregion
    
    #region Property relating to FormulaWeight
    /// <summary>Gets the Formula Weight in Grams of UnspecifiedOrganicPhosphate</summary>
    internal static MolarMass FORMULA_WEIGHT {
      get { return new MolarMass(94.971362, MolarMass.Subunit.gram_per_mole); }
    }
    #endregion
    
    #region Weight
    static readonly MolarMass mWeight = new MolarMass(94.971362, MolarMass.Subunit.gram_per_mole);
    /// <summary>Gets the Weight in Grams of UnspecifiedOrganicPhosphate</summary>
    public MolarMass Weight {
      get { return mWeight; }
    }
    #endregion
    
    #region EquivalentWeight
    /// <summary>Gets the Equivalent Weight in Grams of UnspecifiedOrganicPhosphate</summary>
    public MolarMass EquivalentWeight {
      get { return EQUIVALENT_WEIGHT; }
    }
    #endregion
    
    #region Charge
    /// <summary>Gets the charge of the UnspecifiedOrganicPhosphate molecule</summary>
    public int Charge {
      get { return -3; }
    }
    #endregion
    
    #region Time-Saving Factory Method
    /// <summary>Constructs a new UnspecifiedOrganicPhosphate</summary>
    public UnspecifiedOrganicPhosphate(double value, SpeciesSubunit subunit)
      : this(Conversions.ToBase(value, ToTypeSubunit(subunit))) {}
    #endregion
    
    public static readonly Conversion<Subunit> Conversions =
      new ProportionalConversion<Subunit>(Abbreviations.ResourceManager, Descriptions.ResourceManager,
      1.0, 1e-6, 
      Orthophosphate.FORMULA_WEIGHT / Phosphorus.FORMULA_WEIGHT * 1e-6, 
      Orthophosphate.FORMULA_WEIGHT / Phosphorus.FORMULA_WEIGHT * 1e-6,
      1e-6);
    
    /// <summary>Indexer for accessing the instance by any subunit</summary>
    public double this[SpeciesSubunit subunit] {
      get { return Conversions.FromBase(mValue, ToTypeSubunit(subunit)); }
    }
    
    /// <summary>Gets the abbreviation for the specified subunit (example: %)</summary>
    public string Abbreviation(SpeciesSubunit subunit) {
      return Conversions.Abbreviation(ToTypeSubunit(subunit));
    }
    
    /// <summary>Implementation of ISpecies.ApplyFactor</summary>
    ISpecies ISpecies.ApplyFactor(double factor) { return (ISpecies)(this * factor); }
    
    /// <summary>Gets the name of the specified subunit (example: Percentage)</summary>
    public string Description(SpeciesSubunit subunit) {
      return Conversions.Description(ToTypeSubunit(subunit));
    }
    
    /// <summary>Returns a string representation using the default format</summary>
    public override string ToString() { return Conversions.ToString(mValue, null, null); }
    
    /// <summary>Returns a string representation using the specified format and format provider</summary>
    public string ToString(string format, IFormatProvider provider) { return Conversions.ToString(mValue, format, provider); }
    
    /// <summary>Converts to a MolarConcentration based on the density of solvent</summary>
    public MolarConcentration ToMolarConcentration(Density solvent) { return mValue * solvent / Weight; }
    
    /// <summary>Creates a new UnspecifiedOrganicPhosphate from a MolarConcentration, based on the density of solvent</summary>
    public static UnspecifiedOrganicPhosphate FromMolarConcentration(MolarConcentration concentration, Density solvent) { return new UnspecifiedOrganicPhosphate(concentration * mWeight / solvent); }
    
    /// <summary>Implementation of ISpecies.FromMolarConcentration</summary>
    ISpecies ISpecies.FromMolarConcentration(MolarConcentration concentration, Density solvent) { return (ISpecies)FromMolarConcentration(concentration, solvent); }
    
    /// <summary>Converts to density based on the density of substance</summary>
    public Density ToDensity(Density substanceDensity) { return mValue * substanceDensity; }
    
    /// <summary>Creates a new UnspecifiedOrganicPhosphate from density, based on the density of substance</summary>
    public static UnspecifiedOrganicPhosphate FromDensity(Density speciesDensity, Density substanceDensity) { return new UnspecifiedOrganicPhosphate(speciesDensity / substanceDensity); }
    
    /// <summary>Implementation of ISpecies.FromDensity</summary>
    ISpecies ISpecies.FromDensity(Density speciesDensity, Density substanceDensity) { return (ISpecies)FromDensity(speciesDensity, substanceDensity); }

    /// <summary>Gets the name of the species</summary>
    public string Name { get { return Names.UnspecifiedOrganicPhosphate; } }
    
    /// <summary>Gets the type of the species</summary>
    public SpeciesType Type { get { return SpeciesType.Other; } }
    
    /// <summary>Gets the available subunits of the species</summary>
    public SpeciesSubunit AvailableSubunits { get { return SpeciesSubunit.PpmAsP | SpeciesSubunit.PpmAsPO4 | SpeciesSubunit.MilligramPerLiterAsP | SpeciesSubunit.MilligramPerLiterAsPO4; } }
    
    /// <summary>Gets the short name of the species</summary>
    public string ShortName { get { return SHORT_NAME; } }
    
    private static Int32 ToTypeSubunit(SpeciesSubunit subunit) {
      return (Int32)Enum.Parse(typeof(Subunit), subunit.ToString());
    }
    public static readonly UnspecifiedOrganicPhosphate Zero = new UnspecifiedOrganicPhosphate(0.0);
    
    #region IComparable<UnspecifiedOrganicPhosphate> Members
    /// <summary>Implementation of IComparable.CompareTo</summary>
    public int CompareTo(object obj) {
      if (obj is UnspecifiedOrganicPhosphate) {
        return mValue.CompareTo(((UnspecifiedOrganicPhosphate)obj).mValue);
      }
      throw new ArgumentException(
        String.Format(CultureInfo.CurrentCulture,
        Exceptions.MustBeOfType, "UnspecifiedOrganicPhosphate"));
    }
    /// <summary>Specific implementation of IComparable<UnspecifiedOrganicPhosphate>.CompareTo</summary>
    public int CompareTo(UnspecifiedOrganicPhosphate other) { return mValue.CompareTo(other.mValue); }
    #endregion
    #region Methods relating to Equality and HashCode
    /// <summary>Hash code derives from mValue</summary>
    public override int GetHashCode() {
      return mValue.GetHashCode();
    }
    /// <summary>Object derives from mValue</summary>
    public override bool Equals(object obj) {
      return obj is UnspecifiedOrganicPhosphate && this == (UnspecifiedOrganicPhosphate)obj;
    }
    /// <summary>Equality</summary>
    public static bool operator == (UnspecifiedOrganicPhosphate l, UnspecifiedOrganicPhosphate r) {
      return Math.Abs(l.mValue - r.mValue) == 0.0;
    }
    /// <summary>Inequality</summary>
    public static bool operator != (UnspecifiedOrganicPhosphate l, UnspecifiedOrganicPhosphate r) {
      return Math.Abs(l.mValue - r.mValue) > 0.0;
    }
    /// <summary>Comparison</summary>
    public static bool operator < (UnspecifiedOrganicPhosphate l, UnspecifiedOrganicPhosphate r) {
      return l.mValue < r.mValue;
    }
    /// <summary>Comparison</summary>
    public static bool operator <= (UnspecifiedOrganicPhosphate l, UnspecifiedOrganicPhosphate r) {
      return l.mValue <= r.mValue || l == r;
    }
    /// <summary>Comparison</summary>
    public static bool operator >= (UnspecifiedOrganicPhosphate l, UnspecifiedOrganicPhosphate r) {
      return l.mValue >= r.mValue || l == r;
    }
    /// <summary>Comparison</summary>
    public static bool operator > (UnspecifiedOrganicPhosphate l, UnspecifiedOrganicPhosphate r) {
      return l.mValue > r.mValue;
    }
    #endregion
    
    #region Methods relating to general arithmetic
    /// <summary>Addition</summary>
    public static UnspecifiedOrganicPhosphate operator + (UnspecifiedOrganicPhosphate l, UnspecifiedOrganicPhosphate r) {
      return new UnspecifiedOrganicPhosphate(l.mValue + r.mValue);
    }
    /// <summary>Unary minus</summary>
    public static UnspecifiedOrganicPhosphate operator - (UnspecifiedOrganicPhosphate l) {
      return new UnspecifiedOrganicPhosphate(- l.mValue);
    }
    /// <summary>Subtraction</summary>
    public static UnspecifiedOrganicPhosphate operator - (UnspecifiedOrganicPhosphate l, UnspecifiedOrganicPhosphate r) {
      return new UnspecifiedOrganicPhosphate(l.mValue - r.mValue);
    }
    /// <summary>Multiplication by a scalar</summary>
    public static UnspecifiedOrganicPhosphate operator * (UnspecifiedOrganicPhosphate l, double r) {
      return new UnspecifiedOrganicPhosphate(l.mValue * r);
    }
    /// <summary>Multiplication by a scalar</summary>
    public static UnspecifiedOrganicPhosphate operator * (double l, UnspecifiedOrganicPhosphate r) {
      return new UnspecifiedOrganicPhosphate(l * r.mValue);
    }
    /// <summary>Multiplication by an indifferent value</summary>
    public static MassRate operator * (UnspecifiedOrganicPhosphate l, MassRate r) {
      return l.mValue * r;
    }
    /// <summary>Multiplication by an indifferent value</summary>
    public static MassRate operator * (MassRate l, UnspecifiedOrganicPhosphate r) {
      return l * r.mValue;
    }
    /// <summary>Division by a scalar</summary>
    public static UnspecifiedOrganicPhosphate operator / (UnspecifiedOrganicPhosphate l, double r) {
      return new UnspecifiedOrganicPhosphate(l.mValue / r);
    }
    /// <summary>(Potential) division by zero</summary>
    public static double operator / (UnspecifiedOrganicPhosphate l, UnspecifiedOrganicPhosphate r) {
      return l.mValue / r.mValue;
    }
    /// <summary>Remainder</summary>
    public static UnspecifiedOrganicPhosphate operator % (UnspecifiedOrganicPhosphate l, UnspecifiedOrganicPhosphate r) {
      return new UnspecifiedOrganicPhosphate(l.mValue % r.mValue);
    }
    /// <summary>Returns the smaller of the two values</summary>
    public static UnspecifiedOrganicPhosphate Min(UnspecifiedOrganicPhosphate l, UnspecifiedOrganicPhosphate r) {
      return l.mValue > r.mValue ? r : l;
    }
    /// <summary>Returns the larger of the two values</summary>
    public static UnspecifiedOrganicPhosphate Max(UnspecifiedOrganicPhosphate l, UnspecifiedOrganicPhosphate r) {
      return l.mValue >= r.mValue ? l : r;
    }
    #endregion

    /// <summary>Subunits of UnspecifiedOrganicPhosphate</summary>
    public enum Subunit : int {
      MassFraction = 0,
      PpmAsPO4 = 1,
      PpmAsP = 2,
      MilligramPerLiterAsP = 3,
      MilligramPerLiterAsPO4 = 4,
    }
  }
}
